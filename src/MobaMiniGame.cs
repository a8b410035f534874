/*
 * Runs a mini-game in which O and X signs are placed on a board of nine buttons and the player
 * must click one of the winning spots before a timer runs out. start shows the explain screen
 * first when needed, then realStart picks a random layout and plays the background intro. When the
 * intro ends, FixedUpdate places the signs one by one, then enables the buttons and starts the
 * timer. A click on a winning spot, or the timer running out, plays an exit animation and reports
 * the result to MiniGameController.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MobaMiniGame : MiniGame {

	public GameObject frame;
	public GameObject background;
	public GameObject signHolder;
	public Image timerImage;
	public GameObject exitHit;
	public GameObject exitMiss;

	/// <summary>
	/// One board layout; the values are button indices 0 to 8 into signImages.
	/// </summary>
	struct Combinations {
		public int[] xSpots;
		public int[] oSpots;
		public int[] winSpots;

		/// <summary>
		/// Arguments come O, X, win, unlike the field order.
		/// </summary>
		public Combinations(int[] _oSpots, int[] _xSpots, int[] _winSpots) {
			xSpots = _xSpots;
			oSpots = _oSpots;
			winSpots = _winSpots;
		}
	}

	public List<GameObject> signImages = new List<GameObject>();
	public float playTime = 2f;

	List<Combinations> combinations = new List<Combinations>();

	Combinations chosenCombination;
	float endTime;
	bool started;
	/// <summary>
	/// Alternates the sign placed; spotIndex advances only after an X.
	/// </summary>
	bool nextO = true;
	bool win;
	bool placeSigns;
	/// <summary>
	/// Starts at 0, so the first sign is placed on the first FixedUpdate after the intro.
	/// </summary>
	float nextSignPlaceTime;
	int spotIndex;

	void Start () {
	
	}
	

	public void start(Player _player) {
		player = _player;
		start();
	}

	public void start() {
		started = false;
		// Without a current game, or before MOBA was played, the explain screen runs first and
		// calls realStart when closed.
		if (Game.current == null || !Game.current.playedFirstMOBA) {
			MiniGameExplain.controller.show(Utils.GameType.MOBA, realStart);
		} else {
			realStart(true);
		}
	}

	void realStart(bool p) {
		// First layout: O at 0, 3, 1, X at 2, 4, 8, and a click on 5 or 6 wins.
		combinations.Add(new Combinations(new int[] {0,3,1}, new int[] {2,4,8}, new int[] {5,6}));
		combinations.Add(new Combinations(new int[] {0,5,8}, new int[] {1,2,4}, new int[] {6,7}));
		combinations.Add(new Combinations(new int[] {0,2,8}, new int[] {1,6,7}, new int[] {4}));
		combinations.Add(new Combinations(new int[] {2,6,7}, new int[] {0,1,4}, new int[] {8}));

		chosenCombination = combinations[Random.Range(0, combinations.Count)];

		started = false;
		background.SetActive(true);
		background.GetComponent<Animator>().enabled = true;
		// Background animator value 2 plays this game's intro, after which introFinished is
		// reached through MiniGameBackground.
		background.GetComponent<Animator>().SetInteger("GameType", 2);
		frame.SetActive(false);
	}

	public override void introFinished() {
		frame.SetActive(true);
		placeSigns = true;
	}

	void FixedUpdate() {

		// Sign placement runs before, and instead of, the timer.
		if (placeSigns && Time.time > nextSignPlaceTime) {
			placeSign();
			return;
		}
		if (!started) {
			return;
		}
		float timeLeft = endTime - Time.time;
		// Fill runs from 1 down to 0: one second into a 2 second playTime it is 0.5.
		float fillAmount = (timeLeft) / playTime;
		timerImage.fillAmount = fillAmount;

		if (Time.time > endTime) {
			Miss();
		}
	}
	void placeSign() {
		// After three O and three X signs, about 0.6 seconds, the buttons unlock and the timer
		// starts.
		if (spotIndex >= chosenCombination.oSpots.Length) {
			placeSigns = false;
			foreach (GameObject go in signImages) {
				go.GetComponent<Button>().enabled = true;
			}
			endTime = Time.time + playTime;
			started = true;
		} else {
			if (nextO) {
				signImages[chosenCombination.oSpots[spotIndex]].GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("moba-o");
				signImages[chosenCombination.oSpots[spotIndex]].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				nextO = false;
			} else {
				signImages[chosenCombination.xSpots[spotIndex]].GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("moba-x");	
				signImages[chosenCombination.xSpots[spotIndex]].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				nextO = true;
				spotIndex += 1;
			}
			nextSignPlaceTime = Time.time + 0.1f;
		}
	}

	public void clickButton(int index) {
		// Only spots in winSpots count; any other button counts as a miss.
		int winSpot = System.Array.IndexOf(chosenCombination.winSpots, index);
		if (winSpot > -1) {
			Success();
		} else  {
			Miss();
		}
	}

	private void Miss() {
		SoundController.controller.playSound("MinigameLose");
		// Clearing started stops the timer, so a miss is not reported again.
		started = false;
		frame.SetActive(false);
		signHolder.SetActive(false);
		background.SetActive(false);
		exitMiss.GetComponent<Image>().enabled = true;
		exitMiss.GetComponent<Animator>().enabled = true;
		exitMiss.GetComponent<Animator>().Play("ExitMiss", -1, 0f);
		// Result is reported after 0.5 seconds so the exit animation can play.
		Invoke("exit", 0.5f);
	}

	private void Success() {
		SoundController.controller.playSound("MinigameWin");
		win = true;
		started = false;
		frame.SetActive(false);
		signHolder.SetActive(false);
		background.SetActive(false);
		exitHit.GetComponent<Image>().enabled = true;
		exitHit.GetComponent<Animator>().enabled = true;
		exitHit.GetComponent<Animator>().Play("ExitHit", -1, 0f);
		Invoke("exit", 0.5f);
	}

	void exit() {
		exitMiss.GetComponent<Image>().enabled = false;
		exitMiss.GetComponent<Animator>().enabled = false;
		exitHit.GetComponent<Image>().enabled = false;
		exitHit.GetComponent<Animator>().enabled = false;
		// Reports win, which only Success sets to true.
		MiniGameController.controller.gameFinished(player, gameObject, win);
	}

}
