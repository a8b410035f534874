/*
 * Holds everything kept about one gamer: looks, name, personality, skills and caps for each game
 * type, energy, hiring cost, medals and trophies, and scene position. generate rolls a new recruit
 * from Game.current's scout level and unlocks. It gives all four game types an entry in skills,
 * skillCaps, skillLocked, nextGain and skillGainTimers. It then takes a personality out of
 * Game.current.unspawnedPersonalities so no other recruit gets it. The class is serializable
 * because SaveLoad writes these objects inside Game with BinaryFormatter, and rebuilds players
 * from x, y, z, tileIndex, atObject and inPortrait.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PlayerInfo {
	public PlayerInfo () {}

	public Head head;
	public Body body;
	public Personality personality;
	public float ego;
	public string name;
	public Dictionary<Utils.GameType, float> nextGain = new Dictionary<Utils.GameType, float> ();
	public Dictionary<Utils.GameType, bool> skillLocked = new Dictionary<Utils.GameType, bool> ();
	public Dictionary<Utils.GameType, float> skillGainTimers = new Dictionary<Utils.GameType, float> ();
	public Dictionary<Utils.GameType, int> skills = new Dictionary<Utils.GameType, int> ();
	public Dictionary<Utils.GameType, int> skillCaps = new Dictionary<Utils.GameType, int> ();
	public Dictionary<Contest.ContestID, bool> medals = new Dictionary<Contest.ContestID, bool> ();
	public Dictionary<Contest.ContestID, bool> trophies = new Dictionary<Contest.ContestID, bool> ();
	public float energy;
	/// <summary>
	/// Defaults to 100, but generate raises it to 240 for every generated player.
	/// </summary>
	public float maxEnergy = 100.0f;
	public float realEgo;
	public float nextGameChange;
	public int moneyLevel = 1;
	/// <summary>
	/// Index into GameController.controller.tiles of the tile the player stands on.
	/// SaveLoad.generateTileInfo writes it, and Load uses it unless inPortrait is set.
	/// </summary>
	public int tileIndex;
	/// <summary>
	/// Set by SaveLoad when the player is using the slot object of that tile. On load it reattaches
	/// the player to that object.
	/// </summary>
	public bool atObject;
	public float x;
	public float y;
	public float z;
	public float lifeTimeEarnings;
	public int costToHire;
	public bool inPortrait;


	/// <summary>
	/// Rolls a skill budget, skillTotal, and spends it over the four game types in random order.
	/// Each type gets a random cap, and its skill stays within both that cap and what is left of
	/// the budget.
	/// </summary>
	public void generate(bool spawnRick = false) {
		// validStartingGames limits only the first pick to games whose first station is unlocked,
		// with FPS always allowed. gamesToUse loses each pick, so each of the four types is chosen
		// exactly once.
		List<Utils.GameType> validStartingGames = new List<Utils.GameType>();
		List<Utils.GameType> gamesToUse = new List<Utils.GameType> { Utils.GameType.FPS, Utils.GameType.RTS, Utils.GameType.MOBA, Utils.GameType.FG };
		validStartingGames.Add (Utils.GameType.FPS);
		if(Game.current.unlocks[Utils.Unlocks.RtsStation1])
			validStartingGames.Add (Utils.GameType.RTS);
		if(Game.current.unlocks[Utils.Unlocks.MobaStation1])
			validStartingGames.Add (Utils.GameType.MOBA);
		if(Game.current.unlocks[Utils.Unlocks.FgStation1])
			validStartingGames.Add (Utils.GameType.FG);
		// Integer Random.Range excludes its upper bound, hence the +1 that lets the scout level's
		// high value be drawn. The same applies to moneyLevel and the caps below.
		int skillTotal = Random.Range (Utils.getLowSkillForScoutLevel(Game.current.scoutLevel), Utils.getHighSkillForScoutLevel(Game.current.scoutLevel) + 1);
		moneyLevel = Random.Range (Utils.getLowMoneyLevelForScoutLevel(Game.current.scoutLevel), Utils.getHighMoneyLevelForScoutLevel(Game.current.scoutLevel) + 1);
		for (int currentSkill = 0; currentSkill < 4; currentSkill++) {
			Utils.GameType g = Utils.GameType.FPS;
			int lowSkillCap = 0;
			int highSkillCap = 0;
			// Once the game is beaten, every type gets a fixed cap of 150 and the first pick is no
			// longer limited to unlocked stations.
			if (Game.current.gameBeaten) {
				lowSkillCap = 150;
				highSkillCap = 150;
				g = gamesToUse [Random.Range (0, gamesToUse.Count)];
			} else {
				if (currentSkill == 0) {
					g = validStartingGames [Random.Range (0, validStartingGames.Count)];
					lowSkillCap = Utils.getLowSkillCapForScoutLevel (currentSkill, Game.current.scoutLevel);
					highSkillCap = Utils.getHighSkillCapForScoutLevel (currentSkill, Game.current.scoutLevel);
				} else {
					g = gamesToUse [Random.Range (0, gamesToUse.Count)];
					lowSkillCap = Utils.getLowSkillCapForScoutLevel (currentSkill, Game.current.scoutLevel);
					highSkillCap = Utils.getHighSkillCapForScoutLevel (currentSkill, Game.current.scoutLevel);
				}		
			}
			gamesToUse.Remove (g);
			skillCaps [g] = Random.Range (lowSkillCap, highSkillCap + 1);
			// gameSkill is drawn below min(remaining total, cap), so for the first three picks it
			// is strictly under both. A bound of 0 yields 0.
			int lowerSkill = skillTotal;
			if (lowerSkill > skillCaps [g]) {
				lowerSkill = skillCaps [g];
			}
			int gameSkill = Random.Range (0, lowerSkill);
			// The last pick takes whatever is left, clipped to its cap, so any surplus over that
			// cap is dropped. Example: total 10 with caps 5, 8, 4, 6. Draws of 3 and 6 leave 1,
			// the third pick (bound 1) gets 0, and the fourth gets min(1, 6) = 1, summing to 10.
			if (currentSkill == 3) {
				if (skillTotal > skillCaps [g]) {
					gameSkill = skillCaps [g];
				} else {
					gameSkill = skillTotal;
				}
			}
			skillTotal -= gameSkill;
			skills [g] = gameSkill;
		}

		skillLocked[Utils.GameType.FPS] = false;
		skillLocked[Utils.GameType.RTS] = false;
		skillLocked[Utils.GameType.MOBA] = false;
		skillLocked[Utils.GameType.FG] = false;

		// Replaces the rolled skills and caps with fixed values. moneyLevel and costToHire are
		// still set the same way as for any recruit.
		if(spawnRick){
			skills[Utils.GameType.FPS] = 3;
			skills[Utils.GameType.RTS] = 2;
			skills[Utils.GameType.FG] = 4;
			skills[Utils.GameType.MOBA] = 1;
			skillCaps[Utils.GameType.FPS] = 12;
			skillCaps[Utils.GameType.RTS] = 6;
			skillCaps[Utils.GameType.FG] = 8;
			skillCaps[Utils.GameType.MOBA] = 7;
		}

		// Every game type gets an entry, so reading nextGain or skillGainTimers by any of the four
		// types finds a key.
		nextGain[Utils.GameType.FPS] = 0f;
		nextGain[Utils.GameType.RTS] = 0f;
		nextGain[Utils.GameType.MOBA] = 0f;
		nextGain[Utils.GameType.FG] = 0f;
		skillGainTimers[Utils.GameType.FPS] = 0f;
		skillGainTimers[Utils.GameType.RTS] = 0f;
		skillGainTimers[Utils.GameType.MOBA] = 0f;
		skillGainTimers[Utils.GameType.FG] = 0f;

		this.costToHire = Utils.getCostToHire (Game.current.scoutLevel);

		this.maxEnergy = 240.0f;
		if (spawnRick) {
			personality = Personality.Rick;
			this.setHeadAndBody (personality);
		} else if (Game.current.unspawnedPersonalities.Count > 0) {
			personality = Game.current.unspawnedPersonalities [Random.Range (0, Game.current.unspawnedPersonalities.Count)];
			Game.current.unspawnedPersonalities.Remove (personality);
			this.setHeadAndBody (personality);
		}else
			this.setHeadAndBody (Personality.Random);
	}

	/// <summary>
	/// Head, body and display name all come from Utils lookups on the personality, so the name is
	/// decided here and not by the caller.
	/// </summary>
	private void setHeadAndBody(Personality personality){
		this.head = Utils.getHeadForPersonality (personality);
		this.body = Utils.getBodyForPersonality (personality);
		this.name = Utils.getNameForPersonality (personality);
	}

	/// <summary>
	/// Body lists its 13 Man entries first, so Next(13) picks only among indices 0 to 12.
	/// </summary>
	private Body getRandomMaleBody(){
		System.Array values = System.Enum.GetValues(typeof(Body));
		System.Random random = new System.Random();
		Body randomBody = (Body)values.GetValue(random.Next(13));
		return randomBody;	
	}

	/// <summary>
	/// Picks over every Body value, unlike getRandomMaleBody.
	/// </summary>
	private Body getRandomBody(){
		System.Array values = System.Enum.GetValues(typeof(Body));
		System.Random random = new System.Random();
		Body randomBody = (Body)values.GetValue(random.Next(values.Length));
		return randomBody;	
	}

	private Head getRandomHead(){
		System.Array values = System.Enum.GetValues(typeof(Head));
		System.Random random = new System.Random();
		Head randomHead = (Head)values.GetValue(random.Next(values.Length));
		return randomHead;
	}

	/// <summary>
	/// Copies the position into plain floats. SaveLoad.Load spawns the player back at (x, y, z).
	/// </summary>
	public void updatePosition(Vector3 pos){
		x = pos.x;
		y = pos.y;
		z = pos.z;
	}

	/// <summary>
	/// Sums only the keys present. After generate that is all four game types.
	/// </summary>
	public int getTotalSkill(){
		int total = 0;
		foreach (KeyValuePair<Utils.GameType, int> entry in skills) {
			total += entry.Value;
		}
		return total;
	}

	public int getTotalSkillCap(){
		int total = 0;
		foreach (KeyValuePair<Utils.GameType, int> entry in skillCaps) {
			total += entry.Value;
		}
		return total;
	}

	/// <summary>
	/// Random is the first member, so it is also the default value of the personality field.
	/// </summary>
	public enum Personality{
		Random,
		PooPyPie,
		Somelt3g,
		PhDDisrespect,
		SodaSippin,
		AntisepticEye,
		Uraqtpie,
		Darkiplier,
		Krip,
		TrumpCS,
		Wreckful,
		Dryus,
		TwoLift,
		zErOs,
		MewTwoQueen,
		Day8,
		TryHard,
		MegaManHart,
		DuckJuice,
		CohnCannibal,
		DragonEyes,
		Infriltrated,
		DaBeast,
		WhosUrDaddy,
		TheNormalOne,
		MiekRuss,
		FutureGootex,
		Fertil1ity,
		HungryPuff,
		TotalMuffin,
		TronJohn,
		HideOnBush,
		VoidBoy,
		UberHackerStar,
		Dinesty,
		GAMEvsMAN,
		DansGames,
		Bombers,
		TimmyTattoo,
		Bigheera,
		Towely,
		Trick2Udeer,
		BjergerKing,
		LYRICS,
		Silverglove,
		MEMESTAR,
		TheOriginalWeed,
		Afrocow,
		Swiftly,
		LowEndGod,
		Booger2899,
		NerdSquared,
		Etalicks,
		southernlion,
		Mathas,
		Quilt18,
		Broccolismile,
		Krazytron,
		LegendaryLmao,
		PinkSprinkles,
		lillsquirrel,
		ZombiePony,
		Pocket,
		Pokeyman,
		AllInIty,
		SnipingWolf,
		Victor,
		TheDuckling,
		Tiramisu,
		JellyKean,
		rainbowchildz,
		Rick,
		Ben
	}

	public enum Head{
		ManHead1,
		ManHead2,
		ManHead3,
		ManHead6,
		ManHead14,
		ManHead16,
		ManHead17,
		ManHead18,
		ManHead19,
		ManHead20,
		ManHead21,
		ManHead22,
		ManHead23,
		ManHead24,
		ManHead25,
		ManHead26,
		ManHead27,
		ManHead28,
		ManHead29,
		ManHead30,
		ManHead31,
		ManHead32,
		ManHead33,
		ManHead34,
		ManHead35,
		ManHead36,
		ManHead37,
		ManHead38,
		ManHead39,
		ManHead40,
		ManHead42,
		ManHead43,
		ManHead44,
		ManHead45,
		ManHead46,
		ManHead47,
		ManHead48,
		ManHead50,
		ManHead51,
		ManHead57,
		ManHead58,
		ManHead59,
		ManHead60,
		ManHead61,
		ManHead62,
		WomanHead41,
		WomanHead49,
		WomanHead52,
		WomanHead53,
		WomanHead54,
		WomanHead55,
		WomanHead56
	}

	public enum Body{
		ManBlack,
		ManBlue,
		ManBlue2,
		ManClown,
		ManGreen,
		ManGreen2,
		ManGrey,
		ManNavy,
		ManOrange,
		ManRed,
		ManRed2,
		ManTan,
		ManYellow,
		WomanBlack,
		WomanBlue,
		WomanPink,
		WomanPurple,
		WomanTeal
	}
}
