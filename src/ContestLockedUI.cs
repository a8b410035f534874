/*
 * Explains why a locked contest cannot be entered yet. show first hides every requirement element,
 * then reveals only one group: trophies for the KimFinal contest (always 6 required), medals when
 * medalsToUnlock is positive, and fame otherwise. close hides the panel and clears isOpen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContestLockedUI : MonoBehaviour
{
	public GameObject holder;

	public GameObject baseLarge;
	public GameObject baseSmall;

	public Text requiredFameText;
	public Text currentMedalsText;
	public Text requiredMedalsText;
	public Text requiredTrophiesText;
	public Text currentTrophiesText;
	public Image slashRed;
	public GameObject fameImage;
	public GameObject medalsImage;
	public GameObject trophyIcon;

	public bool isOpen = false;

	public void show(Contest contest)
	{
		isOpen = true;
		SoundController.controller.playSound("MenuOpen");

		currentMedalsText.enabled = false;
		requiredMedalsText.enabled = false;
		requiredFameText.enabled = false;
		currentTrophiesText.enabled = false;
		requiredTrophiesText.enabled = false;
		medalsImage.SetActive(false);
		fameImage.SetActive(false);
		trophyIcon.SetActive(false);

		if (contest.contestID == Contest.ContestID.KimFinal)
		{

			trophyIcon.SetActive(true);
			slashRed.enabled = true;
			currentTrophiesText.text = Game.current.trophies.ToString();
			requiredTrophiesText.text = "6";
			currentTrophiesText.enabled = true;
			requiredTrophiesText.enabled = true;
		}
		else if (contest.medalsToUnlock > 0)
		{
			medalsImage.SetActive(true);
			currentMedalsText.text = Game.current.medals.ToString();
			requiredMedalsText.text = contest.medalsToUnlock.ToString();
			currentMedalsText.enabled = true;
			requiredMedalsText.enabled = true;
			slashRed.enabled = true;
		}
		else
		{
			fameImage.SetActive(true);
			// Fame shows only the required value, so the red slash between a current and a
			// required number is hidden.
			slashRed.enabled = false;
			requiredFameText.text = contest.fameToUnlock.ToString();
			requiredFameText.enabled = true;
		}
		holder.SetActive(true);
	}

	public void close()
	{
		isOpen = false;
		SoundController.controller.playSound("MenuClose");
		holder.SetActive(false);
	}
}
