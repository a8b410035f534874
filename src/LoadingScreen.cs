/*
 * Keeps one instance as the static controller and toggles a loading image; when the tutorial is
 * enabled, hiding it also tells the tutorial that loading has finished.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour {

	public static LoadingScreen controller;
	
	public GameObject loadingImage;

	void Awake () {
		if (controller == null) {
			controller = this;
		} else {
			Destroy (gameObject);
		}
	}

	void Start () {
	
	}

	public void show () {
		loadingImage.SetActive (true);
	}

	public void hide () {

		loadingImage.SetActive (false);

		if (Tutorial.enabled) {
			Tutorial.controller.finishedLoadingGame ();
		}

	}

}
