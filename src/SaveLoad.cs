/*
 * Saves and loads a whole game in one of three fixed slots. Save copies the live scene into
 * Game.current: candidates, rooms, tile layers, slot objects, player placement and contests. It
 * writes that Game with BinaryFormatter as a one-element List<Game> to saves/<slot>.gd under
 * Application.dataPath. Load reads the file back into Game.current and rebuilds rooms, slot
 * objects, players and contests from it, while LoadSaveInfo reads only a summary for a slot menu.
 * Save needs Load to have run first, because loadedIndex starts at -1 and only Load sets it.
 */
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Load recreates rooms in list order and links each roomTiles entry to the room at the same
/// position in that order.
/// </summary>
[System.Serializable]
public class RoomInfo{
	public RoomInfo () {}
		
	public int floor;
	public int column;
	public float x;
	public float y;
	public float z;
	public Item.ItemId roofItemId;
	public Item.ItemId wallsItemId;
	public Item.ItemId bgItemId;
	public bool roofEnabled;
	public bool hasStilts;
	public string stiltsName;
	public float stiltsX;
	public float stiltsY;
	public float stiltsZ;
	public List<int> roomTiles = new List<int>();
}

public static class SaveLoad {
	public static List<Game> savedGames = new List<Game>();
	/// <summary>
	/// Tile indices already covered by a recorded slot object during one generateTileInfo pass. It
	/// is cleared at the start of each pass.
	/// </summary>
	public static List<int> skipObjectInTiles = new List<int>();

	/// <summary>
	/// Maps a slot index to a file name. loadedIndex and the slot arguments index this list, so
	/// valid values are 0 to 2.
	/// </summary>
	public static List<string> saveSlotNames = new List<string>{"Slot1","Slot2","Slot3"};
	/// <summary>
	/// Stays -1 until Load picks a slot, and Save does nothing while it is negative.
	/// </summary>
	public static int loadedIndex = -1;
	/// <summary>
	/// Keeps a second Save call from starting while one is still running.
	/// </summary>
	private static bool saveInProgress = false;

	/// <summary>
	/// Summary shown for a slot without loading it. exists is false and the other fields are zero
	/// when the file holds no game.
	/// </summary>
	public struct SaveInfo
	{
		public bool exists;
		public float gameTime;
		public int trophies;
		public int medals;

		public SaveInfo(bool _exists, float _gameTime, int _trophies, int _medals)
		{
			exists = _exists;
			gameTime = _gameTime;
			trophies = _trophies;
			medals = _medals;
		}
	}

	/// <summary>
	/// Appends one TileInfo per tile and one SlotObjectInfo per placed object. It does not clear
	/// Game.current.tiles or slotObjects itself, so it relies on Save clearing them first. While
	/// walking the tiles it also stamps each player's tileIndex and atObject.
	/// </summary>
	public static void generateTileInfo() {
		skipObjectInTiles.Clear ();
		foreach (GameObject tile in GameController.controller.tiles) {
			Tile tileInfo = tile.GetComponent<Tile> ();
			TileInfo myTileInfo = new TileInfo ();
			myTileInfo.index = tileInfo.index;
			// Room tiles are stored 4 units below their current transform y.
			if(tileInfo.roomTile)
				myTileInfo.y = tile.transform.position.y - 4;
			else
				myTileInfo.y = tile.transform.position.y;
			myTileInfo.x = tile.transform.position.x;
			myTileInfo.z = tile.transform.position.z;
			myTileInfo.layer = tile.layer;
			Game.current.tiles.Add (myTileInfo);
			// An object spanning several tiles is recorded once, from its primary tile. The tiles
			// it covers go into skipObjectInTiles, so later tiles that point at the same object
			// are not saved again.
			if (tileInfo.objectInSlot != null && !skipObjectInTiles.Contains (tileInfo.index) && tileInfo.objectInSlot.GetComponent<SlotObject> ().primaryTile == tileInfo.index) {
				SlotObjectInfo slotObjectInfo = new SlotObjectInfo ();
				slotObjectInfo.occupied = tileInfo.objectInSlot.GetComponent<SlotObject> ().occupied;
				slotObjectInfo.itemId = tileInfo.objectInSlot.GetComponent<SlotObject> ().itemId;
				slotObjectInfo.id = tileInfo.objectInSlot.GetComponent<SlotObject> ().GetInstanceID ();
				slotObjectInfo.isOutside = tileInfo.objectInSlot.GetComponent<SlotObject>().isOutside;
				slotObjectInfo.primaryTile = tileInfo.index;
				// A desk set keeps the item id of its desk, monitor, computer and chair, and the
				// colors of the last three, which Load uses to pick sprites.
				if (tileInfo.objectInSlot.GetComponent<DeskSet> () != null) {
					slotObjectInfo.deskSet = true;
					slotObjectInfo.deskId = tileInfo.objectInSlot.GetComponent<DeskSet>().desk.GetComponent<Item>().itemID;
					slotObjectInfo.monitorColor = tileInfo.objectInSlot.GetComponent<DeskSet>().monitor.GetComponent<Item>().color;
					slotObjectInfo.monitorId = tileInfo.objectInSlot.GetComponent<DeskSet>().monitor.GetComponent<Item>().itemID;
					slotObjectInfo.computerColor = tileInfo.objectInSlot.GetComponent<DeskSet>().computer.GetComponent<Item>().color;
					slotObjectInfo.computerId = tileInfo.objectInSlot.GetComponent<DeskSet>().computer.GetComponent<Item>().itemID;
					slotObjectInfo.chairColor = tileInfo.objectInSlot.GetComponent<DeskSet>().chair.GetComponent<Item>().color;
					slotObjectInfo.chairId = tileInfo.objectInSlot.GetComponent<DeskSet>().chair.GetComponent<Item>().itemID;
				}

				// Health and live timer are kept so Load can resume the drone through saveInit.
				if (tileInfo.objectInSlot.GetComponent<Drone>() != null) {
					slotObjectInfo.drone = true;
					slotObjectInfo.health = tileInfo.objectInSlot.GetComponent<Drone>().health;
					slotObjectInfo.maxHealth = tileInfo.objectInSlot.GetComponent<Drone>().maxHealth;
					slotObjectInfo._liveTimer = tileInfo.objectInSlot.GetComponent<Drone>()._liveTimer;
				}
				foreach (Tile slotTile in tileInfo.objectInSlot.GetComponent<SlotObject> ().tilesUsedByObject) {
					slotObjectInfo.tilesUsedByObject.Add(slotTile.index);
					skipObjectInTiles.Add(slotTile.index);
				}
				Game.current.slotObjects.Add (slotObjectInfo);
			}
			// Every player is checked against every tile. A player standing here gets this tile's
			// index, and atObject is set when the object the player uses is this tile's slot
			// object.
			foreach (KeyValuePair<string, GameObject> entry in GameController.players) {
				Player p = entry.Value.GetComponent<Player> ();
				if (p.placedOnTile == tile) {
					p.playerInfo.tileIndex = tile.GetComponent<Tile> ().index;
					if (p.playerAtObject != null && p.playerAtObject.gameObject == tileInfo.objectInSlot) {
						p.playerInfo.atObject = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds Game.current.contests with one entry per contest. Only contests that are both
	/// started and automated keep their timing, star chances and players. Every other contest keeps
	/// just its id and unlocked flag, so contestStarted stays false and Load only restores the
	/// unlock.
	/// </summary>
	public static void generateContestInfo() {
		Game.current.contests.Clear ();
		foreach (KeyValuePair<Contest.ContestID, GameObject> entry in GameController.controller.contests) {
			Contest c = entry.Value.GetComponent<Contest> ();
			if (c.contestStarted && c.automated) {
				ContestInfo info = new ContestInfo ();
				info.contestStarted = c.contestStarted;
				info.contestID = entry.Key;
				info.timeLeft = c.timeLeft;
				info.startTime = c.startTime;
				info.starChances = c.starChances;
				info.players = c.players;
				info.unlocked = c.unlocked;
				Game.current.contests.Add (info);
			} else {
				ContestInfo info = new ContestInfo ();
				info.contestID = entry.Key;
				info.unlocked = c.unlocked;
				Game.current.contests.Add (info);
			}
		}
	}

	/// <summary>
	/// Fills Game.current from the scene, then writes it to the loaded slot. The lists are cleared
	/// first because generateTileInfo and the loops below only append.
	/// </summary>
	public static void Save() {
		if(loadedIndex < 0 || saveInProgress) return;
		saveInProgress = true;

		Logger.Log ("SAVING TO " + saveSlotNames[loadedIndex]);
		Game.current.rooms.Clear ();
		Game.current.tiles.Clear ();
		Game.current.slotObjects.Clear ();
		Game.current.candidates.Clear ();
		Game.current.tiles.Clear ();

		// Only each candidate's PlayerInfo is kept; the GameObject keys are not saved.
		foreach (KeyValuePair<GameObject, PlayerInfo> entry in RecruitUI.controller.candidates) {
			Game.current.candidates.Add (entry.Value);
		}
		foreach (Room room in HouseController.controller.rooms) {
			RoomInfo info = new RoomInfo ();
			info.floor = room.floor;
			info.column = room.column;
			info.x = room.transform.position.x;
			info.y = room.transform.position.y;
			info.z = room.transform.position.z;
			// Only item ids are stored. Load recreates each part from the prefab that
			// Utils.getPrefabName names for the id.
			info.roofItemId = room.roof.GetComponent<Item> ().itemID;
			info.wallsItemId = room.walls.GetComponent<Item> ().itemID;
			info.bgItemId = room.background.GetComponent<Item> ().itemID;
			// Load parents stilts to House, not to the room, so their own world position is saved.
			if (room.stilts != null) {
				info.hasStilts = true;
				info.stiltsName = room.stiltsName;
				info.stiltsX = room.stilts.transform.position.x;
				info.stiltsY = room.stilts.transform.position.y;
				info.stiltsZ = room.stilts.transform.position.z;
			} else {
				info.hasStilts = false;
			}
			info.roofEnabled = room.roof.activeSelf;
			// Finds the room's tiles by scanning every tile. Load uses these indices to set
			// Tile.room again.
			foreach (GameObject tile in GameController.controller.tiles) {
				if (tile.GetComponent<Tile> ().room == room)
					info.roomTiles.Add (tile.GetComponent<Tile> ().index);
			}
			Game.current.rooms.Add (info);
		}
		generateTileInfo();
		generateContestInfo ();

		// The file holds a list with Game.current as its only entry, and both LoadSaveInfo and
		// Load read element 0.
		savedGames.Clear ();
		savedGames.Add (Game.current);
		BinaryFormatter bf = new BinaryFormatter ();
		// CreateDirectory does nothing if saves already exists, and File.Create replaces any
		// earlier file for this slot.
		System.IO.Directory.CreateDirectory(Application.dataPath + "/saves");
		File.Create (Application.dataPath + "/saves/" + saveSlotNames[loadedIndex] + ".gd").Close ();
		FileStream file = File.Create (Application.dataPath + "/saves/" + saveSlotNames[loadedIndex] + ".gd");
		bf.Serialize (file, SaveLoad.savedGames);
		file.Close ();
		OptionsMenu.controller.saveFinished ();
		saveInProgress = false;
	}

	/// <summary>
	/// Counts every .gd file directly in the saves folder, whatever its name, and returns 0 when
	/// the folder does not exist.
	/// </summary>
	public static int getNumSaves() {
		if (!Directory.Exists (Application.dataPath + "/saves/"))
			return 0;
		return Directory.GetFiles (Application.dataPath + "/saves/", "*.gd", SearchOption.TopDirectoryOnly).Length;
	}

	/// <summary>
	/// Reads a slot's file only for its summary and leaves Game.current untouched. savedGames is
	/// cleared first, so a missing file gives exists = false; any list read stays in savedGames
	/// afterwards.
	/// </summary>
	public static SaveInfo LoadSaveInfo(int slotIndex) {
		savedGames.Clear ();
		string path = Application.dataPath + "/saves/" + saveSlotNames[slotIndex] + ".gd";
		Logger.Log("Loading saveinfo from path " + path);
		if (File.Exists(path)) {
			BinaryFormatter bf = new BinaryFormatter();
			using (FileStream file = File.Open(path, FileMode.Open)) {
				savedGames = (List<Game>)bf.Deserialize(file);
			}
		}

		if(savedGames.Count > 0) {
			Game loaded = savedGames[0];
			return new SaveInfo(true, loaded.gameTime, loaded.trophies, loaded.medals);
		} else {
			return new SaveInfo(false, 0.0f, 0, 0);
		}
	}

	/// <summary>
	/// Sets loadedIndex even when the file is missing, so later saves go to this slot. savedGames
	/// is not cleared here, so with no file the rebuild runs only if an earlier call left a game in
	/// it. Order matters: rooms and setupRooms first, then tile layers, slot objects, room links,
	/// players (who may sit at a slot object), and contests last.
	/// </summary>
	public static void Load(int saveIndex) {
		loadedIndex = saveIndex;
		string path = Application.dataPath + "/saves/" + saveSlotNames[saveIndex] + ".gd";
		Logger.Log ("Loading game from " + path);
		if (File.Exists (path)) {
			BinaryFormatter bf = new BinaryFormatter ();
			using (FileStream file = File.Open (path, FileMode.Open)) {
				savedGames = (List<Game>)bf.Deserialize (file);
			}
		} 
		if (savedGames.Count > 0) {
			Game.current = savedGames [0];
			// loadGame runs as soon as Game.current is replaced, before the scene objects below
			// are rebuilt.
			GameController.controller.loadGame();
			foreach (Room room in HouseController.controller.rooms) {
				GameObject.Destroy(room.gameObject);
			}
			HouseController.controller.rooms.Clear ();
			foreach (RoomInfo roomInfo in Game.current.rooms) {
				// The room is moved to its saved position only after its parts are swapped.
				// Because the new parts are its children, they move with it.
				GameObject roomObject = Object.Instantiate (Resources.Load("House/Room1"), GameObject.Find("House").transform, true) as GameObject;
				Room room = roomObject.GetComponent<Room> ();
				room.floor = roomInfo.floor;
				room.column = roomInfo.column;
				string prefabName = Utils.getPrefabName (roomInfo.roofItemId);
				// Each saved part replaces the prefab's placeholder: the new item is created under
				// the room at the placeholder's position, then the placeholder is destroyed.
				GameObject itemObject = Object.Instantiate (Resources.Load ("Items/" + prefabName), roomObject.transform, true) as GameObject;
				itemObject.transform.position = room.roof.transform.position;
				Object.Destroy (room.roof);
				room.roof = itemObject;
				if (!roomInfo.roofEnabled)
					room.roof.SetActive (false);
				prefabName = Utils.getPrefabName (roomInfo.wallsItemId);
				itemObject = Object.Instantiate (Resources.Load ("Items/" + prefabName), roomObject.transform, true) as GameObject;
				itemObject.transform.position = room.walls.transform.position;
				Object.Destroy (room.walls);
				room.walls = itemObject;
				prefabName = Utils.getPrefabName (roomInfo.bgItemId);
				itemObject = Object.Instantiate (Resources.Load ("Items/" + prefabName), roomObject.transform, true) as GameObject;
				itemObject.transform.position = room.background.transform.position;
				Object.Destroy (room.background);
				room.background = itemObject;
				roomObject.transform.position = new Vector3 (roomInfo.x, roomInfo.y, roomInfo.z);
				if (roomInfo.hasStilts) {
					// Stilts sit under House, not the room, so their saved world position is
					// applied directly.
					room.stilts = Object.Instantiate (Resources.Load ("House/" + roomInfo.stiltsName), GameObject.Find("House").transform, true) as GameObject;
					room.stiltsName = roomInfo.stiltsName;
					room.stilts.transform.position = new Vector3 (roomInfo.stiltsX, roomInfo.stiltsY, roomInfo.stiltsZ);
				}
				HouseController.controller.rooms.Add (room);
			}
			HouseController.controller.setupRooms ();
			// Tiles are looked up by saved index, so GameController.controller.tiles must keep the
			// order it had at save time. Only the layer is applied back.
			foreach (TileInfo tileInfo in Game.current.tiles) {
				GameObject tile = GameController.controller.tiles [tileInfo.index];
				tile.layer = tileInfo.layer;
			}
			foreach (SlotObjectInfo slotObjectInfo in Game.current.slotObjects) {
				string prefabName = Utils.getPrefabName (slotObjectInfo.itemId);
				GameObject primaryTile = GameController.controller.tiles [slotObjectInfo.primaryTile];
				// Created at the origin and parented to the primary tile. It is then moved to the
				// tile position plus the prefab's objectPos, one unit lower for outside objects,
				// at z 0.
				GameObject slotObject = Object.Instantiate(Resources.Load("Items/" + prefabName), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
				slotObject.transform.SetParent(primaryTile.transform);
				SlotObject so = slotObject.GetComponent<SlotObject>();
				so.primaryTile = slotObjectInfo.primaryTile;
				so.isOutside = slotObjectInfo.isOutside;
				float yUpAmount = 0;
				if (so.isOutside)
					yUpAmount = -1;
				slotObject.transform.position = new Vector3(primaryTile.transform.position.x + so.objectPos.x, primaryTile.transform.position.y + so.objectPos.y + yUpAmount, 0);
				if (slotObjectInfo.deskSet) {
					DeskSet deskSet = slotObject.GetComponent<DeskSet>();
					// Each sprite name is the item's default sprite name plus the color suffix,
					// and the monitor's also gets _0.
					deskSet.monitor.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(slotObjectInfo.monitorId, Utils.Colors.Default) + Utils.getSpriteStringForColor(slotObjectInfo.monitorColor) + "_0");
					deskSet.monitor.GetComponent<Item>().color = slotObjectInfo.monitorColor;
					deskSet.computer.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(slotObjectInfo.computerId, Utils.Colors.Default) + Utils.getSpriteStringForColor(slotObjectInfo.computerColor));
					deskSet.computer.GetComponent<Item>().color = slotObjectInfo.computerColor;
					deskSet.chair.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(slotObjectInfo.chairId, Utils.Colors.Default) + Utils.getSpriteStringForColor(slotObjectInfo.chairColor));
					deskSet.chair.GetComponent<Item>().color = slotObjectInfo.chairColor;
				}
				if (slotObjectInfo.drone) {
					slotObject.GetComponent<Drone>().saveInit(slotObjectInfo.health, slotObjectInfo.maxHealth, slotObjectInfo._liveTimer);
				}
				slotObject.GetComponent<SlotObject> ().occupied = slotObjectInfo.occupied;
				// Every tile the object covers points back at it and shows its upgrade canvas. The
				// primary tile is linked after the loop.
				foreach (int tileUsedByObjectIndex in slotObjectInfo.tilesUsedByObject) {
					slotObject.GetComponent<SlotObject> ().tilesUsedByObject.Add (GameController.controller.tiles[tileUsedByObjectIndex].GetComponent<Tile>());
					GameController.controller.tiles [tileUsedByObjectIndex].GetComponent<Tile> ().objectInSlot = slotObject;
					GameController.controller.tiles [tileUsedByObjectIndex].GetComponent<Tile> ().upgradeCanvas.SetActive (true);
				}
			
				primaryTile.GetComponent<Tile> ().objectInSlot = slotObject;
			}
			// Pairs the i-th saved room's tiles with the i-th Room in
			// HouseController.controller.rooms. This assumes that list is still in the order the
			// rooms were added above.
			int roomSlots = 0;
			foreach (RoomInfo roomInfo in Game.current.rooms) {
				foreach (int tileIndex in roomInfo.roomTiles) {
					GameController.controller.tiles [tileIndex].GetComponent<Tile> ().room = HouseController.controller.rooms[roomSlots];
				}
				roomSlots++;
			}
			// Existing players and bottom portraits are removed before the saved ones are created.
			foreach (KeyValuePair<string, GameObject> entry in GameController.players) {
				GameObject.Destroy (entry.Value);
			}
			GameController.players.Clear ();
			RecruitUI.controller.clearPortraits ();
			foreach (KeyValuePair<string, PlayerInfo> entry in Game.current.players) {
				PlayerInfo info = entry.Value;
				GameObject playerOb = Object.Instantiate (Resources.Load ("PlayerCustom"), new Vector3 (info.x, info.y, info.z), Quaternion.identity) as GameObject;
				playerOb.GetComponent<Player> ().setPlayerInfo(info);
				// Players are keyed by their name field, not by the key stored in
				// Game.current.players.
				GameController.players [info.name] = playerOb;
				RecruitUI.controller.addBottomPortrait (info);
				// A player goes either into a portrait or onto a tile. The atObject branch reads
				// the tile's objectInSlot, so slot objects must already be restored.
				if (entry.Value.inPortrait) {
					playerOb.GetComponent<Player> ().placeOnPortrait ();
				} else {
					playerOb.GetComponent<Player> ().placedOnTile = GameController.controller.tiles [info.tileIndex];
					GameController.controller.tiles [info.tileIndex].GetComponent<Tile> ().playerAtTile = playerOb;
					if (info.atObject) {
						SlotObject slot = GameController.controller.tiles [info.tileIndex].GetComponent<Tile>().objectInSlot.GetComponent<SlotObject> ();
						playerOb.GetComponent<Player> ().playerAtObject = GameController.controller.tiles [info.tileIndex].GetComponent<Tile> ().objectInSlot.GetComponent<SlotObject> ();
						slot.addPlayer (playerOb);
						playerOb.GetComponent<Player> ().placedOnSlot ();
					}
				}
				// The new player is added to GameController.players before this loop, so it
				// ignores collisions with every player created before it. By the end, every pair
				// of restored players ignores each other.
				foreach (KeyValuePair<string, GameObject> entry2 in GameController.players) {
					UnityEngine.Physics2D.IgnoreCollision (entry2.Value.gameObject.GetComponent<BoxCollider2D> (), playerOb.gameObject.GetComponent<BoxCollider2D> ());
				}
				playerOb.GetComponent<Player> ().onGround = true;
			}
			// Started contests resume from their saved state, and the unlocked flag is restored
			// for every contest.
			foreach (ContestInfo info in Game.current.contests) {
				Contest c = GameController.controller.contests[info.contestID].GetComponent<Contest> ();
				if (info.contestStarted) {
					c.startAutomatedFromSave (info);
				}
				c.unlocked = info.unlocked;
			}
			HudController.controller.updateHUD ();
			WorldMapController.controller.unlockRegionsFromSave ();
			OptionsMenu.controller.loadFinished ();
		}
	}
}
