/*
 * Shows a pause screen the first time a game type comes up, sets its first-played flag and hands
 * control back through a callback. show saves whether the game was paused, pauses the game and
 * tournament, and stores the callback; close undoes the pause and calls the callback with true.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MiniGameExplain : MonoBehaviour {

	/// <summary>
	/// First instance becomes the shared controller; any later one destroys its object.
	/// </summary>
	public static MiniGameExplain controller;

	public Canvas canvas;

	public Text explainText;
	public GameObject rtsExplain;
	public GameObject fgExplain;
	public GameObject mobaExplain;

	Action<bool> callback;
	/// <summary>
	/// Pause state before show, so close ends only a pause that show began.
	/// </summary>
	bool gameWasPaused;

	void Awake() {
		if(controller == null) {
			controller = this;
		} else {
			Destroy(gameObject);
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void close() {
		if (!gameWasPaused && GameController.controller != null) {
			GameController.controller.gamePaused = false;
		}
		if (TournamentController.controller != null) {
			// The tournament pause is cleared in every case.
			TournamentController.controller.paused = false;
		}

		canvas.enabled = false;

		Action<bool> c = callback;
		// MobaMiniGame passes realStart here, so the game starts only after the player closes this
		// screen.
		c(true);
	}

	public void show(Utils.GameType gameType, Action<bool> _callback) {

		if (GameController.controller != null) {
			gameWasPaused = GameController.controller.gamePaused;
			GameController.controller.gamePaused = true;
			TournamentController.controller.paused = true;
		}
		callback = _callback;
		fgExplain.SetActive(false);
		rtsExplain.SetActive(false);
		mobaExplain.SetActive(false);

		switch (gameType) {
			case Utils.GameType.FG:
				// With no current game, the flag is set on the tutorial.
				if (Game.current != null) {
					Game.current.playedFirstFG = true;
				} else {
					Tutorial.controller.playedFirstFG = true;
				}
				fgExplain.SetActive(true);
				explainText.text = "YOU'VE UNLOCKED A NEW GAME TYPE!\nFG (FIGHTING GAME)\nKNOCK OUT YOUR OPPONENT BY HITTING HIM IN THE FACE.\n\nVISIT THE ITEM SHOP TO BUY THE NEW FG TRAINING STATION.";
				break;
			case Utils.GameType.RTS:
				if (Game.current != null) {
					Game.current.playedFirstRTS = true;
				} else {
					Tutorial.controller.playedFirstRTS = true;
				}
				rtsExplain.SetActive(true);
				explainText.text = "YOU'VE UNLOCKED A NEW GAME TYPE!\nRTS (REAL TIME STRATEGY)\nCOUNTER THE ENEMY UNIT BY SELECTING ROCK, PAPER OR SCISSORS.\n\nVISIT THE ITEM SHOP TO BUY THE NEW RTS TRAINING STATION.";
				break;
			case Utils.GameType.MOBA:
				if (Game.current != null) {
					Game.current.playedFirstMOBA = true;
				} else {
					Tutorial.controller.playedFirstMOBA = true;
				}
				explainText.text = "YOU'VE UNLOCKED A NEW GAME TYPE!\nMOBA (MULTIPLAYER ONLINE BATTLE ARENA)\nDEFEAT THE ENEMY BY PLACING YOUR UNIT IN THE RIGHT HOLE.\n\nVISIT THE ITEM SHOP TO BUY THE NEW MOBA TRAINING STATION.";
				mobaExplain.SetActive(true);
				break;		
		}

		canvas.enabled = true;
	}


}
