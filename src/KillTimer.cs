/*
 * Destroys its own GameObject once accumulated frame time exceeds timeToLive seconds.
 */
using UnityEngine;

public class KillTimer : MonoBehaviour {

	public float timeToLive;

	private float lifeTimer;

	void Update () {

		lifeTimer += Time.deltaTime;
		if (lifeTimer > timeToLive) {
			Destroy (gameObject);
		}
	}
}
