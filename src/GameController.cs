/*
 * Singleton MonoBehaviour that sets up and runs a session. It builds a fresh or loaded world,
 * keeps name-keyed player objects and the ground tile list, spawns floating UI text, and counts
 * down to the next challenge. newGame creates and resets a Game, loads contest prefabs, builds
 * tiles, places the starting items and first player, then saves. loadGame rebuilds scene objects
 * around an already assigned Game.current. Several methods index the tiles list directly, so tile
 * generation order matters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


[System.Serializable]
public class GameController : MonoBehaviour 
{
	/// <summary>
	/// The first instance to wake sets this; any later copy destroys its own GameObject in Awake.
	/// </summary>
	public static GameController controller = null;

	public Dictionary<Utils.Unlocks, bool> unlocks = new Dictionary<Utils.Unlocks, bool>();
	/// <summary>
	/// Keyed case-insensitively, so names that differ only in case map to one player object.
	/// newPlayer writes both this and Game.current.players, the data side.
	/// </summary>
	public static Dictionary<string, GameObject> players = new Dictionary<string, GameObject>(System.StringComparer.InvariantCultureIgnoreCase);
	public WorldMapController worldMapController;
	public NightHandler nightHandler;
	public ChallengeUI challengeUI;
	public HudController hudController;
	public Dictionary <Contest.ContestID, GameObject> contests = new Dictionary<Contest.ContestID, GameObject>();
	public List<GameObject> tiles = new List<GameObject>();
	public List<GameObject> consumables = new List<GameObject>();
	public GameObject ground;
	public LayerMask hiddenLayer;
	public GameObject background;
	public GameObject background2;
	public GameObject background3;
	public GameObject backgroundCharred;
	public GameObject backgroundCharred2;
	public bool gamePaused = false;
	public bool autoContestsPaused = false;
	public BonusUI bonusUI;
	public ScoutBonusUI scoutBonusUI;
	/// <summary>
	/// _timer accumulates frame time toward _duration (one second) for the game clock.
	/// _timeBetweenChallenges is the challenge threshold in seconds and is replaced by
	/// updateTimeBetweenChallenges.
	/// </summary>
	float _timer = 0f;
	float _duration = 1f;
	float _timeBetweenChallenges = 120;
	public HouseController house;
	public bool tutorial;

	void Awake () 
	{
		if (controller == null) {
			controller = this;
		} else {
			GameObject.Destroy (this.gameObject);
		}
	}


	public static GameObject newPlayer(PlayerInfo playerInfo)
	{
		// Instantiates the player prefab at the origin, binds the data, and registers it under its
		// name in both dictionaries, replacing any entry with the same name.
		GameObject player = GameObject.Instantiate(Resources.Load("PlayerCustom"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		player.GetComponent<Player>().setPlayerInfo(playerInfo);
		Game.current.players[playerInfo.name] = playerInfo;
		players[playerInfo.name] = player;
		// Disables collision between the new player's BoxCollider2D and each registered player's,
		// so players can overlap; every player object needs that collider.
		foreach (KeyValuePair<string, GameObject> pair in players)
		{
			Physics2D.IgnoreCollision(pair.Value.gameObject.GetComponent<BoxCollider2D>(), player.gameObject.GetComponent<BoxCollider2D>());
		}
		return player;
	}


	void Start () 
	{
		
	}

	public void saveFinished()
	{
	}


	public void newGame(bool _tutorial = false) 
	{
		tutorial = _tutorial;
		// Constructing Game sets Game.current, so every call after this reads the fresh state.
		Game game = new Game ();
		game.newGame ();
		loadContests();
		worldMapController.init ();
		createGroundTiles ();

		RecruitUI.controller.spawnInitialCandidates();
		// Needs Game.current.unlocks filled, which game.newGame did. With every unlock false, this
		// picks 90 to 119 seconds.
		updateTimeBetweenChallenges();

		spawnInitialItems ();
		PlayerInfo playerInfo = new PlayerInfo ();
		playerInfo.generate (true);
		GameObject player = newPlayer (playerInfo);
		// Index 15 is in the first row, the one on the Tile layer. spawnInitialItems fills 11 to
		// 14 and 16, so the player starts between the bed and the training station.
		GameObject startTile = tiles [15];
		NewDragHandler.controller.placePlayerOnSlot (player, startTile, true);
		RecruitUI.controller.addBottomPortrait (playerInfo);
		Game.current.playedFirstFG = Tutorial.controller.playedFirstFG;
		Game.current.playedFirstMOBA = Tutorial.controller.playedFirstMOBA;
		Game.current.playedFirstRTS = Tutorial.controller.playedFirstRTS;
		SaveLoad.Save ();

		LoadingScreen.controller.hide ();
		HudController.controller.updateHUD ();
	}

	public static void loadGame(Game game)
	{
		Game.current = game;
	}

	/// <summary>
	/// Expects Game.current to be assigned already, as the static overload does. For a beaten game,
	/// setCharredWorld rebuilds the tiles itself.
	/// </summary>
	public void loadGame() 
	{
		loadContests();
		worldMapController.init ();
		if (Game.current.gameBeaten)
			setCharredWorld ();
		else
			createGroundTiles ();
		RecruitUI.controller.loadCandidates (Game.current.candidates);
		SteamController.requestUserStats ();

	}

	/// <summary>
	/// Detaches a player from its portrait, slot object and tile, and drops its save entry. With
	/// destroy false, the scene dictionary entry and GameObject remain for the caller to remove, as
	/// setCharredWorld does.
	/// </summary>
	public void removePlayer(Player player, bool destroy=true)
	{
		HudController.controller.removePortrait (player.portrait);
		GameObject.Destroy (player.portrait);

		if (player.playerAtObject != null) {
			player.playerAtObject.GetComponent<SlotObject> ().removePlayer (player.gameObject);
		}

		if (player.placedOnTile != null) {
			player.placedOnTile.GetComponent<Tile>().playerAtTile = null;
			player.placedOnTile.GetComponent<Tile>().disableHighlights();
		}
			
		Game.current.players.Remove (player.playerInfo.name);
		if (destroy) {
			players.Remove (player.playerInfo.name);
			GameObject.Destroy (player.gameObject);
		}
	}

	/// <summary>
	/// Marks the game beaten and switches to the charred backdrop. With fromFight, it also destroys
	/// every player, tile and room, grants money and fame, and builds a single starting room before
	/// the tiles are regenerated.
	/// </summary>
	public void setCharredWorld(bool fromFight=false)
	{
		Game.current.gameBeaten = true;
		background.SetActive (false);
		background2.SetActive (false);
		background3.SetActive (false);
		backgroundCharred.SetActive (true);
		backgroundCharred2.SetActive (true);
		Game.current.atHouseFight = false;

		if (fromFight) {
			NightHandler.controller.resetNightTiles();
			EndGameUI.controller.show();

			// Players are collected first and taken out of the dictionary in a second loop,
			// because removing entries while enumerating the dictionary would throw.
			List<GameObject> playersToKill = new List<GameObject> ();
			foreach (KeyValuePair<string, GameObject> pair in players) {
				playersToKill.Add (pair.Value);
				controller.removePlayer(pair.Value.GetComponent<Player>(), false);
			}
			foreach (GameObject go in playersToKill) {
				GameObject.Destroy (go);
				players.Remove (go.GetComponent<Player> ().playerInfo.name);
			}
			foreach (GameObject go in tiles) {
				GameObject.Destroy (go);
			}
			foreach (Room r in house.rooms) {
				GameObject.Destroy (r.stilts);
				GameObject.Destroy (r.gameObject);
			}
			Bank.bank.giveMoney (1000000);
			Bank.bank.giveFame (5000);
			RecruitUI.controller.boostCandidates ();
			house.rooms.Clear ();
			GameObject start = GameObject.Instantiate(Resources.Load("House/Room1"), GameObject.Find("House").transform, true) as GameObject;
			start.transform.position = new Vector3(-2.5f, -87.5f,0);
			house.rooms.Add (start.GetComponent<Room>());
			HudController.controller.updateHUD();
		}

		createGroundTiles();
	}



	/// <summary>
	/// Instantiates one prefab per ContestID from a path built by Utils.getContestPrefabName and
	/// stores it keyed by ID; a second call overwrites each entry.
	/// </summary>
	void loadContests() 
	{
		Array contestValues = Enum.GetValues(typeof(Contest.ContestID));
		foreach (Contest.ContestID val in contestValues)
		{
			GameObject contest = GameObject.Instantiate(Resources.Load("Contests/" + Utils.getContestPrefabName(val)), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			contests[val] = contest;
		}
	}

	void loadUnlocks()
	{
		Array UnlockValues = Enum.GetValues(typeof(Utils.Unlocks));
		foreach (Utils.Unlocks val in UnlockValues)
		{
			if (val == Utils.Unlocks.Africa || val == Utils.Unlocks.Bonus2x)
				unlocks[val] = true;
			else
				unlocks[val] = false;
		}
    	}
		

	void spawnStartingPlayers()
	{
		for (int i = 0; i < 5; i++) {
			PlayerInfo playerInfo = new PlayerInfo ();

			newPlayer (playerInfo);
		}
	}

	/// <summary>
	/// Destroys existing tiles and their slotted objects, then builds three rows of 28 tiles: the
	/// first on the Tile layer at y -121.5, the other two on the Hidden layer. Their indices are 0
	/// to 27, 28 to 55 and 56 to 83.
	/// </summary>
	public void createGroundTiles()
	{
		foreach (GameObject tile in tiles)
		{
			GameObject.Destroy (tile.GetComponent<Tile>().objectInSlot);
			GameObject.Destroy (tile);
		}
		tiles.Clear ();
		generateTiles(28, -310, -121.5f, LayerMask.NameToLayer("Tile"));
		generateTiles(28, -310, -48.5f, LayerMask.NameToLayer("Hidden"));
		generateTiles(28, -310, 24.5f, LayerMask.NameToLayer("Hidden"));
	}

	/// <summary>
	/// Places the starting desk on tiles 11 and 12, the bed on 13 and 14, and the training station
	/// on 16. Each object's primaryTile is its highest-index tile.
	/// </summary>
	void spawnInitialItems() 
	{
		List<Tile> desk = new List<Tile>();
		GameObject firstDesk = GameObject.Instantiate(Resources.Load("Items/FullSet1"), transform.position, Quaternion.identity) as GameObject;
		desk.Add (tiles [11].GetComponent<Tile>());
		desk.Add (tiles [12].GetComponent<Tile>());
		firstDesk.GetComponent<SlotObject> ().primaryTile = 12;
		ObjectDragHandler.controller.placeObjectOnTile (tiles [12].GetComponent<Tile>(), firstDesk.GetComponent<SlotObject>(), desk);

		List<Tile> bed = new List<Tile>();
		GameObject firstBed = GameObject.Instantiate(Resources.Load("Items/Bed1"), transform.position, Quaternion.identity) as GameObject;
		bed.Add (tiles [13].GetComponent<Tile>());
		bed.Add (tiles [14].GetComponent<Tile>());
		firstBed.GetComponent<SlotObject> ().primaryTile = 14;
		ObjectDragHandler.controller.placeObjectOnTile (tiles [14].GetComponent<Tile>(), firstBed.GetComponent<SlotObject>(), bed);

		List<Tile> trainer = new List<Tile>();
		GameObject firstTrainer = GameObject.Instantiate(Resources.Load("Items/TrainingStationFPS"), transform.position, Quaternion.identity) as GameObject;
		trainer.Add (tiles [16].GetComponent<Tile>());
		firstTrainer.GetComponent<SlotObject> ().primaryTile = 16;
		ObjectDragHandler.controller.placeObjectOnTile (tiles [16].GetComponent<Tile>(), firstTrainer.GetComponent<SlotObject>(), trainer);
	}

	void generateTiles(int num, float _x, float y, LayerMask layer) 
	{
		float currentX = _x;

		int index = 0;

		// Numbering continues from the current list count, so each new tile's index matches its
		// list position.
		if (tiles.Count > 0) {
			index = tiles.Count;
		}

		for (int i = 0; i < num; i++)
		{
			GameObject tile = GameObject.Instantiate(Resources.Load("GroundTile"), ground.transform, true) as GameObject;
			tile.transform.position = new Vector3(currentX, y, tile.transform.position.z);
			tile.GetComponent<Tile>().index = index + i;
			tile.layer = layer;
			tiles.Add(tile);
			// Tiles sit 23 units apart, so a row of 28 starting at x -310 ends at x 311.
			currentX += 23;
		}
	}

	public void showWorldMap()
	{
		UIController.controller.hideAllUI ();
		// Pausing stops the challenge countdown in Update but not the game clock.
		gamePaused = true;
		hudController.showHomeButton ();
		SoundController.controller.playSound ("MapOpen");
		worldMapController.show ();
		if (Tutorial.enabled)
			Tutorial.controller.worldMapOpened();
	}

	public void closeWorldMap()
	{
		UIController.controller.hideAllUI ();
		gamePaused = false;
		Tutorial.controller.straightArrow.SetActive (false);
		Tutorial.controller.angledArrow.SetActive (false);
		HudController.controller.updateHUD ();
		SoundController.controller.playSound ("MapClose");
		ContestReminderUI.controller.reset ();
		hudController.showWorldMapButton ();
		worldMapController.hide (true);
	}

	public void resetTileHighlights()
	{
		foreach (GameObject tile in tiles)
		{
			tile.GetComponent<Tile> ().disableHighlights ();
		}
	}

	public static void showSkillGain(Vector3 pos, Utils.GameType gameType)
	{
		GameObject text = GameObject.Instantiate(Resources.Load("UI/FloatingNumber"), pos, Quaternion.identity) as GameObject;
		text.GetComponent<FloatingNumber> ().showSkillGain (gameType);
	}
	
	public static void spawnFloatingNumber(Vector3 pos, Font font, string numberString)
	{
		GameObject number = GameObject.Instantiate(Resources.Load("UI/FloatingNumber"), pos, Quaternion.identity) as GameObject;
		number.GetComponent<FloatingNumber> ().setFont(font);
		number.GetComponent<FloatingNumber> ().setNumber(numberString);
	}
	
	public static void spawnFloatingMoney(Vector3 pos, float amount)
	{
		Font font = SpriteLoader.loader.getFont("MoneyFontBlackOutline");
		// The sign goes into moneyChar and the magnitude is formatted to two decimals, so -12.5
		// shows as "-" with "12.50".
		string moneyChar = "+";
		if (amount < 0) {
			moneyChar = "-";
		}
		amount = Mathf.Abs (amount);
		GameObject number = GameObject.Instantiate(Resources.Load("UI/FloatingNumber"), pos, Quaternion.identity) as GameObject;
		number.GetComponent<FloatingNumber> ().setFont(font);
		number.GetComponent<FloatingNumber> ().setMoneyNumber(amount.ToString("F2"), moneyChar);
	}

	public static void spawnFloatingAchievement(Vector3 pos, Achievements.Award award)
	{
		GameObject fAchievement = GameObject.Instantiate(Resources.Load("UI/FloatingAchievement"), pos, Quaternion.identity) as GameObject;
		fAchievement.GetComponent<FloatingAchievement> ().setValues(award);
	}

	public static void spawnFloatingText(Vector3 pos, string str, Color color)
	{
		GameObject text = GameObject.Instantiate(Resources.Load("UI/FloatingText"), pos, Quaternion.identity) as GameObject;
		text.GetComponent<FloatingText> ().setString(str, color);
	}

	/// <summary>
	/// Chooses the interval from the most advanced unlocked region, checking Asia first. Integer
	/// arguments make the upper bound exclusive, so Asia yields 30 to 59 seconds. Every region key
	/// must exist in Game.current.unlocks.
	/// </summary>
	public void updateTimeBetweenChallenges(){

		if (Game.current.unlocks[Utils.Unlocks.Asia]) {
			_timeBetweenChallenges = UnityEngine.Random.Range(30, 60);

		} else if (Game.current.unlocks[Utils.Unlocks.America]) {
			_timeBetweenChallenges = UnityEngine.Random.Range(45, 60);

		} else if (Game.current.unlocks[Utils.Unlocks.Europe]) {
			_timeBetweenChallenges = UnityEngine.Random.Range(55, 90);

		} else if (Game.current.unlocks[Utils.Unlocks.Australia]) {
			_timeBetweenChallenges = UnityEngine.Random.Range(65, 110);
		} else {
			_timeBetweenChallenges = UnityEngine.Random.Range(90, 120);
		}
	}


	/// <summary>
	/// Collects, in list order, every tile whose slot holds obj, so an object spanning two tiles
	/// returns both.
	/// </summary>
	public List<Tile> getTilesForObject (GameObject obj) {
		List<Tile> tilesContainingObject = new List<Tile> ();
		foreach (GameObject tile in tiles) {
			if (tile.GetComponent<Tile> ().objectInSlot == obj) {
				tilesContainingObject.Add (tile.GetComponent<Tile> ());
			}
		}

		return tilesContainingObject;
	}
	
	/// <summary>
	/// Walks left from index, collecting up to requiredTiles tiles that share the z of
	/// tiles[index]. Example: index 14 with 2 required takes 14 and 13, then stops at 12 because 12
	/// &lt;= 14 - 2. The walk never passes index 0.
	/// </summary>
	public List<Tile> getFreeTiles (int index, int requiredTiles) 
	{
		List<Tile> tilesToReturn = new List<Tile> ();
		float currentZ = tiles [index].transform.position.z;

		for (int i = index; i >= 0; i--) {
			if (i <= (index - requiredTiles) || i >= tiles.Count)
				break;

			Tile tile = tiles [i].GetComponent<Tile> ();
			if (tiles [i].transform.position.z == currentZ)
				tilesToReturn.Add (tile);
		}

		return tilesToReturn;
	} 

	/// <summary>
	/// gameTime gains one per elapsed second even while paused. The challenge countdown skips
	/// frames while paused, during the tutorial or after the game is beaten, and resets to zero
	/// after each spawn.
	/// </summary>
	void Update () {
		if (Game.current != null) {
			_timer += Time.deltaTime;
			if (_timer >= _duration) {
				if (Game.current != null) {
					Game.current.gameTime += 1;
				}
				_timer = 0f;
			}
		}

		if (gamePaused) {
			return; 
		}

		if (Tutorial.enabled) {
			return;
		}

		if (Game.current != null && !Game.current.gameBeaten) {
			Game.current.challengeTimer += Time.deltaTime;
			if (Game.current.challengeTimer >= _timeBetweenChallenges) {
				Game.current.challengeTimer = 0;
				challengeUI.spawnChallenge ();
			}
		}
	}


}
