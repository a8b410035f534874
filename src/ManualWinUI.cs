/*
 * Shows the result panel after a manually played contest win and applies its rewards. show picks
 * money and fame by star count and pays them through Bank. On the contest's first starred win it
 * also grants a trophy and raises every player's skill caps. It then marks newly earned unlocks,
 * fills the texts, and records the win before saving. Unlock icons made for the panel show
 * tooltips on hover and are destroyed on close, which passes the contest back to WinFailUI.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class ManualWinUI : MonoBehaviour {

	public WinFailUI winFailUI;
	public BonusUI bonusUI;

	public GameObject gleam;

	public Image trophyImage;

	public Image contestBG;
	public Text contestName;

	public Text winTimeText;
	
	public Text moneyRewardText;
	public Text fameRewardText;

	public Transform unlockHolder;

	public List<Image> stars = new List<Image> ();

	private Contest contest;
	private int moneyReward;
	private int fameReward;

	private List<GameObject> unlockObjects = new List<GameObject> ();

	public void show (Contest _contest, int numStars, float winTime)
	{

		contest = _contest;

		trophyImage.sprite = SpriteLoader.loader.getSprite (contest.trophyName);

		// numStars is expected to be between 0 and stars.Count; the images up to it are shown and
		// the rest hidden.
		for (int i = 0; i < numStars; i++) {
			stars [i].enabled = true;
		}
		for (int i = numStars; i < stars.Count; i++) {
			stars [i].enabled = false;
		}

		// Any count other than 1, 2 or 3 pays no money and no fame.
		switch (numStars) {
		case 1:
			moneyReward = contest.moneyReward1;
			fameReward = contest.fameReward1;
			break;
		case 2:
			moneyReward = contest.moneyReward2;
			fameReward = contest.fameReward2;
			break;
		case 3:
			moneyReward = contest.moneyReward3;
			fameReward = contest.fameReward3;
			break;
		default:
			moneyReward = 0;
			fameReward = 0;
			break;
		}
		
		Bank.bank.giveMoney (moneyReward);
		Bank.bank.giveFame (fameReward);

		// This first-win check must run before registerStarWin below records the win. A contest
		// with no entry, or with a count of 0, counts as never won.
		if (!Game.current.journal.contestStarWins.ContainsKey (contest.contestID) || Game.current.journal.contestStarWins[contest.contestID] <= 0) {

			Bank.bank.giveTrophies (1);

			// Every contest except StarterIslandChamp raises each player's FPS, RTS, MOBA and FG
			// caps by 20 on its first win.
			if (contest.contestID != Contest.ContestID.StarterIslandChamp) {

				foreach (KeyValuePair<string,PlayerInfo> entry in Game.current.players) {

					PlayerInfo player = entry.Value;
					
					player.skillCaps[Utils.GameType.FPS] += 20;
					player.skillCaps[Utils.GameType.RTS] += 20;
					player.skillCaps[Utils.GameType.MOBA] += 20;
					player.skillCaps[Utils.GameType.FG] += 20;
				}

			}

		}


		foreach (Utils.Unlocks unlock in contest.unlocks) {

			// An unlock is granted only if it is tracked, still locked, and this win earned enough
			// stars for it.
			if (Game.current.unlocks.ContainsKey (unlock) && !Game.current.unlocks[unlock] && numStars >= Utils.getStarsWinRequiredForUnlock (unlock)) {

				// Region unlocks are marked without creating an icon.
				if (unlock == Utils.Unlocks.Europe || unlock == Utils.Unlocks.Asia || unlock == Utils.Unlocks.Australia || unlock == Utils.Unlocks.Africa || unlock == Utils.Unlocks.America) {
					unlockItem (unlock);
				} else {
					
					string prefabName = Utils.getUnlockPrefabName (unlock);
					
					// Prefab names of two characters or fewer create no icon, but the unlock is
					// still marked below.
					if (prefabName.Length > 2) {
						
						// Each icon gets pointer enter and exit entries that show and hide a
						// tooltip; the lambdas capture this iteration's unlockObject and unlock.
						GameObject unlockObject = Instantiate(Resources.Load("UI/" + prefabName), unlockHolder, true) as GameObject;
						EventTrigger trigger = unlockObject.GetComponent<EventTrigger>();
						
						EventTrigger.Entry enterEntry = new EventTrigger.Entry();
						enterEntry.eventID = EventTriggerType.PointerEnter;
						enterEntry.callback = new EventTrigger.TriggerEvent();
						enterEntry.callback.AddListener( ( eventData ) => { unlockHover (unlockObject,unlock); } );
						
						EventTrigger.Entry exitEntry = new EventTrigger.Entry();
						exitEntry.eventID = EventTriggerType.PointerExit;
						exitEntry.callback = new EventTrigger.TriggerEvent();
						exitEntry.callback.AddListener( ( eventData ) => { unlockHoverExit (unlockObject); } );
						
						trigger.triggers.Add(enterEntry);
						trigger.triggers.Add(exitEntry);

						unlockObjects.Add (unlockObject);

					}
					
					unlockItem (unlock);
				}

			}

		}

		contestName.text = contest.contestLocationSprite.ToUpper ();
		contestBG.sprite = SpriteLoader.loader.getSprite(contest.contestLocationSprite + "-s");

		// Splits the time into whole seconds and milliseconds, both rounded down, e.g. 12.3456
		// gives 12 and 345, shown as 12.345s.
		int winSeconds = (int)Mathf.Floor (winTime);
		winTime -= winSeconds;
		
		float winMs = winTime * 1000f;
		

		winTimeText.text = winSeconds + "."+((int)winMs).ToString("000") + "s";
		moneyRewardText.text = moneyReward.ToString ();
		fameRewardText.text = fameReward.ToString ();
		
		gleam.GetComponent<Animator> ().enabled = true;
		gleam.GetComponent<Image>().enabled = true;
		gleam.GetComponent<Animator> ().Play ("ManualWinGleam",-1,0f);
		
		SoundController.controller.playSound ("ChampionshipWin");

		Game.current.journal.registerStarWin (contest.contestID, numStars);

		// Saves after the rewards, unlocks and star win are all applied, so the save includes
		// them.
		SaveLoad.Save ();

	}

	public void unlockHover (GameObject obj, Utils.Unlocks unlock) {

		string description = Utils.getUnlockDescription (unlock);
		
		ToolTip.controller.showToolTip (description,50,8);

	}
	
	public void unlockHoverExit (GameObject obj) {
		
		ToolTip.controller.hideToolTip ();

	}

	private void unlockItem (Utils.Unlocks unlockItem) {
		Game.current.unlocks [unlockItem] = true;
	}

	public void close ()
	{

		SoundController.controller.playSound ("MenuClose");

		
		foreach (GameObject obj in unlockObjects) {
			Destroy (obj);
		}

		unlockObjects.Clear ();
		winFailUI.closeManualWin (contest);
	}
}
