/*
 * Runs one scrim-challenge popup. Start fills the message, schedules the popup's lifetime and
 * plays a sound. FixedUpdate starts the closing animation five seconds before expiry and declines
 * automatically at expiry. Accepting spawns a drone item and hands it to the drag handler, while
 * declining costs fame. Unless Tutorial flags block them, both paths destroy the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challenge : MonoBehaviour {
	public float timeToLive;
	public Animator endAnimation;
    public Text message;

	private float endingTime;
	private float killTime;
	public enum ChallengeType {
		Drone1x,
		Drone2x
	}

	public ChallengeType challengeType;

	// Use this for initialization
	void Start ()
	{
        message.text = Utils.getRandomClanName() + " CLAN WANTS TO SCRIM.";
		killTime = Time.time + timeToLive;
		// endingTime is 5 s before killTime: with timeToLive 20, the end animation starts at 15 s
		// and the popup expires at 20 s.
		endingTime = killTime - 5.0f;
		SoundController.controller.playSound ("ChallengeAppear");
	}
	
	void FixedUpdate ()
	{
		if (Time.time > endingTime) {
			endAnimation.enabled = true;
		}
		if (Time.time > killTime) {
			// While declining is blocked, the popup is not removed and this check repeats every
			// fixed step.
			if (Tutorial.enabled && Tutorial.declineChallengeDisabled) {
				return;
			}
			declineChallenge ();
			Destroy (this.gameObject);
			enabled = false;
		}
	}

	public void acceptChallenge() {
		if (Tutorial.enabled && Tutorial.acceptChallengeDisabled) {
			return;
		}
		SoundController.controller.playSound ("ChallengeAccept");
		NewDragHandler.isEnabled = false;
		GameObject droneObject = null;
		switch (challengeType) {
		case ChallengeType.Drone1x:
			droneObject = Instantiate(Resources.Load("Items/Drone1"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
			break;
		case ChallengeType.Drone2x:
			droneObject = Instantiate(Resources.Load("Items/Drone2"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
			break;
		}
		droneObject.GetComponent<Drone>().init();
        // Any drag in progress is cancelled before the new drone is attached for dragging.
        ObjectDragHandler.controller.cancelDrag (false);
        NewDragHandler.controller.cancelDrag ();
		ObjectDragHandler.controller.startDrag (droneObject, false, 0, false);
		Destroy (this.gameObject);
	}

	public void declineChallenge () {
		if (Tutorial.enabled && Tutorial.declineChallengeDisabled) {
			return;
		}
		int fameToTake = 0;
		// The penalty follows the first match in this order. With Europe and Australia unlocked
		// but not America or Asia, the loss is 7.
		if (Game.current.unlocks [Utils.Unlocks.Asia]) {
			fameToTake = 13;
		} else if (Game.current.unlocks [Utils.Unlocks.America]) {
			fameToTake = 10;
		} else if (Game.current.unlocks [Utils.Unlocks.Europe]) {
			fameToTake = 7;
		} else if (Game.current.unlocks [Utils.Unlocks.Australia]) {
			fameToTake = 5;
		} else {
			fameToTake = 2;
		}
		SoundController.controller.playSound ("ChallengeFail");
		GameController.spawnFloatingNumber (transform.position, SpriteLoader.loader.getFont ("FameFont"), "-" + fameToTake);
		Bank.bank.takeFame (fameToTake);
		Destroy (this.gameObject);
	}
}
