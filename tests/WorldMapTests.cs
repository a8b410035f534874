/*
 * Checks the world map's contests: an automated contest's cost, absence and rewards, a
 * championship announcement that pauses play, a locked city's fame requirement, a refused start
 * for lack of money, and the star chances shown before entry. Each test starts a new game, sets
 * unlocks, fame or money on Game.current directly, and drives the interface with Scene.Run
 * commands. Expected values are read from the Contest components, so the checks follow each
 * contest's configured cost, duration and rewards rather than fixed numbers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldMapTests
{
    [Fact]
    public void AnAutomatedContestSendsThePlayersAwayAndPaysOnReturn()
    {
        Scene.NewGame();
        Game.current.unlocks[Utils.Unlocks.Bonus2x] = true;
        Scene.Run("call UIController.showRecruitUI", "call RecruitUI.hireCandidate", "call GameController.showWorldMap", "wait 1",
            "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto");
        Scene.Choose(1);
        Scene.Choose(2);
        var contest = GameController.controller.contests[Contest.ContestID.StarterIslandAuto].GetComponent<Contest>();
        // Money is captured before the start so that cost and reward are checked as differences
        // from it.
        float money = Game.current.money;

        Scene.Run("call ContestEntryUI.startContest", "wait 2");
        Assert.Equal(money - contest.contestCost, Game.current.money);
        // While the contest runs, every player object is deactivated, as if sent away.
        Assert.All(GameController.players.Values, p => Assert.False(p.activeSelf));
        Assert.True(contest.contestStarted);

        Scene.Run("wait " + contest.contestDuration);
        Assert.False(contest.contestStarted);
        // The full three-star reward is paid on return, and the fame check assumes the new game
        // started with no fame.
        Assert.Equal(money - contest.contestCost + contest.moneyReward3, Game.current.money);
        Assert.Equal(contest.fameReward3, Game.current.fame);
        Assert.Equal(3, Game.current.journal.contestStarWins[Contest.ContestID.StarterIslandAuto]);
        Assert.All(GameController.players.Values, p => Assert.True(p.activeSelf));
        Assert.False(contest.locationButton.timeText.enabled);
        Assert.Contains("WinFailUI/AutoWinUI/moneyRewardText: " + contest.moneyReward3, Scene.Run("screen"));
        Scene.Run("call WinFailUI.closeAutoWin", "wait 2");
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ANewChampionshipIsAnnouncedAndHoldsThePlayUntilAnswered()
    {
        Scene.NewGame();
        Game.current.unlocks[Utils.Unlocks.Africa] = true;
        Game.current.medals = 3;
        // What the end of an automated contest does, with the fame and medals that the championship asks.
        Scene.Run("call Bank.giveFame 600", "call WorldMapController.checkWinsAndUnlocks");
        Assert.Contains("ChampionshipUnlockedUI/noButton (button)", Scene.Run("screen"));
        // The announcement pauses the game, and only the no button on the next line resumes it.
        Assert.True(GameController.controller.gamePaused);
        Scene.Run("click @ChampionshipUnlockedUI/noButton");
        Assert.False(GameController.controller.gamePaused);
    }

    [Fact]
    public void ALockedCityTellsWhatItNeedsAndAStartWithoutMoneyIsRefused()
    {
        Scene.NewGame();
        Game.current.unlocks[Utils.Unlocks.Africa] = true;
        Scene.Run("call GameController.showWorldMap", "wait 10", "call RegionUnlockUI.close", "click @WorldMap/mapHolder/map/Africa/Baghdad");
        var baghdad = GameController.controller.contests[Contest.ContestID.Baghdad].GetComponent<Contest>();
        Assert.Contains("requiredFameText: " + baghdad.fameToUnlock, Scene.Run("screen"));

        // Taking 140 leaves 10, which shows a new game holds 150; the starter contest then costs
        // more than 10.
        Scene.Run("call ContestLockedUI.close", "call Bank.takeMoney 140", "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto");
        Scene.Choose(1);
        Scene.Run("call ContestEntryUI.startContest");
        // The refused start leaves money at 10 and the contest not started.
        Assert.Equal(10, Game.current.money);
        Assert.False(GameController.controller.contests[Contest.ContestID.StarterIslandAuto].GetComponent<Contest>().contestStarted);
    }

    [Fact]
    public void StarChancesFollowTheTeamsSkillsAndAWeakTeamWinsFewerStars()
    {
        Scene.NewGame();
        var player = GameController.players.Values.Single().GetComponent<Player>();
        Game.current.unlocks[Utils.Unlocks.Africa] = true;
        Scene.Run("call Bank.giveFame 50", "call GameController.showWorldMap", "wait 10", "call RegionUnlockUI.close", "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto");
        Scene.Choose();
        var starter = GameController.controller.contests[Contest.ContestID.StarterIslandAuto].GetComponent<Contest>();
        int fps = player.playerInfo.skills[Utils.GameType.FPS];
        var screen = Scene.Run("screen");
        // The first-star chance is 100 times the FPS skill over star1Level, shown without
        // decimals; for example a skill of 30 against a star1Level of 60 shows "50%".
        Assert.Contains("ContestEntryUI/holder/StarText1: " + (100 * fps / starter.star1Level).ToString("F0") + "%", screen);
        Assert.Contains("ContestEntryUI/holder/StarText3: 0%", screen);
        // A right click empties the slot: no chance left, and no start.
        Scene.Run("click @ContestEntryUI/holder/PlayerSlot1 1");
        Assert.Contains("ContestEntryUI/holder/StarText1: 0%", Scene.Run("screen"));
        // With the slot empty, the start button is hidden.
        Assert.False(Scene.Get<ContestEntryUI>().startButton.activeSelf);
        Scene.Choose();

        Scene.Run("call ContestEntryUI.close", "click @WorldMap/mapHolder/map/Africa/Johannesburg");
        Scene.Choose();
        Scene.Run("call ContestEntryUI.startContest", "wait 2");
        var johannesburg = GameController.controller.contests[Contest.ContestID.Johannesburg].GetComponent<Contest>();
        Assert.True(johannesburg.contestStarted);
        // Two seconds beyond the contest duration give the result screen time to show.
        Scene.Run("wait " + (johannesburg.contestDuration + 2));
        // Rick's chance of one star is below certain, and this roll loses, with the fame that the lose screen shows.
        screen = Scene.Run("screen");
        Assert.Contains("WinFailUI/LoseUI/contestName: JOHANNESBURG", screen);
        Assert.Contains("WinFailUI/LoseUI/fameLossText: " + johannesburg.fameLoss, screen);
        // Fame was 50 from giveFame, and the loss subtracts fameLoss; for example, a fameLoss of
        // 20 leaves 30.
        Assert.Equal(50 - johannesburg.fameLoss, Game.current.fame);
        // A lost contest adds no entry to the journal's star wins.
        Assert.False(Game.current.journal.contestStarWins.ContainsKey(Contest.ContestID.Johannesburg));
    }
}
