/*
 * Runs a timed points race between the chosen players and an opponent bar that fills at a steady
 * rate, along with its intro, countdown, mini-game spawning and ending. startTournament resets
 * state and stages the scene, then schedules panCamera. FixedUpdate pans the camera down, and
 * StartDialogue hands doCountdown to the dialogue sequence; doCountdown schedules realStart, which
 * sets tournamentStarted. Update then accrues points, now and then starts a mini-game, and calls
 * playerWin or enemyWin once a side reaches pointsToWin. Both show the KO image and a fade, after
 * which FixedUpdate picks the win, lose or cutscene path; endTournament schedules quitTournament,
 * which releases the players and hides the canvas.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Controller for tournaments. Contains core gameplay and contest handling.
/// </summary>
public class TournamentController : MonoBehaviour
{

	/// <summary>
	/// The single live instance, set in Awake; other scripts reach the controller through this
	/// static field.
	/// </summary>
	public static TournamentController controller;
	
	public WinFailUI winFailUI;
	public Canvas canvas;
	public GameObject surrenderUI;
	public GameObject surrenderButton;
	
	public Transform backgroundHolder;
	public Transform foregroundHolder;
	public GameObject background0;
	public GameObject background1;
	public GameObject background2;
	public GameObject background3;
	public GameObject background4;
	public GameObject background5;
	public GameObject backgroundKim;
	public GameObject foreground;
	public GameObject foregroundKim;
	public Image confettiImage;
	public Image fadeImage;
	public Transform flashHolder;
	public GameObject KOImage;
	public Text countdownText;
	public GameObject countdownAnimation;
	public Image background;
	public Image blueFill;
	public Image redFill;
	public Image trophy;
	
	public GameObject freakPopinLeft;
	public GameObject freakPopinRight;
	
	public Transform playerHolder;
	public GameObject kimEyes;
	public GameObject twitchEmotes;
	
	/// <summary>
	/// Set to pointsToWin over the contest duration in startTournament, or to the phase-2 values in
	/// setKimFightValues.
	/// </summary>
	private float enemyPointsPerSecond;
	private float enemyPoints;
	private float playerPoints;
	/// <summary>
	/// Sum of each chosen player's skill in the game type at their slot. Update adds it per second,
	/// each mini-game win adds it again as a lump, and each loss takes away half of it.
	/// </summary>
	private float playerPointsPerSecond;
	private bool tournamentStarted;
	private float gameStartTime;
	private float nextMiniGameTime;
	private bool fadingIn;
	private bool fadingOut;
	private bool panningCamera;
	private Vector3 cameraTarget;
	/// <summary>
	/// Percent chance per FixedUpdate step of spawning a camera flash: 0 while panning, 30 in
	/// dialogue, 3 in play, 40 at the KO and 10 once the KO fade ends.
	/// </summary>
	private int flashRate;
	private Contest contest;
	private int numStars;
	/// <summary>
	/// Set only by playerWin; read after the KO fade to choose the outcome, and in quitTournament
	/// to award trophies.
	/// </summary>
	private bool win;
	
	private bool tournamentFinished;
	private bool fadeInConfetti;
	
	public List<Player> players = new List<Player>();
	public List<GameObject> playerObjects = new List<GameObject>();
	public List<Vector3> miniGamePositions = new List<Vector3>();
	private int pointsToWin;
	/// <summary>
	/// Seconds of unpaused play; used for the star rating and passed to the win screen.
	/// </summary>
	private float _gameTimer;
	/// <summary>
	/// While true, Update skips scoring and timers, but Time.time keeps running, so the mini-game
	/// cooldown may already be over on resume.
	/// </summary>
	public bool paused;
	public float timeBetweenMiniGames = 0.5f;
	public bool allowEmotes;
	
	private bool freakVisible;
	private bool fadeOutFreak;
	
	private AudioSource crowdSound;
	private AudioSource tournamentSound;
	
	private bool kimPhase2;
	
	/// <summary> Run on scene load. </summary>
	void Awake()
	{
		// The first instance becomes the persistent singleton and survives scene loads; any later
		// copy destroys its own GameObject.
		if(controller == null)
		{
			DontDestroyOnLoad(gameObject);
			controller = this;
		}
		else
		{
			Destroy (gameObject);
		}
	}
	
	/// <summary> Run on scene start. </summary>
	void Start ()
	{
		
	}
	
	public void showSurrender()
	{
		SoundController.controller.playSound("SurrenderClick");
		surrenderUI.SetActive(true);
	}
	
	/// <summary>
	/// Repeats enemyWin's shutdown but goes straight to the lose screen, with no KO image or fade.
	/// </summary>
	public void surrender()
	{
		SoundController.controller.playSound("ChampionshipSurrender");
		allowEmotes = false;
		surrenderUI.SetActive(false);
		surrenderButton.SetActive(false);
		tournamentFinished = true;
		freakPopinRight.GetComponent<Image>().enabled = false;
		freakPopinLeft.GetComponent<Image>().enabled = false;
		MiniGameController.controller.stopAllMiniGames();
		tournamentStarted = false;
		winFailUI.showLose(contest, false);
	}
	
	public void cancelSurrender()
	{
		surrenderUI.SetActive(false);
	}
	
	/// <summary>
	/// Restarts the contest as a second phase with the same players. It resets results and bars,
	/// loads the phase-2 target and rate, and reruns the countdown without the pan or dialogue.
	/// crowdSound and tournamentSound must already exist, so this can only follow a started
	/// contest.
	/// </summary>
	public void startKimPhase2()
	{
		crowdSound.Play();
		tournamentSound.Play();
		kimPhase2 = true;
		_gameTimer = 0;
		allowEmotes = true;
		kimEyes.SetActive(true);
		surrenderUI.SetActive(false);
		surrenderButton.SetActive(false);
		fadeInConfetti = false;
		tournamentFinished = false;
		numStars = 0;
		win = false;
		redFill.fillAmount = 0;
		blueFill.fillAmount = 0;
		setKimFightValues();
		enemyPoints = 0;
		playerPoints = 0;
		doCountdown(true);
	}
	
	/// <summary>
	/// Does nothing unless the Twitch connection is up; otherwise it spawns a floating emote at a
	/// random x from -200 to 199, since the integer Random.Range excludes its max.
	/// </summary>
	public void showEmote(string username, FloatingEmote.Emotes emote)
	{
		if(!TwitchIrc.Instance.connected)
			return;
		
		Vector3 pos = new Vector3(Random.Range(-200, 200), 0, 0);
		GameObject go = Instantiate(Resources.Load("UI/FloatingEmote"), pos, Quaternion.identity) as GameObject;
		go.GetComponent<FloatingEmote>().setValues(username, emote);
	}
	
	/// <summary>
	/// Casts contest to KimFight, so it may only run while that is the contest's real type. For
	/// example, 300 points over 60 gives the opponent 5 points per second.
	/// </summary>
	private void setKimFightValues()
	{
		KimFight k = (KimFight)contest;
	
		// Set the points to win for the second phase
		pointsToWin = k.pointsToWinPhase2;
		// Set Kim's base rate of gaining points
		enemyPointsPerSecond = k.pointsToWinPhase2 / k.contestDurationPhase2;
	}
	
	/// <summary>
	/// Drives all timed visual effects in fixed steps, regardless of paused or tournamentStarted.
	/// </summary>
	private void FixedUpdate()
	{
		if(fadingIn)
		{
			float alpha = fadeImage.color.a;
			// At 0.008 per step, a fade from alpha 1 takes 125 steps, about 2.5 s at a 0.02 s
			// fixed step.
			alpha -= 0.008f;
			fadeImage.color = new Color(fadeImage.color.r, fadeImage.color.g, fadeImage.color.b, alpha);
			
			if(alpha <= 0)
			{
				fadeImage.enabled = false;
				fadingIn = false;
				// A finished fade leads to an outcome only after a KO. The opening fade from
				// startTournament ends here with tournamentFinished false and does nothing more.
				if(tournamentFinished)
				{
					flashRate = 10;
					if(win)
					{
						// A first-phase win in KimFinal starts cutscene 6 instead of the win
						// screen. A phase-2 win plays cutscene 7 and ends the tournament without a
						// fade-out.
						if(contest.contestID == Contest.ContestID.KimFinal && !kimPhase2)
						{
							crowdSound.Stop();
							tournamentSound.Stop();
							Tutorial.controller.startCutScene(6);
							allowEmotes = false;
						}
						else if(contest.contestID == Contest.ContestID.KimFinal)
						{
							crowdSound.Stop();
							tournamentSound.Stop();
							Tutorial.controller.startCutScene(7);
							allowEmotes = false;
							endTournament(true);
						}
						else
						{
							allowEmotes = false;
							winFailUI.showManualWin(contest, numStars, _gameTimer);
						}
					}
					else
					{
						allowEmotes = false;
						winFailUI.showLose(contest, false);
					}
				}
			}
		}
		if(fadeOutFreak)
		{
			// At 0.012 per step, the pop-in is gone after 84 steps.
			float alpha = freakPopinRight.GetComponent<Image>().color.a;
			alpha -= 0.012f;
			freakPopinRight.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
			freakPopinLeft.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
			
			if(alpha <= 0)
			{
				fadeOutFreak = false;
				freakVisible = false;
				freakPopinRight.GetComponent<Image>().enabled = false;
				freakPopinLeft.GetComponent<Image>().enabled = false;
			}
		}

		if(fadingOut)
		{
			float alpha = fadeImage.color.a;
			// At 0.02 per step, the image is opaque after 50 steps; it stays enabled until
			// quitTournament disables it.
			alpha += 0.02f;
			fadeImage.color = new Color(fadeImage.color.r, fadeImage.color.g, fadeImage.color.b, alpha);
			if(alpha >= 1)
			{
				fadingOut = false;
			}
		}
	
		if(panningCamera)
		{
			// Moves 2 units per step along the camera's y, from 280 down to 0 in 140 steps. It
			// then snaps exactly onto the target and schedules the dialogue half a second later.
			Camera.main.transform.Translate(0,-2,0);
			if(Camera.main.transform.position.y <= cameraTarget.y)
			{
				Camera.main.transform.position = cameraTarget;
				panningCamera = false;
				Invoke("StartDialogue", 0.5f);
			}
		}
		
		if(fadeInConfetti)
		{
			float alpha = confettiImage.color.a;
			alpha += 0.01f;
			confettiImage.color = new Color(1, 1, 1, alpha);
		
			if(alpha >= 1)
			{
				fadeInConfetti = false;
			}
		}
		
		// Random.Range(0, 100) gives 0 to 99, so flashRate works as a percent; the flash picks
		// image 1, 2 or 3, since the max is excluded.
		if(Random.Range(0, 100) < flashRate)
		{
			string num = Random.Range(1, 4).ToString();
			GameObject flash = Instantiate(Resources.Load("UI/CameraFlash" + num), flashHolder, true) as GameObject;
			float posX = Random.Range(-310, 310);
			float posY = Random.Range(-170, 170);
			flash.transform.position = new Vector3(posX, posY, 0);
		}
		
	}
	
	/// <summary>
	/// Invoked after the pan; it hands doCountdown to the dialogue sequence, and that step leads on
	/// to realStart.
	/// </summary>
	private void StartDialogue()
	{
		DialogueController.controller.startDialogueSequence(contest.dialogue, true, doCountdown);
		flashRate = 30;
		fadeInConfetti = true;
	}
	
	/// <summary> Run once per frame. Advances the contest. </summary>
	void Update ()
	{
		if(!tournamentStarted || paused)
		{
			return;
		}
		
		enemyPoints += enemyPointsPerSecond * Time.deltaTime;
		playerPoints += playerPointsPerSecond * Time.deltaTime;
		
		_gameTimer += Time.deltaTime;

		// Once the cooldown has passed, a mini-game starts with about a 9% chance per frame (91 to
		// 99 out of 0 to 99), so how often they start depends on frame rate.
		if(Time.time >= nextMiniGameTime && Random.Range(0, 100) > 90)
		{
			startMiniGame();
			nextMiniGameTime = Time.time + timeBetweenMiniGames;
		}
		
		// Unity clamps fillAmount to 0 to 1, so overshoot or points made negative by losses only
		// pin the bars.
		redFill.fillAmount = enemyPoints / pointsToWin;
		blueFill.fillAmount = playerPoints / pointsToWin;
		
		// The player is checked first, so if both sides reach the target in the same frame, the
		// player wins.
		if(playerPoints >= pointsToWin)
		{
			playerWin();
		}
		else if(enemyPoints >= pointsToWin)
		{
			enemyWin();
		}
	}
	
	/// <summary> Handles the winning state. </summary>
	private void playerWin()
	{
		tournamentSound.Stop();
		win = true;
		
		surrenderUI.SetActive(false);
		surrenderButton.SetActive(false);
		tournamentFinished = true;
		freakPopinRight.GetComponent<Image>().enabled = false;
		freakPopinLeft.GetComponent<Image>().enabled = false;
		MiniGameController.controller.stopAllMiniGames();
		numStars = 0;
		// Stars by elapsed time: over 45 s gives 1, over 30 up to 45 gives 2, and 30 or less gives
		// 3. For example, 38.2 s gives 2 stars.
		if(_gameTimer > 45)
			numStars = 1;
		else if(_gameTimer > 30)
		{
			numStars = 2;
		}
		else
			numStars = 3;
		// Under 10 s also unlocks SpeedRunner; the saved flag is checked first, so it registers
		// once.
		if(_gameTimer < 10 && !Game.current.achievements[Achievements.Award.SpeedRunner])
			Achievements.registerAchievement(Achievements.Award.SpeedRunner);
		tournamentStarted = false;
		showKOImage();
	}
	
	/// <summary> Handles losing state</summary>
	private void enemyWin()
	{
		tournamentSound.Stop();
		surrenderUI.SetActive(false);
		surrenderButton.SetActive(false);
		tournamentFinished = true;
		freakPopinRight.GetComponent<Image>().enabled = false;
		freakPopinLeft.GetComponent<Image>().enabled = false;
		MiniGameController.controller.stopAllMiniGames();
		tournamentStarted = false;
		showKOImage();
	}
	
	/// <summary>
	/// Restarts the KO animation from frame 0 and sets fadeImage to opaque white. A second later,
	/// fadeIn enables it so that FixedUpdate fades it out and picks the outcome.
	/// </summary>
	private void showKOImage()
	{
		KOImage.GetComponent<Animator>().enabled = true;
		KOImage.GetComponent<Image>().enabled = true;
		KOImage.GetComponent<Animator>().Play("KOAnimation", -1, 0f);
		fadeImage.color = new Color(1,1,1,1);
		Invoke("fadeIn", 1f);
		flashRate = 40;
		tournamentFinished = true;
	}
	
	private void doCountdown(bool p)
	{
		// Creates the looping music the first time and replays it after that. Both drag handlers
		// are then blocked, and realStart runs once the 4 s countdown is over.
		if(!tournamentSound)
		{
			tournamentSound = SoundController.controller.startSound("NorthKoreanGameTrailerMusic_6", true);
		}
		else
			tournamentSound.Play();
		
		SoundController.controller.playSound("TournamentCount");
		NewDragHandler.isEnabled = false;
		ObjectDragHandler.isEnabled = false;
		countdownAnimation.GetComponent<Animator>().enabled = true;
		countdownAnimation.GetComponent<Image>().enabled = true;
		countdownAnimation.GetComponent<Animator>().Play("Countdown", -1, 0f);
		Invoke("realStart", 4f);
	}
	
	private void realStart()
	{
		// The cooldown counts from the real start, so no mini-game can appear in the first
		// timeBetweenMiniGames seconds.
		nextMiniGameTime = Time.time + timeBetweenMiniGames;
		countdownAnimation.GetComponent<Animator>().enabled = false;
		countdownAnimation.GetComponent<Image>().enabled = false;
		tournamentStarted = true;
		gameStartTime = Time.time;
		flashRate = 3;
		surrenderButton.SetActive(true);
	}
	
	private void startMiniGame()
	{
		List<Player> players = new List<Player>();
		List<Utils.GameType> miniGames = new List<Utils.GameType>();
		List<GameObject> playerObject = new List<GameObject>();
		List<Vector3> miniGamePos = new List<Vector3>();
		// The game type follows the player's slot, as in startTournament; the index i counts every
		// non-null entry, busy or not, so the seat object and position stay lined up with it.
		int i = 0;
		int slot = -1;
		foreach(Player player in this.players)
		{
			slot++;
			if(player == null)
				continue;
			if(!player.inMiniGame)
			{
				players.Add (player);
				miniGames.Add (contest.gameTypes[slot]);
				playerObject.Add(playerObjects[i]);
				miniGamePos.Add (miniGamePositions[i]);
			}
			i++;
		}
		
		// Picks one idle player uniformly. If every player is busy, nothing starts, but Update
		// still resets the cooldown.
		if(players.Count > 0)
		{
			int index = Random.Range (0, players.Count);
			Player player = players[index];
			Utils.GameType game = miniGames[index];
			Vector3 miniGamePos1 = miniGamePos[index];
			MiniGameController.controller.startMiniGame(game, player, miniGamePos1, false);
		}
	}
	
	/// <summary>
	/// Clears the busy flag so startMiniGame can choose this player again. A win adds one second's
	/// worth of player points and a loss takes away half; at 24 per second, that is +24 or -12.
	/// </summary>
	public void miniGameFinished(Player player, bool win)
	{
		player.inMiniGame = false;
		if(win)
		{
			// Outside KimFinal, a win has a 10% chance to show a pop-in if none is on screen.
			// Rolls of 51 to 99 pick the right side and 0 to 50 the left, and fading starts a
			// second later.
			if(contest.contestID != Contest.ContestID.KimFinal &&  Random.Range(0, 100) < 10 && !freakVisible)
			{
				freakVisible = true;
				if(Random.Range(0, 100) > 50)
				{
					freakPopinRight.GetComponent<Image>().enabled = true;
					freakPopinRight.GetComponent<Image>().color = new Color(1,1,1,1);
					freakPopinRight.GetComponent<Animator>().enabled = true;
					freakPopinRight.GetComponent<Animator>().Play("FreakPopin", -1, 0f);
					Invoke("fadeFreak", 1f);
				}
				else
				{
					freakPopinLeft.GetComponent<Image>().enabled = true;
					freakPopinLeft.GetComponent<Image>().color = new Color(1,1,1,1);
					freakPopinLeft.GetComponent<Animator>().enabled = true;
					freakPopinLeft.GetComponent<Animator>().Play("FreakPopin", -1, 0f);
					Invoke("fadeFreak", 1f);
				}
			}
			
			playerPoints += playerPointsPerSecond;
		}
		else
		{
			playerPoints -= playerPointsPerSecond / 2f;
		}
	}
	
	private void fadeFreak()
	{
		fadeOutFreak = true;
	}
	
	private void spawnPlayers()
	{
		// Adds one sitting figure per non-null player in list order, which is the order
		// startMiniGame's counter i relies on.
		foreach(Player player in this.players)
		{
			if(player != null)
			{
				GameObject enemy1 = Instantiate(Resources.Load ("UI/Player1UISit"), playerHolder, true) as GameObject;
				enemy1.GetComponent<ReskinAnimation>().headSpriteSheetName = Utils.getHeadSpriteSheetName(player.head, Player.AnimationState.Sitting);
				enemy1.GetComponent<ReskinAnimation>().bodySpriteSheetName = Utils.getBodySpriteSheetName(player.body, Player.AnimationState.Sitting);
				playerObjects.Add(enemy1);
				player.inTournament = true;
			}
		}
	}
	
	private void fadeIn()
	{
		fadeImage.enabled = true;
		fadingIn = true;
	}
	
	private void fadeOut(Color color)
	{
		fadeImage.enabled = true;
		fadeImage.color = color;
		fadingOut = true;
	}
	
	/// <summary>
	/// Stops flashes during the pan and aims for y 0; FixedUpdate does the moving.
	/// </summary>
	private void panCamera()
	{
		flashRate = 0;
		panningCamera = true;
		cameraTarget = new Vector3(0, 0, -10);
	}
	
	/// <summary> Sets up and starts a contest with the chosen players. </summary>
	public void startTournament(List<Player> chosenPlayers, Contest _contest)
	{
		// Clears children left in both holders by a previous contest.
		foreach(Transform child in backgroundHolder)
		{
			Destroy(child.gameObject);
		}
		
		foreach(Transform child in foregroundHolder)
		{
			Destroy(child.gameObject);
		}
		NightHandler.controller.pauseAllSounds();
		_gameTimer = 0;
		if(!crowdSound)
			crowdSound = SoundController.controller.startSound("CrowdLoop", true);
		else
			crowdSound.Play();
		
		if(!TwitchIrc.Instance.connected)
		{
			twitchEmotes.SetActive(false);
		}
		else
		{
		
			Twitch.controller.MessageSend("/me TWITCH CHAT ENGAGED: CONTEST STARTED, USE EMOTES ON SCREEN");
			twitchEmotes.SetActive(true);
		}
		
		kimPhase2 = false;
		
		background0.SetActive(false);
		background1.SetActive(false);
		background2.SetActive(false);
		background3.SetActive(false);
		background4.SetActive(false);
		background5.SetActive(false);
		backgroundKim.SetActive(false);
		foreground.SetActive(false);
		foregroundKim.SetActive(false);
		// The default seat row; KimFinal moves it lower.
		playerHolder.position = new Vector3(-34, -27, 0);
		
		switch(_contest.contestID)
		{
		case Contest.ContestID.StarterIslandChamp:
			background0.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.Cairo:
			background1.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.Sydney:
			background2.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.Paris:
			background3.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.NewYorkCity:
			background4.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.Tokyo:
			background5.SetActive(true);
			foreground.SetActive(true);
			break;
		case Contest.ContestID.KimFinal:
			playerHolder.position = new Vector3(-34, -78, 0);
			backgroundKim.SetActive(true);
			foregroundKim.SetActive(true);
			break;
		default:
			background0.SetActive(true);
			foreground.SetActive(true);
			break;
		}
		
		fadeOutFreak = false;
		freakVisible = false;
		kimEyes.SetActive(false);
		surrenderUI.SetActive(false);
		surrenderButton.SetActive(false);
		confettiImage.color = new Color(1, 1, 1, 0);
		fadeInConfetti = false;
		tournamentFinished = false;
		numStars = 0;
		win = false;
		contest = _contest;
		players = chosenPlayers;
		canvas.enabled = true;
		pointsToWin = contest.pointsToWin;
		spawnPlayers();
		float playerSkills = 0f;
		// Skill at slot i is for game type i. Null slots add nothing, and players beyond the game
		// types count are ignored. For example, skills 8 and 10 give 18 per second.
		for(int i = 0; i < contest.gameTypes.Count && i < chosenPlayers.Count; i++)
		{
			if(chosenPlayers[i] != null)
				playerSkills += chosenPlayers[i].playerInfo.skills[contest.gameTypes[i]];
		}
		redFill.fillAmount = 0;
		blueFill.fillAmount = 0;
		
		// The starter contest guarantees at least 20 per second, so 18 becomes 20.
		if(contest.contestID == Contest.ContestID.StarterIslandChamp && playerSkills < 20)
			playerSkills = 20;
		playerPointsPerSecond = playerSkills;
		enemyPointsPerSecond = contest.pointsToWin / contest.contestDuration;
		// If KimPhase1 already has a recorded star win, KimFinal begins at once with the phase-2
		// target and rate.
		if(contest.contestID == Contest.ContestID.KimFinal && Game.current.journal.contestStarWins.ContainsKey(Contest.ContestID.KimPhase1))
			setKimFightValues();
		
		trophy.sprite = SpriteLoader.loader.getSprite(contest.trophyName);
		enemyPoints = 0;
		playerPoints = 0;
		// The camera starts 280 up while fadeIn clears the black; a second later panCamera brings
		// it down.
		Camera.main.transform.position = new Vector3(0, 280, -10);
			fadeImage.color = new Color(0, 0, 0, 1);
		fadeIn();
		Invoke("panCamera", 1f);
		allowEmotes = true;
	}
	
	public void endTournament(bool startedCutscene = false)
	{
		allowEmotes = false;
		// Stops both loops, so both must have been started. Without a cutscene, alpha rises from 0
		// to black, and quitTournament runs 2 s later.
		crowdSound.Stop();
		tournamentSound.Stop();
		if(!startedCutscene)
			fadeOut(new Color(0, 0, 0, 0));
		Invoke("quitTournament", 2f);
	}
	
	private void quitTournament()
	{
		allowEmotes = false;
		foreach(GameObject enemy in playerObjects)
		{
			Destroy(enemy);
		}

		playerObjects.Clear();
		
		// On a win, every non-null player is marked with this contest's trophy; all of them have
		// inTournament cleared.
		foreach(Player player in this.players)
		{
			if(player != null)
			{
				if(win)
				{
					player.playerInfo.trophies[contest.contestID] = true;
				}
				player.inTournament = false;
			}
		}
		
		// players is the list passed to startTournament, so this empties the caller's list too.
		players.Clear();
		
		fadeImage.enabled = false;
		canvas.enabled = false;
	}
}
