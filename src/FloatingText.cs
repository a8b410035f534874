/*
 * Coloured floating string held in the Text on the same GameObject. setString sets the colour and
 * text and starts the motion. FixedUpdate then raises the string 0.5 units per fixed step, fades
 * it during the last 30 of 90 steps and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingText : MonoBehaviour {
    bool started = false;
    int ticks = 90;
    float alpha = 1.0f;
    // Use this for initialization
    void Start() {

    }

    public void setFont(Font font) {
        GetComponent<Text>().font = font;
    }

    public void setString(string str, Color color) {
        GetComponent<Text>().color = color;
        GetComponent<Text>().text = str;
        started = true;
    }

    void FixedUpdate() {
        if (started) {
            transform.Translate(0, 0.5f, 0);
            ticks--;
            if (ticks <= 0) {
                Destroy(gameObject);
            }
            if (ticks <= 30) {
                // Keeps the RGB given to setString and changes only alpha, which falls by 0.1 per
                // step and reaches about zero 10 steps into the fade.
                Color prevColor = GetComponent<Text>().color;
                alpha -= 0.1f;
                Color color = new Color(prevColor.r, prevColor.g, prevColor.b, alpha);
                GetComponent<Text>().color = color;
            }
        }
    }
}
