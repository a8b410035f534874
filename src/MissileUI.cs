/*
 * Pop-up for the final fight's missile: the OK button plays a sound, hides the canvas and tells
 * FinalFight the missile won, while close only hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissileUI : MonoBehaviour {

	public Canvas canvas;

	public void show() {
		SoundController.controller.playSound("MenuOpen");
		canvas.enabled = true;

	}

	public void okButton() {
		SoundController.controller.playSound("PeaceRocketButton");
		canvas.enabled = false;
		FinalFight.controller.fireMissileWin();
	}
	
	public void close() {
		canvas.enabled = false;
	}
}
