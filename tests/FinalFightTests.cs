/*
 * Plays the final fight from its start through its dialogue and countdown, winning the rig
 * mini-games as they appear, and checks both endings. A win reaches phase 2 and the missile
 * screen, then leaves one room, no players, 1000000 more money, 5000 more fame and a charred world
 * that survives a save and load. A loss in phase 2 shows GAME OVER and a try-again that opens the
 * dialogue again. Phase reads the private phase field through reflection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FinalFightTests
{
    static void Dialogue()
    {
        // Presses Space at most 60 times, stopping as soon as the dialogue closes.
        for (int k = 0; k < 60 && DialogueController.controller.active; k++) Scene.Run("key Space");
    }

    /// <summary>The final fight started as the story's step does, through its dialogue and countdown.</summary>
    static void StartFight()
    {
        Scene.NewGame();
        Scene.Run("call FinalFight.startFinalFight", "wait 1");
        Dialogue();
        Scene.Run("wait 5");
        Assert.True(FinalFight.controller.started);
    }

    static int Phase => (int)typeof(FinalFight).GetField("phase", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(FinalFight.controller);

    /// <summary>Wins the mini-games on the rigs as they come (the half-way cinematic plays out) until done says so.</summary>
    static void WinMiniGames(System.Func<bool> done)
    {
        // At most 3000 rounds of 0.1 seconds; each round walks a copy of the mini-game list and
        // skips destroyed games, which test false.
        for (int i = 0; i < 3000 && !done(); i++)
        {
            Play.Explained();
            foreach (var game in MiniGameController.controller.miniGames.ToList())
                if (game) Play.Win(game.GetComponent<MiniGame>());
            Scene.Run("wait 0.1");
            // The dialogue is cleared each round so the half-way cinematic does not hold up the
            // loop.
            Dialogue();
        }
    }

    [Fact]
    public void WinningTheFinalFightLeavesTheCharredWorld()
    {
        StartFight();
        WinMiniGames(() => Scene.Get<MissileUI>().canvas.enabled);
        Assert.Equal(2, Phase);
        Assert.True(Game.current.gameBeaten);
        Assert.True(Scene.Get<MissileUI>().canvas.enabled);
        float money = Game.current.money;
        int fame = Game.current.fame;

        // Skipping cinematics runs the ending straight through to the end-game UI.
        Scene.Run("call MissileUI.okButton", "call Tutorial.skipCinematics", "wait 5");
        Assert.Empty(GameController.players);
        Assert.Single(HouseController.controller.rooms);
        Assert.Equal(money + 1000000, Game.current.money, 0);
        Assert.Equal(fame + 5000, Game.current.fame);
        Assert.True(Scene.Get<EndGameUI>().canvas.enabled);

        // A game saved after the ending loads into the charred world.
        Scene.Run("call UIController.showOptionsMenu", "call OptionsMenu.saveGame", "wait 1");
        Scene.Start(keepData: true);
        Scene.Run("call LoadUI.show false", "click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");
        Assert.True(Game.current.gameBeaten);
        Assert.Single(HouseController.controller.rooms);
        Assert.Empty(GameController.players);
        Assert.True(GameController.controller.backgroundCharred.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LosingTheFinalFightOffersATryAgain()
    {
        StartFight();
        // Stops once phase 2 has begun and the enemy bar has started to fill.
        WinMiniGames(() => Phase == 2 && FinalFight.controller.enemyBar.fillAmount > 0);
        // In the second phase nothing more is won: the enemy reaches the goal.
        foreach (var game in MiniGameController.controller.miniGames.ToList()) Object.Destroy(game);
        MiniGameController.controller.stopAllMiniGames();
        // With the mini-games stopped and zero points per game the player cannot score, and 50
        // seconds let the enemy reach the goal.
        FinalFight.controller.playerPointsPerMiniGame = 0;
        Scene.Run("wait 50", "call Tutorial.skipCinematics", "wait 5");
        Assert.False(Game.current.gameBeaten);
        Assert.Contains("GAME OVER", Scene.Run("screen"));
        // The yes button accepts the try-again, and the fight's dialogue opens again.
        Scene.Run("call AlertUI.yesButton", "wait 1");
        Assert.True(DialogueController.controller.active);
    }
}
