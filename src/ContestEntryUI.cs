/*
 * Runs the contest entry panel. show resets the panel and lays out up to five player slots for one
 * contest. addPlayer and pointerClick fill and empty those slots, and startContest pays the entry
 * cost and launches the contest. Slot i lines up with contest.gameTypes[i], playerButtons[i],
 * statImages[i], statTexts[i] and chosenPlayers[i]; a null in chosenPlayers marks an empty slot.
 * For automated contests, fillBar turns the chosen players' summed skills into three star chances
 * in starChances, which startContest hands to contest.startAutomated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ContestEntryUI : MonoBehaviour
{
	public WorldMapController worldMap;
	public ChoosePlayerUI choosePlayerUI;
	public ContestLockedUI contestLockedUI;

	public GameObject holder;
	public Image contestBG;
	public Text contestName;
	public Image contestTrophy;
	public GameObject starDash1;
	public GameObject starDash2;
	public Text minuteText;
	public Text secondsText;
	public Text costText;
	public GameObject startButton;
	public GameObject startButtonRed;
	public Transform starTextHolder;
	public Image baseAuto;
	public Image baseManual;

	public GameObject unlockHolder;
	public List<GameObject> playerButtons = new List<GameObject>();
	public List<Image> statImages = new List<Image>();
	public List<Text> statTexts = new List<Text>();
	public List<GameObject> stars = new List<GameObject>();
	public List<Text> starTexts = new List<Text>();
	/// <summary>
	/// Set by hoverButton, so pointerClick acts on the slot the pointer last entered.
	/// </summary>
	private int selectedIndex = -1;
	private List<Player> chosenPlayers = new List<Player>();

	private Contest.ContestID contestID;
	private Contest contest;
	public bool isOpen = false;
	/// <summary>
	/// One entry per star, each from 0 to 1: 1 is shown as a green star, 0 as red, and values in
	/// between as an orange percentage.
	/// </summary>
	private List<float> starChances = new List<float>(new float[3]);

	public void choosePlayer(int index)
	{
		choosePlayerUI.show(index, chosenPlayers, contest.gameTypes[index]);
	}

	public void hoverButton(int index)
	{
		selectedIndex = index;
	}

	public void hoverExitButton(int index)
	{

	}

	public void pointerClick(BaseEventData data)
	{
		PointerEventData pointerData = (PointerEventData)data;
		
		// A right click empties the hovered slot; any other button opens the player picker for it.
		if (pointerData.button == PointerEventData.InputButton.Right)
		{
			playerButtons[selectedIndex].transform.Find("Head").GetComponent<Image>().enabled = false;
			playerButtons[selectedIndex].transform.Find("Body").GetComponent<Image>().enabled = false;
			playerButtons[selectedIndex].transform.Find("Trigger").gameObject.SetActive(false);
			playerButtons[selectedIndex].transform.Find("EmptySlot").gameObject.SetActive(true);
			statTexts[selectedIndex].text = "0";
            chosenPlayers[selectedIndex] = null;
            if (contest.automated)
            {
                fillBar();
            }
            int total = 0;
            foreach(Player p in chosenPlayers)
            {
                if (p != null)
                    total += 1;
            }
            // Both start buttons are hidden once no slot holds a player. Filling a slot again
            // re-shows them through addPlayer.
            if(total <= 0)
            {
                startButton.SetActive(false);
                startButtonRed.SetActive(false);
            }
        }
		else
		{
			choosePlayer(selectedIndex);
		}
	}

	public void addPlayer(int index, Player player)
	{
		chosenPlayers[index] = player;
		
		if (Tutorial.enabled)
		{
			Tutorial.controller.pickedPlayerForContest();
		}

		// Shows the bright skill icon for the slot's game type; show sets the "-dark" variant
		// while the slot is empty. Types without a case keep the current sprite.
		switch (contest.gameTypes[index])
		{
			case Utils.GameType.FPS:
				statImages[index].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-1");
				break;
			case Utils.GameType.RTS:
				statImages[index].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-3");
				break;
			case Utils.GameType.MOBA:
				statImages[index].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-2");
				break;
			case Utils.GameType.FG:
				statImages[index].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-4");
                break;
                default:
                break;
		}

		// Shows the player's skill value for the game type this slot requires.
		statTexts[index].text = player.playerInfo.skills[contest.gameTypes[index]].ToString();

		string headSprite = Utils.getPortraitSpriteName(player.head);
		string bodyBgSprite = Utils.getPortraitBackgroundSpriteName(player.body);

		playerButtons[index].transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(headSprite);
		playerButtons[index].transform.Find("Body").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(bodyBgSprite);

		playerButtons[index].transform.Find("Head").GetComponent<Image>().enabled = true;
		playerButtons[index].transform.Find("Body").GetComponent<Image>().enabled = true;
		playerButtons[index].transform.Find("Trigger").gameObject.SetActive(true);
		playerButtons[index].transform.Find("EmptySlot").gameObject.SetActive(false);
		
		if (contest.automated)
		{
			fillBar();
		}

		// During the tutorial the red button never appears, and the start button appears only if
		// the tutorial allows it. Otherwise the green button shows when the entry fee is
		// affordable and the red one when it is not.
		if (Tutorial.enabled)
		{
			if (!Tutorial.disableContestEntryButton)
			{
				startButton.SetActive(true);
			}
		}
        else if (Game.current.money >= contest.contestCost)
        {
            startButtonRed.SetActive(false);
            startButton.SetActive(true);
        }
        else if (Game.current.money < contest.contestCost)
        {
            startButton.SetActive(false);
            startButtonRed.SetActive(true);
        }
	}

	/// <summary>
	/// Sums the chosen players' skills for their slots and finds which star thresholds the sum
	/// reaches. Stars below it turn green, the next star turns orange with the fraction of the gap
	/// covered, and stars above turn red. Example: with levels 10, 20 and 40 and a score of 25,
	/// stars 0 and 1 are green, and star 2 is orange at (25-20)/(40-20) = 0.25, shown as "25%".
	/// </summary>
	private void fillBar()
	{
		int score = 0;
		// Both counts bound the loop, so slots beyond either list are skipped.
		for (int i = 0; i < contest.gameTypes.Count && i < chosenPlayers.Count; i++)
		{
			if (chosenPlayers[i] != null)
				score += chosenPlayers[i].playerInfo.skills[contest.gameTypes[i]];
		}

		if (contest.automated)
		{
			if (score >= contest.star3Level)
			{
				setStarGreen(0);
				setStarGreen(1);
				setStarGreen(2);
			}
			else if (score >= contest.star2Level)
			{
				setStarGreen(0);
				setStarGreen(1);

				float scoreDiff = (score - contest.star2Level);
				float maxDiff = (contest.star3Level - contest.star2Level);
				setStarOrange(2, scoreDiff / maxDiff);
			}
			else if (score >= contest.star1Level)
			{
				setStarGreen(0);

				float scoreDiff = (score - contest.star1Level);
				float maxDiff = (contest.star2Level - contest.star1Level);
				setStarOrange(1, scoreDiff / maxDiff);
				setStarRed(2);
			}
			else
			{
				// The float cast avoids integer division. Without it, a score of 5 against level
				// 10 would give 0 instead of 0.5.
				setStarOrange(0, (float)score / contest.star1Level);
				setStarRed(1);
				setStarRed(2);
			}
		}
	}

	private void setStarGreen(int index)
	{
		starChances[index] = 1;

		stars[index].gameObject.SetActive(true);
		stars[index].GetComponent<Image>().enabled = true;
		stars[index].transform.Find("GreenHighlight").gameObject.SetActive(true);
		stars[index].transform.Find("OrangeHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("PurpleHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("RedHighlight").gameObject.SetActive(false);

		starTexts[index].text = "100%";
		starTexts[index].font = SpriteLoader.loader.getFont("BigStarFontGreen");
	}

	private void setStarOrange(int index, float prc)
	{
		starChances[index] = prc;

		stars[index].gameObject.SetActive(true);
		stars[index].GetComponent<Image>().enabled = false;
		stars[index].transform.Find("GreenHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("OrangeHighlight").gameObject.SetActive(true);
		stars[index].transform.Find("PurpleHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("RedHighlight").gameObject.SetActive(false);

		// The fraction is shown rounded to a whole percent, so 0.254 becomes "25%".
		starTexts[index].text = (prc*100).ToString("F0") + "%";
		starTexts[index].font = SpriteLoader.loader.getFont("BigStarFontOrange");
	}

	private void setStarRed(int index)
	{
		starChances[index] = 0;

		stars[index].gameObject.SetActive(true);
		stars[index].GetComponent<Image>().enabled = false;
		stars[index].transform.Find("GreenHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("OrangeHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("PurpleHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("RedHighlight").gameObject.SetActive(true);

		starTexts[index].text = "0%";
		starTexts[index].font = SpriteLoader.loader.getFont("BigStarFontRed");
	}

	/// <summary>
	/// Marks a star as unknown: its chance is set to 0 and its label shows "?" in the regular font.
	/// </summary>
	private void setStarPurple(int index)
	{
		starChances[index] = 0;

		stars[index].gameObject.SetActive(true);
		stars[index].GetComponent<Image>().enabled = false;
		stars[index].transform.Find("GreenHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("OrangeHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("RedHighlight").gameObject.SetActive(false);
		stars[index].transform.Find("PurpleHighlight").gameObject.SetActive(true);

		starTexts[index].text = "?";
		starTexts[index].enabled = true;
		starTexts[index].font = SpriteLoader.loader.getFont("MainFontEsports");
	}

	/// <summary>
	/// The tutorial is notified before the money check, so it hears about the attempt even when the
	/// player cannot afford it. The entry cost is taken through Bank before either kind of contest
	/// starts.
	/// </summary>
	public void startContest()
	{
		if (Tutorial.enabled)
		{
			Tutorial.controller.contestStarted(contest);
		}

        if (Game.current.money >= contest.contestCost)
        {
            Bank.bank.takeMoney(contest.contestCost);
            if (contest.automated)
			{
				// An automated contest closes the panel with unpause true, so automatic contests
				// resume while this one runs from the star chances.
				close(true);
                worldMap.setTournamentStarted(contest.contestID);
                contest.startAutomated(starChances, chosenPlayers);
			}
			else
			{
				// A manual contest closes through contestClose, which leaves autoContestsPaused
				// set while TournamentController runs the match.
				contestClose();
				TournamentController.controller.startTournament(chosenPlayers, contest);
			}
		}
		else
		{
			// When the player cannot pay, the panel stays open and only a sound plays.
			SoundController.controller.playSound("NotEnoughCash");
		}
	}

	public void show(Contest.ContestID _contestID)
	{
		contestID = _contestID;
		// contestID is stored even when the call returns early here. Reopening an open panel, or
		// opening one for a contest already running, does nothing.
		if (isOpen || GameController.controller.contests[contestID].GetComponent<Contest>().contestStarted)
		{
			return;
		}

		SoundController.controller.playSound("MenuOpen");

		startButton.SetActive(false);
		startButtonRed.SetActive(false);

		foreach (GameObject playerButton in playerButtons)
		{
			playerButton.transform.Find("Head").GetComponent<Image>().enabled = false;
			playerButton.transform.Find("Body").GetComponent<Image>().enabled = false;
			playerButton.transform.Find("EmptySlot").gameObject.SetActive(false);
			playerButton.transform.Find("Trigger").gameObject.SetActive(false);
		}

		starChances = new List<float>(new float[3]);

		contest = GameController.controller.contests[contestID].GetComponent<Contest>();
		
		// A locked contest shows ContestLockedUI and returns before isOpen is set, so this panel
		// stays hidden. The start buttons and slot visuals above have already been reset.
		if (!contest.unlocked)
		{
			contestLockedUI.show(contest);
			return;
		}

		if (Tutorial.enabled)
		{
			Tutorial.controller.contestEntryOpened();
		}

		// Automatic contests are paused while the panel is open; close(true) lifts the pause.
		GameController.controller.autoContestsPaused = true;
		isOpen = true;
		holder.SetActive(true);

		// The highest owned bonus unlock sets the number of player slots, from 1 up to 5.
		int numPlayers = 1;
		if (Game.current.unlocks[Utils.Unlocks.Bonus5x])
		{
			numPlayers = 5;
		}
		else if (Game.current.unlocks[Utils.Unlocks.Bonus4x])
		{
			numPlayers = 4;
		}
		else if (Game.current.unlocks[Utils.Unlocks.Bonus3x])
		{
			numPlayers = 3;
		}
		else if (Game.current.unlocks[Utils.Unlocks.Bonus2x])
		{
			numPlayers = 2;
		}
		
		// Hides all five slots first; this needs at least five entries in playerButtons,
		// statImages and statTexts.
		for (int i = 0; i < 5; i++)
		{
			playerButtons[i].SetActive(false);
			statImages[i].enabled = false;
			statTexts[i].enabled = false;
		}

		// The visible slot count is the smaller of the contest's game-type count and numPlayers.
		// Example: a contest with 3 game types and only Bonus2x shows 2 slots.
		for (int i = 0; i < contest.gameTypes.Count && i < numPlayers; i++)
		{
			switch (contest.gameTypes[i])
			{
				case Utils.GameType.FPS:
					statImages[i].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-1-dark");
					break;
				case Utils.GameType.RTS:
					statImages[i].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-3-dark");
					break;
				case Utils.GameType.MOBA:
					statImages[i].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-2-dark");
					break;
				case Utils.GameType.FG:
					statImages[i].sprite = SpriteLoader.loader.getSprite("contest-entry-skill-icons-4-dark");
					break;
                    default:
                    break;
			}

			playerButtons[i].transform.Find("EmptySlot").gameObject.SetActive(true);
			statTexts[i].text = "0";
			statImages[i].enabled = true;
			statTexts[i].enabled = true;
			playerButtons[i].SetActive(true);
		}

		foreach (Text t in starTexts)
		{
			t.text = "0%";
			t.font = SpriteLoader.loader.getFont("BigStarFontRed");
		}

		// Removes the unlock panels created by the previous show.
		foreach (Transform child in unlockHolder.transform)
		{
			Destroy(child.gameObject);
		}

		// Manual contests show their unlock rewards instead of stars. Automated contests show all
		// stars reset to red at 0%.
		if (!contest.automated)
		{
			baseAuto.enabled = false;
			baseManual.enabled = true;
			starTextHolder.gameObject.SetActive(false);

			for (int i = 0; i < stars.Count; i++)
			{
				stars[i].SetActive(false);
			}

			setUnlocks();
		}
		else
		{
			baseAuto.enabled = true;
			baseManual.enabled = false;
			starTextHolder.gameObject.SetActive(true);

			for (int i = 0; i < stars.Count; i++)
			{
				stars[i].SetActive(true);
				setStarRed(i);
			}
			// The star labels are placed at a fixed world-space height of -22.5.
			starTextHolder.position = new Vector3(starTextHolder.transform.position.x, -22.5f, 0);
		}

		contestTrophy.sprite = SpriteLoader.loader.getSprite(contest.trophyName);
		contestBG.sprite = SpriteLoader.loader.getSprite(contest.contestLocationSprite);
		contestName.text = contest.contestLocationSprite.ToUpper();
		// Splits the duration in seconds: 150 gives 2 minutes and 30 seconds. Seconds are not
		// zero-padded, so 125 shows "2" and "5".
		int minutes = contest.contestDuration / 60;
		int seconds = contest.contestDuration - minutes * 60;
		minuteText.text = minutes.ToString();
		secondsText.text = seconds.ToString();
		costText.text = contest.contestCost.ToString();
		// Makes one empty entry per game type. This can exceed the number of visible slots, and
		// the extra entries stay null.
		chosenPlayers = new List<Player>(new Player[contest.gameTypes.Count]);
	}

	public void unlockHover(GameObject obj, Utils.Unlocks unlock)
	{
		string desc = Utils.getUnlockDescription(unlock);
		ToolTip.controller.showToolTip(desc, 50, 8);
	}

	public void unlockHoverExit(GameObject obj)
	{
		ToolTip.controller.hideToolTip();
	}

	/// <summary>
	/// Builds one panel for each contest unlock that Utils.contestUnlock accepts. Unlocks the
	/// player owns get their icon, hover tooltip handlers and a star badge for the stars they
	/// required. Unlocks not yet owned get a locked star badge plus a time image. A starsWin value
	/// other than 1 to 3 leaves the badge images as they are.
	/// </summary>
	private void setUnlocks()
	{
		foreach (Utils.Unlocks unlock in contest.unlocks)
		{
			if (Utils.contestUnlock(unlock))
			{
				int starsWin = Utils.getStarsWinRequiredForUnlock(unlock);
				GameObject unlockPanel = (GameObject)Instantiate(Resources.Load("UI/UnlockContestEntry"), unlockHolder.transform, false);
				if (Game.current.unlocks[unlock])
				{
					GameObject unlockObj = (GameObject)Instantiate(Resources.Load("UI/" + Utils.getUnlockPrefabName(unlock)), unlockPanel.transform, false);
					EventTrigger trigger = unlockObj.GetComponent<EventTrigger>();
					EventTrigger.Entry enterEntry = new EventTrigger.Entry();
					enterEntry.eventID = EventTriggerType.PointerEnter;
					enterEntry.callback = new EventTrigger.TriggerEvent();
					// Each foreach iteration gets a fresh unlock variable, so every icon's tooltip
					// describes its own unlock.
					enterEntry.callback.AddListener((eventData) => { unlockHover(unlockObj, unlock); });

					EventTrigger.Entry exitEntry = new EventTrigger.Entry();
					exitEntry.eventID = EventTriggerType.PointerExit;
					exitEntry.callback = new EventTrigger.TriggerEvent();
					exitEntry.callback.AddListener((eventData) => { unlockHoverExit(unlockObj); });

					trigger.triggers.Add(enterEntry);
					trigger.triggers.Add(exitEntry);
					// Moves the icon to the first child slot so it draws behind the panel's other
					// children.
					unlockObj.transform.SetAsFirstSibling();

					switch (starsWin)
					{
						case 3:
							unlockPanel.transform.Find("Stars3").GetComponent<Image>().enabled = true;
							break;
						case 2:
							unlockPanel.transform.Find("Stars2").GetComponent<Image>().enabled = true;
							break;
						case 1:
							unlockPanel.transform.Find("Stars1").GetComponent<Image>().enabled = true;
							break;
						default:
							break;
					}
				}
				else
				{
					switch (starsWin)
					{
						case 3:
							unlockPanel.transform.Find("Stars3Locked").GetComponent<Image>().enabled = true;
							unlockPanel.transform.Find("Star3Time").GetComponent<Image>().enabled = true;
							break;
						case 2:
							unlockPanel.transform.Find("Stars2Locked").GetComponent<Image>().enabled = true;
							unlockPanel.transform.Find("Star2Time").GetComponent<Image>().enabled = true;
							break;
						case 1:
							unlockPanel.transform.Find("Stars1Locked").GetComponent<Image>().enabled = true;
							unlockPanel.transform.Find("Star1Time").GetComponent<Image>().enabled = true;
							break;
						default:
							break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Unlike close, this ignores the tutorial's close lock and leaves autoContestsPaused
	/// unchanged.
	/// </summary>
	private void contestClose()
	{
		SoundController.controller.playSound("MenuClose");
		holder.SetActive(false);
		isOpen = false;
	}

	public void close(bool unpause = true)
	{

		// The tutorial can block closing entirely, so nothing changes, not even the pause flag.
		if (Tutorial.enabled && Tutorial.disableContestEntryClose)
		{
			return;
		}

		// Passing false keeps automatic contests paused after the panel hides.
		if (unpause)
		{
			GameController.controller.autoContestsPaused = false;
		}

		SoundController.controller.playSound("MenuClose");
		holder.SetActive(false);
		isOpen = false;
	}
}
