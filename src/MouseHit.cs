using UnityEngine;

public class MouseHit : MonoBehaviour {

	void Start () {

	}


	void OnMouseOver() {
		// Hover highlighting is suppressed while the tutorial has house expansion disabled.
		if (Tutorial.enabled && Tutorial.houseExpandDisabled) {
			return;
		}
		// During a drag the highlight is first cleared, then turned back on by the lines below.
		if (NewDragHandler.isDrag || ObjectDragHandler.controller.isDrag) {
			OnMouseExit();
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
