/*
 * Passes the end of the intro on to the MiniGame component on the parent object, which then begins
 * play.
 */
using UnityEngine;

public class MiniGameBackground : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void introFinished() {
		transform.parent.gameObject.GetComponent<MiniGame>().introFinished();
	}
}
