using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    static void Dialogue()
    {
        for (int k = 0; k < 60 && DialogueController.controller.active; k++) Scene.Run("key Space");
    }

    [Fact]
    public void TheCinematicCanBeSkipped()
    {
        Scene.Start();
        Scene.Run("call TitleScreen.enableDisableTutorial", "call TitleScreen.startNewGame", "wait 2");
        Assert.Equal(Tutorial.TutorialEvent.PlayIntroCinematicScene, Tutorial.controller.currentTutorialEvent);
        Scene.Run("call Tutorial.skipCinematics", "wait 3");
        Assert.Equal(Tutorial.TutorialEvent.WaitForMiniGames, Tutorial.controller.currentTutorialEvent);
        Assert.Contains("Tutorial/cafe/miniGameAlert1 (button)", Scene.Run("screen"));
    }

    [Fact]
    public void TheTutorialLeadsToTheFirstStream()
    {
        Scene.Start();
        Scene.Run("call TitleScreen.enableDisableTutorial", "call TitleScreen.startNewGame", "call Tutorial.skipCinematics", "wait 3");
        for (int i = 1; i <= 3; i++)
        {
            Scene.Run("click @Tutorial/cafe/miniGameAlert" + i, "wait 1.2");
            var game = Object.FindObjectOfType<FPSMiniGame>();
            for (int k = 0; k < 40 && !Play.Win(game); k++) Scene.Run("wait 0.1");
            Scene.Run("wait 1");
        }
        Assert.Contains("MINI GAMES WON  3/3", Scene.Run("screen"));
        Dialogue();
        Scene.Run("wait 3");
        Dialogue();
        Assert.Equal(Tutorial.TutorialEvent.PlayerEarnsMoney, Tutorial.controller.currentTutorialEvent);
        Assert.Single(GameController.players);

        Scene.Run("mouse @PlayerCustom(Clone) 0 down", "mouse @Game/Ground/GroundTile(Clone)#13", "mouse @Game/Ground/GroundTile(Clone)#13 0 up", "wait 5");
        Assert.True(GameController.players.Values.First().GetComponent<Player>().isStreaming);
        Assert.True(Game.current.money > 150);
        Assert.Equal(Tutorial.TutorialEvent.NubbyDialogue3, Tutorial.controller.currentTutorialEvent);
        Assert.Empty(Engine.Errors);
    }
}
