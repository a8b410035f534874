/*
 * Keeps one shared controller that opens mini-games from prefabs, tracks the open ones and routes
 * each result. startMiniGame turns off dragging and marks the player busy before a game prefab is
 * spawned and started. gameFinished removes and destroys the game, then sends the result to the
 * house fight, the tutorial, a tournament, a training station or stream income. Update sets the
 * cursor back to regular whenever the pointer is over none of the open games.
 */
using UnityEngine;
using System.Collections.Generic;

public class MiniGameController : MonoBehaviour {

	public static MiniGameController controller;
	public List<GameObject> miniGames = new List<GameObject>();
	public GameObject currentMiniGame;
	private CursorController.CursorType cursor;
	private bool inTutorial;

	/// <summary>
	/// First instance becomes the shared controller; any later one destroys its object.
	/// </summary>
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
		bool inGame = false;
		// The first game reporting the cursor inside becomes currentMiniGame.
		foreach (GameObject game in miniGames)
		{
			if (game.GetComponent<MiniGame>().cursorInGame) {
				inGame = true;
				currentMiniGame = game;
				break;
			}
		}
		if (!inGame) {
			currentMiniGame = null;
			setCursor(CursorController.CursorType.REGULAR);
		}
	
	}
	public void setCursor(CursorController.CursorType cursorType) {
		// The last type is cached so the cursor controller is called only on a change.
		if (cursor == cursorType) {
			return;
		}
		cursor = cursorType;
		CursorController.controller.setCursor(cursorType);
	}
	public void startMiniGame(Utils.GameType gameType, Player player, Vector3 startPosition, bool _tutorial = false) {
		// While a tutorial game is open, no further game starts.
		if (inTutorial && miniGames.Count > 0) {
			return;
		}
		if (player != null) {
			if (player.inMiniGame) {
				return;
			}
		}
		SoundController.controller.playSound("MinigameOpen");
		// Dragging stays off while any game runs; gameFinished turns it back on.
		inTutorial = _tutorial;
		NewDragHandler.isEnabled = false;
		if (player != null) {
			player.inMiniGame = true;
		}
		switch (gameType)
		{
			case Utils.GameType.FPS:
				startFPSMiniGame(player, startPosition);
				break;
			case Utils.GameType.RTS:
				startRTSMiniGame(player, startPosition);
				break;
			case Utils.GameType.MOBA:
				startMOBAMiniGame(player, startPosition);
				break;
			case Utils.GameType.FG:
				startFGMiniGame(player, startPosition);
				break;
			default:
				player.inMiniGame = false;
				break;
		}
	}

	public void startFPSMiniGame(Player player, Vector3 startPosition) {
		GameObject game = Instantiate(Resources.Load("MiniGames/FPSGame") as GameObject, startPosition, Quaternion.identity);
		game.GetComponent<FPSMiniGame>().start(player);
		miniGames.Add(game);
	}

	public void startRTSMiniGame(Player player, Vector3 startPosition) {
		GameObject game = Instantiate(Resources.Load("MiniGames/RTSGame") as GameObject, startPosition, Quaternion.identity);
		game.GetComponent<RTSMiniGame>().start(player);
		miniGames.Add(game);
	}

	public void startMOBAMiniGame(Player player, Vector3 startPosition) {
		GameObject game = Instantiate(Resources.Load("MiniGames/MOBAGame") as GameObject, startPosition, Quaternion.identity);
		game.GetComponent<MobaMiniGame>().start(player);
		miniGames.Add(game);
	}

	public void startFGMiniGame(Player player, Vector3 startPosition) {
		GameObject game = Instantiate(Resources.Load ("MiniGames/FGGame") as GameObject, startPosition, Quaternion.identity);
		game.GetComponent<FGMiniGame>().start(player);
		miniGames.Add(game);
	}

	public void gameFinished(Player player, GameObject game, bool win = false) {
		// Checked before removal, so dragging comes back only when the finishing game is the last
		// one open.
		if (miniGames.Count <= 1) {
			NewDragHandler.isEnabled = true;
		}

		if (Game.current != null && Game.current.atHouseFight) {
			player.inMiniGame = false;
			if (win) {
				FinalFight.controller.miniGameWon();
				// A win in the house fight also shows a floating reward of 25 at the game's
				// position.
				GameController.spawnFloatingMoney(game.transform.position, 25);
			} 
			miniGames.Remove(game);

			Destroy(game);
			return;
		} else {
			miniGames.Remove(game);

			Destroy(game);
			if (inTutorial) {
				if (win) {
					Tutorial.controller.miniGameWon();
				}
				// Dragging is turned back on in the tutorial even with other games still open.
				NewDragHandler.isEnabled = true;
				return;
			} else {
				// Tournament games return here, before player.miniGameFinished is reached.
				if (player.inTournament) {
					TournamentController.controller.miniGameFinished(player, win);
					return;
				}
				if (win) {
					if(player.playerAtObject.GetComponent<TrainingStation>()) {
						Utils.GameType gameType = game.GetComponent<MiniGame>().gameType;
						// A win at a training station adds a quarter of the next gain to that game
						// type's timer: a next gain of 20 adds 5.
						player.playerInfo.skillGainTimers[gameType] += 0.25f * player.playerInfo.nextGain[gameType];
					} else {
						player.giveStreamMoney();
					}
				} 
				player.miniGameFinished();
			}
		}

	}
	/// <summary>
	/// Frees each game's player and destroys every game; the dragging flag is left as it is.
	/// </summary>
	public void stopAllMiniGames() {
		foreach (GameObject game in miniGames)
		{
			game.GetComponent<MiniGame>().player.inMiniGame = false;
			Destroy(game);
		}
		miniGames.Clear();
	}
}
