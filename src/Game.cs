/*
 * Holds the serializable state of one playthrough (money, calendar, timers, unlock and achievement
 * flags, roster and layout records) and exposes the active instance through a static field.
 * Constructing an instance makes it current. newGame then resets every field to its starting value
 * and fills the unlock, achievement and personality collections from their enums.
 */
using System;
using System.Collections.Generic;


[System.Serializable]
public class Game
{
	/// <summary>
	/// Both the constructor and newGame set this, so other code reads whichever instance was
	/// constructed or reset most recently.
	/// </summary>
	public static Game current;

	public int scoutLevel;
	public Journal journal;
	public Dictionary<string, PlayerInfo> players;
	public Dictionary<Utils.Unlocks , bool> unlocks;
	public Dictionary<Achievements.Award , bool> achievements;
	public List<ContestInfo> contests;
	public List<RoomInfo> rooms;
	public List<TileInfo> tiles;
	public List<SlotObjectInfo> slotObjects;

	public float money;
	public int fame;
	public int trophies;
	public int medals;
	public float gameTime;
	public int day;
	public Calendar.Month month;
	public int year;

	public float dayTimer;

	public List<PlayerInfo.Personality> unspawnedPersonalities;
	public List<PlayerInfo> candidates;

	public float challengeTimer;
	public float candidateTimer;
	public int nextCutscene;
	public int lastMedalDialogue;
	public bool hasOpenedItemShop;
	public bool hasOpenedPlayerRoster;
	public bool hasOpenedAchievements;
	public bool playedFirstFG;
	public bool playedFirstRTS;
	public bool playedFirstMOBA;
	public bool atHouseFight;
	public bool gameBeaten;
	public bool shownWorldMapReminder;
	public int playersKilled;
	public bool hasPlayedFinalFight;
	public float timeOfDay;
	public Contest.ContestID champAlertID;
	public Dictionary<int, bool> cutscenesPlayed;

	public Game()
	{
		current = this;
	}

	public void newGame()
	{
		current = this;
		atHouseFight = false;
		scoutLevel = 1;
		fame = 0;
		money = 150;
		medals = 0;
		trophies = 0;
		gameBeaten = false;
		timeOfDay = 0;

		players = new Dictionary<string, PlayerInfo>();
		contests = new List<ContestInfo>();
		rooms =  new List<RoomInfo>();
		tiles = new List<TileInfo>();
		slotObjects = new List<SlotObjectInfo>();
		unlocks = new Dictionary<Utils.Unlocks, bool>();
		achievements = new Dictionary<Achievements.Award, bool>();
		journal = new Journal ();
		candidates = new List<PlayerInfo>();
		unspawnedPersonalities = new List<PlayerInfo.Personality>();
		// Adds six cutscene keys, 0 through 5, all marked unplayed.
		cutscenesPlayed = new Dictionary<int, bool>{{0, false}, {1, false}, {2, false}, {3, false}, {4, false}, {5, false}};
		shownWorldMapReminder = false;

		challengeTimer = 0;
		candidateTimer = 0;
		lastMedalDialogue = 0;
		hasPlayedFinalFight = false;
		champAlertID = Contest.ContestID.StarterIslandChamp;
		playersKilled = 0;
		nextCutscene = 0;

		hasOpenedItemShop = false;
		hasOpenedPlayerRoster = false;
		hasOpenedAchievements = false;
		playedFirstFG = false;
		playedFirstMOBA = false;
		playedFirstRTS = false;

		day = 1;
		month = Calendar.Month.January;
		year = 2017;
		dayTimer = 0;

		// These helpers write into the collections allocated above, so they must run after those
		// allocations.
		loadUnlocks();
		loadAchievements();
		loadPersonalities();
	}

	private void loadUnlocks()
	{
		// Adds a false entry for every Unlocks value, so later lookups such as
		// unlocks[Utils.Unlocks.Asia] find a key instead of throwing KeyNotFoundException.
		Array UnlockValues = Enum.GetValues(typeof(Utils.Unlocks));
		foreach (Utils.Unlocks val in UnlockValues)
		{
			unlocks[val] = false;
		}
    	}

	private void loadAchievements()
	{
		// Same pattern as loadUnlocks: every Award starts as not earned.
		Array achievementValues = Enum.GetValues(typeof(Achievements.Award));
		foreach (Achievements.Award val in achievementValues)
		{
			achievements[val] = false;
		}
    	}

	private void loadPersonalities()
	{
		Array personalityValues = Enum.GetValues(typeof(PlayerInfo.Personality));
		foreach (PlayerInfo.Personality val in personalityValues)
		{
			// Two personalities are skipped, so they never enter the pool of personalities still
			// to be spawned.
			if (val == PlayerInfo.Personality.Ben || val == PlayerInfo.Personality.Rick) {
				continue;
			}
			unspawnedPersonalities.Add (val);
		}
    	}

}
