/*
 * Plays championships end to end, through the world map, the entry dialogue and the countdown. It
 * checks the rewards of a win, which game a player in a given slot plays, and the losses of a
 * surrender. MiniGameTests, in the same file, starts each kind of mini-game for a player at a
 * training station. It checks that Play.Win ends a round with the hit image and a wrong click ends
 * it with the miss image. Both classes reach the player through GameController.players and rely on
 * Scene.Run commands advancing game time in order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChampionshipTests
{
    /// <summary>
    /// The first entry of GameController.players, which these tests treat as the player a new game
    /// starts with.
    /// </summary>
    static Player Player => GameController.players.Values.First().GetComponent<Player>();

    /// <summary>A championship on the open map with the one player, through the dialogue to the countdown.</summary>
    static void EnterChampionship(string location = "StarterIsland/StarterIslandChamp")
    {
        Scene.Run("call GameController.showWorldMap", "wait 1", "click @WorldMap/mapHolder/map/" + location);
        // Scene.Choose answers the choice the map click brings up, and only then does the entry UI
        // start the contest.
        Scene.Choose();
        Scene.Run("call ContestEntryUI.startContest", "wait 6");
        // Space advances the dialogue; the 30-press bound makes a stuck dialogue fail the
        // assertion below instead of looping forever.
        for (int i = 0; i < 30 && DialogueController.controller.active; i++) Scene.Run("key Space");
        Assert.False(DialogueController.controller.active);
        Scene.Run("wait 5");
    }

    [Fact]
    public void WinningTheStarterChampionshipGivesATrophyAndTheRewards()
    {
        Scene.NewGame();
        EnterChampionship();
        var contest = GameController.controller.contests[Contest.ContestID.StarterIslandChamp].GetComponent<Contest>();
        // The FPS skill cap is read before play so the test can show the win leaves it unchanged.
        int caps = Player.playerInfo.skillCaps[Utils.GameType.FPS];
        // Ninety seconds of play are expected to finish the contest with a win.
        Scene.Run("wait 90");

        Assert.Equal(1, Game.current.trophies);
        // A new game holds 150 money and no fame, so each reward shows up added to those amounts.
        Assert.Equal(150 + contest.moneyReward1, Game.current.money);
        Assert.Equal(contest.fameReward1, Game.current.fame);
        Assert.True(Game.current.unlocks[Utils.Unlocks.Africa]);
        Assert.Equal(1, Game.current.journal.contestStarWins[Contest.ContestID.StarterIslandChamp]);
        Assert.Equal(caps, Player.playerInfo.skillCaps[Utils.GameType.FPS]);
        Assert.True(Scene.Get<WinFailUI>().manualWinUI.activeSelf);
        // The crowd's camera flashes go on now and then, but each goes away by itself.
        Scene.Run("call ManualWinUI.close", "wait 30");
        // Flashes come and go, so the check only bounds the number of children instead of
        // requiring zero.
        Assert.InRange(TournamentController.controller.flashHolder.childCount, 0, 10);
        // Back in the house by day, the day's music plays again and not the night's.
        Assert.DoesNotContain(SoundController.controller.GetComponents<AudioSource>(), a => a.isPlaying && a.clip == SpriteLoader.loader.getSound("House_TrackNight"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void APlayerInTheSecondSlotPlaysTheSecondSlotsGame()
    {
        Scene.NewGame();
        var cairo = GameController.controller.contests[Contest.ContestID.Cairo].GetComponent<Contest>();
        // Cairo's game types are listed by slot, with FPS first and FG second.
        Assert.Equal(new[] { Utils.GameType.FPS, Utils.GameType.FG }, cairo.gameTypes);
        // The player goes into the second slot, after a null, so the round that starts should be
        // the FG game of that slot.
        TournamentController.controller.startTournament(new System.Collections.Generic.List<Player> { null, Player }, cairo);
        Scene.Run("wait 6");
        for (int i = 0; i < 40 && DialogueController.controller.active; i++) Scene.Run("key Space");
        // Waits up to ten seconds, in 0.1-second steps, for a mini-game to start.
        for (int i = 0; i < 100 && MiniGameController.controller.miniGames.Count == 0; i++) Scene.Run("wait 0.1");
        Assert.NotNull(MiniGameController.controller.miniGames.Single().GetComponent<FGMiniGame>());
    }

    [Fact]
    public void SurrenderingLosesTheChampionshipAndTheFameItShows()
    {
        Scene.NewGame();
        Game.current.unlocks[Utils.Unlocks.Africa] = true;
        Game.current.medals = 3;
        // Starting from 600 fame lets the surrender's loss be read as 600 minus fameLoss; the
        // world map is opened and the region-unlock UI closed before Cairo is entered.
        Scene.Run("call Bank.giveFame 600", "call Bank.giveMoney 1000", "call GameController.showWorldMap", "wait 10", "call RegionUnlockUI.close", "call GameController.closeWorldMap");
        EnterChampionship("Africa/Cairo");
        var cairo = GameController.controller.contests[Contest.ContestID.Cairo].GetComponent<Contest>();
        Assert.True(TournamentController.controller.canvas.enabled);
        // Cancelling must hide the surrender UI without ending the championship.
        Scene.Run("call TournamentController.showSurrender", "call TournamentController.cancelSurrender");
        Assert.False(TournamentController.controller.surrenderUI.activeSelf);
        Scene.Run("call TournamentController.showSurrender", "call TournamentController.surrender", "wait 1");
        Assert.True(Scene.Get<WinFailUI>().loseUI.activeSelf);
        // The screen dump lists UI text as path: value, so the lose screen must show the contest's
        // fameLoss.
        Assert.Contains("WinFailUI/LoseUI/fameLossText: " + cairo.fameLoss, Scene.Run("screen"));
        Assert.Equal(600 - cairo.fameLoss, Game.current.fame);
        Assert.Equal(0, Game.current.trophies);
        Assert.Empty(MiniGameController.controller.miniGames);
    }
}

public class MiniGameTests
{
    static Player Player => GameController.players.Values.First().GetComponent<Player>();

    /// <summary>A round of a mini-game for the player training at the station, as its alert starts one.</summary>
    static T Start<T>(Utils.GameType type) where T : MiniGame
    {
        MiniGameController.controller.startMiniGame(type, Player, Player.transform.position);
        // Returns the first T found, so callers run one round at a time and let Won close the
        // previous round first.
        Play.Explained();
        Scene.Run("wait 1.2");
        return Object.FindObjectOfType<T>();
    }

    static string At(GameObject g) => "@" + EngineView.Path(g);

    /// <summary>Which ending the round showed: the hit or the miss.</summary>
    static bool Won(GameObject exitHit, GameObject exitMiss)
    {
        bool hit = exitHit.GetComponent<Image>().enabled, miss = exitMiss.GetComponent<Image>().enabled;
        // Exactly one of the two exit images must be enabled, so the round has ended with a single
        // outcome.
        Assert.NotEqual(hit, miss);
        // The extra second lets the round close; the player must be out of the mini-game before
        // the next Start.
        Scene.Run("wait 1");
        Assert.False(Player.inMiniGame);
        return hit;
    }

    static void AtTheStation()
    {
        Scene.NewGame();
        // Tile #17 is index 16, where DragTests finds a TrainingStation.
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#17");
    }

    [Fact]
    public void FPS()
    {
        AtTheStation();
        var game = Start<FPSMiniGame>(Utils.GameType.FPS);
        // Play.Win is retried every 0.1 seconds, up to 30 times, until it reports a winning move.
        for (int i = 0; i < 30 && !Play.Win(game); i++) Scene.Run("wait 0.1");
        Assert.True(Won(game.exitHit, game.exitMiss));
        game = Start<FPSMiniGame>(Utils.GameType.FPS);
        // A click on the game's own object, 1.2 seconds in, is expected to miss.
        Scene.Run("wait 1.2", "mouse " + At(game.gameObject) + " 0");
        Assert.False(Won(game.exitHit, game.exitMiss));
    }

    [Fact]
    public void FG()
    {
        AtTheStation();
        var game = Start<FGMiniGame>(Utils.GameType.FG);
        Assert.True(Play.Win(game));
        Assert.True(Won(game.exitHit, game.exitMiss));
        Assert.True(Game.current.playedFirstFG);
        game = Start<FGMiniGame>(Utils.GameType.FG);
        Scene.Run("mouse " + At(game.leftHand) + " 0");
        Assert.False(Won(game.exitHit, game.exitMiss));
        // A hand raised over the head guards it: a click there misses.
        game = Start<FGMiniGame>(Utils.GameType.FG);
        game.leftHand.transform.position = game.head.transform.position;
        Scene.Run("mouse " + At(game.head) + " 0");
        Assert.False(Won(game.exitHit, game.exitMiss));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void RTS()
    {
        AtTheStation();
        var game = Start<RTSMiniGame>(Utils.GameType.RTS);
        Assert.True(Play.Win(game));
        Assert.True(Won(game.exitHit, game.exitMiss));
        game = Start<RTSMiniGame>(Utils.GameType.RTS);
        // The first active red button is clicked, which the test expects to lose the round.
        var red = new[] { game.rockButtonRed, game.paperButtonRed, game.scissorButtonRed }.First(b => b.activeSelf);
        Scene.Run("click " + At(red));
        Assert.False(Won(game.exitHit, game.exitMiss));
    }

    [Fact]
    public void MOBA()
    {
        AtTheStation();
        var game = Start<MobaMiniGame>(Utils.GameType.MOBA);
        Scene.Run("wait 1");
        Assert.True(Play.Win(game));
        Assert.True(Won(game.exitHit, game.exitMiss));

        game = Start<MobaMiniGame>(Utils.GameType.MOBA);
        // Clicks the first sign image that is visible (alpha above zero), which the test expects
        // to lose the round.
        Scene.Run("wait 1", "click " + At(game.signImages.First(s => s.GetComponent<Image>().color.a > 0)));
        Assert.False(Won(game.exitHit, game.exitMiss));
    }
}
