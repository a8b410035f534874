/*
 * Pause overlay: show and close toggle the canvas and isOpen and swap the pause and play buttons,
 * so only one of them is active.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

    public Canvas canvas;

    public bool isOpen = false;
    public GameObject pauseButton;
    public GameObject playButton;

    // Use this for initialization
    void Start () {
		
	}

    public void show()
    {
        isOpen = true;
        pauseButton.SetActive(false);
        playButton.SetActive(true);
        canvas.enabled = true;
    }

    public void close()
    {
        isOpen = false;
        pauseButton.SetActive(true);
        playButton.SetActive(false);
        canvas.enabled = false;
    }
}
