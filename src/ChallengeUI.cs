/*
 * Single instance that spawns challenge popups under holder; any later copy destroys itself in
 * Awake.
 */
using UnityEngine;

public class ChallengeUI : MonoBehaviour
{
	public static ChallengeUI controller;
	public Transform holder;
	// Use this for initialization
	void Awake ()
	{
		if (controller == null) {
			controller = this;
		} else {
			Destroy (this.gameObject);
		}
	}

	public void spawnChallenge() {
		// Random.Range with int arguments excludes 100, so 81 of the 100 values pick the
		// single-drone popup. The tutorial always gets the single-drone popup.
		if (Random.Range (0, 100) <= 80 || Tutorial.enabled) {
			GameObject challenge = Instantiate (Resources.Load ("UI/DroneChallenge1XUI"), holder, false) as GameObject;
		} else {
			GameObject challenge = Instantiate (Resources.Load ("UI/DroneChallenge2XUI"), holder, false) as GameObject;
		}
	}
}
