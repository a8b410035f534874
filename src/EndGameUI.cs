/*
 * Holds a single end-of-game panel. show plays a sound and enables the canvas with a fixed
 * message; close checks unlocks and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndGameUI : MonoBehaviour {

	public static EndGameUI controller;

	public Canvas canvas;
	public Text text;

	// Use this for initialization
	void Awake () {
        // Unlike CursorController, this singleton is not kept across scene loads.
        if (controller == null) {
            controller = this;
        } else {
            Destroy(this.gameObject);
        }
	}

	public void show() {
		SoundController.controller.playSound("MenuOpen");
		canvas.enabled = true;
		text.text = "YOU HAVE SUCCESSFULLY ESTABLISHED WORLD PEACE. YOU ARE NOW THE MOST POPULAR PERSON ON EARTH.";
		text.fontSize = 8;
	}

	public void close() {
        BonusUI.controller.checkAndShowUnlocks(true);
        SoundController.controller.playSound("MenuClose");
		canvas.enabled = false;
    }

}
