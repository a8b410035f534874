/*
 * Represents one contest on the world map. Clicking the button or any of its star objects opens
 * the contest entry UI for contestID, unless a region is being unlocked. It switches between
 * locked and unlocked icons and shows a countdown while a contest runs. The earned star rating
 * appears either by activating one of three animated star objects or by loading a medal sprite
 * named after the contest. Hovering the active star object plays its animation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class LocationButton : MonoBehaviour
{
	
	public Image medalIcon;
	public ContestEntryUI contestEntryUI;
	public Contest.ContestID contestID;
	public Text timeText;

	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	public GameObject unplayedAnim;

	public GameObject currentStarObject;

	public bool usingAnimations = true;

	void Start () {
		
		// The button's own click goes to the same click handler that the star objects use.
		GetComponent<Button>().onClick.AddListener(() => { click (); });
		
		setTriggers (star1);
		setTriggers (star2);
		setTriggers (star3);

	}

	/// <summary>
	/// Null stars are skipped; a non-null star must already have an EventTrigger component, because
	/// the new entries are appended to it.
	/// </summary>
	private void setTriggers (GameObject obj) {

		if (obj == null) {
			return;
		}

		
		EventTrigger trigger = obj.GetComponent<EventTrigger>();
		
		EventTrigger.Entry clickEntry = new EventTrigger.Entry();
		clickEntry.eventID = EventTriggerType.PointerClick;
		clickEntry.callback = new EventTrigger.TriggerEvent();
		clickEntry.callback.AddListener( ( eventData ) => { click (); } );
		

		EventTrigger.Entry mouseEnterEntry = new EventTrigger.Entry();
		mouseEnterEntry.eventID = EventTriggerType.PointerEnter;
		mouseEnterEntry.callback = new EventTrigger.TriggerEvent();
		mouseEnterEntry.callback.AddListener( ( eventData ) => { mouseOver (); } );
		
		EventTrigger.Entry mouseExitEntry = new EventTrigger.Entry();
		mouseExitEntry.eventID = EventTriggerType.PointerExit;
		mouseExitEntry.callback = new EventTrigger.TriggerEvent();
		mouseExitEntry.callback.AddListener( ( eventData ) => { mouseExit (); } );
		
		trigger.triggers.Add(mouseEnterEntry);
		trigger.triggers.Add(mouseExitEntry);
		trigger.triggers.Add(clickEntry);
	}
	
	public void contestStarted () {
		timeText.enabled = true;
	}
	
	public void updateTimeLeft (int timeLeft) {
		
		string addZero = timeLeft.ToString ();
		
		// Pads single digits with a zero, e.g. 7 shows as 07.
		if (timeLeft < 10) {
			addZero = "0" + timeLeft.ToString ();
		}
		
		timeText.text = addZero;
		
	}
	
	public void contestEnded () {
		timeText.text = string.Empty;
		timeText.enabled = false;
	}
	
	public void setLocked () {
		GetComponent<Image>().sprite = SpriteLoader.loader.getSprite ("skill-lock-steady");
		GetComponent<RectTransform>().sizeDelta = new Vector3 (8,10,0);
	}
	
	public void setUnlocked (bool automated = true) {

		// With automated false only the unplayed animation is turned on, and the icon sprite and
		// size stay as they were.
		if (automated) {
			GetComponent<Image>().sprite = SpriteLoader.loader.getSprite ("unplayed-tournament-icon");
			GetComponent<Animator>().enabled = true;
			GetComponent<RectTransform>().sizeDelta = new Vector3 (14,14,0);
		}

		if (unplayedAnim != null) {
			unplayedAnim.SetActive (true);
		}

	}

	public void mouseOver () {

		// currentStarObject must already be set, by showMedalIcon or in the inspector, when the
		// pointer enters.
		currentStarObject.GetComponent<Animator> ().enabled = true;

	}

	public void mouseExit () {

		currentStarObject.GetComponent<Animator> ().enabled = false;

	}

	public void showMedalIcon (Contest contest, int stars) {

		// A star count of zero or less leaves the button unchanged.
		if (stars <= 0) {
			return;
		}

		if (!contest.automated && unplayedAnim != null) {
			unplayedAnim.SetActive (false);
		}

		if (usingAnimations) {
			star1.SetActive (false);
			star2.SetActive (false);
			star3.SetActive (false);
			GetComponent<Image>().enabled = false;
			// All three stars and the base image are hidden first, so a count above 3 shows
			// nothing and keeps the previous currentStarObject.
			if (stars == 1) {
				star1.SetActive (true);
				currentStarObject = star1;
			} else if (stars == 2) {
				star2.SetActive (true);
				currentStarObject = star2;
			} else if (stars == 3) {
				star3.SetActive (true);
				currentStarObject  = star3;
			}
		} else {
			// The sprite name is baseMedalName plus -star and the count, e.g. -star2. The base
			// image is made fully transparent rather than disabled.
			Sprite sprite = SpriteLoader.loader.getSprite (contest.baseMedalName + "-star" + stars.ToString());
			Vector3 spriteSize = new Vector3 (sprite.bounds.size.x,sprite.bounds.size.y);
			medalIcon.sprite = sprite;
			medalIcon.GetComponent<RectTransform>().sizeDelta = spriteSize;
			medalIcon.enabled = true;
			GetComponent<Image>().color = new Color (1,1,1,0);
		}
	}
	
	public void click () {
		
		if (WorldMapController.controller.unlockingRegion) {
			return;
		}
		
		contestEntryUI.show (contestID);
		
	}
	
	
}
