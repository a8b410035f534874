/*
 * Shows a smoothed frame time and rate: Update blends each frame's delta into a moving average,
 * and FixedUpdate rewrites the text at most once a second.
 */
using UnityEngine;
using UnityEngine.UI;


public class FPSCounter : MonoBehaviour {
    private float deltaTime;
    private Text text;
    private float lastTime;
    private float fps;
    private float msec;

    // Use this for initialization
    private void Start() {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    private void Update() {
        // Keeps 10% of each new delta: an average of 0.016 and a 0.026 frame give 0.017.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        msec = deltaTime * 1000.0f;
        fps = 1.0f / deltaTime;
    }

    private void FixedUpdate() {
        if (Time.time > lastTime + 1) {
            text.text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
            lastTime = Time.time;
        }
    }
}
