/*
 * Shows a hover highlight on this object by turning its Image, and any Animator, on while the
 * pointer is over it and off when it leaves.
 */
using UnityEngine;

public class MouseHit : MonoBehaviour {

	void Start () {

	}


	void OnMouseOver() {
		// No highlight while the tutorial blocks house expansion.
		if (Tutorial.enabled && Tutorial.houseExpandDisabled) {
			return;
		}
		// During a drag the highlight is cleared and stays off.
		if (NewDragHandler.isDrag || ObjectDragHandler.controller.isDrag) {
			OnMouseExit();
			return;
		}
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().enabled = true;
		}
		GetComponent<UnityEngine.UI.Image>().enabled = true;
	}
	void OnMouseExit() {
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().enabled = false;
		}
		GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
}
