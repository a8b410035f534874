/*
 * Reward screen for newly earned unlocks. checkAndShowUnlocks finds unlocks whose contest star and
 * fame requirements are now met, marks them unlocked, shows one hoverable icon per unlock and
 * plays the gleam. Control then passes to scoutBonusUI.checkUpgrade: at once when nothing was
 * earned, otherwise when this screen is closed, with the checkWorldMap flag stored in between.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BonusUI : MonoBehaviour
{
    public static BonusUI controller;
    public ScoutBonusUI scoutBonusUI;
    public Canvas canvas;
    public Transform unlockHolder;
    List<GameObject> unlockObjects = new List<GameObject>();
    public Text descriptionText;
    public GameObject gleam;
    Contest contest;
    GameObject selectedUnlockObj;
    /// <summary>
    /// Kept between checkAndShowUnlocks and close so the deferred scout check gets the caller's
    /// flag.
    /// </summary>
    bool checkWorldMap = true;

		private void Awake()
		{
			if (controller == null)
			{
				controller = this;
			}
			else
			{
				Destroy(gameObject);
			}
		}

    public void checkAndShowUnlocks(bool _checkWorldMap = true)
    {
        checkWorldMap = _checkWorldMap;
        List<Utils.Unlocks> unlocks = getUnlocks();
        // With nothing earned the screen stays hidden and updateTimeBetweenChallenges is not
        // called.
        if (unlocks.Count <= 0)
        {
            scoutBonusUI.checkUpgrade(checkWorldMap);
            return;
        }
        // Icons from the previous showing are destroyed before the new set is built.
        foreach(Transform child in unlockHolder)
        {
            Destroy(child.gameObject);
        }
        unlockObjects.Clear();
        foreach(Utils.Unlocks unlock in unlocks)
        {
            string nextObjectName = Utils.getUnlockPrefabName(unlock);
            // The last argument true keeps world position when parenting to unlockHolder.
            GameObject unlockObject = Instantiate(Resources.Load("UI/" + nextObjectName), unlockHolder, true) as GameObject;
            EventTrigger eventTrigger = unlockObject.GetComponent<EventTrigger>();
            EventTrigger.Entry onHoverEntry = new EventTrigger.Entry(); onHoverEntry.eventID = EventTriggerType.PointerEnter; onHoverEntry.callback = new EventTrigger.TriggerEvent();
            onHoverEntry.callback.AddListener((eventData) => { unlockHover(unlockObject, unlock); });
            EventTrigger.Entry onExitHoverEntry = new EventTrigger.Entry(); onExitHoverEntry.eventID = EventTriggerType.PointerExit; onExitHoverEntry.callback = new EventTrigger.TriggerEvent();
            onExitHoverEntry.callback.AddListener((eventData) => { unlockHoverExit(unlockObject); });
            eventTrigger.triggers.Add(onHoverEntry);
            eventTrigger.triggers.Add(onExitHoverEntry);
            unlockObjects.Add(unlockObject);
            // Marking each unlock here means getUnlocks will not return it again on a later call.
            unlockItem(unlock);
        }
        if (unlocks.Count > 0)
        {
            canvas.enabled = true;
            descriptionText.fontSize = 8;
            SoundController.controller.playSound("BonusReward");
            if (unlockObjects.Count > 0 && unlocks.Count > 0)
            {
            	unlockClicked(unlockObjects[0], unlocks[0]);
            }
            gleam.GetComponent<Image>().enabled = true;
            gleam.GetComponent<Animator>().enabled = true;
            gleam.GetComponent<Animator>().Play("BonusGleam", -1, 0f);
        }
        GameController.controller.updateTimeBetweenChallenges();
    }

    public void close()
    {
        SoundController.controller.playSound("MenuClose");
        gleam.GetComponent<Image>().enabled = false;
        gleam.GetComponent<Animator>().enabled = false;
        scoutBonusUI.checkUpgrade(checkWorldMap);
        canvas.enabled = false;
    }

    public List<Utils.Unlocks> getUnlocks()
    {
        List<Utils.Unlocks> allUnlocks = new List<Utils.Unlocks>();
        foreach (KeyValuePair<Utils.Unlocks, bool> unlockPair in Game.current.unlocks)
        {
            Utils.Unlocks nextUnlock = unlockPair.Key;
            // Skips unlocks already held and any for which Utils.regularUnlock is false.
            if (unlockPair.Value == true || !Utils.regularUnlock(nextUnlock))
            {
                continue;
            }
            Contest.ContestID contest = Utils.getRequiredContestForUnlock(nextUnlock);
            // A contest with no journal entry counts as zero stars.
            int numStars = 0;
            if (Game.current.journal.contestStarWins.ContainsKey(contest))
            {
                numStars = Game.current.journal.contestStarWins[contest];
            }
            // Both requirements must hold: e.g. needing 2 stars and 500 fame, a contest won with 3
            // stars at fame 400 still fails.
            if (numStars >= Utils.getStarsWinRequiredForUnlock(nextUnlock) && Game.current.fame >= Utils.fameRequiredForUnlock(nextUnlock))
            {
                allUnlocks.Add(nextUnlock);
            }
        }
        return allUnlocks;
    }

    public void unlockClicked(GameObject unlockObject, Utils.Unlocks unlockItem)
    {
    }

    public void unlockHover(GameObject obj, Utils.Unlocks unlock)
    {
        string unlockDescription = Utils.getUnlockDescription(unlock);
        // Tooltip text comes from Utils.getUnlockDescription; moving off the icon hides it.
        ToolTip.controller.showToolTip(unlockDescription, 50, 8f);
    }

    public void unlockHoverExit(GameObject obj)
    {
        ToolTip.controller.hideToolTip();
    }

    private void unlockItem(Utils.Unlocks unlockItem)
    {
        // Only keys already in the dictionary are set; unknown unlocks are ignored.
        if (Game.current.unlocks.ContainsKey(unlockItem))
        {
            Game.current.unlocks[unlockItem] = true;
        }
    }
}
