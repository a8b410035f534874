/*
 * Runs the scripted tutorial and story cutscenes as one singleton state machine. A sequence is a
 * list of TutorialEvent values: startSequence begins at its first entry, playTutorialEvent
 * performs that step, and tutorialEventEnded moves on to the next. A step either advances at once
 * or waits for one of four things: a fade finishing in FixedUpdate, a click on a tooltip seen in
 * Update, a chain of timed playCinematic coroutines, or a public callback from game code that only
 * acts when currentTutorialEvent matches. Start builds the cinematic frame lists from Resources
 * prefabs, and playCinematic types their localized captions one character at a time. Public static
 * flags lock or unlock parts of the game while a sequence runs, and endTutorial clears most of
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Tutorial : MonoBehaviour {

	/// <summary>
	/// Set by the first instance to wake. Awake destroys the game object of any later instance, so
	/// every other class reaches the tutorial through this one reference.
	/// </summary>
	public static Tutorial controller;

	/// <summary>
	/// When true, startTutorial runs the fastIntro list instead of introScene.
	/// </summary>
	public bool fastStart;
	public TitleScreen titleScreen;
	public ChallengeUI challengeUI;

	public Canvas canvas;
	public Image background;
	public Transform cinematicHolder;
	public Image fadeImage;
	public GameObject cafe;
	public List<GameObject> miniGameAlerts;
	public Text miniGamesWonText;
	public GameObject straightArrow;
	public GameObject angledArrow;
	public GameObject toolTip;
	public Text toolTipText;
	/// <summary>
	/// Color whose RGB FixedUpdate writes back into fadeImage on every fade step; only the alpha
	/// changes while fading. Because of that, each fade method sets this before turning its fade
	/// flag on. It is black by default and white only after fadeOutWhite.
	/// </summary>
	private Color fadeColor = new Color(0f,0f,0f);
	/// <summary>
	/// Alpha change per FixedUpdate call. At 0.02, a full fade between 0 and 1 takes about 50 fixed
	/// steps, and float rounding can add one more.
	/// </summary>
	public float fadeSpeed = 0.02f;
	public Text cinematicText;
	public List<GameObject> houseSceneDisableObjects;
	public GameObject hireButton;
	public GameObject worldMapButton;
	public GameObject homeButton;
	public GameObject settingsButton;
	public GameObject contestEntryButton;
	/// <summary>
	/// Public switches for code outside this class; this class only writes them. The "Disabled"
	/// ones start true, so those features stay locked until a tutorial step or endTutorial clears
	/// them. playerInBed turns dragPlayerEnabled off and NubbyDialogue9 turns it back on.
	/// </summary>
	public static bool dragPlayerEnabled = true;
	public static bool acceptChallengeDisabled = true;
	public static bool declineChallengeDisabled = true;
	public static bool challengesDisabled = true;
	public static bool houseUIDisabled = true;
	public static bool houseExpandDisabled = true;
	public static bool mapScrollDisabled = true;
	public static bool contestReminderDisabled = true;

	/// <summary>
	/// This static field hides the inherited Behaviour.enabled inside this class. So when
	/// startTutorial and endTutorial assign enabled, they set this flag and leave the component
	/// itself running.
	/// </summary>
	public static bool enabled;
	public static bool objectDragEnabled;
	public static bool colorUIEnabled;
	public static bool disableContestEntryClose = true;
	public static bool disableHireUIClose = true;
	public static bool disableContestEntryButton = true;
	/// <summary>
	/// Default false. NubbyDialogue4 and NubbyDialogue7 set it when their dialogue starts, and
	/// NubbyDialogue5 and NubbyDialogue8 clear it again.
	/// </summary>
	public static bool disablePlayerUIClose;
	public GameObject skipButton;


	/// <summary>
	/// Each member's name is used as text twice. addCinematic loads the prefab at the Resources
	/// path Cinematics/&lt;name&gt;, and playCinematic plays the Animator state of that same name.
	/// Renaming a member therefore needs the prefab and the state renamed too. Inspector lists
	/// store these values by index, so new members belong at the end.
	/// </summary>
	public enum CinematicID
	{
		Cinematic0,
		Cinematic1,
		Cinematic2,
		Cinematic3,
		Cinematic4,
		Cinematic5,
		Cinematic6,
		Cinematic7,
		Cinematic8,
		Cinematic9,
		Cinematic10,
		Cinematic11,
		Cinematic12,
		KimCinematic1,
		KimCinematic2,
		KimCinematic3,
		KimCinematic4,
		KimCinematic5,
		KimCinematic6,
		KimCinematic7,
		KimCinematic8,
		KimCinematic9,
		KimCinematic11,
		KimCinematic12,
		KimCinematic13,
		KimCinematic14,
		KimCinematic15,
		KimCinematic16,
		KimCinematic17,
		KimCinematic18,
		KimCinematic19,
		KimCinematic20,
		KimCinematic21,
		KimCinematic22,
		KimCinematic23,
		KimCinematic24,
		KimCinematic25,
		KimCinematic26,
		KimCinematic27,
		KimCinematic28,
		KimCinematic29,
		KimCinematic30,
		KimCinematic31,
		KimCinematic32,
		KimCinematic33,
		KimCinematic34,
		KimCinematic35,
		KimCinematic36,
		KimCinematic37,
		KimCinematic39,
		KimCinematic40,
		KimCinematic41,
		KimCinematic42,
		KimCinematic43,
		KimCinematic44,
		KimCinematic45,
		KimCinematic46,
		KimCinematic47,
		KimCinematic48,
		KimCinematic49,
		KimCinematic50,
		KimCinematic51,
		KimCinematic52,
		KimCinematic53,
		KimCinematic54,
		KimCinematic55,
		KimCinematic56,
		KimCinematic57,
		KimCinematic58,
		KimCinematic59,
		KimCinematic60,
		KimCinematic61,
		KimCinematic62,
		KimCinematic63,
		KimCinematic64,
		KimCinematic65,
		KimCinematic66,
		KimCinematic67,
		KimCinematic68,
		KimCinematic69,
		KimCinematic70,
		KimCinematic71,
		KimCinematic72,
		KimCinematic73,
		KimCinematic74,
		KimCinematic75,
		KimCinematic76,
		KimCinematic77,
		KimCinematic78,
		KimCinematic79,
		KimCinematic80,
		KimCinematic81,
		KimCinematic82,
		KimCinematic83,
		KimCinematic84,
		KimCinematic85,
		KimCinematic86,
		KimCinematic87,
		KimCinematic88,
		KimCinematic89,
		KimCinematic90,
		KimCinematic91,
		KimCinematic92,
		KimCinematic93,
		KimCinematic94,
		KimCinematic95,
		Cinematic3_1,
		Cinematic3_2,
		Cinematic6_1,
		Cinematic7_1,
		Cinematic8_1,
		Cinematic12_2,
		BlackCinematic,
		WhiteCinematic,
		KimCinematic2_1,
		KimCinematic3_1,
		KimCinematic7_1,
		KimCinematic8_1,
		KimCinematic9_2,
		KimCinematic9_3,
		KimCinematic20_1,
		KimCinematic20_2,
		KimCinematic20_3,
		KimCinematic56_1,
		KimCinematic78_1,
		KimCinematic81_1,
		KimCinematic86_2,
		KimCinematic88_2,
		KimCinematic90_2,
	}
	/// <summary>
	/// Filled by addCinematic with one entry per distinct ID, so it holds fewer objects than the
	/// per-sequence lists, which keep every instance. test reads pictures from it.
	/// </summary>
	public Dictionary<CinematicID,GameObject> cinematics = new Dictionary<CinematicID,GameObject>();
	public Dictionary<CinematicID,string> cinematicSounds = new Dictionary<CinematicID,string>();
	/// <summary>
	/// Holds the duration of the last addCinematic call for each ID; playback reads durations from
	/// the Cinematic entries instead. For example, BlackCinematic ends up with 4 s, taken from its
	/// last entry in houseLoseCinematics.
	/// </summary>
	public Dictionary<CinematicID,float> cinematicDurations = new Dictionary<CinematicID,float>();
	public Dictionary<CinematicID,string> cinematicTexts = new Dictionary<CinematicID,string>();

	/// <summary>
	/// Steps a sequence can hold. Only values with a case in playTutorialEvent do anything when
	/// they start. Any other value, such as WaitForGameToLoad or WaitForHirePlayer, just becomes
	/// currentTutorialEvent, and the sequence waits until a callback below sees it and calls
	/// tutorialEventEnded. Inspector lists store these by index, so inserting or reordering members
	/// changes what saved lists contain.
	/// </summary>
	public enum TutorialEvent
	{
		PlayCinematic0,
		PlayCinematic1,
		PlayCinematic2,
		PlayCinematic3,
		PlayCinematic4,
		PlayCinematic5,
		PlayCinematic6,
		PlayCinematic7,
		PlayCinematic8,
		FadeOutBlack,
		FadeInBlack,
		CafeShow,
		CafeStart,
		CafeMiniGamesAppear,
		WaitForMiniGames,
		NubbyDialogue1,
		StartGame,
		WaitForGameToLoad,
		NubbyDialogue2,
		PlayerEarnsMoney,
		NubbyDialogue3,
		PointAtEgoMeter,
		NubbyDialogue4,
		PointToTrainingStation,
		PlayerOnTrainingStation,
		NubbyDialogue5,
		PointAtEnergyBar,
		NubbyDialogue6,
		PlayerInBed,
		PointAtPlayerUIEnergyBar,
		NubbyDialogue7,
		PointAtPlayerUIEgoBar,
		NubbyDialogue8,
		PointAtPlayerUIStats,
		NubbyDialogue9,
		WaitForPlayerFullEnergy,
		Show1XChallenge,
		EnableObjectDrag,
		DisableObjectDrag,
		NubbyDialogue10,
		WaitForAcceptchallenge,
		WaitForDronePlaced,
		PauseGame,
		UnPauseGame,
		ToolTipOnChallenge1,
		ToolTipOnChallenge2,
		DisableAcceptChallenge,
		EnableAcceptChallenge,
		NubbyDialogue11,
		WaitForChallengeWin,
		NubbyDialogue12,
		PointToHireButton,
		NubbyDialogue13,
		WaitForRecruitOpen,
		PointToScoutLevel,
		WaitForHirePlayer,
		WaitForPlacePlayer,
		NubbyDialogue14,
		WaitFor50Fame,
		PointToWorldMapIcon,
		SwitchToWorldMapScene,
		WaitForWorldMapOpen,
		ToolTipWorldMap1,
		WaitForContestOpen,
		ToolTipContestOpen,
		WaitForChoosePlayerOpen,
		WaitForContestPlayerPick,
		ToolTipContest2,
		WaitForContestEnd,
		PointAtRegionalChampionship,
		SwitchToChampionshipScene,
		PlayCinematic9,
		PlayCinematic10,
		PlayCinematic11,
		PlayCinematic12,
		CheckBonusUI,
		ToolTipItemShop,
		ToolTipTrashCan,
		ToolTipPlayerRoster,
		ToolTipAchievements,
		PointAtPC,
		PointAtBed,
		PointAtScoutClock,
		PlayIntroCinematicScene,
		PlayKimCinematicScene1,
		PlayKimCinematicScene2,
		PlayKimCinematicScene3,
		PlayKimCinematicScene4,
		PlayKimCinematicScene5,
		PlayKimCinematicScene6,
		PlayCinematicSceneWinNKTeam,
		PlayCinematicSceneWinKim,
		PlayCinematicSceneHouseHalfway,
		PlayCinematicSceneHouseWin,
		PlayCinematicSceneHouseLose,
		HideAndFadeTutorial,
		StartKimPhase2,
		FadeOutWhite,
		startFinalFightPhase2,
		ShowCredits,
		ShowGameOver,
		WhiteCinematic,
		BlackCinematic,
		StartFinalFight,
		NubbyDialogue16_1,
		ActivateSuperNubby,
		GoToCharredHouse,
		FadeOutToCinematic,
		ToolTipContest3,
		ToolTipIntro
	}
	/// <summary>
	/// Step lists set in the inspector. startSequence runs one list at a time. Steps such as
	/// CafeStart and SwitchToWorldMapScene, and the finishedLoadingGame callback, replace the
	/// running list with another and drop whatever remained of the first.
	/// </summary>
	public List<TutorialEvent> introScene;
	public List<TutorialEvent> cafeIntro;
	public List<TutorialEvent> houseScene;
	public List<TutorialEvent> worldMapScene;
	public List<TutorialEvent> championShip1Scene;
	public List<TutorialEvent> kimScene1;
	public List<TutorialEvent> kimScene2;
	public List<TutorialEvent> kimScene3;
	public List<TutorialEvent> kimScene4;
	public List<TutorialEvent> kimScene5;
	public List<TutorialEvent> kimScene6;
	public List<TutorialEvent> kimScene7;
	public List<TutorialEvent> kimScene8;

	/// <summary>
	/// ID lists set in the inspector. playCinematic reads houseCinematicSceneHalfway to decide
	/// whether a frame gets the skip button.
	/// </summary>
	public List<CinematicID> introCinematicScene;
	public List<CinematicID> kimCinematicScene1;
	public List<CinematicID> kimCinematicScene2;
	public List<CinematicID> kimCinematicScene3;
	public List<CinematicID> kimCinematicScene4;
	public List<CinematicID> kimCinematicScene5;
	public List<CinematicID> kimCinematicScene6;
	public List<CinematicID> kimCinematicSceneAfterNKTeamWin;
	public List<CinematicID> kimCinematicSceneAfterKimWin;
	public List<CinematicID> houseCinematicSceneHalfway;
	public List<CinematicID> houseCinematicSceneWin;
	public List<CinematicID> houseCinematicSceneLose;

	/// <summary>
	/// One timed frame of a cinematic: the instantiated picture, the caption key, how long to hold
	/// it, an optional sound started with it, and whether the caption box is cleared first. With
	/// hideOldText false, the previous caption stays on screen, and any new caption is appended to
	/// it rather than replacing it.
	/// </summary>
	public struct Cinematic
	{
		public CinematicID cinematicID;
		public GameObject cinematicObj;
		public Language.Texts text;
		public float duration;
		public string sound;

		public bool hideOldText;

		public Cinematic(CinematicID _cinematicID, GameObject _cinematicObj, Language.Texts _text, float _duration, string _sound, bool _hideOldText)
		{
			cinematicID = _cinematicID;
			cinematicObj = _cinematicObj;
			text = _text;
			duration = _duration;
			sound = _sound;
			hideOldText = _hideOldText;
		}
	}
	/// <summary>
	/// Built once in Start and played by playCinematicSequence. The same ID can appear several
	/// times in one list, and each time it is its own instantiated object.
	/// </summary>
	private List<Cinematic> introCinematics = new List<Cinematic>();
	private List<Cinematic> kimCinematics1 = new List<Cinematic>();
	private List<Cinematic> kimCinematics2 = new List<Cinematic>();
	private List<Cinematic> kimCinematics3 = new List<Cinematic>();
	private List<Cinematic> kimCinematics4 = new List<Cinematic>();
	private List<Cinematic> kimCinematics5 = new List<Cinematic>();
	private List<Cinematic> kimCinematics6 = new List<Cinematic>();
	private List<Cinematic> afterNKTeamWinCinematics = new List<Cinematic>();
	private List<Cinematic> afterKimWinCinematics = new List<Cinematic>();
	private List<Cinematic> houseHalfWayCinematics = new List<Cinematic>();
	private List<Cinematic> houseWinCinematics = new List<Cinematic>();
	private List<Cinematic> houseLoseCinematics = new List<Cinematic>();



	public List<TutorialEvent> finalFightScene1;
	public List<TutorialEvent> missileSceneWin;
	public List<TutorialEvent> missileSceneLose;
	public List<TutorialEvent> firstItemShopOpenScene;
	public List<TutorialEvent> firstPlayerRosterOpenScene;
	public List<TutorialEvent> firstAchievementsOpenScene;
	public List<TutorialEvent> fastIntro;

	/// <summary>
	/// The list being stepped. tutorialEventEnded reads it together with currentSequenceIndex, and
	/// startSequence replaces both.
	/// </summary>
	private List<TutorialEvent> currentSequence;
	private List<CinematicID> currentCinematicScene;
	/// <summary>
	/// The frame list being played and its position. cinematicEnded advances currentCinematicIndex,
	/// and playCinematicSequence resets it to 0.
	/// </summary>
	private List<Cinematic> currentCinematics;
	public TutorialEvent currentTutorialEvent;

	/// <summary>
	/// Public values for code outside this class. finishedLoadingGame turns both force flags on
	/// with energy 45 and ego 0. Later steps change the numbers: ego 7 at NubbyDialogue4, ego 0 at
	/// NubbyDialogue5, energy 0 at NubbyDialogue6 and energy 240 in playerInBed.
	/// </summary>
	public bool forcePlayerEnergy;
	public bool forcePlayerEgo;
	public int forcedPlayerEnergy;
	public float forcedPlayerEgo;

	private int currentSequenceIndex;

	private int currentCinematicIndex;

	/// <summary>
	/// Fade state advanced in FixedUpdate. fadeOutBlack, fadeOutBlackToCinematic, fadeOutWhite and
	/// fadeInBlack each clear the opposite flag before setting their own, so only one direction
	/// runs at a time.
	/// </summary>
	private bool fadingIn;
	private bool fadingOut;



	/// <summary>
	/// These values are assigned to the arrows' transform.position, so they are world positions.
	/// The tooltip coroutines place the bubble at fixed offsets from some of them.
	/// </summary>
	public Vector3 pcArrowPos = new Vector3(0f,-20f,0f);
	public Vector3 bedArrowPos = new Vector3(60f,-20f,0f);
	public Vector3 energyArrowPos = new Vector3(-222f,107f,0f);
	public Vector3 egoArrowPos = new Vector3(-222f,77f,0f);
	public Vector3 trainingStationArrowPos = new Vector3(100f,-20f,0f);
	public Vector3 statsArrowPos = new Vector3(-222f,47f,0f);
	public Vector3 hireButtonArrowPos = new Vector3(-240f,-140f,0f);
	public Vector3 scoutLevelArrowPos = new Vector3(74f,95f,0f);
	public Vector3 worldMapButtonArrowPos = new Vector3(0f,140f,0f);
	public Vector3 toolTipWorldMap1ArrowPos = new Vector3(0f,-30f,0f);
	public Vector3 toolTipContestOpenArrowPos = new Vector3(-72f,49f,0f);
	public Vector3 toolTipContest2ArrowPos = new Vector3(72f,-49f,0f);
	public Vector3 toolTipContest3ArrowPos = new Vector3(72f,0f,0f);
	public Vector3 regionChampionshipArrowPos = new Vector3(65f,0f,0f);
	public Vector3 toolTipItemShopArrowPos = new Vector3(222f,20f,0f);
	public Vector3 toolTipTrashCanArrowPos = new Vector3(222f,-107f,0f);
	public Vector3 candidateClockArrowPos = new Vector3(0f,0f,0f);
	public Vector3 toolTipIntroArrowPos = new Vector3(0f,0f,0f);
	public Vector3 hiredArrowPos = new Vector3(-100f,-100f,0f);

	/// <summary>
	/// Read when a tooltip closes, to decide whether both arrows are hidden too. Most tooltip
	/// coroutines set it for their own step. The player-roster and achievements tooltips leave
	/// whatever value the previous step chose.
	/// </summary>
	private bool hideArrowsOnToolTipEnd = true;

	/// <summary>
	/// Seconds during which a new tooltip ignores clicks. Each tooltip coroutine sets
	/// closeToolTipOnClick to false, waits this long and then sets it to true, so a left-click
	/// within the first 0.5 s does nothing.
	/// </summary>
	public float toolTipTimeoutTime = 0.5f;
	private bool closeToolTipOnClick;

	/// <summary>
	/// The last cinematic sound started; skipCinematics stops it. In the lists built in Start, only
	/// the first entry of each list has a sound, so this holds the track of the sequence being
	/// played.
	/// </summary>
	private string currentSoundPlaying = string.Empty;

	/// <summary>
	/// Counts cafe mini-game wins during WaitForMiniGames; the third win ends that step.
	/// </summary>
	private int miniGamesWon;

	private string currentCinematicText = string.Empty;

	/// <summary>
	/// Set by skipCinematics and cleared by playCinematicSequence. The pending playCinematic
	/// coroutine checks it after its wait, so a skipped chain does not advance the sequence a
	/// second time.
	/// </summary>
	private bool skipped;

	private GameObject currentCinematic;

	/// <summary>
	/// Stored by dronePlaced. Both challenge tooltips place their arrow and bubble relative to it,
	/// and it stays at the zero vector until dronePlaced has run.
	/// </summary>
	private Vector3 dronePosition;
	public bool playedFirstMOBA;
	public bool playedFirstRTS;
	public bool playedFirstFG;

	/// <summary>
	/// Typewriter state for captions. FixedUpdate appends currentCinematicText[nextCharIndex]
	/// whenever Time.time has passed nextCharTime.
	/// </summary>
	private bool writingText;
	/// <summary>
	/// Minimum gap between characters. Characters are added in FixedUpdate, at most one per call,
	/// so if the fixed timestep is longer than this gap the rate becomes one character per fixed
	/// step.
	/// </summary>
	public float _TimeBetweenChars = 0.01f;
	private int nextCharIndex;
	private float nextCharTime;

	/// <summary>
	/// Looping sources started by cafeStart and stopped by StartGame. StartGame checks them for
	/// null, so it also works when cafeStart never ran.
	/// </summary>
	private AudioSource cafeIntroMusic;
	private AudioSource cafeIntroMusic2;

	void Awake()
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

	/// <summary>
	/// Instantiates the prefab Cinematics/&lt;ID&gt; under cinematicHolder, keeping the prefab's
	/// local layout because worldPositionStays is false, and appends it with its timing to
	/// addToList. Every call creates a new instance, even for an ID that is already registered.
	/// hideOldText defaults to true, so only calls that pass false keep the previous caption.
	/// </summary>
	void addCinematic(List<Cinematic> addToList, CinematicID cinematicID, float duration, Language.Texts text, string sound = "", bool hideOldText = true)
	{
		addToList.Add(new Cinematic(cinematicID, Instantiate(Resources.Load("Cinematics/"+cinematicID.ToString()),cinematicHolder,false) as GameObject,
			text, duration, sound, hideOldText));
		// Registered by ID for the cinematic editor; a repeated ID keeps its last picture and timing.
		cinematics[cinematicID] = addToList[addToList.Count - 1].cinematicObj;
		cinematicDurations[cinematicID] = duration;
		// Only non-empty sound names are recorded here; playCinematic itself plays a sound only
		// when its name is longer than one character.
		if (sound.Length > 0) cinematicSounds[cinematicID] = sound;
	}

	// Use this for initialization
	void Start () {

		// Each list is filled in playback order. Traced for introCinematics, the 22 durations add
		// up to 53.25 s, the shortest that cinematic can run before frame timing is added. Caption
		// keys are resolved through Language only when a frame plays, so a language change made
		// before playback is picked up.
		addCinematic(introCinematics, CinematicID.Cinematic0,4f,Language.Texts.None,"Cinematic_Intro-Scene");
		addCinematic(introCinematics, CinematicID.Cinematic1,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic2,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic3,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.BlackCinematic,1f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic4,3f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic5,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic6_1,1f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic6,3f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic7_1,1f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic7,3f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic8_1,1f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic8,3f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic9,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic2,2f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic3,2f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.BlackCinematic,0.5f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic10,4f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic11,2f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic12,0.5f,Language.Texts.None);
		addCinematic(introCinematics, CinematicID.Cinematic12_2,2f,Language.Texts.None);
		// KimCinematic3_1 and KimCinematic3 pass hideOldText false with no caption. So the
		// KimScene1_1 caption typed under KimCinematic2 stays on screen through both of them, 4 s
		// more, until KimCinematic4 clears it.
		addCinematic(kimCinematics1, CinematicID.KimCinematic2_1,1f,Language.Texts.None,"Cinematic_KimScene1");
		addCinematic(kimCinematics1, CinematicID.KimCinematic2,3.5f,Language.Texts.KimScene1_1);
		addCinematic(kimCinematics1, CinematicID.KimCinematic3_1,1f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics1, CinematicID.KimCinematic3,3f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics1, CinematicID.KimCinematic4,7f,Language.Texts.KimScene1_2);
		addCinematic(kimCinematics1, CinematicID.KimCinematic5,5f,Language.Texts.KimScene1_3);
		// KimScene2_1 appears with KimCinematic7_1 and, because KimCinematic7 passes false, stays
		// for its 5 s as well. The final KimCinematic9_2 entry likewise keeps KimScene2_4 visible
		// for 3 more seconds.
		addCinematic(kimCinematics2, CinematicID.KimCinematic7_1,1f,Language.Texts.KimScene2_1,"Cinematic_KimScene2");
		addCinematic(kimCinematics2, CinematicID.KimCinematic7,5f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics2, CinematicID.KimCinematic8_1,1f,Language.Texts.KimScene2_2);
		addCinematic(kimCinematics2, CinematicID.KimCinematic8,6f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics2, CinematicID.KimCinematic9_2,3f,Language.Texts.KimScene2_3);
		addCinematic(kimCinematics2, CinematicID.KimCinematic9_3,1f,Language.Texts.KimScene2_4);
		addCinematic(kimCinematics2, CinematicID.KimCinematic9_2,3f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics3, CinematicID.KimCinematic13,11f,Language.Texts.KimScene3_1,"Cinematic_KimScene3");
		addCinematic(kimCinematics3, CinematicID.KimCinematic12,6.5f,Language.Texts.KimScene3_2);
		addCinematic(kimCinematics3, CinematicID.KimCinematic14,9.5f,Language.Texts.KimScene3_3);
		addCinematic(kimCinematics3, CinematicID.KimCinematic15,4f,Language.Texts.None);
		addCinematic(kimCinematics4, CinematicID.KimCinematic17,11f,Language.Texts.KimScene4_1,"Cinematic_KimScene4");
		addCinematic(kimCinematics4, CinematicID.KimCinematic18,5f,Language.Texts.KimScene4_2);
		addCinematic(kimCinematics4, CinematicID.KimCinematic19,9f,Language.Texts.KimScene4_3);
		addCinematic(kimCinematics4, CinematicID.KimCinematic20_1,6f,Language.Texts.KimScene4_4);
		addCinematic(kimCinematics4, CinematicID.KimCinematic20_2,4f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics4, CinematicID.KimCinematic20_3,2f,Language.Texts.None,string.Empty,false);
		addCinematic(kimCinematics5, CinematicID.KimCinematic22,12f,Language.Texts.KimScene5_1,"Cinematic_KimScene5Trump1");
		addCinematic(kimCinematics5, CinematicID.KimCinematic23,10f,Language.Texts.KimScene5_2);
		addCinematic(kimCinematics5, CinematicID.KimCinematic24,10f,Language.Texts.KimScene5_3);
		addCinematic(kimCinematics6, CinematicID.KimCinematic26,12f,Language.Texts.KimScene6_1,"Cinematic_KimScene6");
		addCinematic(kimCinematics6, CinematicID.BlackCinematic,0.5f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic27,1f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic29,2.5f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.BlackCinematic,0.5f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic30,1f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic32,2.5f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.BlackCinematic,0.5f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic33,1f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic35,3f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(kimCinematics6, CinematicID.KimCinematic37,5f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic41,4f,Language.Texts.None,"Cinematic_PostNKWin");
		addCinematic(afterNKTeamWinCinematics, CinematicID.BlackCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic43,3f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic44,0.75f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic41,0.5f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic47,4f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.BlackCinematic,1f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic49,4f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.BlackCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic51,0.3f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic54,3.5f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.BlackCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic56,0.875f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic56_1,5.125f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.WhiteCinematic,0.25f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic58,5.5f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.BlackCinematic,0.5f,Language.Texts.None);
		addCinematic(afterNKTeamWinCinematics, CinematicID.KimCinematic59,5.5f,Language.Texts.None);
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None, "Cinematic_KimDefeated" );
		addCinematic(afterKimWinCinematics, CinematicID.KimCinematic62, 6.5f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.KimCinematic64, 6.5f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.KimCinematic66, 6.5f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.KimCinematic68, 6.5f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.KimCinematic70, 6.5f, Language.Texts.None );
		addCinematic(afterKimWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		// KimCinematic73, the first frame here, is the one at which playCinematic stops the final
		// fight's first sound.
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic73, 12f, Language.Texts.HouseHalfway1, "Cinematic_HouseHalfway" );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic74, 7.5f, Language.Texts.HouseHalfway2 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic75, 8.5f, Language.Texts.HouseHalfway3 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic76, 12f, Language.Texts.HouseHalfway4 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic77, 8f, Language.Texts.HouseHalfway5 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic77, 3f, Language.Texts.HouseHalfway6 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic78_1, 6.5f, Language.Texts.HouseHalfway7 );
		addCinematic(houseHalfWayCinematics, CinematicID.BlackCinematic, 0.5f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic79, 5.5f, Language.Texts.HouseHalfway8 );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic80, 3.5f, Language.Texts.HouseHalfway9 );
		addCinematic(houseHalfWayCinematics, CinematicID.WhiteCinematic, 0.2f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.BlackCinematic, 1.5f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic81_1, 1.5f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.WhiteCinematic, 0.2f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.BlackCinematic, 1.5f, Language.Texts.None );
		addCinematic(houseHalfWayCinematics, CinematicID.KimCinematic82, 2f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic83, 8f, Language.Texts.HouseWin1, "Cinematic_HouseIfWin" );
		addCinematic(houseWinCinematics, CinematicID.BlackCinematic, 1.5f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic84, 5f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.BlackCinematic, 1.5f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic86, 4f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.BlackCinematic, 1f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic88_2, 5f, Language.Texts.HouseWin2 );
		addCinematic(houseWinCinematics, CinematicID.BlackCinematic, 1f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic88, 4f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.WhiteCinematic, 0.25f, Language.Texts.None );
		addCinematic(houseWinCinematics, CinematicID.KimCinematic90, 6f, Language.Texts.HouseWin3 );
		// The EndText caption is held for 10 s on the last frame of the win sequence before
		// cinematicEnded finds the list finished and advances the tutorial.
		addCinematic(houseWinCinematics, CinematicID.KimCinematic90_2, 10f, Language.Texts.EndText );
		addCinematic(houseLoseCinematics, CinematicID.KimCinematic91, 8f, Language.Texts.HouseLose1, "Cinematic_HouseIfLose" );
		addCinematic(houseLoseCinematics, CinematicID.BlackCinematic, 1.5f, Language.Texts.None );
		addCinematic(houseLoseCinematics, CinematicID.KimCinematic92, 5f, Language.Texts.None );
		addCinematic(houseLoseCinematics, CinematicID.BlackCinematic, 4f, Language.Texts.None );
		addCinematic(houseLoseCinematics, CinematicID.KimCinematic94, 5f, Language.Texts.None );

		// Moves fadeImage to the end of its parent's child list. uGUI draws later siblings on top,
		// so the fade covers any sibling UI drawn before it.
		fadeImage.transform.SetAsLastSibling();

	}

	// Update is called once per frame
	void Update () {

		// Every left-click is offered to closeToolTip, which decides from the current event
		// whether a tooltip is showing at all.
		if ( Input.GetMouseButtonDown(0) )
		{
			closeToolTip();
		}

	}

	/// <summary>
	/// Closes a tooltip step on click. Only the events listed below count as tooltips, and the
	/// click is ignored until the step's coroutine has set closeToolTipOnClick. Closing hides the
	/// bubble, hides both arrows unless hideArrowsOnToolTipEnd is false, and advances the sequence.
	/// </summary>
	private void closeToolTip()
	{
		bool shouldClose = false;

		switch ( currentTutorialEvent )
		{
		case(TutorialEvent.ToolTipOnChallenge1):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipOnChallenge2):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipWorldMap1):
			shouldClose = true;
			break;
		// Forcing the flag off here keeps the arrow visible after this tooltip closes, whatever
		// the coroutine had set.
		case(TutorialEvent.ToolTipContestOpen):
			shouldClose = true;
			hideArrowsOnToolTipEnd = false;
			break;
		case(TutorialEvent.ToolTipContest2):
			shouldClose = true;
			break;
		// Closing this tooltip is what shows the contest entry button and releases its lock.
		case(TutorialEvent.ToolTipContest3):
			contestEntryButton.SetActive(true);
			disableContestEntryButton = false;
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipItemShop):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipTrashCan):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipPlayerRoster):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipAchievements):
			shouldClose = true;
			break;
		// pointAtCandidateClock sets closeToolTipOnClick to false and nothing on that path sets it
		// back, so a click leaves this step open. It advances when dialogueEnded is called.
		case(TutorialEvent.PointAtScoutClock):
			shouldClose = true;
			break;
		case(TutorialEvent.ToolTipIntro):
			shouldClose = true;
			break;
		}

		if ( shouldClose == true )
		{
			if ( closeToolTipOnClick == true )
			{
				toolTip.SetActive(false);
				if ( hideArrowsOnToolTipEnd == true )
				{
					straightArrow.SetActive(false);
					angledArrow.SetActive(false);
				}
				tutorialEventEnded();
			}
		}
	}

	/// <summary>
	/// Runs the fades and the caption typewriter on the fixed timestep, so their speed follows that
	/// step rather than the frame rate. A fade that finishes calls tutorialEventEnded, which can
	/// start the next fade straight away.
	/// </summary>
	void FixedUpdate()
	{
		if ( fadingIn )
		{
			float alpha = fadeImage.color.a;
			alpha -= fadeSpeed;
			fadeImage.color = new Color(fadeColor.r,fadeColor.g,fadeColor.b,alpha);
			// The fade-in ends at alpha <= 0: from a fully opaque image at fadeSpeed 0.02, that is
			// about 50 steps. The event is advanced before the image is disabled, so the disable
			// that follows overrides anything the next event sets on fadeImage.enabled
			// synchronously.
			if ( alpha <= 0 )
			{
				fadingIn = false;
				tutorialEventEnded();
				fadeImage.enabled = false;
			}
		}

		if ( fadingOut )
		{
			float alpha = fadeImage.color.a;
			alpha += fadeSpeed;
			fadeImage.color = new Color(fadeColor.r,fadeColor.g,fadeColor.b,alpha);
			// The image is re-enabled on every step because other steps and tutorialEventEnded
			// switch it off. At alpha >= 1 the background is switched on before the next event
			// runs. If that was the sequence's last event, tutorialEventEnded turns both off
			// again.
			fadeImage.enabled = true;
			if ( alpha >= 1 )
			{
				fadingOut = false;
				background.enabled = true;
				tutorialEventEnded();
			}
		}

		// Example: a 40-character caption finishes after 40 qualifying steps. The index check
		// after each append stops writing before the next read could pass the end of the string.
		if ( writingText == true )
		{
			if ( Time.time > nextCharTime )
			{
				cinematicText.text += currentCinematicText[nextCharIndex];
				nextCharTime = Time.time + _TimeBetweenChars;
				nextCharIndex++;
				if ( nextCharIndex >= currentCinematicText.Length )
				{
					writingText = false;
				}
			}
		}
	}

	/// <summary>
	/// Only disables the canvas. Running fades, coroutines and the current sequence carry on.
	/// </summary>
	public void hide()
	{
		canvas.enabled = false;
	}

	/// <summary>
	/// Unlocks the game after the tutorial. It shows the objects finishedLoadingGame hid, clears
	/// the general locks, turns object drag and the color UI on, and swaps the world-map button for
	/// the home button. It does not change currentSequence, so a sequence still running keeps
	/// going.
	/// </summary>
	public void endTutorial()
	{
		foreach ( GameObject objectToEnable in houseSceneDisableObjects)
		{
			objectToEnable.SetActive(true);
		}
		declineChallengeDisabled = false;
		enabled = false;
		objectDragEnabled = true;
		colorUIEnabled = true;
		acceptChallengeDisabled = false;
		challengesDisabled = false;
		houseUIDisabled = false;
		houseExpandDisabled = false;
		mapScrollDisabled = false;
		contestReminderDisabled = false;
		worldMapButton.SetActive(false);
		homeButton.SetActive(true);
	}

	/// <summary>
	/// Entry point for a new game's tutorial. The chosen list must be assigned and non-empty,
	/// because startSequence reads its first entry without a check.
	/// </summary>
	public void startTutorial()
	{
		canvas.enabled = true;
		enabled = true;
		if ( fastStart == true )
		{
			startSequence(fastIntro);
		}
		else
		{
			startSequence(introScene);
		}
	}

	/// <summary>
	/// Maps a cutscene number to its inspector list. Numbers 0 to 5 also mark
	/// Game.current.cutscenesPlayed at that index, which needs Game.current to exist. Numbers 6 and
	/// 7 play without marking anything, and any other number only enables the canvas.
	/// </summary>
	public void startCutScene(int cutScene)
	{
		this.canvas.enabled = true;
		switch(cutScene)
		{
		case 0:
			this.startSequence(this.kimScene1);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 1:
			this.startSequence(this.kimScene2);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 2:
			this.startSequence(this.kimScene3);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 3:
			this.startSequence(this.kimScene4);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 4:
			this.startSequence(this.kimScene5);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 5:
			this.startSequence(this.kimScene6);
			Game.current.cutscenesPlayed[cutScene] = true;
			break;
		case 6:
			this.startSequence(this.kimScene7);
			break;
		case 7:
			this.startSequence(this.kimScene8);
			break;
		}
	}

	/// <summary>
	/// Each first-time UI hook starts its own short sequence and replaces whatever sequence was
	/// running.
	/// </summary>
	public void firstItemShopOpen()
	{
		startSequence(firstItemShopOpenScene);
	}

	public void firstAchievementsOpen()
	{
		startSequence(firstAchievementsOpenScene);
	}

	public void firstPlayerRosterOpen()
	{
		startSequence(firstPlayerRosterOpenScene);
	}

	/// <summary>
	/// Hides the picture left by an earlier cinematic, resets to index 0 and plays the first event
	/// at once. The list is kept by reference, so tutorialEventEnded sees any later change to it.
	/// An empty list fails on the first read.
	/// </summary>
	public void startSequence(List<TutorialEvent> sequence)
	{
		if ( currentCinematic != null )
		{
			currentCinematic.SetActive(false);
		}

		currentSequence = sequence;
		currentSequenceIndex = 0;
		playTutorialEvent(currentSequence[currentSequenceIndex]);
	}

	/// <summary>
	/// Records the event, shows the canvas, hides the caption text and then dispatches. Cases that
	/// call tutorialEventEnded themselves finish synchronously, so a run of such events nests calls
	/// on the stack. The rest wait for FixedUpdate, a click, a cinematic coroutine or a callback.
	/// </summary>
	private void playTutorialEvent(TutorialEvent tutorialEvent)
	{
		currentTutorialEvent = tutorialEvent;
		canvas.enabled=true;
		cinematicText.enabled = false;

		switch ( tutorialEvent )
		{
		case(TutorialEvent.FadeOutBlack):
			fadeOutBlack();
			break;
		case(TutorialEvent.FadeOutToCinematic):
			fadeOutBlackToCinematic();
			break;
		case(TutorialEvent.FadeOutWhite):
			fadeOutWhite();
			break;
		case(TutorialEvent.FadeInBlack):
			fadeInBlack();
			break;
		case(TutorialEvent.CafeShow):
			cafeShow();
			break;
		case(TutorialEvent.CafeStart):
			cafeStart();
			break;
		case(TutorialEvent.CafeMiniGamesAppear):
			cafeMiniGamesAppear();
			break;
		case(TutorialEvent.WaitForMiniGames):
			waitForMiniGames();
			break;
		case(TutorialEvent.WaitForDronePlaced):
			break;
		case(TutorialEvent.NubbyDialogue1):
			DialogueController.controller.startDialogueSequence("NubbyDialogue1");
			break;
		case(TutorialEvent.StartGame):
			// Stops the cafe music, hides the cafe and advances before startNewGame runs. That way
			// the next event in the list is already current when loading reports back, and
			// finishedLoadingGame only acts if that event is WaitForGameToLoad.
			if ( cafeIntroMusic != null )
			{
				cafeIntroMusic.Stop();
			}
			if ( cafeIntroMusic2 != null )
			{
				cafeIntroMusic2.Stop();
			}
			fadeImage.enabled = false;
			cafe.SetActive(false);
			tutorialEventEnded();
			titleScreen.startNewGame(false);
			break;
		case(TutorialEvent.NubbyDialogue2):
			background.enabled = false;
			fadeImage.enabled = false;
			DialogueController.controller.startDialogueSequence("NubbyDialogue2");
			break;
		case(TutorialEvent.NubbyDialogue3):
			DialogueController.controller.startDialogueSequence("NubbyDialogue3",false);
			break;
		case(TutorialEvent.NubbyDialogue4):
			// Keeps the player UI from closing and forces ego to 7 while this dialogue runs;
			// NubbyDialogue5 reverses both.
			disablePlayerUIClose = true;
			DialogueController.controller.startDialogueSequence("NubbyDialogue4");
			forcedPlayerEgo = 7;
			break;
		case(TutorialEvent.NubbyDialogue5):
			forcedPlayerEgo = 0;
			disablePlayerUIClose = false;
			DialogueController.controller.startDialogueSequence("NubbyDialogue5",false);
			break;
		case(TutorialEvent.NubbyDialogue6):
			forcedPlayerEnergy = 0;
			DialogueController.controller.startDialogueSequence("NubbyDialogue6");
			break;
		case(TutorialEvent.NubbyDialogue7):
			disablePlayerUIClose = true;
			DialogueController.controller.startDialogueSequence("NubbyDialogue7",false);
			break;
		case(TutorialEvent.NubbyDialogue8):
			disablePlayerUIClose = false;
			DialogueController.controller.startDialogueSequence("NubbyDialogue8");
			break;
		case(TutorialEvent.NubbyDialogue9):
			dragPlayerEnabled = true;
			DialogueController.controller.startDialogueSequence("NubbyDialogue9");
			break;
		case(TutorialEvent.NubbyDialogue10):
			DialogueController.controller.startDialogueSequence("NubbyDialogue10");
			break;
		case(TutorialEvent.NubbyDialogue11):
			DialogueController.controller.startDialogueSequence("NubbyDialogue11");
			break;
		case(TutorialEvent.NubbyDialogue12):
			DialogueController.controller.startDialogueSequence("NubbyDialogue12");
			break;
		case(TutorialEvent.NubbyDialogue13):
			DialogueController.controller.startDialogueSequence("NubbyDialogue13");
			break;
		case(TutorialEvent.NubbyDialogue14):
			disableContestEntryClose = false;
			DialogueController.controller.startDialogueSequence("NubbyDialogue14");
			break;
		case(TutorialEvent.NubbyDialogue16_1):
			DialogueController.controller.startDialogueSequence("NubbyDialogue16_1");
			break;
		case(TutorialEvent.PlayerEarnsMoney):
			pointAtPC();
			break;
		case(TutorialEvent.PointAtEgoMeter):
			pointAtEgoMeter();
			break;
		case(TutorialEvent.PointAtEnergyBar):
			pointAtEnergyBar();
			break;
		case(TutorialEvent.PointToTrainingStation):
			pointToTrainingStation();
			break;
		case(TutorialEvent.PlayerInBed):
			pointAtBed();
			break;
		case(TutorialEvent.PointAtPlayerUIStats):
			pointAtplayerStats();
			break;
		// Spawns a single challenge and moves on without waiting; later steps wait for it to be
		// accepted or won.
		case(TutorialEvent.Show1XChallenge):
			challengeUI.spawnChallenge();
			tutorialEventEnded();
			break;
		// These only flip the shared pause flag on GameController and continue, so a pause always
		// needs a matching UnPauseGame step (hiredPlayer also unpauses).
		case(TutorialEvent.PauseGame):
			GameController.controller.gamePaused = true;
			tutorialEventEnded();
			break;
		case(TutorialEvent.UnPauseGame):
			GameController.controller.gamePaused = false;
			tutorialEventEnded();
			break;
		case(TutorialEvent.ToolTipOnChallenge1):
			StartCoroutine(toolTipOnChallenge1());
			break;
		case(TutorialEvent.ToolTipOnChallenge2):
			StartCoroutine(toolTipOnChallenge2());
			break;
		// Sets both this class's flag and ObjectDragHandler.isEnabled, and also lifts the
		// accept-challenge lock. DisableObjectDrag resets only the two drag flags.
		case(TutorialEvent.EnableObjectDrag):
			objectDragEnabled = true;
			ObjectDragHandler.isEnabled = true;
			acceptChallengeDisabled = false;
			tutorialEventEnded();
			break;
		case(TutorialEvent.DisableObjectDrag):
			objectDragEnabled = false;
			ObjectDragHandler.isEnabled = false;
			tutorialEventEnded();
			break;
		// Both of these only advance. The accept lock itself is changed by EnableObjectDrag and
		// endTutorial.
		case(TutorialEvent.EnableAcceptChallenge):
			tutorialEventEnded();
			break;
		case(TutorialEvent.DisableAcceptChallenge):
			tutorialEventEnded();
			break;
		// Shows the hire button with an arrow and waits for hireUIOpened.
		case(TutorialEvent.WaitForRecruitOpen):
			pointToHirebutton();
			break;
		case(TutorialEvent.PointToScoutLevel):
			pointToScoutLevel();
			break;
		case(TutorialEvent.PointToWorldMapIcon):
			pointToWorldMapIcon();
			break;
		case(TutorialEvent.SwitchToWorldMapScene):
			switchToWorldMapScene();
			break;
		case(TutorialEvent.ToolTipWorldMap1):
			StartCoroutine(toolTipWorldMap1());
			break;
		case(TutorialEvent.ToolTipContestOpen):
			StartCoroutine(toolTipContestOpen());
			break;
		// Hides the arrow left by the previous tooltip and waits for pickedPlayerForContest.
		case(TutorialEvent.WaitForContestPlayerPick):
			angledArrow.SetActive(false);
			break;
		case(TutorialEvent.ToolTipContest2):
			StartCoroutine(toolTipContest2());
			break;
		case(TutorialEvent.ToolTipContest3):
			StartCoroutine(toolTipContest3());
			break;
		case(TutorialEvent.ToolTipIntro):
			StartCoroutine(toolTipIntro());
			break;
		case(TutorialEvent.WaitForContestEnd):
			break;
		case(TutorialEvent.PointAtRegionalChampionship):
			pointAtRegionalChampionship();
			break;
		// Hides the tutorial canvas and hands over to the unlock check without advancing.
		case(TutorialEvent.CheckBonusUI):
			canvas.enabled = false;
			WinFailUI.controller.checkUnlocks();
			break;
		case(TutorialEvent.ToolTipItemShop):
			StartCoroutine(toolTipItemShop());
			break;
		case(TutorialEvent.ToolTipTrashCan):
			StartCoroutine(toolTipTrashCan());
			break;
		case(TutorialEvent.ToolTipPlayerRoster):
			StartCoroutine(toolTipPlayerRoster());
			break;
		case(TutorialEvent.ToolTipAchievements):
			StartCoroutine(toolTipAchievements());
			break;
		case(TutorialEvent.PointAtScoutClock):
			DialogueController.controller.startDialogueSequence("NubbyDialogue12_1");
			pointAtCandidateClock();
			break;
		case(TutorialEvent.HideAndFadeTutorial):
			hideAndFadeTutorial();
			break;
		// Shows settings and spawns a first challenge. challengeWin spawns another one after each
		// win during this step, and earnedFame advances it once fame reaches 30.
		case(TutorialEvent.WaitFor50Fame):
			settingsButton.SetActive(true);
			challengeUI.spawnChallenge();
			break;
		case(TutorialEvent.StartKimPhase2):
			TournamentController.controller.startKimPhase2();
			tutorialEventEnded();
			break;
		case(TutorialEvent.StartFinalFight):
			FinalFight.controller.startFinalFight();
			tutorialEventEnded();
			break;
		// These three hand over to FinalFight without advancing the sequence.
		case(TutorialEvent.startFinalFightPhase2):
			FinalFight.controller.startFinalFightPhase2();
			break;
		case(TutorialEvent.ShowCredits):
			FinalFight.controller.showCredits();
			break;
		case(TutorialEvent.ShowGameOver):
			FinalFight.controller.showGameOver();
			break;
		// Each cinematic case passes one of the lists built in Start. The event ends when
		// cinematicEnded runs out of entries or when skipCinematics is pressed.
		case(TutorialEvent.PlayIntroCinematicScene):
			playCinematicSequence(introCinematics);
			break;
		case(TutorialEvent.PlayKimCinematicScene1):
			playCinematicSequence(kimCinematics1);
			break;
		case(TutorialEvent.PlayKimCinematicScene2):
			playCinematicSequence(kimCinematics2);
			break;
		case(TutorialEvent.PlayKimCinematicScene3):
			playCinematicSequence(kimCinematics3);
			break;
		case(TutorialEvent.PlayKimCinematicScene4):
			playCinematicSequence(kimCinematics4);
			break;
		case(TutorialEvent.PlayKimCinematicScene5):
			playCinematicSequence(kimCinematics5);
			break;
		case(TutorialEvent.PlayKimCinematicScene6):
			playCinematicSequence(kimCinematics6);
			break;
		case(TutorialEvent.PlayCinematicSceneWinNKTeam):
			playCinematicSequence(afterNKTeamWinCinematics);
			break;
		case(TutorialEvent.PlayCinematicSceneWinKim):
			playCinematicSequence(afterKimWinCinematics);
			break;
		case(TutorialEvent.PlayCinematicSceneHouseHalfway):
			playCinematicSequence(houseHalfWayCinematics);
			break;
		case(TutorialEvent.PlayCinematicSceneHouseWin):
			playCinematicSequence(houseWinCinematics);
			break;
		case(TutorialEvent.PlayCinematicSceneHouseLose):
			playCinematicSequence(houseLoseCinematics);
			break;
		case(TutorialEvent.ActivateSuperNubby):
			FinalFight.controller.activateSuperNubby();
			tutorialEventEnded();
			break;
		// Leaves the final fight and world map, switches the world to its charred state, then
		// continues.
		case(TutorialEvent.GoToCharredHouse):
			FinalFight.controller.close();
			GameController.controller.closeWorldMap();
			GameController.controller.setCharredWorld(true);
			tutorialEventEnded();
			break;
		}
	}

	/// <summary>
	/// Advances to the next event. When the list is null, empty or finished, it instead hides the
	/// background, the fade image and the current cinematic picture. The index still increases in
	/// that case, so a later call again finds it past the end and repeats the cleanup.
	/// </summary>
	private void tutorialEventEnded()
	{
		currentSequenceIndex++;
		if ( currentSequence != null && currentSequence.Count > 0  &&  currentSequenceIndex < currentSequence.Count )
		{
			playTutorialEvent(currentSequence[currentSequenceIndex]);
		}
		else
		{
			background.enabled = false;
			fadeImage.enabled = false;
			if ( currentCinematic != null )
			{
				currentCinematic.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Starts two looping tracks and keeps their sources for StartGame, then replaces the running
	/// sequence with cafeIntro.
	/// </summary>
	private void cafeStart()
	{
		cafeIntroMusic = SoundController.controller.startSound("NetCafeLoop",true);
		cafeIntroMusic2 = SoundController.controller.startSound("artist-beach-faded",true);
		startSequence(cafeIntro);
	}

	private void switchToWorldMapScene()
	{
		startSequence(worldMapScene);
	}

	/// <summary>
	/// Numbers 1, 2 and 3 select the final-fight, missile-win and missile-lose lists; any other
	/// number does nothing.
	/// </summary>
	public void startFinalFightScene(int num)
	{
		switch(num)
		{
		case 1:
			startSequence(finalFightScene1);
			break;
		case 2:
			startSequence(missileSceneWin);
			break;
		case 3:
			startSequence(missileSceneLose);
			break;
		}
	}

	public void enableSkip()
	{
		skipButton.SetActive (true);
	}
	/// <summary>
	/// Ends the whole cinematic event at once. The skipped flag stops the waiting playCinematic
	/// coroutine from calling cinematicEnded, the sequence's sound is stopped, and
	/// tutorialEventEnded moves on. The last picture stays active unless tutorialEventEnded finds
	/// the list finished or a later start hides it.
	/// </summary>
	public void skipCinematics()
	{
		skipped = true;
		skipButton.SetActive (false);
		SoundController.controller.stopSound (currentSoundPlaying);
		tutorialEventEnded ();
	}

	/// <summary>
	/// Clears skipped, hides the previous picture and starts the first entry; each entry then
	/// schedules the next through cinematicEnded. The list must be non-empty.
	/// </summary>
	public void playCinematicSequence(List<Cinematic> cinematics)
	{
		skipped = false;
		if ( currentCinematic != null )
		{
			currentCinematic.SetActive(false);
		}

		currentCinematics = cinematics;
		currentCinematicIndex = 0;
		StartCoroutine(playCinematic(currentCinematics[currentCinematicIndex]));
	}

	/// <summary>
	/// Plays the next frame, or hands control back to the tutorial sequence once the last frame's
	/// time has passed.
	/// </summary>
	private void cinematicEnded()
	{
		currentCinematicIndex++;
		if ( currentCinematics != null && currentCinematics.Count > 0  &&  currentCinematicIndex < currentCinematics.Count )
		{
			StartCoroutine(playCinematic(currentCinematics[currentCinematicIndex]));
		}
		else
		{
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// Shows one frame for its duration. It sets up the skip button, the caption font and the old
	/// caption, starts the sound and caption, activates the picture, restarts its animation, waits,
	/// and then hands over to cinematicEnded unless the chain was skipped.
	/// </summary>
	public IEnumerator playCinematic(Cinematic cinematic)
	{
		// The skip button appears only for frames whose IDs are in houseCinematicSceneHalfway, and
		// only after the final fight has been played once; every other frame hides it.
		if ( Game.current != null  &&  Game.current.hasPlayedFinalFight == true && ( houseCinematicSceneHalfway.Contains(cinematic.cinematicID) ) == true )
		{
			skipButton.SetActive (true);
		}
		else
		{
			skipButton.SetActive (false);
		}
		background.enabled = true;
		fadeImage.enabled = false;
		// The font is chosen on each frame, so captions follow the current language's font.
		cinematicText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		if ( cinematic.hideOldText == true )
		{
			cinematicText.text = string.Empty;
			cinematicText.enabled = false;
		}
		if ( currentCinematic != null )
		{
			currentCinematic.SetActive(false);
		}
		// Names of one character or fewer are not played.
		if ( cinematic.sound.Length > 1 )
		{
			SoundController.controller.playSound(cinematic.sound);
			currentSoundPlaying = cinematic.sound;
		}
		if ( cinematic.cinematicID == CinematicID.KimCinematic73 )
		{
			FinalFight.controller.stopFinalFightFirstSound();
		}
		// Captions of one character or fewer are not shown. Starting a caption resets the index,
		// so any caption still typing from the previous frame is cut off and the new one begins.
		if ( Language.getText(cinematic.text).Length > 1 )
		{
			currentCinematicText = Language.getText(cinematic.text);
			cinematicText.enabled = true;
			nextCharIndex = 0;
			nextCharTime = 0;
			writingText = true;
		}
		cinematic.cinematicObj.SetActive(true);
		// Restarts the Animator state named after the ID from time 0, on the first layer that
		// holds that state, so a picture used again later replays from the beginning.
		if ( cinematic.cinematicObj.GetComponent<Animator>() != null )
		{
			cinematic.cinematicObj.GetComponent<Animator>().Play(cinematic.cinematicID.ToString(),-1,0f);
		}
		currentCinematic = cinematic.cinematicObj;
		// Captions keep typing in FixedUpdate during this wait, and the typewriter is not stopped
		// when the frame's time runs out.
		yield return new WaitForSeconds(cinematic.duration);
		if ( skipped == false )
		{
			cinematicEnded();
		}
	}

	/// <summary>
	/// Shows one registered picture without the caption, sound, skip button or animation restart
	/// that playCinematic applies. It then advances the tutorial sequence after duration seconds.
	/// An ID that addCinematic never registered throws from the dictionary indexer.
	/// </summary>
	public void test(CinematicID cinematicID, float duration)
	{
		// The cinematics dictionary holds the IDs that addCinematic registered. tutorialEventEnded
		// is called later by name through Invoke.
		cinematics[cinematicID].SetActive(true);
		currentCinematic = cinematics[cinematicID];
		Invoke("tutorialEventEnded",duration);
	}

	/// <summary>
	/// Shows the cafe with the counter text at 0/3 and advances at once.
	/// </summary>
	private void cafeShow()
	{
		cafe.SetActive(true);
		miniGamesWonText.text = Language.getText(Language.Texts.MiniGamesWon) + " "+0+"/3";
		tutorialEventEnded();
	}

	private void cafeMiniGamesAppear()
	{
		foreach (  GameObject gameObject in miniGameAlerts )
		{
			gameObject.SetActive(true);
		}
		tutorialEventEnded();
	}

	/// <summary>
	/// Shows the counter and waits; miniGameWon advances after the third win.
	/// </summary>
	private void waitForMiniGames()
	{
		miniGamesWonText.enabled = true;
	}

	/// <summary>
	/// Starts from a transparent image, so this fade always runs its full length. fadeOutWhite
	/// keeps the current alpha instead, so after an opaque black fade it ends after a single step
	/// with the color switched to white.
	/// </summary>
	private void fadeOutBlack()
	{
		miniGamesWonText.enabled = false;
		fadeImage.color = new Color(0f,0f,0f,0f);
		fadingIn = false;
		fadeColor = new Color(0f,0f,0f);
		fadingOut = true;
	}

	/// <summary>
	/// Same as fadeOutBlack, but hides the background first; the background comes back when the
	/// fade reaches opaque.
	/// </summary>
	private void fadeOutBlackToCinematic()
	{
		miniGamesWonText.enabled = false;
		background.enabled = false;
		fadeImage.color = new Color(0f,0f,0f,0f);
		fadingIn = false;
		fadeColor = new Color(0f,0f,0f);
		fadingOut = true;
	}

	private void fadeOutWhite()
	{
		miniGamesWonText.enabled = false;
		fadingIn = false;
		fadeColor = new Color(1f,1f,1f);
		fadingOut = true;
	}

	/// <summary>
	/// Fades from the current alpha down to 0 without resetting it first. From an opaque image at
	/// fadeSpeed 0.02, that takes about 50 steps.
	/// </summary>
	private void fadeInBlack()
	{
		fadingOut = false;
		fadeColor = new Color(0f,0f,0f);
		fadingIn = true;
	}

	/// <summary>
	/// Public, so it can also run outside a sequence step. In either case, the end of the fade
	/// calls tutorialEventEnded.
	/// </summary>
	public void hideAndFadeTutorial()
	{
		fadeInBlack();
		background.enabled = false;
		cinematicText.enabled = false;
		if ( currentCinematic != null )
		{
			currentCinematic.SetActive(false);
		}
	}

	/// <summary>
	/// Angled arrow at pcArrowPos, rotated 180°. The step waits for playerEarnsMoney, and
	/// playerAtPC hides the arrow during this step because PlayerEarnsMoney is not one of its
	/// exceptions.
	/// </summary>
	private void pointAtPC()
	{
		canvas.enabled = true;
		angledArrow.transform.position = pcArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		angledArrow.SetActive(true);
	}

	private void pointAtBed()
	{
		canvas.enabled = true;
		angledArrow.transform.position = bedArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		angledArrow.SetActive(true);
	}

	/// <summary>
	/// Opens the player UI for the player stored in GameController.players under a fixed key,
	/// places the arrow and advances at once. The arrow stays until a later step hides it, such as
	/// dialogueEnded.
	/// </summary>
	private void pointAtEgoMeter()
	{
		canvas.enabled = true;
		UIController.controller.showPlayerUI(GameController.players["Rick"].GetComponent<Player>());
		straightArrow.transform.position = egoArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		straightArrow.SetActive(true);
		tutorialEventEnded();
	}

	private void pointAtEnergyBar()
	{
		canvas.enabled = true;
		UIController.controller.showPlayerUI(GameController.players["Rick"].GetComponent<Player>());
		straightArrow.transform.position = energyArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		straightArrow.SetActive(true);
		tutorialEventEnded();
	}

	private void pointToTrainingStation()
	{
		canvas.enabled = true;
		angledArrow.transform.position = trainingStationArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,-90f);
		angledArrow.SetActive(true);
		tutorialEventEnded();
	}

	/// <summary>
	/// Hides the angled arrow left by the training-station and bed steps before pointing the
	/// straight arrow at the stats.
	/// </summary>
	private void pointAtplayerStats()
	{
		canvas.enabled = true;
		UIController.controller.showPlayerUI(GameController.players["Rick"].GetComponent<Player>());
		angledArrow.SetActive(false);
		straightArrow.transform.position = statsArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		straightArrow.SetActive(true);
		tutorialEventEnded();
	}

	private void pointToScoutLevel()
	{
		canvas.enabled = true;
		straightArrow.transform.position = scoutLevelArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		straightArrow.SetActive(true);
		tutorialEventEnded();
	}

	/// <summary>
	/// Unlike most pointer steps this does not advance; hireUIOpened ends the step once the recruit
	/// screen opens.
	/// </summary>
	private void pointToHirebutton()
	{
		hireButton.SetActive(true);
		canvas.enabled = true;
		angledArrow.transform.position = hireButtonArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		angledArrow.SetActive(true);
	}

	private void pointToWorldMapIcon()
	{
		worldMapButton.SetActive(true);
		canvas.enabled = true;
		angledArrow.transform.position = worldMapButtonArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,90f);
		angledArrow.SetActive(true);
		tutorialEventEnded();
	}

	/// <summary>
	/// Waits without advancing. contestEntryOpened hides the arrow during this step, but something
	/// else must end the step.
	/// </summary>
	private void pointAtRegionalChampionship()
	{
		worldMapButton.SetActive(true);
		canvas.enabled = true;
		angledArrow.transform.position = regionChampionshipArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		angledArrow.SetActive(true);
	}

	/// <summary>
	/// Points at the clock without a bubble. closeToolTipOnClick is left false, so clicks do not
	/// end this step.
	/// </summary>
	private void pointAtCandidateClock()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		straightArrow.transform.position = candidateClockArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		straightArrow.SetActive(true);
	}

	/// <summary>
	/// Example: a drone placed at (100, 40) puts the arrow at (85, 90) and the bubble at (100,
	/// 115), both above the drone.
	/// </summary>
	private IEnumerator toolTipOnChallenge1()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		angledArrow.transform.position = new Vector3(dronePosition.x-15,dronePosition.y+50,0f);
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,-90f);
		angledArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipChallenge1);
		toolTip.transform.position = new Vector3(dronePosition.x,dronePosition.y+75,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// With the same drone at (100, 40), the straight arrow sits at (75, 67) and the bubble at
	/// (100, 90).
	/// </summary>
	private IEnumerator toolTipOnChallenge2()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		straightArrow.transform.position = new Vector3(dronePosition.x-25,dronePosition.y+27,0f);
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		straightArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipChallenge2);
		toolTip.transform.position = new Vector3(dronePosition.x,dronePosition.y+50,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Hides the home button while the map tooltip shows. The arrow stays after closing because
	/// hideArrowsOnToolTipEnd is false. Bubble offset: arrow at (0, -30) puts the bubble at (15,
	/// -60).
	/// </summary>
	private IEnumerator toolTipWorldMap1()
	{
		background.enabled = false;
		homeButton.SetActive(false);
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = false;
		angledArrow.transform.position = toolTipWorldMap1ArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		angledArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipWorldMap1);
		toolTip.transform.position = new Vector3(toolTipWorldMap1ArrowPos.x+15f,toolTipWorldMap1ArrowPos.y-30f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Arrow at (-72, 49) puts the bubble at (-57, 69), above and to the right of the arrow. The
	/// arrow is kept after closing.
	/// </summary>
	private IEnumerator toolTipContestOpen()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = false;
		angledArrow.transform.position = toolTipContestOpenArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
		angledArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipContestOpen1);
		toolTip.transform.position = new Vector3(toolTipContestOpenArrowPos.x+15f,toolTipContestOpenArrowPos.y+20f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Also closed by contestStarted, which makes it clickable immediately. The arrow stays after a
	/// click because hideArrowsOnToolTipEnd is false.
	/// </summary>
	private IEnumerator toolTipContest2()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = false;
		straightArrow.transform.position = toolTipContest2ArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		straightArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipContestOpen2);
		toolTip.transform.position = new Vector3(toolTipContest2ArrowPos.x+15f,toolTipContest2ArrowPos.y-35f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Closing this step, through closeToolTip, enables the contest entry button. The arrow is left
	/// showing after the close.
	/// </summary>
	private IEnumerator toolTipContest3()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = false;
		straightArrow.transform.position = toolTipContest3ArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		straightArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipContestOpen3);
		toolTip.transform.position = new Vector3(toolTipContest3ArrowPos.x+15f,toolTipContest3ArrowPos.y-35f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Straight arrow at toolTipIntroArrowPos with the bubble 15 right and 35 below it. Both arrows
	/// are hidden when it closes.
	/// </summary>
	private IEnumerator toolTipIntro()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		straightArrow.transform.position = toolTipIntroArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		straightArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipIntro);
		toolTip.transform.position = new Vector3(toolTipIntroArrowPos.x+15f,toolTipIntroArrowPos.y-35f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Bubble is offset 15 right and 35 down from the arrow, so with the default (222, 20) it sits
	/// at (237, -15).
	/// </summary>
	private IEnumerator toolTipItemShop()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		straightArrow.transform.position = toolTipItemShopArrowPos;
		straightArrow.transform.localEulerAngles = new Vector3(0f,0f,0f);
		straightArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipItemShop);
		toolTip.transform.position = new Vector3(toolTipItemShopArrowPos.x+15f,toolTipItemShopArrowPos.y-35f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// The bubble goes left of the arrow here: arrow at (222, -107) puts the bubble at (167, -72).
	/// </summary>
	private IEnumerator toolTipTrashCan()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		hideArrowsOnToolTipEnd = true;
		angledArrow.transform.position = toolTipTrashCanArrowPos;
		angledArrow.transform.localEulerAngles = new Vector3(0f,0f,-90f);
		angledArrow.SetActive(true);
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipTrashCan);
		toolTip.transform.position = new Vector3(toolTipTrashCanArrowPos.x-55f,toolTipTrashCanArrowPos.y+35f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Centered bubble with no arrow. hideArrowsOnToolTipEnd keeps the previous tooltip's value.
	/// </summary>
	private IEnumerator toolTipPlayerRoster()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipPlayerRoster);
		toolTip.transform.position = new Vector3(0f,0f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	private IEnumerator toolTipAchievements()
	{
		background.enabled = false;
		canvas.enabled = true;
		closeToolTipOnClick = false;
		toolTipText.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
		toolTipText.fontSize = 8;
		toolTipText.text = Language.getText(Language.Texts.ToolTipAchievements);
		toolTip.transform.position = new Vector3(0f,0f,0f);
		toolTip.SetActive(true);
		yield return new WaitForSeconds(toolTipTimeoutTime);
		closeToolTipOnClick = true;
	}

	/// <summary>
	/// Called with the index of a cafe alert; starts an FPS mini-game at that alert's position. The
	/// index must lie within miniGameAlerts.
	/// </summary>
	public void startMiniGame(int index)
	{
		MiniGameController.controller.startMiniGame(Utils.GameType.FPS,new Player(),miniGameAlerts[index].transform.position,true);
	}

	/// <summary>
	/// Forwards the win to FinalFight during the house fight, then counts it only while
	/// WaitForMiniGames is current. On the third counted win the text reads 3/3, the alerts are
	/// hidden and the step advances.
	/// </summary>
	public void miniGameWon()
	{
		if ( Game.current != null  &&  Game.current.atHouseFight == true )
		{
			FinalFight.controller.miniGameWon();
		}
		if ( currentTutorialEvent != TutorialEvent.WaitForMiniGames )
		{
			return;
		}
		miniGamesWon++;
		miniGamesWonText.text = Language.getText(Language.Texts.MiniGamesWon) + " "+miniGamesWon+"/3";
		if ( miniGamesWon >= 3 )
		{
			foreach ( GameObject gameObject in miniGameAlerts )
			{
				gameObject.SetActive(false);
			}
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// Hides both arrows and advances whatever step is current, without checking which one it is.
	/// </summary>
	public void dialogueEnded()
	{
		straightArrow.SetActive(false);
		angledArrow.SetActive(false);
		tutorialEventEnded();
	}

	/// <summary>
	/// Acts only during WaitForGameToLoad. It fixes energy at 45 and ego at 0, hides the objects
	/// endTutorial later restores, and switches to houseScene.
	/// </summary>
	public void finishedLoadingGame()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForGameToLoad )
		{
			forcePlayerEnergy = true;
			forcedPlayerEnergy = 45;
			forcePlayerEgo = true;
			forcedPlayerEgo = 0;
			foreach ( GameObject gameObject in houseSceneDisableObjects )
			{
				gameObject.SetActive(false);
			}
			startSequence(houseScene);
		}
	}

	/// <summary>
	/// Each of these hooks advances only when its matching step is current, so calls at any other
	/// time are ignored.
	/// </summary>
	public void playerEarnsMoney()
	{
		if ( currentTutorialEvent == TutorialEvent.PlayerEarnsMoney )
		{
			tutorialEventEnded();
		}
	}

	public void playerOnTrainingStation()
	{
		if ( currentTutorialEvent == TutorialEvent.PlayerOnTrainingStation )
		{
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// Forces energy to 240 and stops player dragging before moving on.
	/// </summary>
	public void playerInBed()
	{
		if ( currentTutorialEvent == TutorialEvent.PlayerInBed )
		{
			forcedPlayerEnergy = 240;
			dragPlayerEnabled = false;
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// Keeps the position for the two challenge tooltips that follow.
	/// </summary>
	public void dronePlaced(Vector3 position)
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForDronePlaced )
		{
			dronePosition = position;
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// During WaitForChallengeWin a win advances the step. During WaitFor50Fame it only spawns the
	/// next challenge, so fame keeps building until earnedFame sees 30.
	/// </summary>
	public void challengeWin()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForChallengeWin )
		{
			tutorialEventEnded();
		}
		else if ( currentTutorialEvent == TutorialEvent.WaitFor50Fame )
		{
			challengeUI.spawnChallenge();
		}
	}

	public void hireUIOpened()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForRecruitOpen )
		{
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// Releases the pause, the challenge lock and the hire-screen close lock, closes the recruit
	/// screen, and points the arrow at hiredArrowPos for the placing step that follows.
	/// </summary>
	public void hiredPlayer()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForHirePlayer )
		{
			GameController.controller.gamePaused = false;
			challengesDisabled = false;
			disableHireUIClose = false;
			UIController.controller.hideRecruitUI();
			angledArrow.transform.position = hiredArrowPos;
			angledArrow.transform.localEulerAngles = new Vector3(0f,0f,180f);
			angledArrow.SetActive(true);
			tutorialEventEnded();
		}
	}

	public void playerPlaced()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForPlacePlayer )
		{
			angledArrow.SetActive(false);
			tutorialEventEnded();
		}
	}
	
	/// <summary>
	/// The &amp;&amp; stops fame from being read unless the step matches. Game.current must exist
	/// while this step is current.
	/// </summary>
	public void earnedFame()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitFor50Fame  &&  Game.current.fame >= 30 )
		{
			tutorialEventEnded();
		}
	}

	public void worldMapOpened()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForWorldMapOpen )
		{
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// The two checks are separate ifs, so if advancing out of WaitForContestOpen makes
	/// PointAtRegionalChampionship current, the same call also hides the arrow.
	/// </summary>
	public void contestEntryOpened()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForContestOpen )
		{
			tutorialEventEnded();
		}
		if ( currentTutorialEvent == TutorialEvent.PointAtRegionalChampionship )
		{
			angledArrow.SetActive(false);
		}
	}

	public void pickedPlayerForContest()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForContestPlayerPick )
		{
			tutorialEventEnded();
		}
	}

	public void choosePlayerOpened()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForChoosePlayerOpen )
		{
			tutorialEventEnded();
		}
	}

	public void closedAutoWinUI()
	{
		if ( currentTutorialEvent == TutorialEvent.WaitForContestEnd )
		{
			tutorialEventEnded();
		}
	}

	/// <summary>
	/// During ToolTipContest2, it hides the arrow and closes and advances that tooltip at once.
	/// During WaitForContestEnd, closeToolTip finds no tooltip case, so only the arrow is hidden.
	/// In every case it releases the contest-entry close lock, and a contest that is not automated
	/// ends the tutorial.
	/// </summary>
	public void contestStarted(Contest contest)
	{
		if ( currentTutorialEvent == TutorialEvent.ToolTipContest2 || currentTutorialEvent == TutorialEvent.WaitForContestEnd )
		{
			straightArrow.SetActive(false);
			closeToolTipOnClick = true;
			closeToolTip();
		}

		disableContestEntryClose = false;

		if ( contest.automated == false )
		{
			endTutorial();
		}
	}

	/// <summary>
	/// Hides the angled arrow when the player reaches the PC, except during the four steps whose
	/// arrow must stay up.
	/// </summary>
	public void playerAtPC()
	{
		if (currentTutorialEvent != TutorialEvent.WaitForWorldMapOpen  &&currentTutorialEvent != TutorialEvent.PlayerInBed  &&  currentTutorialEvent != TutorialEvent.WaitForRecruitOpen && currentTutorialEvent != TutorialEvent.PlayerOnTrainingStation)
		{
			angledArrow.SetActive(false);
		}
	}
}
