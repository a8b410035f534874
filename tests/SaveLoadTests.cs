/*
 * Saves a game to slot 1, restarts the scene on the same data folder and loads that slot. It then
 * compares snapshots of money, fame, players, placed items with desk colours, and unlocks taken
 * before and after. Further tests cover a contest in progress, a placed drone, and how the load
 * screen treats empty and occupied slots. Describe and Items turn state into strings, so values
 * compare across the reload even though every object is new.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveLoadTests
{
    /// <summary>
    /// Gives "name@tile:skills", for example "name@15:1,2". The tile is -1 when the player is on
    /// none, and skills are ordered by key so dictionary order cannot change the string.
    /// </summary>
    static string Describe(GameObject player)
    {
        var p = player.GetComponent<Player>();
        var tile = p.placedOnTile != null ? p.placedOnTile.GetComponent<Tile>().index : -1;
        return p.playerInfo.name + "@" + tile + ":" + string.Join(",", p.playerInfo.skills.OrderBy(s => s.Key).Select(s => s.Value));
    }

    /// <summary>
    /// Gives one "index:itemId" entry per occupied tile, with "/colour" added for desk sets. A desk
    /// spanning two tiles appears under both.
    /// </summary>
    static string Items() => string.Join(";", GameController.controller.tiles.Select(t => t.GetComponent<Tile>())
        .Where(t => t.objectInSlot != null).Select(t =>
        {
            var set = t.objectInSlot.GetComponent<DeskSet>();
            return t.index + ":" + t.objectInSlot.GetComponent<SlotObject>().itemId + (set != null ? "/" + set.monitor.GetComponent<Item>().color : "");
        }));

    [Fact]
    public void ASavedGameLoadsBackTheSameWorld()
    {
        Scene.NewGame();
        // Hires a second player, then colours the starting desk's monitor with colour 2 through
        // the upgrade button on tile index 12. Money and fame are added, and five seconds pass
        // before saving.
        Scene.Run("call UIController.showRecruitUI", "call RecruitUI.hireCandidate",
            "mouse @Game/Ground/GroundTile(Clone)#13/upgradeCanvas", "click @Game/Ground/GroundTile(Clone)#13/upgradeCanvas/upgradeButton",
            "call ChooseColorUI.selectMonitor", "call ChooseColorUI.setItemColor 2", "call UIController.hideChooseColor",
            "call Bank.giveMoney 500", "call Bank.giveFame 40", "wait 5");
        // Set directly so that a true unlock is there to survive the save.
        Game.current.unlocks[Utils.Unlocks.Bed2] = true;
        // The save shows SAVING... at once and GAME SAVED! only after the next second.
        var screen = Scene.Run("call UIController.showOptionsMenu", "call OptionsMenu.saveGame", "screen");
        Assert.Contains("saveLoadText: SAVING...", screen);
        Assert.Contains("saveLoadText: GAME SAVED!", Scene.Run("wait 1", "screen"));

        float money = Game.current.money;
        int fame = Game.current.fame;
        var players = GameController.players.Values.Select(Describe).OrderBy(s => s).ToList();
        var items = Items();
        var unlocks = Game.current.unlocks.Where(u => u.Value).Select(u => u.Key).ToList();
        Assert.Equal(2, players.Count);
        // Every tile linked to a room belongs to the one room kept in the game data.
        Assert.Equal(GameController.controller.tiles.Count(t => t.GetComponent<Tile>().room != null), Game.current.rooms.Single().roomTiles.Count);
        Assert.Contains("/" + (Utils.Colors)2, items);

        Scene.Start(keepData: true);
        Assert.Contains("LoadUI/Slot1/TimeText: 0:00", Scene.Run("call LoadUI.show false", "screen"));
        Scene.Run("click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");

        // Money is compared to one decimal and then as the two-decimal HUD text.
        Assert.Equal(money, Game.current.money, 1);
        Assert.Equal(fame, Game.current.fame);
        Assert.Equal(players, GameController.players.Values.Select(Describe).OrderBy(s => s).ToList());
        Assert.All(GameController.players.Values, p => Assert.NotNull(p.GetComponent<Player>().portrait));
        Assert.Equal(items, Items());
        Assert.Equal(unlocks, Game.current.unlocks.Where(u => u.Value).Select(u => u.Key).ToList());
        Assert.Contains("Game/Bank/moneyText: " + money.ToString("F2"), Scene.Run("screen"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AContestUnderWayGoesOnAfterALoad()
    {
        Scene.NewGame();
        Scene.Run("call GameController.showWorldMap", "wait 1", "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto");
        Scene.Choose();
        // The save is made ten seconds into the contest, with the world map closed first.
        Scene.Run("call ContestEntryUI.startContest", "wait 10", "call GameController.closeWorldMap",
            "call UIController.showOptionsMenu", "call OptionsMenu.saveGame", "wait 1");

        Scene.Start(keepData: true);
        Scene.Run("call LoadUI.show false", "click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");
        var contest = GameController.controller.contests[Contest.ContestID.StarterIslandAuto].GetComponent<Contest>();
        Assert.True(contest.contestStarted);
        // After the load the contest is still running with 15 to 20 seconds left, and the player
        // stays hidden while away.
        Assert.InRange(contest.timeLeft, 15, 20);
        Assert.False(GameController.players.Values.Single().activeSelf);
        // 25 more seconds end the contest. The player comes back and the journal holds 3 star wins
        // for it.
        Scene.Run("wait 25");
        Assert.False(contest.contestStarted);
        Assert.True(GameController.players.Values.Single().activeSelf);
        Assert.Equal(3, Game.current.journal.contestStarWins[Contest.ContestID.StarterIslandAuto]);
    }

    [Fact]
    public void APlacedDroneIsKeptByASave()
    {
        Scene.NewGame();
        // Accepts the drone challenge and places the drone on tile #11, index 10. The five-second
        // wait lets it lose some health before the save.
        Scene.Run("call ChallengeUI.spawnChallenge", "click @Game/ChallengeUI/holder/DroneChallenge1XUI(Clone)/acceptButton",
            "mouse @Game/Ground/GroundTile(Clone)#11", "mouse @Game/Ground/GroundTile(Clone)#11 0", "wait 5",
            "call UIController.showOptionsMenu", "call OptionsMenu.saveGame", "wait 1");
        float health = Object.FindObjectOfType<Drone>().health;

        Scene.Start(keepData: true);
        Scene.Run("call LoadUI.show false", "click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");
        var drone = Object.FindObjectOfType<Drone>();
        Assert.Same(drone.gameObject, GameController.controller.tiles[10].GetComponent<Tile>().objectInSlot);
        Assert.Equal(health, drone.health);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EmptySlotsDoNotLoadAndAnOccupiedSlotAsksBeforeItIsOverwritten()
    {
        Scene.NewGame();
        // The restart keeps slot 1 from NewGame, while slot 2 was never written.
        Scene.Start(keepData: true);
        // "show false" opens the screen for loading. An empty slot loads nothing and the title
        // screen stays.
        Scene.Run("call LoadUI.show false", "click @LoadUI/Slot2", "call LoadUI.clickActionButton");
        Assert.Contains("TitleScreen/versionText", Scene.Run("screen"));
        Assert.Empty(GameController.players);

        // "show true" opens it for a new game, and slot 1, already holding a save, asks first.
        Scene.Run("call LoadUI.show true", "click @LoadUI/Slot1", "call LoadUI.clickActionButton");
        Assert.Contains("ARE YOU SURE?", Scene.Run("screen"));
        Scene.Run("call AlertUI.noButton");
        Assert.Empty(GameController.players);
        // Only the yes answer overwrites slot 1 and starts the new game with its one player.
        Scene.Run("call LoadUI.clickActionButton", "call AlertUI.yesButton");
        Assert.Single(GameController.players);
        Assert.DoesNotContain("TitleScreen/versionText", Scene.Run("screen"));
    }
}
