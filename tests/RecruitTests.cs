/*
 * Checks recruiting: hiring from the candidate list, refusals for lack of money or room, and the
 * scout level rising after fame and a won contest. It also checks that a new candidate arrives on
 * a timer. Tests compare RecruitUI.controller.candidates and GameController.players, both keyed by
 * name, before and after host commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RecruitTests
{
    /// <summary>
    /// The shadow of the second candidate portrait. Clicking it selects
    /// candidates.Values.ElementAt(1), as the first test checks.
    /// </summary>
    const string Second = "@Game/RecruitUI/candidateHolder/CandidatePortrait(Clone)#2/Shadow";

    [Fact]
    public void HiringACandidateAddsAPlayerAndAReplacement()
    {
        Scene.NewGame();
        Scene.Run("call UIController.showRecruitUI", "click " + Second);
        var recruit = RecruitUI.controller;
        var chosen = recruit.candidates.Values.ElementAt(1);
        Assert.Equal(chosen.name, recruit.playerName.text);
        // Kept to show that a replacement candidate takes the hired one's place, leaving the count
        // unchanged.
        int candidates = recruit.candidates.Count;

        Scene.Run("call RecruitUI.hireCandidate");

        Assert.Equal(150 - chosen.costToHire, Game.current.money);
        Assert.True(GameController.players.ContainsKey(chosen.name));
        Assert.NotNull(GameController.players[chosen.name].GetComponent<Player>().portrait);
        Assert.DoesNotContain(chosen, recruit.candidates.Values);
        Assert.Equal(candidates, recruit.candidates.Count);
        Assert.NotNull(Object.FindObjectOfType<FloatingNumber>());
        Assert.Contains("Game/HUD/playerCountText: 2/2", Scene.Run("screen"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void HiringIsRefusedWithoutTheMoneyOrTheRoom()
    {
        Scene.NewGame();
        // Taking 140 leaves 10 of the starting 150, too little to hire, so neither the players nor
        // the money change.
        Scene.Run("call Bank.takeMoney 140", "call UIController.showRecruitUI", "call RecruitUI.hireCandidate");
        Assert.Single(GameController.players);
        Assert.Equal(10, Game.current.money);

        // With money the hire succeeds, filling both places of a new house. Opening recruiting
        // again is refused and shows the room-expansion panel instead.
        Scene.Run("call Bank.giveMoney 1000", "call UIController.showRecruitUI", "call RecruitUI.hireCandidate");
        Assert.Equal(2, GameController.players.Count);
        Scene.Run("call UIController.showRecruitUI");
        Assert.False(RecruitUI.controller.isOpen);
        Assert.True(Scene.Get<HouseExpandUI>().roomsCanvas.enabled);
    }

    [Fact]
    public void FameRaisesTheScoutingLevelAfterAContest()
    {
        Scene.NewGame();
        // 200 fame is given first. The auto contest on the starter island is then entered with the
        // first player, and the 32-second wait lets it finish.
        Scene.Run("call Bank.giveFame 200", "call GameController.showWorldMap", "wait 1", "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto");
        Scene.Choose();
        Scene.Run("call ContestEntryUI.startContest", "wait 32", "call WinFailUI.closeAutoWin", "call BonusUI.close");
        Assert.Equal(2, Game.current.scoutLevel);
        Assert.True(Scene.Get<ScoutBonusUI>().canvas.enabled);
        Scene.Run("call ScoutBonusUI.close", "wait 1");
        Assert.Equal(Utils.getNumCandidates(2), RecruitUI.controller.candidates.Count);
        // At scouting level 2 the players found ask for money level 1 or 2.
        var moneyLevels = Enumerable.Range(0, 20).Select(_ => { var p = new PlayerInfo(); p.generate(); return p.moneyLevel; });
        Assert.Equal(new[] { 1, 2 }, moneyLevels.Distinct().OrderBy(m => m));
    }

    [Fact]
    public void ANewCandidateArrivesEveryTwoMinutes()
    {
        Scene.NewGame();
        var before = RecruitUI.controller.candidates.Values.ToList();
        // 130 seconds is just past two minutes and short of four, so exactly one new candidate
        // appears.
        Scene.Run("wait 130");
        var after = RecruitUI.controller.candidates.Values.ToList();
        Assert.Single(after.Except(before));
    }
}
