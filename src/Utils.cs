/*
 * Static lookup tables and small helpers that turn game enums into the strings, prices and numbers
 * the rest of the game uses: resource and sprite paths, prefab and sound names, display text,
 * unlock rules and scout-level tuning. Most methods are a single switch whose default branch is
 * the fallback for every value without its own case, so an enum member added without a case
 * quietly gets that fallback. The get...Names methods build a fresh list of UI names on each call,
 * and some of them filter it by the flags in Game.current.unlocks, so Game.current must be set
 * before they run. Randomness comes from two sources: UnityEngine.Random, and the shared
 * System.Random in globalRand, which seeds a fresh generator for each random body or head pick.
 * The playerNames pool is shared mutable state: randomPlayerName takes names out of it and
 * addPlayerName puts names back.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds only static members and nested enums, so callers use the type name directly, e.g.
/// Utils.getPrefabName (id); an instance carries no state of its own.
/// </summary>
public class Utils
{
	/// <summary>
	/// Nothing is initialized here; every field in the class is static and is set by its own
	/// initializer.
	/// </summary>
	public Utils ()
	{
	}
	
	/// <summary>
	/// Builds the list of rig UI names the player may choose from, in tier order. Tier 1 is always
	/// present, and tiers 2 to 6 are appended one by one when their flag in Game.current.unlocks is
	/// true. With only Rig2 and Rig4 unlocked the result is Rig1UI, Rig2UI, Rig4UI. Each check is
	/// independent, so a later tier can appear without the one before it.
	/// </summary>
	public static List<string> getAvailableFullSetNames ()
	{
		// Rig1UI goes in before any flag is read, so the list is never empty and Unlocks.Rig1 is
		// never consulted here.
		List<string> availableFullsets = new List<string> (new string[] {"Rig1UI"});
		// Each lookup dereferences Game.current and indexes its unlocks by the enum value, so the
		// game state has to exist before this method is called.
		if (Game.current.unlocks [Utils.Unlocks.Rig2]) {
			availableFullsets.Add ("Rig2UI");
		}
		if (Game.current.unlocks [Utils.Unlocks.Rig3]) {
			availableFullsets.Add ("Rig3UI");
		}
		if (Game.current.unlocks [Utils.Unlocks.Rig4]) {
			availableFullsets.Add ("Rig4UI");
		}
		if (Game.current.unlocks [Utils.Unlocks.Rig5]) {
			availableFullsets.Add ("Rig5UI");
		}
		if (Game.current.unlocks [Utils.Unlocks.Rig6]) {
			availableFullsets.Add ("Rig6UI");
		}
		// A new list is built on every call, so callers may add to or remove from it without
		// affecting later results.
		return availableFullsets;
	}
	
	/// <summary>
	/// Unfiltered counterpart of getAvailableFullSetNames. It returns all six rig names in the same
	/// order whatever is unlocked, so comparing the two lists shows which tiers are still locked.
	/// </summary>
	public static List<string> getAllFullSetNames ()
	{
		List<string> allFullsets = new List<string> (new string[] {"Rig1UI", "Rig2UI", "Rig3UI", "Rig4UI", "Rig5UI", "Rig6UI"});
		return allFullsets;
	}
	
	/// <summary>
	/// Same pattern as the rig list: Bed1UI always, then Bed2UI to Bed6UI in tier order for each
	/// Bed flag that is true in Game.current.unlocks. Unlocks.Bed1 is not read, so tier 1 is
	/// offered even if that flag is false.
	/// </summary>
	public static List<string> getAvailableBedsNames ()
	{
		List<string> availableBeds = new List<string> (new string[] {"Bed1UI"});
		if (Game.current.unlocks [Utils.Unlocks.Bed2])
			availableBeds.Add ("Bed2UI");
		if (Game.current.unlocks [Utils.Unlocks.Bed3])
			availableBeds.Add ("Bed3UI");
		if (Game.current.unlocks [Utils.Unlocks.Bed4])
			availableBeds.Add ("Bed4UI");
		if (Game.current.unlocks [Utils.Unlocks.Bed5])
			availableBeds.Add ("Bed5UI");
		if (Game.current.unlocks [Utils.Unlocks.Bed6])
			availableBeds.Add ("Bed6UI");
		return availableBeds;
	}
	
	/// <summary>
	/// All six bed names regardless of unlock state, in the same order that the filtered list uses.
	/// </summary>
	public static List<string> getAllBedsNames ()
	{
		List<string> allBeds = new List<string> (new string[] {"Bed1UI", "Bed2UI", "Bed3UI", "Bed4UI", "Bed5UI", "Bed6UI"});
		return allBeds;
	}
	
	/// <summary>
	/// FPS station names. Tier 1 is always included, so unlike the RTS, MOBA and fighting-game
	/// lists this one never comes back empty, and FpsStation1 is not consulted here.
	/// </summary>
	public static List<string> getAvailableFPSStationsNames ()
	{
		List<string> availableTSs = new List<string> (new string[] {"TrainingStationFPS1UI"});
		if (Game.current.unlocks [Utils.Unlocks.FpsStation2])
			availableTSs.Add ("TrainingStationFPS2UI");
		if (Game.current.unlocks [Utils.Unlocks.FpsStation3])
			availableTSs.Add ("TrainingStationFPS3UI");
		
		return availableTSs;
	}
	
	/// <summary>
	/// Every FPS station tier, unlocked or not, in tier order.
	/// </summary>
	public static List<string> getAllFPSStationsNames ()
	{
		List<string> allTSs = new List<string> (new string[] {
			"TrainingStationFPS1UI",
			"TrainingStationFPS2UI",
			"TrainingStationFPS3UI"
		});
		return allTSs;
	}
	
	/// <summary>
	/// RTS station names, gated on all three tiers including tier 1. With no RtsStation flag set
	/// the caller receives an empty list and has to cope with having nothing to show.
	/// </summary>
	public static List<string> getAvailableRTSStationsNames ()
	{
		// Starts empty, so RtsStation1 must be set for even the first tier to appear.
		List<string> availableTSs = new List<string> ();
				
		if (Game.current.unlocks [Utils.Unlocks.RtsStation1])
			availableTSs.Add ("TrainingStationRTS1UI");
		if (Game.current.unlocks [Utils.Unlocks.RtsStation2])
			availableTSs.Add ("TrainingStationRTS2UI");
		if (Game.current.unlocks [Utils.Unlocks.RtsStation3])
			availableTSs.Add ("TrainingStationRTS3UI");
		
		return availableTSs;
	}
	
	/// <summary>
	/// All three RTS station names in tier order, independent of unlocks.
	/// </summary>
	public static List<string> getAllRTSStationsNames ()
	{
		List<string> allTSs = new List<string> (new string[] {
			"TrainingStationRTS1UI",
			"TrainingStationRTS2UI",
			"TrainingStationRTS3UI"
		});
		return allTSs;
	}
	
	/// <summary>
	/// MOBA counterpart of the RTS list: each of the three tiers is added only when its MobaStation
	/// flag is true, and the result is empty when none are.
	/// </summary>
	public static List<string> getAvailableMOBAStationsNames ()
	{
		List<string> availableTSs = new List<string> ();
		
		if (Game.current.unlocks [Utils.Unlocks.MobaStation1])
			availableTSs.Add ("TrainingStationMOBA1UI");
		if (Game.current.unlocks [Utils.Unlocks.MobaStation2])
			availableTSs.Add ("TrainingStationMOBA2UI");
		if (Game.current.unlocks [Utils.Unlocks.MobaStation3])
			availableTSs.Add ("TrainingStationMOBA3UI");
		
		return availableTSs;
	}
	
	/// <summary>
	/// All three MOBA station names, unfiltered.
	/// </summary>
	public static List<string> getAllMOBAStationsNames ()
	{
		List<string> allTSs = new List<string> (new string[] {
			"TrainingStationMOBA1UI",
			"TrainingStationMOBA2UI",
			"TrainingStationMOBA3UI"
		});
		return allTSs;
	}
	
	/// <summary>
	/// Fighting-game station names, built the same way as the RTS and MOBA lists. FgStation1 to
	/// FgStation3 each gate one name, and with none set the list is empty.
	/// </summary>
	public static List<string> getAvailableFGStationsNames ()
	{
		List<string> availableTSs = new List<string> ();
		
		if (Game.current.unlocks [Utils.Unlocks.FgStation1])
			availableTSs.Add ("TrainingStationFG1UI");
		if (Game.current.unlocks [Utils.Unlocks.FgStation2])
			availableTSs.Add ("TrainingStationFG2UI");
		if (Game.current.unlocks [Utils.Unlocks.FgStation3])
			availableTSs.Add ("TrainingStationFG3UI");
		
		return availableTSs;
	}
	
	/// <summary>
	/// All three fighting-game station names in tier order, unfiltered; the strings match those
	/// that getAvailableFGStationsNames can produce.
	/// </summary>
	public static List<string> getAllFGCStationsNames ()
	{
		List<string> allTSs = new List<string> (new string[] {
			"TrainingStationFG1UI",
			"TrainingStationFG2UI",
			"TrainingStationFG3UI"
		});
		return allTSs;
	}
	
	/// <summary>
	/// Fixed list with no unlock check: both consumables are always offered.
	/// </summary>
	public static List<string> getAvailableConsumablesNames ()
	{
		List<string> availableConsumables = new List<string> (new string[] {"Coke1UI", "Drink1UI"});
		return availableConsumables;
	}
	
	/// <summary>
	/// All six monitors are offered unconditionally. No unlock flag is read, in contrast to the
	/// rig, bed and station lists.
	/// </summary>
	public static List<string> getAvailableMonitorsNames ()
	{
		List<string> availableMonitors = new List<string> (new string[] {
			"Monitor1UI",
			"Monitor2UI",
			"Monitor3UI",
			"Monitor4UI",
			"Monitor5UI",
			"Monitor6UI"
		});
		return availableMonitors;
	}
	
	/// <summary>
	/// Fixed list of all six computers; the result does not depend on Game.current.
	/// </summary>
	public static List<string> getAvailableComputersNames ()
	{
		List<string> availableComputers = new List<string> (new string[] {
			"Computer1UI",
			"Computer2UI",
			"Computer3UI",
			"Computer4UI",
			"Computer5UI",
			"Computer6UI"
		});
		return availableComputers;
	}
	
	/// <summary>
	/// Fixed list of all six chairs; nothing here consults the unlock table.
	/// </summary>
	public static List<string> getAvailableChairsNames ()
	{
		List<string> availableChairs = new List<string> (new string[] {
			"Chair1UI",
			"Chair2UI",
			"Chair3UI",
			"Chair4UI",
			"Chair5UI",
			"Chair6UI"
		});
		return availableChairs;
	}
	
	/// <summary>
	/// Only two desks are listed, and both are always offered.
	/// </summary>
	public static List<string> getAvailableDesksNames ()
	{
		List<string> availableDesks = new List<string> (new string[] {"Desk1UI", "Desk2UI"});
		return availableDesks;
	}
	
	/// <summary>
	/// All five roofs are always listed. Their cost comes from getItemIdBuyPrice and their bonus
	/// text from getDescText, not from any unlock flag.
	/// </summary>
	public static List<string> getAvailableRoofsNames ()
	{
		List<string> availableRoofs = new List<string> (new string[] {
			"Roof1UI",
			"Roof2UI",
			"Roof3UI",
			"Roof4UI",
			"Roof5UI"
		});
		return availableRoofs;
	}
	
	/// <summary>
	/// All five backgrounds, unconditionally, in the same order as the Background1 to Background5
	/// item IDs.
	/// </summary>
	public static List<string> getAvailableBackgroundsNames ()
	{
		List<string> availableBackgrounds = new List<string> (new string[] {
			"Background1UI",
			"Background2UI",
			"Background3UI",
			"Background4UI",
			"Background5UI"
		});
		return availableBackgrounds;
	}
	
	/// <summary>
	/// All five wall styles, unconditionally. The array is written on one line but follows the same
	/// tier order as the roof and background lists.
	/// </summary>
	public static List<string> getAvailableWallsNames ()
	{
		List<string> availableWalls = new List<string> (new string[] {"Walls1UI", "Walls2UI", "Walls3UI", "Walls4UI", "Walls5UI"});
		return availableWalls;
	}
	
	/// <summary>
	/// Purchase price for an item ID, as a plain integer. Roofs, backgrounds and walls share one
	/// price ladder; desk sets, beds and the four station genres each have their own tiers;
	/// everything without a case falls to the default. Example: Bed3 returns 575, while Chair2,
	/// which has no case here, returns 280000.
	/// </summary>
	public static int getItemIdBuyPrice (Item.ItemId itemID)
	{
		switch (itemID) {
		// Roofs, backgrounds and walls use the same ladder. Tier 1 is free, and tiers 2 to 5 cost
		// 50, 100, 200 and 400, each step doubling the one before.
		case Item.ItemId.Roof1:
			return 0;
		case Item.ItemId.Roof2:
			return 50;
		case Item.ItemId.Roof3:
			return 100;
		case Item.ItemId.Roof4:
			return 200;
		case Item.ItemId.Roof5:
			return 400;
		case Item.ItemId.Background1:
			return 0;
		case Item.ItemId.Background2:
			return 50;
		case Item.ItemId.Background3:
			return 100;
		case Item.ItemId.Background4:
			return 200;
		case Item.ItemId.Background5:
			return 400;
		case Item.ItemId.Walls1:
			return 0;
		case Item.ItemId.Walls2:
			return 50;
		case Item.ItemId.Walls3:
			return 100;
		case Item.ItemId.Walls4:
			return 200;
		case Item.ItemId.Walls5:
			return 400;
		// Desk sets climb from 175 to 8000. The step from tier 4 (1075) to tier 5 (3500) is the
		// largest ratio in this group.
		case Item.ItemId.DeskSet1:
			return 175;
		case Item.ItemId.DeskSet2:
			return 360;
		case Item.ItemId.DeskSet3:
			return 700;
		case Item.ItemId.DeskSet4:
			return 1075;
		case Item.ItemId.DeskSet5:
			return 3500;
		case Item.ItemId.DeskSet6:
			return 8000;
		// Bed prices rise roughly linearly over the first four tiers (180, 375, 575, 770) and then
		// jump to 3000 and 10000.
		case Item.ItemId.Bed1:
			return 180;
		case Item.ItemId.Bed2:
			return 375;
		case Item.ItemId.Bed3:
			return 575;
		case Item.ItemId.Bed4:
			return 770;
		case Item.ItemId.Bed5:
			return 3000;
		case Item.ItemId.Bed6:
			return 10000;
		// Each station genre has three price tiers, and the same tier differs only slightly across
		// genres. Tier 1, for example, is 160 for FPS, 170 for RTS, 180 for MOBA and 190 for
		// fighting games.
		case Item.ItemId.TrainingStationFG:
			return 190;
		case Item.ItemId.TrainingStationFG2:
			return 380;
		case Item.ItemId.TrainingStationFG3:
			return 910;
		case Item.ItemId.TrainingStationFPS:
			return 160;
		case Item.ItemId.TrainingStationFPS2:
			return 350;
		case Item.ItemId.TrainingStationFPS3:
			return 850;
		case Item.ItemId.TrainingStationRTS:
			return 170;
		case Item.ItemId.TrainingStationRTS2:
			return 360;
		case Item.ItemId.TrainingStationRTS3:
			return 870;
		case Item.ItemId.TrainingStationMOBA:
			return 180;
		case Item.ItemId.TrainingStationMOBA2:
			return 370;
		case Item.ItemId.TrainingStationMOBA3:
			return 890;
		// Any ID without a case costs 280000. That covers chairs, monitors, computers, single
		// desks, consumables and drones, and also any new item added without its own case.
		default:
			return 280000;
		}
	}
	
	/// <summary>
	/// Sound name for the player when a training station is placed. Every tier of a genre shares
	/// one sound, and any non-station ID gets an empty string.
	/// </summary>
	public static string getPlayerPlaceSound (Item.ItemId itemID)
	{
		switch (itemID) {
		case Item.ItemId.TrainingStationFG:
			return "PlayerPlaceFighting";
		case Item.ItemId.TrainingStationFG2:
			return "PlayerPlaceFighting";
		case Item.ItemId.TrainingStationFG3:
			return "PlayerPlaceFighting";
		case Item.ItemId.TrainingStationFPS:
			return "PlayerPlaceFPS";
		case Item.ItemId.TrainingStationFPS2:
			return "PlayerPlaceFPS";
		case Item.ItemId.TrainingStationFPS3:
			return "PlayerPlaceFPS";
		case Item.ItemId.TrainingStationRTS:
			return "PlayerPlaceRTS";
		case Item.ItemId.TrainingStationRTS2:
			return "PlayerPlaceRTS";
		case Item.ItemId.TrainingStationRTS3:
			return "PlayerPlaceRTS";
		case Item.ItemId.TrainingStationMOBA:
			return "PlayerPlaceMOBA";
		case Item.ItemId.TrainingStationMOBA2:
			return "PlayerPlaceMOBA";
		case Item.ItemId.TrainingStationMOBA3:
			return "PlayerPlaceMOBA";
		// Returned for every ID other than the twelve station tiers.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Sound for placing a station itself, separate from the player sound above. Only
	/// fighting-game, RTS and MOBA stations have cases here. The FPS station IDs fall to the
	/// default and return an empty string, although getPlayerPlaceSound gives them a sound.
	/// </summary>
	public static string getPlaceSound (Item.ItemId itemID)
	{
		switch (itemID) {
		case Item.ItemId.TrainingStationFG:
			return "PlaceStationFighting";
		case Item.ItemId.TrainingStationFG2:
			return "PlaceStationFighting";
		case Item.ItemId.TrainingStationFG3:
			return "PlaceStationFighting";
		case Item.ItemId.TrainingStationRTS:
			return "PlaceStationRTS";
		case Item.ItemId.TrainingStationRTS2:
			return "PlaceStationRTS";
		case Item.ItemId.TrainingStationRTS3:
			return "PlaceStationRTS";
		case Item.ItemId.TrainingStationMOBA:
			return "PlaceStationMOBA";
		case Item.ItemId.TrainingStationMOBA2:
			return "PlaceStationMOBA";
		case Item.ItemId.TrainingStationMOBA3:
			return "PlaceStationMOBA";
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Maps an item ID to the prefab name used to instantiate it. Most results equal the enum
	/// member's name. IDs with no case, such as the consumables, return an empty string, so callers
	/// should check for that before loading.
	/// </summary>
	public static string getPrefabName (Item.ItemId itemID)
	{
		switch (itemID) {
		// DeskSetN maps to FullSetN rather than to its own member name; every other case returns
		// its member name unchanged.
		case Item.ItemId.DeskSet1:
			return "FullSet1";
		case Item.ItemId.DeskSet2:
			return "FullSet2";
		case Item.ItemId.DeskSet3:
			return "FullSet3";
		case Item.ItemId.DeskSet4:
			return "FullSet4";
		case Item.ItemId.DeskSet5:
			return "FullSet5";
		case Item.ItemId.DeskSet6:
			return "FullSet6";
		case Item.ItemId.Chair1:
			return "Chair1";
		case Item.ItemId.Chair2:
			return "Chair2";
		case Item.ItemId.Chair3:
			return "Chair3";
		case Item.ItemId.Chair4:
			return "Chair4";
		case Item.ItemId.Chair5:
			return "Chair5";
		case Item.ItemId.Chair6:
			return "Chair6";
		case Item.ItemId.Computer1:
			return "Computer1";
		case Item.ItemId.Computer2:
			return "Computer2";
		case Item.ItemId.Computer3:
			return "Computer3";
		case Item.ItemId.Computer4:
			return "Computer4";
		case Item.ItemId.Computer5:
			return "Computer5";
		case Item.ItemId.Computer6:
			return "Computer6";
		case Item.ItemId.Desk1:
			return "Desk1";
		case Item.ItemId.Desk2:
			return "Desk2";
		case Item.ItemId.Monitor1:
			return "Monitor1";
		case Item.ItemId.Monitor2:
			return "Monitor2";
		case Item.ItemId.Monitor3:
			return "Monitor3";
		case Item.ItemId.Monitor4:
			return "Monitor4";
		case Item.ItemId.Monitor5:
			return "Monitor5";
		case Item.ItemId.Monitor6:
			return "Monitor6";
		case Item.ItemId.Roof1:
			return "Roof1";
		case Item.ItemId.Roof2:
			return "Roof2";
		case Item.ItemId.Roof3:
			return "Roof3";
		case Item.ItemId.Roof4:
			return "Roof4";
		case Item.ItemId.Roof5:
			return "Roof5";
		case Item.ItemId.Background1:
			return "Background1";
		case Item.ItemId.Background2:
			return "Background2";
		case Item.ItemId.Background3:
			return "Background3";
		case Item.ItemId.Background4:
			return "Background4";
		case Item.ItemId.Background5:
			return "Background5";
		case Item.ItemId.Walls1:
			return "Walls1";
		case Item.ItemId.Walls2:
			return "Walls2";
		case Item.ItemId.Walls3:
			return "Walls3";
		case Item.ItemId.Walls4:
			return "Walls4";
		case Item.ItemId.Walls5:
			return "Walls5";
		case Item.ItemId.Bed1:
			return "Bed1";
		case Item.ItemId.Bed2:
			return "Bed2";
		case Item.ItemId.Bed3:
			return "Bed3";
		case Item.ItemId.Bed4:
			return "Bed4";
		case Item.ItemId.Bed5:
			return "Bed5";
		case Item.ItemId.Bed6:
			return "Bed6";
		case Item.ItemId.TrainingStationFG:
			return "TrainingStationFG";
		case Item.ItemId.TrainingStationFG2:
			return "TrainingStationFG2";
		case Item.ItemId.TrainingStationFG3:
			return "TrainingStationFG3";
		case Item.ItemId.TrainingStationFPS:
			return "TrainingStationFPS";
		case Item.ItemId.TrainingStationFPS2:
			return "TrainingStationFPS2";
		case Item.ItemId.TrainingStationFPS3:
			return "TrainingStationFPS3";
		case Item.ItemId.TrainingStationRTS:
			return "TrainingStationRTS";
		case Item.ItemId.TrainingStationRTS2:
			return "TrainingStationRTS2";
		case Item.ItemId.TrainingStationRTS3:
			return "TrainingStationRTS3";
		case Item.ItemId.TrainingStationMOBA:
			return "TrainingStationMOBA";
		case Item.ItemId.TrainingStationMOBA2:
			return "TrainingStationMOBA2";
		case Item.ItemId.TrainingStationMOBA3:
			return "TrainingStationMOBA3";
		// Drones have prefab names here but no case in getItemIdBuyPrice, so that method prices
		// them at its default.
		case Item.ItemId.Drone1:
			return "Drone1";
		case Item.ItemId.Drone2:
			return "Drone2";
		// Empty for any ID without a prefab, including Coke and Drink1.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Sprite name for an item. Room parts and consumables return complete lowercase names. Chairs,
	/// monitors and computers return stems that end in a hyphen, so those results are not full
	/// sprite names on their own. Items without a case, including desk sets, beds and stations,
	/// return an empty string.
	/// </summary>
	public static string getSpriteName (Item.ItemId itemID, Utils.Colors color = Utils.Colors.Default)
	{
		switch (itemID) {
		case Item.ItemId.Roof1:
			return "roof1";
		case Item.ItemId.Roof2:
			return "roof2";
		case Item.ItemId.Roof3:
			return "roof3";
		case Item.ItemId.Roof4:
			return "roof4";
		case Item.ItemId.Roof5:
			return "roof5";
		case Item.ItemId.Background1:
			return "background1";
		case Item.ItemId.Background2:
			return "background2";
		case Item.ItemId.Background3:
			return "background3";
		case Item.ItemId.Background4:
			return "background4";
		case Item.ItemId.Background5:
			return "background5";
		case Item.ItemId.Walls1:
			return "walls1";
		case Item.ItemId.Walls2:
			return "walls2";
		case Item.ItemId.Walls3:
			return "walls3";
		case Item.ItemId.Walls4:
			return "walls4";
		case Item.ItemId.Walls5:
			return "walls5";
		// Item.ItemId.Coke maps to coke1 and Drink1 to drink1.
		case Item.ItemId.Coke:
			return "coke1";
		case Item.ItemId.Drink1:
			return "drink1";
		// Chair stems follow the form item-chairN-, with the trailing hyphen kept.
		case Item.ItemId.Chair1:
			return "item-chair1-";
		case Item.ItemId.Chair2:
			return "item-chair2-";
		case Item.ItemId.Chair3:
			return "item-chair3-";
		case Item.ItemId.Chair4:
			return "item-chair4-";
		case Item.ItemId.Chair5:
			return "item-chair5-";
		case Item.ItemId.Chair6:
			return "item-chair6-";
		// Monitor stems carry a -sheet- segment that the chair and computer stems lack.
		case Item.ItemId.Monitor1:
			return "item-monitor1-sheet-";
		case Item.ItemId.Monitor2:
			return "item-monitor2-sheet-";
		case Item.ItemId.Monitor3:
			return "item-monitor3-sheet-";
		case Item.ItemId.Monitor4:
			return "item-monitor4-sheet-";
		case Item.ItemId.Monitor5:
			return "item-monitor5-sheet-";
		case Item.ItemId.Monitor6:
			return "item-monitor6-sheet-";
		// Computer stems use pc rather than computer, so Computer3 gives item-pc3-.
		case Item.ItemId.Computer1:
			return "item-pc1-";
		case Item.ItemId.Computer2:
			return "item-pc2-";
		case Item.ItemId.Computer3:
			return "item-pc3-";
		case Item.ItemId.Computer4:
			return "item-pc4-";
		case Item.ItemId.Computer5:
			return "item-pc5-";
		case Item.ItemId.Computer6:
			return "item-pc6-";
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Shop description text for room parts; only roofs, backgrounds and walls have entries. The
	/// strings are display text only, and nothing in this method applies the bonus it names.
	/// </summary>
	public static string getDescText (Item.ItemId itemID)
	{
		switch (itemID) {
		// Roof tiers 2 to 5 add 1 to 4 energy regen; tier 1 adds none.
		case Item.ItemId.Roof1:
			return "No bonuses";
		case Item.ItemId.Roof2:
			return "+1 Energy Regen";
		case Item.ItemId.Roof3:
			return "+2 Energy Regen";
		case Item.ItemId.Roof4:
			return "+3 Energy Regen";
		case Item.ItemId.Roof5:
			return "+4 Energy Regen";
		// Background tiers 2 to 5 lower energy depletion by 1% to 4%.
		case Item.ItemId.Background1:
			return "No bonuses";
		case Item.ItemId.Background2:
			return "-1% Energy Deplete";
		case Item.ItemId.Background3:
			return "-2% Energy Deplete";
		case Item.ItemId.Background4:
			return "-3% Energy Deplete";
		case Item.ItemId.Background5:
			return "-4% Energy Deplete";
		// Wall tiers start at +2% rather than +1%, so tier n gives +n% for n from 2 to 5.
		case Item.ItemId.Walls1:
			return "No bonuses";
		case Item.ItemId.Walls2:
			return "+2% Faster Skill Gain";
		case Item.ItemId.Walls3:
			return "+3% Faster Skill Gain";
		case Item.ItemId.Walls4:
			return "+4% Faster Skill Gain";
		case Item.ItemId.Walls5:
			return "+5% Faster Skill Gain";
		// Every other item ID has no description and gets an empty string.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Turns a color into the lowercase word used in sprite names. Colors.Default has no case, so
	/// it becomes red, as does any other unmatched value.
	/// </summary>
	public static string getSpriteStringForColor (Utils.Colors color)
	{
		switch (color) {
		case Colors.Black:
			return "black";
		case Colors.Blue:
			return "blue";
		case Colors.Green:
			return "green";
		case Colors.Pink:
			return "pink";
		case Colors.Purple:
			return "purple";
		case Colors.Red:
			return "red";
		case Colors.White:
			return "white";
		case Colors.Yellow:
			return "yellow";
		// Fallback shared by Colors.Default and by any value cast from an int outside the enum.
		default:
			return "red";
		}
	}
	
	/// <summary>
	/// Prefab name for a contest venue. Each case returns its enum member's name unchanged,
	/// spelling included, and unmatched IDs give an empty string.
	/// </summary>
	public static string getContestPrefabName (Contest.ContestID contestID)
	{
		switch (contestID) {
		case Contest.ContestID.Johannesburg:
			return "Johannesburg";
		case Contest.ContestID.Baghdad:
			return "Baghdad";
		case Contest.ContestID.Nairobi:
			return "Nairobi";
		case Contest.ContestID.Lagos:
			return "Lagos";
		case Contest.ContestID.Capetown:
			return "Capetown";
		case Contest.ContestID.Istanbul:
			return "Istanbul";
		case Contest.ContestID.Rome:
			return "Rome";
		case Contest.ContestID.Jerusalem:
			return "Jerusalem";
		case Contest.ContestID.Madrid:
			return "Madrid";
		case Contest.ContestID.Cairo:
			return "Cairo";
		case Contest.ContestID.Tehran:
			return "Tehran";
		case Contest.ContestID.NewDelhi:
			return "NewDelhi";
		case Contest.ContestID.Mumbai:
			return "Mumbai";
		case Contest.ContestID.Bengaluru:
			return "Bengaluru";
		case Contest.ContestID.KualaLumpur:
			return "KualaLumpur";
		case Contest.ContestID.Jakarat:
			return "Jakarat";
		case Contest.ContestID.Bangkok:
			return "Bangkok";
		case Contest.ContestID.Dubai:
			return "Dubai";
		case Contest.ContestID.Sydney:
			return "Sydney";
		case Contest.ContestID.Kyiv:
			return "Kyiv";
		case Contest.ContestID.Warsaw:
			return "Warsaw";
		case Contest.ContestID.StPetersburg:
			return "StPetersburg";
		case Contest.ContestID.London:
			return "London";
		case Contest.ContestID.Stockholm:
			return "Stockholm";
		case Contest.ContestID.Moscow:
			return "Moscow";
		case Contest.ContestID.Berlin:
			return "Berlin";
		case Contest.ContestID.Paris:
			return "Paris";
		case Contest.ContestID.Houston:
			return "Houston";
		case Contest.ContestID.Bogota:
			return "Bogota";
		case Contest.ContestID.MexicoCity:
			return "MexicoCity";
		case Contest.ContestID.BuenosAires:
			return "BuenosAires";
		case Contest.ContestID.SaoPaulo:
			return "SaoPaulo";
		case Contest.ContestID.SanFrancisco:
			return "SanFrancisco";
		case Contest.ContestID.NewYorkCity:
			return "NewYorkCity";
		case Contest.ContestID.Beijing:
			return "Beijing";
		case Contest.ContestID.Osaka:
			return "Osaka";
		case Contest.ContestID.Taiwan:
			return "Taiwan";
		case Contest.ContestID.Shanghai:
			return "Shanghai";
		case Contest.ContestID.Seoul:
			return "Seoul";
		case Contest.ContestID.Tokyo:
			return "Tokyo";
		case Contest.ContestID.KimPhase1:
			return "KimPhase1";
		case Contest.ContestID.KimPhase2:
			return "KimPhase2";
		case Contest.ContestID.KimFinal:
			return "KimFinal";
		case Contest.ContestID.StarterIslandAuto:
			return "StarterIslandAuto";
		case Contest.ContestID.StarterIslandChamp:
			return "StarterIslandChamp";
		// An empty string here means the contest has no prefab mapping.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Prefab name for an unlock. Regions use &lt;Region&gt;Unlock, stations use
	/// Ts&lt;GENRE&gt;&lt;tier&gt;Unlock with the genre in capitals, and beds and rigs use
	/// &lt;Name&gt;Unlock. The bonus, genre and KB entries of Unlocks have no case and return an
	/// empty string.
	/// </summary>
	public static string getUnlockPrefabName (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Europe:
			return "EuropeUnlock";
		case Unlocks.Asia:
			return "AsiaUnlock";
		case Unlocks.Australia:
			return "AustraliaUnlock";
		case Unlocks.Africa:
			return "AfricaUnlock";
		case Unlocks.America:
			return "AmericaUnlock";
		// Station names are grouped by genre here, so FgStation2 gives TsFG2Unlock.
		case Unlocks.FgStation1:
			return "TsFG1Unlock";
		case Unlocks.FgStation2:
			return "TsFG2Unlock";
		case Unlocks.FgStation3:
			return "TsFG3Unlock";
		case Unlocks.MobaStation1:
			return "TsMOBA1Unlock";
		case Unlocks.MobaStation2:
			return "TsMOBA2Unlock";
		case Unlocks.MobaStation3:
			return "TsMOBA3Unlock";
		case Unlocks.RtsStation1:
			return "TsRTS1Unlock";
		case Unlocks.RtsStation2:
			return "TsRTS2Unlock";
		case Unlocks.RtsStation3:
			return "TsRTS3Unlock";
		case Unlocks.FpsStation1:
			return "TsFPS1Unlock";
		case Unlocks.FpsStation2:
			return "TsFPS2Unlock";
		case Unlocks.FpsStation3:
			return "TsFPS3Unlock";
		case Unlocks.Bed1:
			return "Bed1Unlock";
		case Unlocks.Bed2:
			return "Bed2Unlock";
		case Unlocks.Bed3:
			return "Bed3Unlock";
		case Unlocks.Bed4:
			return "Bed4Unlock";
		case Unlocks.Bed5:
			return "Bed5Unlock";
		case Unlocks.Bed6:
			return "Bed6Unlock";
		case Unlocks.Rig1:
			return "Rig1Unlock";
		case Unlocks.Rig2:
			return "Rig2Unlock";
		case Unlocks.Rig3:
			return "Rig3Unlock";
		case Unlocks.Rig4:
			return "Rig4Unlock";
		case Unlocks.Rig5:
			return "Rig5Unlock";
		case Unlocks.Rig6:
			return "Rig6Unlock";
		// Empty for Bonus2x to Bonus5x, FG, FPS, MOBA, RTS and KB2 to KB6.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Short label for an unlock as the player reads it. Region entries give the region name,
	/// station entries give &lt;GENRE&gt; Tier n, and rigs and beds give Rig or Bed Tier n, except
	/// the last two beds, which have names of their own.
	/// </summary>
	public static string getUnlockDescription (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Europe:
			return "Europe";
		case Unlocks.Asia:
			return "Asia";
		case Unlocks.Australia:
			return "Australia";
		case Unlocks.Africa:
			return "Africa";
		case Unlocks.America:
			return "America";
		case Unlocks.FgStation1:
			return "FG Tier 1";
		case Unlocks.FgStation2:
			return "FG Tier 2";
		case Unlocks.FgStation3:
			return "FG Tier 3";
		case Unlocks.MobaStation1:
			return "MOBA Tier 1";
		case Unlocks.MobaStation2:
			return "MOBA Tier 2";
		case Unlocks.MobaStation3:
			return "MOBA Tier 3";
		case Unlocks.RtsStation1:
			return "RTS Tier 1";
		case Unlocks.RtsStation2:
			return "RTS Tier 2";
		case Unlocks.RtsStation3:
			return "RTS Tier 3";
		case Unlocks.FpsStation1:
			return "FPS Tier 1";
		case Unlocks.FpsStation2:
			return "FPS Tier 2";
		case Unlocks.FpsStation3:
			return "FPS Tier 3";
		case Unlocks.Bed1:
			return "Bed Tier 1";
		case Unlocks.Bed2:
			return "Bed Tier 2";
		case Unlocks.Bed3:
			return "Bed Tier 3";
		case Unlocks.Bed4:
			return "Bed Tier 4";
		// Bed5 and Bed6 break the Bed Tier n pattern.
		case Unlocks.Bed5:
			return "Bunk Beds";
		case Unlocks.Bed6:
			return "Jacuzzi";
		case Unlocks.Rig1:
			return "Rig Tier 1";
		case Unlocks.Rig2:
			return "Rig Tier 2";
		case Unlocks.Rig3:
			return "Rig Tier 3";
		case Unlocks.Rig4:
			return "Rig Tier 4";
		case Unlocks.Rig5:
			return "Rig Tier 5";
		case Unlocks.Rig6:
			return "Rig Tier 6";
		// The same members lack a case as in getUnlockPrefabName: bonuses, genres and KB entries
		// get an empty label.
		default:
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Color choices for items. Default is the first member, so it is the zero value that a field
	/// of this type holds before it is set; getSpriteStringForColor renders it as red.
	/// </summary>
	public enum Colors
	{
		Default,
		Red,
		Yellow,
		Green,
		Blue,
		Purple,
		Pink,
		White,
		Black
	}
	
	/// <summary>
	/// Four genres, listed in the same FPS, RTS, MOBA, FG order that the training-station list
	/// methods follow.
	/// </summary>
	public enum GameType
	{
		FPS,
		RTS,
		MOBA,
		FG
	}
	
	/// <summary>
	/// Every unlockable the game tracks, grouped by the comments inside. The classification helpers
	/// below split them: regularUnlock is true only for Bed2 to Bed6, contestUnlock only for the
	/// six rigs and the twelve station tiers, and every other member is false in both.
	/// </summary>
	public enum Unlocks
	{
		//regions
		Europe,
		Asia,
		Australia,
		Africa,
		America,
		
		//item bonuses
		Bonus2x,
		Bonus3x,
		Bonus4x,
		Bonus5x,
		
		//genres
		FG,
		FPS,
		MOBA,
		RTS,
		KB2,
		KB3,
		KB4,
		KB5,
		KB6,
		
		/// <summary>
		/// Bed1 is not read by getAvailableBedsNames, which always includes Bed1UI, and
		/// regularUnlock returns false for it.
		/// </summary>
		Bed1,
		Bed2,
		Bed3,
		Bed4,
		Bed5,
		Bed6,
		
		/// <summary>
		/// Station tiers are declared in FPS, RTS, MOBA, FG order with tiers 1 to 3 each. The
		/// switch methods list them in other orders, which has no effect because they match on
		/// value.
		/// </summary>
		FpsStation1,
		FpsStation2,
		FpsStation3,
		RtsStation1,
		RtsStation2,
		RtsStation3,
		MobaStation1,
		MobaStation2,
		MobaStation3,
		FgStation1,
		FgStation2,
		FgStation3,
		
		/// <summary>
		/// Rig tiers count as contest unlocks: contestUnlock returns true for all six, and
		/// getStarsWinRequiredForUnlock asks for one star each.
		/// </summary>
		Rig1,
		Rig2,
		Rig3,
		Rig4,
		Rig5,
		Rig6
	}
	
	/// <summary>
	/// Tells whether an unlock is of the regular kind. The explicit false cases for regions,
	/// bonuses, three genres and rigs give the same result as the default. The only true results
	/// are Bed2 to Bed6, which are also the only members with a fame cost in fameRequiredForUnlock.
	/// </summary>
	public static bool regularUnlock (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Europe:
			return false;
		case Unlocks.Asia:
			return false;
		case Unlocks.Australia:
			return false;
		case Unlocks.Africa:
			return false;
		case Unlocks.America:
			return false;
		case Unlocks.Bonus2x:
			return false;
		case Unlocks.Bonus3x:
			return false;
		case Unlocks.Bonus4x:
			return false;
		case Unlocks.Bonus5x:
			return false;
		case Unlocks.FG:
			return false;
		case Unlocks.MOBA:
			return false;
		case Unlocks.RTS:
			return false;
		case Unlocks.Rig1:
			return false;
		case Unlocks.Rig2:
			return false;
		case Unlocks.Rig3:
			return false;
		case Unlocks.Rig4:
			return false;
		case Unlocks.Rig5:
			return false;
		case Unlocks.Rig6:
			return false;
		
		// These five are the only members that return true.
		case Unlocks.Bed2:
			return true;
		case Unlocks.Bed3:
			return true;
		case Unlocks.Bed4:
			return true;
		case Unlocks.Bed5:
			return true;
		case Unlocks.Bed6:
			return true;
		// Bed1, FPS, the KB entries and all station tiers land here and return false.
		default:
			return false;
		}
	}
	
	/// <summary>
	/// Tells whether an unlock is earned through contests. It returns true for Rig1 to Rig6 and for
	/// all three tiers of each station genre, 18 members in all, and false for everything else. No
	/// member returns true both here and in regularUnlock.
	/// </summary>
	public static bool contestUnlock (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Rig1:
			return true;
		case Unlocks.Rig2:
			return true;
		case Unlocks.Rig3:
			return true;
		case Unlocks.Rig4:
			return true;
		case Unlocks.Rig5:
			return true;
		case Unlocks.Rig6:
			return true;
			
		case Unlocks.FgStation1:
			return true;
		case Unlocks.FgStation2:
			return true;
		case Unlocks.FgStation3:
			return true;
		case Unlocks.MobaStation1:
			return true;
		case Unlocks.MobaStation2:
			return true;
		case Unlocks.MobaStation3:
			return true;
		case Unlocks.RtsStation1:
			return true;
		case Unlocks.RtsStation2:
			return true;
		case Unlocks.RtsStation3:
			return true;
		case Unlocks.FpsStation1:
			return true;
		case Unlocks.FpsStation2:
			return true;
		case Unlocks.FpsStation3:
			return true;
		// Regions, bonuses, genres, KB entries and beds are not contest unlocks.
		default:
			return false;
		}
	}
	
	/// <summary>
	/// Contest required for an unlock. Every case and the default return Contest.ContestID.Tokyo,
	/// so the result is the same for any argument.
	/// </summary>
	public static Contest.ContestID getRequiredContestForUnlock (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Bed2:
			return Contest.ContestID.Tokyo;
		case Unlocks.Bed3:
			return Contest.ContestID.Tokyo;
		case Unlocks.Bed4:
			return Contest.ContestID.Tokyo;
		case Unlocks.Bed5:
			return Contest.ContestID.Tokyo;
		case Unlocks.Bed6:
			return Contest.ContestID.Tokyo;
		default:
			return Contest.ContestID.Tokyo;
		}
	}
	
	/// <summary>
	/// Fame needed for the regular unlocks: Bed2 150, Bed3 450, Bed4 750, Bed5 1250 and Bed6 2000.
	/// </summary>
	public static int fameRequiredForUnlock (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Bed2:
			return 150;
		case Unlocks.Bed3:
			return 450;
		case Unlocks.Bed4:
			return 750;
		case Unlocks.Bed5:
			return 1250;
		case Unlocks.Bed6:
			return 2000;
		default:
			// Zero for every member that regularUnlock reports as false, so only the regular
			// unlocks carry a fame cost.
			return 0;
		}
	}
	
	/// <summary>
	/// Number of stars that must be won for an unlock. Bed entries and unmatched members need 0,
	/// each rig tier needs 1, and the station tiers are set per genre below.
	/// </summary>
	public static int getStarsWinRequiredForUnlock (Utils.Unlocks unlock)
	{
		switch (unlock) {
		case Unlocks.Bed2:
			return 0;
		case Unlocks.Bed3:
			return 0;
		case Unlocks.Bed4:
			return 0;
		case Unlocks.Bed5:
			return 0;
		case Unlocks.Bed6:
			return 0;
		// Each rig tier asks for one star; contestUnlock also marks all six rigs as contest
		// unlocks.
		case Unlocks.Rig1:
			return 1;
		case Unlocks.Rig2:
			return 1;
		case Unlocks.Rig3:
			return 1;
		case Unlocks.Rig4:
			return 1;
		case Unlocks.Rig5:
			return 1;
		case Unlocks.Rig6:
			return 1;
		// For every station genre, tier 2 asks for 3 stars and tier 3 for 2. Tier 1 asks for 1,
		// except for FPS, which asks for 0. So RtsStation2 returns 3 while RtsStation3 returns 2.
		case Unlocks.FpsStation1:
			return 0;
		case Unlocks.FpsStation2:
			return 3;
		case Unlocks.FpsStation3:
			return 2;
		case Unlocks.RtsStation1:
			return 1;
		case Unlocks.RtsStation2:
			return 3;
		case Unlocks.RtsStation3:
			return 2;
		case Unlocks.MobaStation1:
			return 1;
		case Unlocks.MobaStation2:
			return 3;
		case Unlocks.MobaStation3:
			return 2;
		case Unlocks.FgStation1:
			return 1;
		case Unlocks.FgStation2:
			return 3;
		case Unlocks.FgStation3:
			return 2;
		// Regions, bonuses, genres, KB entries and Bed1 have no case here and need no stars.
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Fame threshold tied to a scout level. Levels 0 and 1 need none, and from level 2 to 8 the
	/// amount is 200 x (level - 1), so level 5 gives 800.
	/// </summary>
	public static int getFameForScoutUnlock (int scoutLevel)
	{
		switch (scoutLevel) {
		case 0:
			return 0;
		case 1:
			return 0;
		case 2:
			return 200;
		case 3:
			return 400;
		case 4:
			return 600;
		case 5:
			return 800;
		case 6:
			return 1000;
		case 7:
			return 1200;
		case 8:
			return 1400;
		// -1 marks any level outside 0 to 8, including negative levels and levels of 9 or more.
		default:
			return -1;
		}
	}
	
	/// <summary>
	/// How many candidates a scout level gives. Level n from 1 to 6 gives n + 1, levels 7 and 8
	/// stay at 7, and any other level gives 1.
	/// </summary>
	public static int getNumCandidates (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return 2;
		case 2:
			return 3;
		case 3:
			return 4;
		case 4:
			return 5;
		case 5:
			return 6;
		case 6:
			return 7;
		case 7:
			return 7;
		case 8:
			return 7;
		// Covers 0, negative levels and levels above 8, which all give a single candidate.
		default:
			return 1;
		}	
	}
	
	/// <summary>
	/// Lower bound of the money level for a scout level, paired with
	/// getHighMoneyLevelForScoutLevel. For levels 1 to 8 the (low, high) pairs are (1,1), (1,2),
	/// (2,2), (2,3), (3,3), (3,4), (4,5) and (5,5), so low never exceeds high. Unmatched levels
	/// give 0 in both methods.
	/// </summary>
	public static int getLowMoneyLevelForScoutLevel (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return 1;
		case 2:
			return 1;
		case 3:
			return 2;
		case 4:
			return 2;
		case 5:
			return 3;
		case 6:
			return 3;
		case 7:
			return 4;
		case 8:
			return 5;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Upper bound matching getLowMoneyLevelForScoutLevel. Levels 1, 3, 5 and 8 give a single-value
	/// range, so level 3, for example, yields 2 to 2.
	/// </summary>
	public static int getHighMoneyLevelForScoutLevel (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return 1;
		case 2:
			return 2;
		case 3:
			return 2;
		case 4:
			return 3;
		case 5:
			return 3;
		case 6:
			return 4;
		case 7:
			return 5;
		case 8:
			return 5;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Random hiring cost for a scout level, drawn anew on each call. UnityEngine.Random.Range with
	/// int arguments excludes its upper bound, so level 1 returns 50 to 100 inclusive and level 8
	/// returns 800 to 1000. Levels outside 1 to 8 return the fixed value 1337.
	/// </summary>
	public static int getCostToHire (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return UnityEngine.Random.Range (50, 101);
		case 2:
			return UnityEngine.Random.Range (150, 201);
		case 3:
			return UnityEngine.Random.Range (200, 301);
		case 4:
			// Adjacent bands mostly touch. Level 4 tops out at 425, which is the lowest value of
			// level 5, and likewise 200, 550 and 800 can each come from two levels. Level 6 ends
			// at 675 and level 7 starts at 676, so those two do not overlap.
			return UnityEngine.Random.Range (300, 426);
		case 5:
			return UnityEngine.Random.Range (425, 551);
		case 6:
			return UnityEngine.Random.Range (550, 676);
		case 7:
			return UnityEngine.Random.Range (676, 801);
		case 8:
			// Level 8 draws from 201 possible values, the widest band in this table.
			return UnityEngine.Random.Range (800, 1001);
		// Out-of-range levels get a fixed cost rather than a random draw, so repeated calls with
		// such a level return the same value.
		default:
			return 1337;
		}
	}
	
	/// <summary>
	/// Lower bound of starting skill for a scout level, paired with getHighSkillForScoutLevel.
	/// Levels 1 to 8 give 5, 10, 20, 40, 55, 70, 80 and 100; unmatched levels give 0.
	/// </summary>
	public static int getLowSkillForScoutLevel (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return 5;
		case 2:
			return 10;
		case 3:
			return 20;
		case 4:
			return 40;
		case 5:
			return 55;
		case 6:
			return 70;
		case 7:
			return 80;
		case 8:
			return 100;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Upper bound of that skill range. Up to level 6 each level's high equals the next level's low
	/// (10, 20, 40, 55, 70, 80), so the ranges chain together. Level 7 ends at 90 while level 8
	/// starts at 100, which leaves a gap. Unmatched levels give 0.
	/// </summary>
	public static int getHighSkillForScoutLevel (int scoutLevel)
	{
		switch (scoutLevel) {
		case 1:
			return 10;
		case 2:
			return 20;
		case 3:
			return 40;
		case 4:
			return 55;
		case 5:
			return 70;
		case 6:
			return 80;
		case 7:
			return 90;
		case 8:
			return 120;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Lower skill cap from a two-key table: index selects one of four rows (0 to 3) and scoutLevel
	/// selects a column (1 to 8). At every level the value falls as index rises, so level 1 gives
	/// 15, 10, 8 and 5 for indexes 0 to 3. Any index or level outside those ranges returns 0.
	/// </summary>
	public static int getLowSkillCapForScoutLevel (int index, int scoutLevel)
	{
		// Each inner switch returns on every path, so no break is needed between the outer cases.
		switch (index) {
		case 0:
			switch (scoutLevel) {
			case 1:
				return 15;
			case 2:
				return 25;
			case 3:
				return 40;
			case 4:
				return 55;
			case 5:
				return 70;
			case 6:
				return 85;
			case 7:
				return 95;
			case 8:
				return 100;
			default:
				return 0;
			}
		case 1:
			switch (scoutLevel) {
			case 1:
				return 10;
			case 2:
				return 20;
			case 3:
				return 28;
			case 4:
				return 35;
			case 5:
				return 43;
			case 6:
				return 50;
			case 7:
				return 58;
			case 8:
				return 65;
			default:
				return 0;
			}
		case 2:
			switch (scoutLevel) {
			case 1:
				return 8;
			case 2:
				return 15;
			case 3:
				return 22;
			case 4:
				return 27;
			case 5:
				return 34;
			case 6:
				return 40;
			case 7:
				return 47;
			case 8:
				return 55;
			default:
				return 0;
			}
		case 3:
			switch (scoutLevel) {
			case 1:
				return 5;
			case 2:
				return 10;
			case 3:
				return 17;
			case 4:
				return 22;
			case 5:
				return 25;
			case 6:
				return 28;
			case 7:
				return 35;
			case 8:
				return 40;
			default:
				return 0;
			}			
		// An index outside 0 to 3 returns 0 without looking at scoutLevel.
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Upper skill cap, with the same index-by-level shape as getLowSkillCapForScoutLevel. For
	/// every index and level the high value is at least the low one; index 2 at level 4, for
	/// example, gives a range of 27 to 36. Row 0 reaches 100 at level 7 and stays there at level 8.
	/// An out-of-range index or level returns 0.
	/// </summary>
	public static int getHighSkillCapForScoutLevel (int index, int scoutLevel)
	{
		// As in the low table, at a fixed level the cap falls as index grows, so level 8 gives
		// 100, 75, 65 and 50 for indexes 0 to 3.
		switch (index) {
		case 0:
			switch (scoutLevel) {
			case 1:
				return 20;
			case 2:
				return 35;
			case 3:
				return 50;
			case 4:
				return 65;
			case 5:
				return 80;
			case 6:
				return 95;
			case 7:
				return 100;
			case 8:
				return 100;
			default:
				return 0;
			}
		case 1:
			switch (scoutLevel) {
			case 1:
				return 15;
			case 2:
				return 30;
			case 3:
				return 38;
			case 4:
				return 45;
			case 5:
				return 52;
			case 6:
				return 59;
			case 7:
				return 66;
			case 8:
				return 75;
			default:
				return 0;
			}	
		case 2:
			switch (scoutLevel) {
			case 1:
				return 12;
			case 2:
				return 22;
			case 3:
				return 29;
			case 4:
				return 36;
			case 5:
				return 42;
			case 6:
				return 48;
			case 7:
				return 54;
			case 8:
				return 65;
			default:
				return 0;
			}
		case 3:
			switch (scoutLevel) {
			case 1:
				return 10;
			case 2:
				return 17;
			case 3:
				return 23;
			case 4:
				return 26;
			case 5:
				return 30;
			case 6:
				return 36;
			case 7:
				return 41;
			case 8:
				return 50;
			default:
				return 0;
			}			
		// An index outside 0 to 3 returns 0 whatever the level.
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Chooses the body sprite-sheet path by dispatching on the animation state to one of the
	/// per-state helpers below, each of which then switches on the body. An animation state without
	/// a case returns the fixed string men/heads1/head2-stand.
	/// </summary>
	public static string getBodySpriteSheetName (PlayerInfo.Body body, Player.AnimationState animationState)
	{
		switch (animationState) {
		case Player.AnimationState.Standing:
			return getBodyStandingSpriteSheetName (body);
		case Player.AnimationState.Sitting:
			return getBodySittingSpriteSheetName (body);
		case Player.AnimationState.Falling:
			return getBodyFallingSpriteSheetName (body);
		case Player.AnimationState.Dangling:
			return getBodyDanglingSpriteSheetName (body);
		case Player.AnimationState.FG:
			return getBodyFGSpriteSheetName (body);
		case Player.AnimationState.FPS:
			return getBodyFPSSpriteSheetName (body);
		case Player.AnimationState.RTS:
			return getBodyRTSSpriteSheetName (body);
		case Player.AnimationState.MOBA:
			return getBodyMOBASpriteSheetName (body);
		case Player.AnimationState.Drone:
			return getBodyDroneSpriteSheetName (body);
		default:
			return "men/heads1/head2-stand";
		}
	}
	
	/// <summary>
	/// Head counterpart of getBodySpriteSheetName. It covers the same nine states and hands each to
	/// its own head helper; the case order differs, which has no effect. Unmatched states return
	/// the same fixed string as the body dispatcher.
	/// </summary>
	public static string getHeadSpriteSheetName (PlayerInfo.Head head, Player.AnimationState animationState)
	{
		switch (animationState) {
		case Player.AnimationState.Standing:
			return getHeadStandingSpriteSheetName (head);
		case Player.AnimationState.Sitting:
			return getHeadSittingSpriteSheetName (head);
		case Player.AnimationState.Dangling:
			return getHeadDanglingSpriteSheetName (head);
		case Player.AnimationState.Falling:
			return getHeadFallingSpriteSheetName (head);
		case Player.AnimationState.FG:
			return getHeadFGSpriteSheetName (head);
		case Player.AnimationState.FPS:
			return getHeadFPSSpriteSheetName (head);
		case Player.AnimationState.RTS:
			return getHeadRTSSpriteSheetName (head);
		case Player.AnimationState.MOBA:
			return getHeadMOBASpriteSheetName (head);
		case Player.AnimationState.Drone:
			return getHeadForDroneSpriteSheetName (head);
		default:
			return "men/heads1/head2-stand";
		}
	}
	
	/// <summary>
	/// Standing body sheet. Male bodies resolve to
	/// men/bodies/&lt;color&gt;/player-body-stand-&lt;color&gt; and female ones to
	/// women/bodies/&lt;color&gt;/player-body-stand-&lt;color&gt;-girl, so ManGreen2 gives
	/// men/bodies/green2/player-body-stand-green2.
	/// </summary>
	public static string getBodyStandingSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-stand-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-stand-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-stand-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-stand-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-stand-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-stand-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-stand-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-stand-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-stand-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-stand-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-stand-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-stand-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-stand-yellow";
		// Female paths add a -girl suffix after the color, and every per-state body helper below
		// keeps this split.
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-stand-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-stand-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-stand-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-stand-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-stand-teal-girl";
		// An unmatched body returns the black male sheet, so these body helpers never hand back an
		// empty path.
		default:
			return "men/bodies/black/player-body-stand-black";
		}
	}
	
	/// <summary>
	/// Sitting body sheet. It matches the standing helper with sit in place of stand, and has the
	/// same black male fallback.
	/// </summary>
	public static string getBodySittingSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-sit-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-sit-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-sit-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-sit-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-sit-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-sit-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-sit-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-sit-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-sit-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-sit-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-sit-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-sit-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-sit-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-sit-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-sit-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-sit-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-sit-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-sit-teal-girl";
		default:
			return "men/bodies/black/player-body-sit-black";
		}
	}
	
	/// <summary>
	/// Dangling body sheet, using the dangle token, with the same folder layout and fallback as the
	/// other body helpers.
	/// </summary>
	public static string getBodyDanglingSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-dangle-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-dangle-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-dangle-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-dangle-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-dangle-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-dangle-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-dangle-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-dangle-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-dangle-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-dangle-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-dangle-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-dangle-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-dangle-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-dangle-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-dangle-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-dangle-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-dangle-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-dangle-teal-girl";
		default:
			return "men/bodies/black/player-body-dangle-black";
		}
	}
	
	/// <summary>
	/// Falling body sheet, using the fall token, with the same layout and black male fallback.
	/// </summary>
	public static string getBodyFallingSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-fall-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-fall-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-fall-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-fall-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-fall-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-fall-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-fall-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-fall-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-fall-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-fall-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-fall-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-fall-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-fall-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-fall-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-fall-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-fall-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-fall-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-fall-teal-girl";
		default:
			return "men/bodies/black/player-body-fall-black";
		}
	}
	
	/// <summary>
	/// Fighting-game training pose, using the fg token in the body file name.
	/// </summary>
	public static string getBodyFGSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-fg-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-fg-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-fg-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-fg-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-fg-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-fg-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-fg-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-fg-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-fg-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-fg-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-fg-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-fg-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-fg-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-fg-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-fg-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-fg-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-fg-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-fg-teal-girl";
		default:
			return "men/bodies/black/player-body-fg-black";
		}
	}
	
	/// <summary>
	/// FPS training pose, using the fps token in the body file name.
	/// </summary>
	public static string getBodyFPSSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-fps-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-fps-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-fps-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-fps-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-fps-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-fps-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-fps-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-fps-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-fps-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-fps-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-fps-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-fps-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-fps-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-fps-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-fps-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-fps-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-fps-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-fps-teal-girl";
		default:
			return "men/bodies/black/player-body-fps-black";
		}
	}
	
	/// <summary>
	/// RTS training pose, using the rts token in the body file name.
	/// </summary>
	public static string getBodyRTSSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-rts-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-rts-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-rts-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-rts-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-rts-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-rts-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-rts-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-rts-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-rts-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-rts-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-rts-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-rts-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-rts-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-rts-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-rts-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-rts-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-rts-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-rts-teal-girl";
		default:
			return "men/bodies/black/player-body-rts-black";
		}
	}
	
	/// <summary>
	/// MOBA training pose, using the moba token in the body file name.
	/// </summary>
	public static string getBodyMOBASpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-moba-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-moba-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-moba-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-moba-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-moba-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-moba-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-moba-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-moba-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-moba-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-moba-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-moba-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-moba-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-moba-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-moba-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-moba-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-moba-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-moba-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-moba-teal-girl";
		default:
			return "men/bodies/black/player-body-moba-black";
		}
	}
	
	/// <summary>
	/// Body sheet for AnimationState.Drone. The file token is vr rather than drone, so ManTan gives
	/// men/bodies/tan/player-body-vr-tan.
	/// </summary>
	public static string getBodyDroneSpriteSheetName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "men/bodies/black/player-body-vr-black";
		case PlayerInfo.Body.ManBlue:
			return "men/bodies/blue/player-body-vr-blue";
		case PlayerInfo.Body.ManBlue2:
			return "men/bodies/blue2/player-body-vr-blue2";
		case PlayerInfo.Body.ManClown:
			return "men/bodies/clown/player-body-vr-clown";
		case PlayerInfo.Body.ManGreen:
			return "men/bodies/green/player-body-vr-green";
		case PlayerInfo.Body.ManGreen2:
			return "men/bodies/green2/player-body-vr-green2";
		case PlayerInfo.Body.ManGrey:
			return "men/bodies/grey/player-body-vr-grey";
		case PlayerInfo.Body.ManNavy:
			return "men/bodies/navy/player-body-vr-navy";
		case PlayerInfo.Body.ManOrange:
			return "men/bodies/orange/player-body-vr-orange";
		case PlayerInfo.Body.ManRed:
			return "men/bodies/red/player-body-vr-red";
		case PlayerInfo.Body.ManRed2:
			return "men/bodies/red2/player-body-vr-red2";
		case PlayerInfo.Body.ManTan:
			return "men/bodies/tan/player-body-vr-tan";
		case PlayerInfo.Body.ManYellow:
			return "men/bodies/yellow/player-body-vr-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "women/bodies/black/player-body-vr-black-girl";
		case PlayerInfo.Body.WomanBlue:
			return "women/bodies/blue/player-body-vr-blue-girl";
		case PlayerInfo.Body.WomanPink:
			return "women/bodies/pink/player-body-vr-pink-girl";
		case PlayerInfo.Body.WomanPurple:
			return "women/bodies/purple/player-body-vr-purple-girl";
		case PlayerInfo.Body.WomanTeal:
			return "women/bodies/teal/player-body-vr-teal-girl";
		default:
			return "men/bodies/black/player-body-vr-black";
		}
	}
	
	/// <summary>
	/// Standing head sheet. Male heads resolve to men/heads/headN/headN-stand and female heads to
	/// women/heads/headN/headN-stand, where N is the number in the enum member's name.
	/// </summary>
	public static string getHeadStandingSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "men/heads/head1/head1-stand";
		case PlayerInfo.Head.ManHead2:
			return "men/heads/head2/head2-stand";
		case PlayerInfo.Head.ManHead3:
			return "men/heads/head3/head3-stand";
		case PlayerInfo.Head.ManHead6:
			return "men/heads/head6/head6-stand";
		case PlayerInfo.Head.ManHead14:
			return "men/heads/head14/head14-stand";
		case PlayerInfo.Head.ManHead16:
			return "men/heads/head16/head16-stand";
		case PlayerInfo.Head.ManHead17:
			return "men/heads/head17/head17-stand";
		case PlayerInfo.Head.ManHead18:
			return "men/heads/head18/head18-stand";
		case PlayerInfo.Head.ManHead19:
			return "men/heads/head19/head19-stand";
		case PlayerInfo.Head.ManHead20:
			return "men/heads/head20/head20-stand";
		case PlayerInfo.Head.ManHead21:
			return "men/heads/head21/head21-stand";
		case PlayerInfo.Head.ManHead22:
			return "men/heads/head22/head22-stand";
		case PlayerInfo.Head.ManHead23:
			return "men/heads/head23/head23-stand";
		case PlayerInfo.Head.ManHead24:
			return "men/heads/head24/head24-stand";
		case PlayerInfo.Head.ManHead25:
			return "men/heads/head25/head25-stand";
		case PlayerInfo.Head.ManHead26:
			return "men/heads/head26/head26-stand";
		case PlayerInfo.Head.ManHead27:
			return "men/heads/head27/head27-stand";
		case PlayerInfo.Head.ManHead28:
			return "men/heads/head28/head28-stand";
		case PlayerInfo.Head.ManHead29:
			return "men/heads/head29/head29-stand";
		case PlayerInfo.Head.ManHead30:
			return "men/heads/head30/head30-stand";
		case PlayerInfo.Head.ManHead31:
			return "men/heads/head31/head31-stand";
		case PlayerInfo.Head.ManHead32:
			return "men/heads/head32/head32-stand";
		case PlayerInfo.Head.ManHead33:
			return "men/heads/head33/head33-stand";
		case PlayerInfo.Head.ManHead34:
			return "men/heads/head34/head34-stand";
		case PlayerInfo.Head.ManHead35:
			return "men/heads/head35/head35-stand";
		case PlayerInfo.Head.ManHead36:
			return "men/heads/head36/head36-stand";
		case PlayerInfo.Head.ManHead37:
			return "men/heads/head37/head37-stand";
		case PlayerInfo.Head.ManHead38:
			return "men/heads/head38/head38-stand";
		case PlayerInfo.Head.ManHead39:
			return "men/heads/head39/head39-stand";
		case PlayerInfo.Head.ManHead40:
			return "men/heads/head40/head40-stand";
		case PlayerInfo.Head.ManHead42:
			return "men/heads/head42/head42-stand";
		case PlayerInfo.Head.ManHead43:
			return "men/heads/head43/head43-stand";
		case PlayerInfo.Head.ManHead44:
			return "men/heads/head44/head44-stand";
		case PlayerInfo.Head.ManHead45:
			return "men/heads/head45/head45-stand";
		case PlayerInfo.Head.ManHead46:
			return "men/heads/head46/head46-stand";
		case PlayerInfo.Head.ManHead47:
			return "men/heads/head47/head47-stand";
		case PlayerInfo.Head.ManHead48:
			return "men/heads/head48/head48-stand";
		case PlayerInfo.Head.ManHead50:
			return "men/heads/head50/head50-stand";
		case PlayerInfo.Head.ManHead51:
			return "men/heads/head51/head51-stand";
		case PlayerInfo.Head.ManHead57:
			return "men/heads/head57/head57-stand";
		case PlayerInfo.Head.ManHead58:
			return "men/heads/head58/head58-stand";
		case PlayerInfo.Head.ManHead59:
			return "men/heads/head59/head59-stand";
		case PlayerInfo.Head.ManHead60:
			return "men/heads/head60/head60-stand";
		case PlayerInfo.Head.ManHead61:
			return "men/heads/head61/head61-stand";
		case PlayerInfo.Head.ManHead62:
			return "men/heads/head62/head62-stand";
		// Female heads sit in the women folder but keep the shared numbering, so WomanHead41 gives
		// women/heads/head41/head41-stand.
		case PlayerInfo.Head.WomanHead41:
			return "women/heads/head41/head41-stand";
		case PlayerInfo.Head.WomanHead49:
			return "women/heads/head49/head49-stand";
		case PlayerInfo.Head.WomanHead52:
			return "women/heads/head52/head52-stand";
		case PlayerInfo.Head.WomanHead53:
			return "women/heads/head53/head53-stand";
		case PlayerInfo.Head.WomanHead54:
			return "women/heads/head54/head54-stand";
		case PlayerInfo.Head.WomanHead55:
			return "women/heads/head55/head55-stand";
		case PlayerInfo.Head.WomanHead56:
			return "women/heads/head56/head56-stand";
		// head1 is the fallback for unmatched heads in every plain-pose head helper.
		default:
			return "men/heads/head1/head1-stand";
		}
	}
	
	/// <summary>
	/// Sitting head sheet, with the same paths as standing but sit in place of stand, and the same
	/// head1 fallback.
	/// </summary>
	public static string getHeadSittingSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "men/heads/head1/head1-sit";
		case PlayerInfo.Head.ManHead2:
			return "men/heads/head2/head2-sit";
		case PlayerInfo.Head.ManHead3:
			return "men/heads/head3/head3-sit";
		case PlayerInfo.Head.ManHead6:
			return "men/heads/head6/head6-sit";
		case PlayerInfo.Head.ManHead14:
			return "men/heads/head14/head14-sit";
		case PlayerInfo.Head.ManHead16:
			return "men/heads/head16/head16-sit";
		case PlayerInfo.Head.ManHead17:
			return "men/heads/head17/head17-sit";
		case PlayerInfo.Head.ManHead18:
			return "men/heads/head18/head18-sit";
		case PlayerInfo.Head.ManHead19:
			return "men/heads/head19/head19-sit";
		case PlayerInfo.Head.ManHead20:
			return "men/heads/head20/head20-sit";
		case PlayerInfo.Head.ManHead21:
			return "men/heads/head21/head21-sit";
		case PlayerInfo.Head.ManHead22:
			return "men/heads/head22/head22-sit";
		case PlayerInfo.Head.ManHead23:
			return "men/heads/head23/head23-sit";
		case PlayerInfo.Head.ManHead24:
			return "men/heads/head24/head24-sit";
		case PlayerInfo.Head.ManHead25:
			return "men/heads/head25/head25-sit";
		case PlayerInfo.Head.ManHead26:
			return "men/heads/head26/head26-sit";
		case PlayerInfo.Head.ManHead27:
			return "men/heads/head27/head27-sit";
		case PlayerInfo.Head.ManHead28:
			return "men/heads/head28/head28-sit";
		case PlayerInfo.Head.ManHead29:
			return "men/heads/head29/head29-sit";
		case PlayerInfo.Head.ManHead30:
			return "men/heads/head30/head30-sit";
		case PlayerInfo.Head.ManHead31:
			return "men/heads/head31/head31-sit";
		case PlayerInfo.Head.ManHead32:
			return "men/heads/head32/head32-sit";
		case PlayerInfo.Head.ManHead33:
			return "men/heads/head33/head33-sit";
		case PlayerInfo.Head.ManHead34:
			return "men/heads/head34/head34-sit";
		case PlayerInfo.Head.ManHead35:
			return "men/heads/head35/head35-sit";
		case PlayerInfo.Head.ManHead36:
			return "men/heads/head36/head36-sit";
		case PlayerInfo.Head.ManHead37:
			return "men/heads/head37/head37-sit";
		case PlayerInfo.Head.ManHead38:
			return "men/heads/head38/head38-sit";
		case PlayerInfo.Head.ManHead39:
			return "men/heads/head39/head39-sit";
		case PlayerInfo.Head.ManHead40:
			return "men/heads/head40/head40-sit";
		case PlayerInfo.Head.ManHead42:
			return "men/heads/head42/head42-sit";
		case PlayerInfo.Head.ManHead43:
			return "men/heads/head43/head43-sit";
		case PlayerInfo.Head.ManHead44:
			return "men/heads/head44/head44-sit";
		case PlayerInfo.Head.ManHead45:
			return "men/heads/head45/head45-sit";
		case PlayerInfo.Head.ManHead46:
			return "men/heads/head46/head46-sit";
		case PlayerInfo.Head.ManHead47:
			return "men/heads/head47/head47-sit";
		case PlayerInfo.Head.ManHead48:
			return "men/heads/head48/head48-sit";
		case PlayerInfo.Head.ManHead50:
			return "men/heads/head50/head50-sit";
		case PlayerInfo.Head.ManHead51:
			return "men/heads/head51/head51-sit";
		case PlayerInfo.Head.ManHead57:
			return "men/heads/head57/head57-sit";
		case PlayerInfo.Head.ManHead58:
			return "men/heads/head58/head58-sit";
		case PlayerInfo.Head.ManHead59:
			return "men/heads/head59/head59-sit";
		case PlayerInfo.Head.ManHead60:
			return "men/heads/head60/head60-sit";
		case PlayerInfo.Head.ManHead61:
			return "men/heads/head61/head61-sit";
		case PlayerInfo.Head.ManHead62:
			return "men/heads/head62/head62-sit";
		case PlayerInfo.Head.WomanHead41:
			return "women/heads/head41/head41-sit";
		case PlayerInfo.Head.WomanHead49:
			return "women/heads/head49/head49-sit";
		case PlayerInfo.Head.WomanHead52:
			return "women/heads/head52/head52-sit";
		case PlayerInfo.Head.WomanHead53:
			return "women/heads/head53/head53-sit";
		case PlayerInfo.Head.WomanHead54:
			return "women/heads/head54/head54-sit";
		case PlayerInfo.Head.WomanHead55:
			return "women/heads/head55/head55-sit";
		case PlayerInfo.Head.WomanHead56:
			return "women/heads/head56/head56-sit";
		default:
			return "men/heads/head1/head1-sit";
		}
	}
	
	/// <summary>
	/// Dangling head sheet, using the dangle token, with the head1 fallback.
	/// </summary>
	public static string getHeadDanglingSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "men/heads/head1/head1-dangle";
		case PlayerInfo.Head.ManHead2:
			return "men/heads/head2/head2-dangle";
		case PlayerInfo.Head.ManHead3:
			return "men/heads/head3/head3-dangle";
		case PlayerInfo.Head.ManHead6:
			return "men/heads/head6/head6-dangle";
		case PlayerInfo.Head.ManHead14:
			return "men/heads/head14/head14-dangle";
		case PlayerInfo.Head.ManHead16:
			return "men/heads/head16/head16-dangle";
		case PlayerInfo.Head.ManHead17:
			return "men/heads/head17/head17-dangle";
		case PlayerInfo.Head.ManHead18:
			return "men/heads/head18/head18-dangle";
		case PlayerInfo.Head.ManHead19:
			return "men/heads/head19/head19-dangle";
		case PlayerInfo.Head.ManHead20:
			return "men/heads/head20/head20-dangle";
		case PlayerInfo.Head.ManHead21:
			return "men/heads/head21/head21-dangle";
		case PlayerInfo.Head.ManHead22:
			return "men/heads/head22/head22-dangle";
		case PlayerInfo.Head.ManHead23:
			return "men/heads/head23/head23-dangle";
		case PlayerInfo.Head.ManHead24:
			return "men/heads/head24/head24-dangle";
		case PlayerInfo.Head.ManHead25:
			return "men/heads/head25/head25-dangle";
		case PlayerInfo.Head.ManHead26:
			return "men/heads/head26/head26-dangle";
		case PlayerInfo.Head.ManHead27:
			return "men/heads/head27/head27-dangle";
		case PlayerInfo.Head.ManHead28:
			return "men/heads/head28/head28-dangle";
		case PlayerInfo.Head.ManHead29:
			return "men/heads/head29/head29-dangle";
		case PlayerInfo.Head.ManHead30:
			return "men/heads/head30/head30-dangle";
		case PlayerInfo.Head.ManHead31:
			return "men/heads/head31/head31-dangle";
		case PlayerInfo.Head.ManHead32:
			return "men/heads/head32/head32-dangle";
		case PlayerInfo.Head.ManHead33:
			return "men/heads/head33/head33-dangle";
		case PlayerInfo.Head.ManHead34:
			return "men/heads/head34/head34-dangle";
		case PlayerInfo.Head.ManHead35:
			return "men/heads/head35/head35-dangle";
		case PlayerInfo.Head.ManHead36:
			return "men/heads/head36/head36-dangle";
		case PlayerInfo.Head.ManHead37:
			return "men/heads/head37/head37-dangle";
		case PlayerInfo.Head.ManHead38:
			return "men/heads/head38/head38-dangle";
		case PlayerInfo.Head.ManHead39:
			return "men/heads/head39/head39-dangle";
		case PlayerInfo.Head.ManHead40:
			return "men/heads/head40/head40-dangle";
		case PlayerInfo.Head.ManHead42:
			return "men/heads/head42/head42-dangle";
		case PlayerInfo.Head.ManHead43:
			return "men/heads/head43/head43-dangle";
		case PlayerInfo.Head.ManHead44:
			return "men/heads/head44/head44-dangle";
		case PlayerInfo.Head.ManHead45:
			return "men/heads/head45/head45-dangle";
		case PlayerInfo.Head.ManHead46:
			return "men/heads/head46/head46-dangle";
		case PlayerInfo.Head.ManHead47:
			return "men/heads/head47/head47-dangle";
		case PlayerInfo.Head.ManHead48:
			return "men/heads/head48/head48-dangle";
		case PlayerInfo.Head.ManHead50:
			return "men/heads/head50/head50-dangle";
		case PlayerInfo.Head.ManHead51:
			return "men/heads/head51/head51-dangle";
		case PlayerInfo.Head.ManHead57:
			return "men/heads/head57/head57-dangle";
		case PlayerInfo.Head.ManHead58:
			return "men/heads/head58/head58-dangle";
		case PlayerInfo.Head.ManHead59:
			return "men/heads/head59/head59-dangle";
		case PlayerInfo.Head.ManHead60:
			return "men/heads/head60/head60-dangle";
		case PlayerInfo.Head.ManHead61:
			return "men/heads/head61/head61-dangle";
		case PlayerInfo.Head.ManHead62:
			return "men/heads/head62/head62-dangle";
		case PlayerInfo.Head.WomanHead41:
			return "women/heads/head41/head41-dangle";
		case PlayerInfo.Head.WomanHead49:
			return "women/heads/head49/head49-dangle";
		case PlayerInfo.Head.WomanHead52:
			return "women/heads/head52/head52-dangle";
		case PlayerInfo.Head.WomanHead53:
			return "women/heads/head53/head53-dangle";
		case PlayerInfo.Head.WomanHead54:
			return "women/heads/head54/head54-dangle";
		case PlayerInfo.Head.WomanHead55:
			return "women/heads/head55/head55-dangle";
		case PlayerInfo.Head.WomanHead56:
			return "women/heads/head56/head56-dangle";
		default:
			return "men/heads/head1/head1-dangle";
		}
	}
	
	/// <summary>
	/// Falling head sheet, using the fall token, with the head1 fallback.
	/// </summary>
	public static string getHeadFallingSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "men/heads/head1/head1-fall";
		case PlayerInfo.Head.ManHead2:
			return "men/heads/head2/head2-fall";
		case PlayerInfo.Head.ManHead3:
			return "men/heads/head3/head3-fall";
		case PlayerInfo.Head.ManHead6:
			return "men/heads/head6/head6-fall";
		case PlayerInfo.Head.ManHead14:
			return "men/heads/head14/head14-fall";
		case PlayerInfo.Head.ManHead16:
			return "men/heads/head16/head16-fall";
		case PlayerInfo.Head.ManHead17:
			return "men/heads/head17/head17-fall";
		case PlayerInfo.Head.ManHead18:
			return "men/heads/head18/head18-fall";
		case PlayerInfo.Head.ManHead19:
			return "men/heads/head19/head19-fall";
		case PlayerInfo.Head.ManHead20:
			return "men/heads/head20/head20-fall";
		case PlayerInfo.Head.ManHead21:
			return "men/heads/head21/head21-fall";
		case PlayerInfo.Head.ManHead22:
			return "men/heads/head22/head22-fall";
		case PlayerInfo.Head.ManHead23:
			return "men/heads/head23/head23-fall";
		case PlayerInfo.Head.ManHead24:
			return "men/heads/head24/head24-fall";
		case PlayerInfo.Head.ManHead25:
			return "men/heads/head25/head25-fall";
		case PlayerInfo.Head.ManHead26:
			return "men/heads/head26/head26-fall";
		case PlayerInfo.Head.ManHead27:
			return "men/heads/head27/head27-fall";
		case PlayerInfo.Head.ManHead28:
			return "men/heads/head28/head28-fall";
		case PlayerInfo.Head.ManHead29:
			return "men/heads/head29/head29-fall";
		case PlayerInfo.Head.ManHead30:
			return "men/heads/head30/head30-fall";
		case PlayerInfo.Head.ManHead31:
			return "men/heads/head31/head31-fall";
		case PlayerInfo.Head.ManHead32:
			return "men/heads/head32/head32-fall";
		case PlayerInfo.Head.ManHead33:
			return "men/heads/head33/head33-fall";
		case PlayerInfo.Head.ManHead34:
			return "men/heads/head34/head34-fall";
		case PlayerInfo.Head.ManHead35:
			return "men/heads/head35/head35-fall";
		case PlayerInfo.Head.ManHead36:
			return "men/heads/head36/head36-fall";
		case PlayerInfo.Head.ManHead37:
			return "men/heads/head37/head37-fall";
		case PlayerInfo.Head.ManHead38:
			return "men/heads/head38/head38-fall";
		case PlayerInfo.Head.ManHead39:
			return "men/heads/head39/head39-fall";
		case PlayerInfo.Head.ManHead40:
			return "men/heads/head40/head40-fall";
		case PlayerInfo.Head.ManHead42:
			return "men/heads/head42/head42-fall";
		case PlayerInfo.Head.ManHead43:
			return "men/heads/head43/head43-fall";
		case PlayerInfo.Head.ManHead44:
			return "men/heads/head44/head44-fall";
		case PlayerInfo.Head.ManHead45:
			return "men/heads/head45/head45-fall";
		case PlayerInfo.Head.ManHead46:
			return "men/heads/head46/head46-fall";
		case PlayerInfo.Head.ManHead47:
			return "men/heads/head47/head47-fall";
		case PlayerInfo.Head.ManHead48:
			return "men/heads/head48/head48-fall";
		case PlayerInfo.Head.ManHead50:
			return "men/heads/head50/head50-fall";
		case PlayerInfo.Head.ManHead51:
			return "men/heads/head51/head51-fall";
		case PlayerInfo.Head.ManHead57:
			return "men/heads/head57/head57-fall";
		case PlayerInfo.Head.ManHead58:
			return "men/heads/head58/head58-fall";
		case PlayerInfo.Head.ManHead59:
			return "men/heads/head59/head59-fall";
		case PlayerInfo.Head.ManHead60:
			return "men/heads/head60/head60-fall";
		case PlayerInfo.Head.ManHead61:
			return "men/heads/head61/head61-fall";
		case PlayerInfo.Head.ManHead62:
			return "men/heads/head62/head62-fall";
		case PlayerInfo.Head.WomanHead41:
			return "women/heads/head41/head41-fall";
		case PlayerInfo.Head.WomanHead49:
			return "women/heads/head49/head49-fall";
		case PlayerInfo.Head.WomanHead52:
			return "women/heads/head52/head52-fall";
		case PlayerInfo.Head.WomanHead53:
			return "women/heads/head53/head53-fall";
		case PlayerInfo.Head.WomanHead54:
			return "women/heads/head54/head54-fall";
		case PlayerInfo.Head.WomanHead55:
			return "women/heads/head55/head55-fall";
		case PlayerInfo.Head.WomanHead56:
			return "women/heads/head56/head56-fall";
		default:
			return "men/heads/head1/head1-fall";
		}
	}
	
	/// <summary>
	/// Head overlay for the fighting-game pose. Only two sheets are used: ManHead2, ManHead28 and
	/// ManHead32 map to the black variant, and every other head, female heads and the default
	/// included, maps to the white one. The FPS, RTS, MOBA and drone helpers below apply the same
	/// three-head split.
	/// </summary>
	public static string getHeadFGSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "training-heads/player-fg-head-white";
		// ManHead2 is the first of the three heads mapped to the black sheet; ManHead28 and
		// ManHead32 are the other two.
		case PlayerInfo.Head.ManHead2:
			return "training-heads/player-fg-head-black";
		case PlayerInfo.Head.ManHead3:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead6:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead14:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead16:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead17:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead18:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead19:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead20:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead21:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead22:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead23:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead24:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead25:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead26:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead27:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead28:
			return "training-heads/player-fg-head-black";
		case PlayerInfo.Head.ManHead29:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead30:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead31:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead32:
			return "training-heads/player-fg-head-black";
		case PlayerInfo.Head.ManHead33:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead34:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead35:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead36:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead37:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead38:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead39:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead40:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead42:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead43:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead44:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead45:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead46:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead47:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead48:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead50:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead51:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead57:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead58:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead59:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead60:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead61:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.ManHead62:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead41:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead49:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead52:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead53:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead54:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead55:
			return "training-heads/player-fg-head-white";
		case PlayerInfo.Head.WomanHead56:
			return "training-heads/player-fg-head-white";
		// Same white sheet as most cases, so an unmatched head is drawn with the white overlay.
		default:
			return "training-heads/player-fg-head-white";
		}
	}
	
	/// <summary>
	/// FPS pose head overlay, with the same black/white split as the fighting-game helper and fps
	/// in the file name.
	/// </summary>
	public static string getHeadFPSSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead2:
			return "training-heads/player-fps-head-black";
		case PlayerInfo.Head.ManHead3:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead6:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead14:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead16:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead17:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead18:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead19:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead20:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead21:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead22:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead23:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead24:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead25:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead26:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead27:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead28:
			return "training-heads/player-fps-head-black";
		case PlayerInfo.Head.ManHead29:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead30:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead31:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead32:
			return "training-heads/player-fps-head-black";
		case PlayerInfo.Head.ManHead33:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead34:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead35:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead36:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead37:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead38:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead39:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead40:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead42:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead43:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead44:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead45:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead46:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead47:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead48:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead50:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead51:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead57:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead58:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead59:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead60:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead61:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.ManHead62:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead41:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead49:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead52:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead53:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead54:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead55:
			return "training-heads/player-fps-head-white";
		case PlayerInfo.Head.WomanHead56:
			return "training-heads/player-fps-head-white";
		default:
			return "training-heads/player-fps-head-white";
		}
	}
	
	/// <summary>
	/// RTS pose head overlay, with the same split and rts in the file name.
	/// </summary>
	public static string getHeadRTSSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead2:
			return "training-heads/player-rts-head-black";
		case PlayerInfo.Head.ManHead3:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead6:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead14:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead16:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead17:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead18:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead19:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead20:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead21:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead22:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead23:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead24:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead25:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead26:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead27:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead28:
			return "training-heads/player-rts-head-black";
		case PlayerInfo.Head.ManHead29:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead30:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead31:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead32:
			return "training-heads/player-rts-head-black";
		case PlayerInfo.Head.ManHead33:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead34:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead35:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead36:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead37:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead38:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead39:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead40:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead42:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead43:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead44:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead45:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead46:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead47:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead48:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead50:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead51:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead57:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead58:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead59:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead60:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead61:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.ManHead62:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead41:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead49:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead52:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead53:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead54:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead55:
			return "training-heads/player-rts-head-white";
		case PlayerInfo.Head.WomanHead56:
			return "training-heads/player-rts-head-white";
		default:
			return "training-heads/player-rts-head-white";
		}
	}
	
	/// <summary>
	/// MOBA pose head overlay, with the same split and moba in the file name.
	/// </summary>
	public static string getHeadMOBASpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead2:
			return "training-heads/player-moba-head-black";
		case PlayerInfo.Head.ManHead3:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead6:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead14:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead16:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead17:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead18:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead19:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead20:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead21:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead22:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead23:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead24:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead25:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead26:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead27:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead28:
			return "training-heads/player-moba-head-black";
		case PlayerInfo.Head.ManHead29:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead30:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead31:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead32:
			return "training-heads/player-moba-head-black";
		case PlayerInfo.Head.ManHead33:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead34:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead35:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead36:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead37:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead38:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead39:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead40:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead42:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead43:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead44:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead45:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead46:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead47:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead48:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead50:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead51:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead57:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead58:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead59:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead60:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead61:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.ManHead62:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead41:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead49:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead52:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead53:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead54:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead55:
			return "training-heads/player-moba-head-white";
		case PlayerInfo.Head.WomanHead56:
			return "training-heads/player-moba-head-white";
		default:
			return "training-heads/player-moba-head-white";
		}
	}
	
	/// <summary>
	/// Drone pose head overlay. The file names follow a different form
	/// (player-vr-&lt;skin&gt;-skin-overlay) from the other training heads, but the same three
	/// heads select the black variant.
	/// </summary>
	public static string getHeadForDroneSpriteSheetName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead2:
			return "training-heads/player-vr-black-skin-overlay";
		case PlayerInfo.Head.ManHead3:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead6:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead14:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead16:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead17:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead18:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead19:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead20:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead21:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead22:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead23:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead24:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead25:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead26:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead27:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead28:
			return "training-heads/player-vr-black-skin-overlay";
		case PlayerInfo.Head.ManHead29:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead30:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead31:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead32:
			return "training-heads/player-vr-black-skin-overlay";
		case PlayerInfo.Head.ManHead33:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead34:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead35:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead36:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead37:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead38:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead39:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead40:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead42:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead43:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead44:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead45:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead46:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead47:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead48:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead50:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead51:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead57:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead58:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead59:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead60:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead61:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.ManHead62:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead41:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead49:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead52:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead53:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead54:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead55:
			return "training-heads/player-vr-white-skin-overlay";
		case PlayerInfo.Head.WomanHead56:
			return "training-heads/player-vr-white-skin-overlay";
		default:
			return "training-heads/player-vr-white-skin-overlay";
		}
	}
	
	/// <summary>
	/// Portrait sprite for a head, player-portrait-head-N with N taken from the member's name, for
	/// male and female heads alike.
	/// </summary>
	public static string getPortraitSpriteName (PlayerInfo.Head head)
	{
		switch (head) {
		case PlayerInfo.Head.ManHead1:
			return "player-portrait-head-1";
		case PlayerInfo.Head.ManHead2:
			return "player-portrait-head-2";
		case PlayerInfo.Head.ManHead3:
			return "player-portrait-head-3";
		case PlayerInfo.Head.ManHead6:
			return "player-portrait-head-6";
		case PlayerInfo.Head.ManHead14:
			return "player-portrait-head-14";
		case PlayerInfo.Head.ManHead16:
			return "player-portrait-head-16";
		case PlayerInfo.Head.ManHead17:
			return "player-portrait-head-17";
		case PlayerInfo.Head.ManHead18:
			return "player-portrait-head-18";
		case PlayerInfo.Head.ManHead19:
			return "player-portrait-head-19";
		case PlayerInfo.Head.ManHead20:
			return "player-portrait-head-20";
		case PlayerInfo.Head.ManHead21:
			return "player-portrait-head-21";
		case PlayerInfo.Head.ManHead22:
			return "player-portrait-head-22";
		case PlayerInfo.Head.ManHead23:
			return "player-portrait-head-23";
		case PlayerInfo.Head.ManHead24:
			return "player-portrait-head-24";
		case PlayerInfo.Head.ManHead25:
			return "player-portrait-head-25";
		case PlayerInfo.Head.ManHead26:
			return "player-portrait-head-26";
		case PlayerInfo.Head.ManHead27:
			return "player-portrait-head-27";
		case PlayerInfo.Head.ManHead28:
			return "player-portrait-head-28";
		case PlayerInfo.Head.ManHead29:
			return "player-portrait-head-29";
		case PlayerInfo.Head.ManHead30:
			return "player-portrait-head-30";
		case PlayerInfo.Head.ManHead31:
			return "player-portrait-head-31";
		case PlayerInfo.Head.ManHead32:
			return "player-portrait-head-32";
		case PlayerInfo.Head.ManHead33:
			return "player-portrait-head-33";
		case PlayerInfo.Head.ManHead34:
			return "player-portrait-head-34";
		case PlayerInfo.Head.ManHead35:
			return "player-portrait-head-35";
		case PlayerInfo.Head.ManHead36:
			return "player-portrait-head-36";
		case PlayerInfo.Head.ManHead37:
			return "player-portrait-head-37";
		case PlayerInfo.Head.ManHead38:
			return "player-portrait-head-38";
		case PlayerInfo.Head.ManHead39:
			return "player-portrait-head-39";
		case PlayerInfo.Head.ManHead40:
			return "player-portrait-head-40";
		case PlayerInfo.Head.ManHead42:
			return "player-portrait-head-42";
		case PlayerInfo.Head.ManHead43:
			return "player-portrait-head-43";
		case PlayerInfo.Head.ManHead44:
			return "player-portrait-head-44";
		case PlayerInfo.Head.ManHead45:
			return "player-portrait-head-45";
		case PlayerInfo.Head.ManHead46:
			return "player-portrait-head-46";
		case PlayerInfo.Head.ManHead47:
			return "player-portrait-head-47";
		case PlayerInfo.Head.ManHead48:
			return "player-portrait-head-48";
		case PlayerInfo.Head.ManHead50:
			return "player-portrait-head-50";
		case PlayerInfo.Head.ManHead51:
			return "player-portrait-head-51";
		case PlayerInfo.Head.ManHead57:
			return "player-portrait-head-57";
		case PlayerInfo.Head.ManHead58:
			return "player-portrait-head-58";
		case PlayerInfo.Head.ManHead59:
			return "player-portrait-head-59";
		case PlayerInfo.Head.ManHead60:
			return "player-portrait-head-60";
		case PlayerInfo.Head.ManHead61:
			return "player-portrait-head-61";
		case PlayerInfo.Head.ManHead62:
			return "player-portrait-head-62";
		case PlayerInfo.Head.WomanHead41:
			return "player-portrait-head-41";
		case PlayerInfo.Head.WomanHead49:
			return "player-portrait-head-49";
		case PlayerInfo.Head.WomanHead52:
			return "player-portrait-head-52";
		case PlayerInfo.Head.WomanHead53:
			return "player-portrait-head-53";
		case PlayerInfo.Head.WomanHead54:
			return "player-portrait-head-54";
		case PlayerInfo.Head.WomanHead55:
			return "player-portrait-head-55";
		case PlayerInfo.Head.WomanHead56:
			return "player-portrait-head-56";
		// The fallback is a standing head sheet path rather than a portrait name, so an unmatched
		// head returns men/heads/head1/head1-stand.
		default:
			return "men/heads/head1/head1-stand";
		}
	}
	
	/// <summary>
	/// Portrait background chosen by body color. Male bodies give
	/// player-portrait-body-&lt;color&gt; and female bodies
	/// player-portrait-body-girl-&lt;color&gt;, with girl placed before the color rather than after
	/// it as in the body sheets.
	/// </summary>
	public static string getPortraitBackgroundSpriteName (PlayerInfo.Body body)
	{
		switch (body) {
		case PlayerInfo.Body.ManBlack:
			return "player-portrait-body-black";
		case PlayerInfo.Body.ManBlue:
			return "player-portrait-body-blue";
		case PlayerInfo.Body.ManBlue2:
			return "player-portrait-body-blue2";
		case PlayerInfo.Body.ManClown:
			return "player-portrait-body-clown";
		case PlayerInfo.Body.ManGreen:
			return "player-portrait-body-green";
		case PlayerInfo.Body.ManGreen2:
			return "player-portrait-body-green2";
		case PlayerInfo.Body.ManGrey:
			return "player-portrait-body-grey";
		case PlayerInfo.Body.ManNavy:
			return "player-portrait-body-navy";
		case PlayerInfo.Body.ManOrange:
			return "player-portrait-body-orange";
		case PlayerInfo.Body.ManRed:
			return "player-portrait-body-red";
		case PlayerInfo.Body.ManRed2:
			return "player-portrait-body-red2";
		case PlayerInfo.Body.ManTan:
			return "player-portrait-body-tan";
		case PlayerInfo.Body.ManYellow:
			return "player-portrait-body-yellow";
		case PlayerInfo.Body.WomanBlack:
			return "player-portrait-body-girl-black";
		case PlayerInfo.Body.WomanBlue:
			return "player-portrait-body-girl-blue";
		case PlayerInfo.Body.WomanPink:
			return "player-portrait-body-girl-pink";
		case PlayerInfo.Body.WomanPurple:
			return "player-portrait-body-girl-purple";
		case PlayerInfo.Body.WomanTeal:
			return "player-portrait-body-girl-teal";
		// Unmatched bodies get a string that includes a folder prefix, unlike every case above.
		default:
			return "men/bodies/black/player-portrait-body-black";
		}
	}
	
	/// <summary>
	/// Fixed head for each named personality; several share a head, and five of them map to
	/// ManHead22. Personalities without a case get getRandomHead, which draws from every head
	/// value, male and female, and advances globalRand.
	/// </summary>
	public static PlayerInfo.Head getHeadForPersonality (PlayerInfo.Personality personality)
	{
		switch (personality) {
		case PlayerInfo.Personality.PooPyPie:
			return PlayerInfo.Head.ManHead51;
		case PlayerInfo.Personality.Somelt3g:
			return PlayerInfo.Head.ManHead14;
		case PlayerInfo.Personality.PhDDisrespect:
			return PlayerInfo.Head.ManHead18;
		case PlayerInfo.Personality.SodaSippin:
			return PlayerInfo.Head.ManHead19;
		case PlayerInfo.Personality.AntisepticEye:
			return PlayerInfo.Head.ManHead16;
		case PlayerInfo.Personality.Uraqtpie:
			return PlayerInfo.Head.ManHead20;
		case PlayerInfo.Personality.Darkiplier:
			return PlayerInfo.Head.ManHead17;
		case PlayerInfo.Personality.Krip:
			return PlayerInfo.Head.ManHead21;
		case PlayerInfo.Personality.TrumpCS:
			return PlayerInfo.Head.ManHead22;
		case PlayerInfo.Personality.Wreckful:
			return PlayerInfo.Head.ManHead23;
		case PlayerInfo.Personality.Dryus:
			return PlayerInfo.Head.ManHead24;
		case PlayerInfo.Personality.TwoLift:
			return PlayerInfo.Head.ManHead22;
		case PlayerInfo.Personality.zErOs:
			return PlayerInfo.Head.ManHead25;
		case PlayerInfo.Personality.MewTwoQueen:
			return PlayerInfo.Head.ManHead26;
		case PlayerInfo.Personality.Day8:
			return PlayerInfo.Head.ManHead27;
		case PlayerInfo.Personality.TryHard:
			return PlayerInfo.Head.ManHead28;
		case PlayerInfo.Personality.MegaManHart:
			return PlayerInfo.Head.ManHead29;
		case PlayerInfo.Personality.DuckJuice:
			return PlayerInfo.Head.ManHead30;
		case PlayerInfo.Personality.CohnCannibal:
			return PlayerInfo.Head.ManHead31;
		case PlayerInfo.Personality.DragonEyes:
			return PlayerInfo.Head.ManHead32;
		case PlayerInfo.Personality.Infriltrated:
			return PlayerInfo.Head.ManHead3;
		case PlayerInfo.Personality.DaBeast:
			return PlayerInfo.Head.ManHead33;
		case PlayerInfo.Personality.WhosUrDaddy:
			return PlayerInfo.Head.ManHead34;
		case PlayerInfo.Personality.TheNormalOne:
			return PlayerInfo.Head.ManHead3;
		case PlayerInfo.Personality.MiekRuss:
			return PlayerInfo.Head.ManHead2;
		case PlayerInfo.Personality.FutureGootex:
			return PlayerInfo.Head.ManHead35;
		case PlayerInfo.Personality.Fertil1ity:
			return PlayerInfo.Head.ManHead6;
		case PlayerInfo.Personality.HungryPuff:
			return PlayerInfo.Head.ManHead36;
		case PlayerInfo.Personality.TotalMuffin:
			return PlayerInfo.Head.ManHead38;
		case PlayerInfo.Personality.TronJohn:
			return PlayerInfo.Head.ManHead39;
		case PlayerInfo.Personality.HideOnBush:
			return PlayerInfo.Head.ManHead22;
		case PlayerInfo.Personality.VoidBoy:
			return PlayerInfo.Head.ManHead40;
		case PlayerInfo.Personality.UberHackerStar:
			return PlayerInfo.Head.ManHead50;
		case PlayerInfo.Personality.Dinesty:
			return PlayerInfo.Head.ManHead57;
		case PlayerInfo.Personality.GAMEvsMAN:
			return PlayerInfo.Head.ManHead42;
		case PlayerInfo.Personality.DansGames:
			return PlayerInfo.Head.ManHead38;
		case PlayerInfo.Personality.Bombers:
			return PlayerInfo.Head.ManHead22;
		case PlayerInfo.Personality.TimmyTattoo:
			return PlayerInfo.Head.ManHead43;
		case PlayerInfo.Personality.Bigheera:
			return PlayerInfo.Head.ManHead44;
		case PlayerInfo.Personality.Towely:
			return PlayerInfo.Head.ManHead45;
		case PlayerInfo.Personality.Trick2Udeer:
			return PlayerInfo.Head.ManHead22;
		case PlayerInfo.Personality.BjergerKing:
			return PlayerInfo.Head.ManHead46;
		case PlayerInfo.Personality.LYRICS:
			return PlayerInfo.Head.ManHead1;
		case PlayerInfo.Personality.Silverglove:
			return PlayerInfo.Head.ManHead47;
		case PlayerInfo.Personality.MEMESTAR:
			return PlayerInfo.Head.ManHead58;
		case PlayerInfo.Personality.TheOriginalWeed:
			return PlayerInfo.Head.ManHead48;
		case PlayerInfo.Personality.Afrocow:
			return PlayerInfo.Head.ManHead2;
		case PlayerInfo.Personality.Swiftly:
			return PlayerInfo.Head.ManHead6;
		case PlayerInfo.Personality.LowEndGod:
			return PlayerInfo.Head.ManHead2;
		case PlayerInfo.Personality.Booger2899:
			return PlayerInfo.Head.ManHead59;
		case PlayerInfo.Personality.NerdSquared:
			return PlayerInfo.Head.ManHead60;
		case PlayerInfo.Personality.Etalicks:
			return PlayerInfo.Head.ManHead21;
		case PlayerInfo.Personality.southernlion:
			return PlayerInfo.Head.ManHead61;
		case PlayerInfo.Personality.Mathas:
			return PlayerInfo.Head.ManHead44;
		case PlayerInfo.Personality.Quilt18:
			return PlayerInfo.Head.ManHead62;
		case PlayerInfo.Personality.Broccolismile:
			return PlayerInfo.Head.ManHead46;

		// From here on the cases return Woman heads, matching the block that getBodyForPersonality
		// gives female bodies; only the final case after them returns a male head.
		case PlayerInfo.Personality.Krazytron:
			return PlayerInfo.Head.WomanHead56;
		case PlayerInfo.Personality.LegendaryLmao:
			return PlayerInfo.Head.WomanHead41;
		case PlayerInfo.Personality.PinkSprinkles:
			return PlayerInfo.Head.WomanHead49;
		case PlayerInfo.Personality.lillsquirrel:
			return PlayerInfo.Head.WomanHead52;
		case PlayerInfo.Personality.ZombiePony:
			return PlayerInfo.Head.WomanHead53;
		case PlayerInfo.Personality.Pocket:
			return PlayerInfo.Head.WomanHead54;
		case PlayerInfo.Personality.Pokeyman:
			return PlayerInfo.Head.WomanHead55;
		case PlayerInfo.Personality.AllInIty:
			return PlayerInfo.Head.WomanHead55;
		case PlayerInfo.Personality.SnipingWolf:
			return PlayerInfo.Head.WomanHead56;
		case PlayerInfo.Personality.Victor:
			return PlayerInfo.Head.WomanHead55;
		case PlayerInfo.Personality.TheDuckling:
			return PlayerInfo.Head.WomanHead41;
		case PlayerInfo.Personality.Tiramisu:
			return PlayerInfo.Head.WomanHead55;
		case PlayerInfo.Personality.JellyKean:
			return PlayerInfo.Head.WomanHead41;
		case PlayerInfo.Personality.rainbowchildz:
			return PlayerInfo.Head.WomanHead55;
		case PlayerInfo.Personality.Rick:
			return PlayerInfo.Head.ManHead1;
		// The random head is not coordinated with the body: for the same unmatched personality,
		// getBodyForPersonality draws independently from getRandomBody.
		default:
			return getRandomHead ();
		}
	}
	
	/// <summary>
	/// Body for a personality. Two personalities in the first block get ManBlack and one later
	/// personality gets ManBlue2. Every other named case draws at random, from getRandomMaleBody
	/// for those given male heads and from getRandomFemaleBody for those given female heads, so the
	/// same personality can get a different body on each call.
	/// </summary>
	public static PlayerInfo.Body getBodyForPersonality (PlayerInfo.Personality personality)
	{
		switch (personality) {
		case PlayerInfo.Personality.PooPyPie:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Somelt3g:
			return getRandomMaleBody ();
		// A fixed body, so this case takes no random draw.
		case PlayerInfo.Personality.PhDDisrespect:
			return PlayerInfo.Body.ManBlack;
		case PlayerInfo.Personality.SodaSippin:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.AntisepticEye:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Uraqtpie:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Darkiplier:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Krip:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TrumpCS:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Wreckful:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Dryus:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TwoLift:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.zErOs:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.MewTwoQueen:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Day8:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TryHard:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.MegaManHart:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.DuckJuice:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.CohnCannibal:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.DragonEyes:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Infriltrated:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.DaBeast:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.WhosUrDaddy:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TheNormalOne:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.MiekRuss:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.FutureGootex:
			return PlayerInfo.Body.ManBlack;
		case PlayerInfo.Personality.Fertil1ity:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.HungryPuff:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TotalMuffin:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TronJohn:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.HideOnBush:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.VoidBoy:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.UberHackerStar:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Dinesty:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.GAMEvsMAN:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.DansGames:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Bombers:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TimmyTattoo:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Bigheera:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Towely:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Trick2Udeer:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.BjergerKing:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.LYRICS:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Silverglove:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.MEMESTAR:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.TheOriginalWeed:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Afrocow:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Swiftly:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.LowEndGod:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Booger2899:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.NerdSquared:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Etalicks:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.southernlion:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Mathas:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Quilt18:
			return getRandomMaleBody ();
		case PlayerInfo.Personality.Broccolismile:
			return getRandomMaleBody ();
		// Female-head personalities draw from getRandomFemaleBody, which uses UnityEngine.Random
		// rather than globalRand.
		case PlayerInfo.Personality.Krazytron:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.LegendaryLmao:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.PinkSprinkles:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.lillsquirrel:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.ZombiePony:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.Pocket:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.Pokeyman:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.AllInIty:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.SnipingWolf:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.Victor:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.TheDuckling:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.Tiramisu:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.JellyKean:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.rainbowchildz:
			return getRandomFemaleBody ();
		case PlayerInfo.Personality.Rick:
			return PlayerInfo.Body.ManBlue2;
		// Unmatched personalities may get any body, male or female, regardless of which head
		// getRandomHead picked for them.
		default:
			return getRandomBody ();
		}
	}
	
	/// <summary>
	/// Display name for a personality. Many names match the member name, but some differ in
	/// spacing, case or spelling, so the member name is not a substitute. Unmatched personalities
	/// get randomPlayerName, which removes the name it returns from the shared pool.
	/// </summary>
	public static string getNameForPersonality (PlayerInfo.Personality personality)
	{
		switch (personality) {
		case PlayerInfo.Personality.PooPyPie:
			return "PooPyPie";
		case PlayerInfo.Personality.Somelt3g:
			return "SomeIt3g";
		case PlayerInfo.Personality.PhDDisrespect:
			return "PhD. Disrespect";
		case PlayerInfo.Personality.SodaSippin:
			return "Soda Sippin";
		case PlayerInfo.Personality.AntisepticEye:
			return "Antisepticeye";
		case PlayerInfo.Personality.Uraqtpie:
			return "ur a qt pie";
		case PlayerInfo.Personality.Darkiplier:
			return "Darkiplier";
		case PlayerInfo.Personality.Krip:
			return "Krip";
		case PlayerInfo.Personality.TrumpCS:
			return "TrumpCS";
		case PlayerInfo.Personality.Wreckful:
			return "Wreckful";
		case PlayerInfo.Personality.Dryus:
			return "Dryus";
		case PlayerInfo.Personality.TwoLift:
			return "TwoLift";
		case PlayerInfo.Personality.zErOs:
			return "zErOs";
		case PlayerInfo.Personality.MewTwoQueen:
			return "MewTwoQueen";
		case PlayerInfo.Personality.Day8:
			return "Day8";
		case PlayerInfo.Personality.TryHard:
			return "TriHard";
		case PlayerInfo.Personality.MegaManHart:
			return "MegaManHart";
		case PlayerInfo.Personality.DuckJuice:
			return "DuckJuice";
		case PlayerInfo.Personality.CohnCannibal:
			return "CohnCannibal";
		case PlayerInfo.Personality.DragonEyes:
			return "DragonEyes";
		case PlayerInfo.Personality.Infriltrated:
			return "Infiltraded";
		case PlayerInfo.Personality.DaBeast:
			return "Da Beast";
		case PlayerInfo.Personality.WhosUrDaddy:
			return "WhosUrDaddy";
		case PlayerInfo.Personality.TheNormalOne:
			return "TheNormalOne";
		case PlayerInfo.Personality.MiekRuss:
			return "MiekRuss";
		case PlayerInfo.Personality.FutureGootex:
			return "FutureGootex";
		case PlayerInfo.Personality.Fertil1ity:
			return "Fertil1ty";
		case PlayerInfo.Personality.HungryPuff:
			return "HungryPuff";
		case PlayerInfo.Personality.TotalMuffin:
			return "TotalMuffin";
		case PlayerInfo.Personality.TronJohn:
			return "TronJohn";
		case PlayerInfo.Personality.HideOnBush:
			return "Hide On Bush";
		case PlayerInfo.Personality.VoidBoy:
			return "Void Boy";
		case PlayerInfo.Personality.UberHackerStar:
			return "UberHackerStar";
		case PlayerInfo.Personality.Dinesty:
			return "Dinesty";
		case PlayerInfo.Personality.GAMEvsMAN:
			return "GAMEvsMAN";
		case PlayerInfo.Personality.DansGames:
			return "DansGames";
		case PlayerInfo.Personality.Bombers:
			return "Bombers";
		case PlayerInfo.Personality.TimmyTattoo:
			return "TimmyTattoo";
		case PlayerInfo.Personality.Bigheera:
			return "Bigheera";
		case PlayerInfo.Personality.Towely:
			return "Towely";
		case PlayerInfo.Personality.Trick2Udeer:
			return "Trick2Udeer";
		case PlayerInfo.Personality.BjergerKing:
			return "BjergerKing";
		case PlayerInfo.Personality.LYRICS:
			return "LYRICS";
		case PlayerInfo.Personality.Silverglove:
			return "SilverGlove";
		case PlayerInfo.Personality.MEMESTAR:
			return "MEMESTAR";
		case PlayerInfo.Personality.TheOriginalWeed:
			return "TheOriginalWeed";
		case PlayerInfo.Personality.Afrocow:
			return "Afrocow";
		case PlayerInfo.Personality.Swiftly:
			return "Swiftly";
		case PlayerInfo.Personality.LowEndGod:
			return "LowEndGod";
		case PlayerInfo.Personality.Booger2899:
			return "Booger2899";
		case PlayerInfo.Personality.NerdSquared:
			return "nerdsquared";
		case PlayerInfo.Personality.Etalicks:
			return "Etalicks";
		case PlayerInfo.Personality.southernlion:
			return "southernlion";
		case PlayerInfo.Personality.Mathas:
			return "Mathas";
		case PlayerInfo.Personality.Quilt18:
			return "Quilt18";
		case PlayerInfo.Personality.Broccolismile:
			return "Broccolismile";

		case PlayerInfo.Personality.Krazytron:
			return "Krazytron";
		case PlayerInfo.Personality.LegendaryLmao:
			return "LegendaryLmao";
		case PlayerInfo.Personality.PinkSprinkles:
			return "Pink Sprinkles";
		case PlayerInfo.Personality.lillsquirrel:
			return "lilsquirrel";
		case PlayerInfo.Personality.ZombiePony:
			return "ZombiePony";
		case PlayerInfo.Personality.Pocket:
			return "Pocket";
		case PlayerInfo.Personality.Pokeyman:
			return "pokeyman";
		case PlayerInfo.Personality.AllInIty:
			return "All In Ity";
		case PlayerInfo.Personality.SnipingWolf:
			return "SnipingWolf";
		case PlayerInfo.Personality.Victor:
			return "Victor";
		case PlayerInfo.Personality.TheDuckling:
			return "TheDuckling";
		case PlayerInfo.Personality.Tiramisu:
			return "Tiramisu";
		case PlayerInfo.Personality.JellyKean:
			return "Jelly Kean";
		case PlayerInfo.Personality.rainbowchildz:
			return "rainbowchildz";
		case PlayerInfo.Personality.Rick:
			return "Rick";
		// Each call for an unmatched personality takes another name out of playerNames, so calling
		// this twice for the same player yields two different names.
		default:
			return randomPlayerName ();
		}
	}
	
	/// <summary>
	/// Picks a body from the first 13 entries of PlayerInfo.Body as returned by Enum.GetValues,
	/// which orders them by numeric value. The split at index 13 is shared with
	/// getRandomFemaleBody, so the two methods draw from disjoint slices of the same array.
	/// </summary>
	private static PlayerInfo.Body getRandomMaleBody ()
	{
		System.Array bodies = System.Enum.GetValues (typeof(PlayerInfo.Body));
		// Three values are taken from globalRand on each call, and the third seeds a new
		// System.Random, so each call moves the shared generator on by three values.
		globalRand.Next ();
		globalRand.Next ();
		int seed = globalRand.Next ();
		System.Random rand = new System.Random (seed);
		// rand.Next (13) returns 0 to 12. GetValue returns the entry as object, and the cast turns
		// it back into PlayerInfo.Body.
		PlayerInfo.Body body = (PlayerInfo.Body)bodies.GetValue (rand.Next (13));
		return body;
	}
	
	/// <summary>
	/// Like getRandomMaleBody but over the whole values array: rand.Next (bodies.Length) returns 0
	/// to Length - 1, so any body can come back.
	/// </summary>
	private static PlayerInfo.Body getRandomBody ()
	{
		System.Array bodies = System.Enum.GetValues (typeof(PlayerInfo.Body));
		globalRand.Next ();
		globalRand.Next ();
		int seed = globalRand.Next ();
		System.Random rand = new System.Random (seed);
		PlayerInfo.Body body = (PlayerInfo.Body)bodies.GetValue (rand.Next (bodies.Length));
		return body;
	}
	
	/// <summary>
	/// Picks from index 13 up to the last entry of the values array. Random here is
	/// UnityEngine.Random, since UnityEngine is the only namespace imported that has one, and its
	/// int Range excludes the upper bound, so index bodies.Length is never used. globalRand is not
	/// touched.
	/// </summary>
	private static PlayerInfo.Body getRandomFemaleBody ()
	{
		System.Array bodies = System.Enum.GetValues (typeof(PlayerInfo.Body));
		PlayerInfo.Body body = (PlayerInfo.Body)bodies.GetValue (Random.Range (13, bodies.Length));
		return body;
	}
	
	/// <summary>
	/// Any head value can be returned. The draw works like getRandomBody: three values from
	/// globalRand, with the third seeding a fresh System.Random whose Next (heads.Length) picks the
	/// index.
	/// </summary>
	private static PlayerInfo.Head getRandomHead ()
	{
		System.Array heads = System.Enum.GetValues (typeof(PlayerInfo.Head));
		
		globalRand.Next ();
		globalRand.Next ();
		int seed = globalRand.Next ();
		System.Random rand = new System.Random (seed);
		// GetValue returns the entry as object, and the cast turns it back into PlayerInfo.Head.
		PlayerInfo.Head head = (PlayerInfo.Head)heads.GetValue (rand.Next (heads.Length));
		return head;
	}
	
	/// <summary>
	/// Shared generator behind the random body and head helpers. It is created without a seed, and
	/// each helper call advances it by three values; being public, it can also be drawn from
	/// outside this class.
	/// </summary>
	public static System.Random globalRand = new System.Random ();
	/// <summary>
	/// Pool of generated player names shared by the whole program. randomPlayerName removes each
	/// name it hands out and addPlayerName appends one, so the pool shrinks as names are used and
	/// grows as they are returned.
	/// </summary>
	static List<string> playerNames = new List<string> (new string[] {
		"CampingNoob",
		"Senpai",
		"1337h4x0r",
		"n0sc0p3r420Bl4zeIt",
		"UninstallNoob",
		"MidOrFeed",
		"ToxicLord",
		"AutoSn1p3r",
		"ToxicPlayer",
		"ThaCarry",
		"TopOrFeed",
		"ADCorFEED",
		"BestFeederNA",
		"ValKillmore",
		"HahaYeahDudeGregHillberg",
		"SpawnCamper",
		"SoSalty",
		"xXx1337xXx",
		"CrySomeMore?JuggaloNasty",
		"SuWaN",
		"FaceRoller",
		"KingYuri",
		"KOFighter",
		"paFFy",
		"lCoMpLeXlSubchess",
		"ShansSyncretic69",
		"Jubai",
		"Zartos",
		"LaserJesus",
		"ShineHead",
		"CalmWind",
		"MoonspiritTK",
		"blackH",
		"Swein",
		"Sverker",
		"JuggaDaLuga",
		"DejVeid",
		"Rajjan",
		"Gogonzala",
		"Furundum",
		"Smet",
		"Falafel"
	});
	
	/// <summary>
	/// Draws a random name from playerNames and removes it, so it is not handed out again until it
	/// is added back. Random.Range (0, Count) yields 0 to Count - 1. When the pool is empty the
	/// call becomes Range (0, 0), which yields 0, and indexing the empty list throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public static string randomPlayerName ()
	{
		
		string s = playerNames [Random.Range (0, playerNames.Count)];
		// Remove drops only the first equal string, so if addPlayerName has put the same name in
		// twice, one copy stays in the pool.
		playerNames.Remove (s);
		return s;
	}
	
	/// <summary>
	/// Appends without checking for duplicates, so a name added while it is still in the pool can
	/// be drawn twice.
	/// </summary>
	public static void addPlayerName (string name)
	{
		playerNames.Add (name);
	}
	
	/// <summary>
	/// Fixed three-letter clan tags. Unlike playerNames, this list is only read and never modified
	/// in this class, so tags can repeat.
	/// </summary>
	static List<string> clanNames = new List<string> (new string[] {
		"XKT",
		"SVN",
		"SUB",
		"DOM",
		"PXS",
		"GUJ",
		"HAX",
		"XLZ",
		"EZZ"
	});
	
	/// <summary>
	/// Returns a random clan tag without removing it; Random.Range (0, Count) gives an index from 0
	/// to 8 for the nine tags.
	/// </summary>
	public static string getRandomClanName ()
	{
		return clanNames [Random.Range (0, clanNames.Count)];
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
