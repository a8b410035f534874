/*
 * Runs the pop-up shown after a police or injury event, or a lost quit, in which the player buys a
 * chance of a good outcome with a slider. A show overload sets the player, the price ceiling and
 * the event, then setupView picks the image, sound and text. updateChance turns the slider into a
 * cost and a chance, capped by the current money. close charges that cost and passes the event,
 * player and chance on to SwatQuitOutcomeUI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MedTrialUI : MonoBehaviour {

	/// <summary>
	/// Event handled by the pop-up; setupView gives image and text only to Injury, Trial and
	/// QuitLose.
	/// </summary>
	public enum PostEvent {
		Injury,
		Trial,
		QuitLose,
		QuitWin,
		SwatWin,
	}

	public SwatQuitOutcomeUI swatQuitOutcomeUI;
	public Canvas canvas;
	public Text textField;
	public Image injuryImage;
	public Image jailImage;
	public Image quitImage;
	public Text costText;
	public Text chanceText;
	public Slider chanceSlider;
	/// <summary>
	/// Cost at a full slider, recomputed by each show call from the player's hire cost.
	/// </summary>
	public int maxCost;
	public List<Language.Texts> injuryTexts = new List<Language.Texts>();
	public List<Language.Texts> trialTexts = new List<Language.Texts>();
	public List<string> quitTexts = new List<string>();

	/// <summary>
	/// Chance bought, 0 to 1, as set by updateChance and passed on by close.
	/// </summary>
	float chance;
	int cost;
	Player player;
	PostEvent postEvent;

	/// <summary>
	/// Price ceiling is half the hire cost plus 10%: a hire cost of 1000 gives 550. SwatEvent
	/// values other than Trial and Injury keep the postEvent left by the previous call.
	/// </summary>
	public void show(SWATUI.SwatEvent swatEvent, Player _player) {

		SoundController.controller.playSound("MenuOpen");
		player = _player;
		maxCost = (int)(player.playerInfo.costToHire / 2 * 1.1f);

		if (swatEvent == SWATUI.SwatEvent.Trial) {
			postEvent = PostEvent.Trial;
		} else if (swatEvent == SWATUI.SwatEvent.Injury) {
			postEvent = PostEvent.Injury;
		}
		setupView();
	}

	/// <summary>
	/// Price ceiling is double the hire cost plus 10%: a hire cost of 1000 gives 2200.
	/// </summary>
	public void show(PostEvent _postEvent, Player _player) {
		player = _player;
		maxCost = (int)(player.playerInfo.costToHire * 2 * 1.1f);
		postEvent = _postEvent;
		setupView();
	}
	private void setupView() {

		// Every image is hidden first so only the one chosen below stays visible, and the slider
		// restarts at 50%.
		injuryImage.enabled = false;
		jailImage.enabled = false;
		quitImage.enabled = false;
		chanceSlider.value = 0.5f;
		updateChance();

		string showText = string.Empty;

		switch (postEvent) {
			case PostEvent.Injury:
				SoundController.controller.playSound("PayHospital");
				injuryImage.enabled = true;
				showText = player.playerInfo.name.ToUpper() + " " + Language.getText(injuryTexts[UnityEngine.Random.Range(0, injuryTexts.Count)]);
				break;
			case PostEvent.Trial:
				SoundController.controller.playSound("ResultCops");
				jailImage.enabled = true;
				showText = player.playerInfo.name.ToUpper() + " " + Language.getText(trialTexts[UnityEngine.Random.Range(0, trialTexts.Count)]);
				break;
			case PostEvent.QuitLose:
				SoundController.controller.playSound("PayBribe");
				quitImage.enabled = true;
				showText = Language.getText(Language.Texts.QuitterLose1) + player.playerInfo.name + Language.getText(Language.Texts.QuitterLose2) + player.playerInfo.name + Language.getText(Language.Texts.QuitterLose3);
				break;
			// QuitWin and SwatWin get no image and an empty text.
			default:
				break;
		}

		textField.text = showText;

		canvas.enabled = true;
	}
	public void close() {
		SoundController.controller.stopSound("PayHospital");
		SoundController.controller.stopSound("ResultCops");
		SoundController.controller.stopSound("PayBribe");
		// Cost and chance are those left by the last updateChance call.
		Bank.bank.takeMoney(cost);
		swatQuitOutcomeUI.show(postEvent, player, chance);

		// Shows the paid amount as a negative floating value at the world origin.
		GameController.spawnFloatingMoney(new Vector3(0f, 0f, 0f), -cost);
		canvas.enabled = false;
	}
	public void updateChance() {
		float chancePercent = chanceSlider.value * 100f;
		chanceText.text = chancePercent.ToString("F0");
		// With maxCost 550 and the slider at 0.5, cost is 275 and the label reads "50".
		cost = (int)(chanceSlider.value * maxCost);
		// If the money cannot cover the cost, slider, cost and chance drop to the fraction of
		// maxCost the money allows.
		if (cost > Game.current.money) {
			float affordableFraction = Game.current.money / maxCost;
			cost = (int)(affordableFraction * maxCost);

			chance = affordableFraction;
			chanceSlider.value = affordableFraction;
		} else {
			chance = chanceSlider.value;
			costText.text = (chanceSlider.value * maxCost).ToString("F0");
		}
	}

}
