/*
 * Drives the game's tutorial through scripted input commands and checks, after each stage, which
 * tutorial event the controller has reached. Small helpers wrap the input sequences that recur:
 * stepping through dialogue, closing tooltips, dragging an object onto a ground tile, and
 * accepting and fighting a scrim. The long walkthrough test must call these in the order the
 * tutorial expects, because each assertion on Step reads the event left behind by the stage before
 * it. Each test begins from Scene.Start or Scene.NewGame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Reads the current event from the tutorial controller at each access, so every assertion sees
    /// the event as it stands after the preceding commands.
    /// </summary>
    static Tutorial.TutorialEvent Step => Tutorial.controller.currentTutorialEvent;

    static void Dialogue()
    {
        // Presses Space at most 60 times and stops once the dialogue is inactive, so a dialogue
        // that never closes ends the loop instead of hanging; a later assertion then fails.
        for (int k = 0; k < 60 && DialogueController.controller.active; k++) Scene.Run("key Space");
    }

    /// <summary>A click that closes the tooltip once it may close, then the dialogue that follows.</summary>
    static void Tip()
    {
        Scene.Run("wait 1", "mouse 640 600 0", "wait 0.5");
        Dialogue();
    }

    /// <summary>
    /// Callers pass a zero-based tile index and the path suffix takes it plus one, so tile 10
    /// becomes "#11", the same tile Accept clicks to place the drone.
    /// </summary>
    static void Drag(string who, int tile) => Scene.Drag("@" + who, "@Game/Ground/GroundTile(Clone)#" + (tile + 1));

    /// <summary>Accepts the scrim on screen and places its drone on tile 10.</summary>
    static void Accept()
    {
        // Polls once a second, at most 30 times, for a Challenge; if none appears, the lookup on
        // the next line yields null and reading its gameObject throws, which fails the test.
        for (int k = 0; k < 30 && Object.FindObjectOfType<Challenge>() == null; k++) Scene.Run("wait 1");
        // The accept button is found under the challenge's own scene path; the drone is then
        // placed by the second mouse command, the one with a trailing 0, on that tile.
        Scene.Run("click @" + EngineView.Path(Object.FindObjectOfType<Challenge>().gameObject) + "/acceptButton",
            "mouse @Game/Ground/GroundTile(Clone)#11", "mouse @Game/Ground/GroundTile(Clone)#11 0");
    }

    /// <summary>Puts the first player on the drone until it is beaten.</summary>
    static void Fight()
    {
        Drag("PlayerCustom(Clone)", 10);
        // Polls once a second, at most 60 times, until no Drone is left in the scene.
        for (int k = 0; k < 60 && Object.FindObjectOfType<Drone>() != null; k++) Scene.Run("wait 1");
        Dialogue();
    }

    [Fact]
    public void ALineIsTypedToItsLastCharacterAfterAColourTag()
    {
        Scene.NewGame();
        Scene.Run("call OptionsMenu.show", "call OptionsMenu.setLanguage 1", "call OptionsMenu.close");
        Dialogue();
        DialogueController.controller.startDialogueSequence("NubbyDialogue3");
        Scene.Run("wait 0.5", "key Space");
        // The expected text is the whole line, upper-cased, so a typing effect that halted partway
        // would not match.
        Assert.Equal(Language.getText(Language.Texts.NubbyDialogue2_1).ToUpper(), DialogueController.controller.text.text);
    }

    [Fact]
    public void TheCinematicCanBeSkipped()
    {
        Scene.Start();
        // The tutorial is toggled on before the new game starts; two seconds later the intro
        // cinematic is the current event.
        Scene.Run("call TitleScreen.enableDisableTutorial", "call TitleScreen.startNewGame", "wait 2");
        Assert.Equal(Tutorial.TutorialEvent.PlayIntroCinematicScene, Step);
        Scene.Run("call Tutorial.skipCinematics", "wait 3");
        Assert.Equal(Tutorial.TutorialEvent.WaitForMiniGames, Step);
        Assert.Contains("Tutorial/cafe/miniGameAlert1 (button)", Scene.Run("screen"));
    }

    [Fact]
    public void TheTutorialWalksFromTheCafeToTheFirstChampionship()
    {
        Scene.Start();
        Scene.Run("call TitleScreen.enableDisableTutorial", "call TitleScreen.startNewGame", "call Tutorial.skipCinematics", "wait 3");
        for (int i = 1; i <= 3; i++)
        {
            Scene.Run("click @Tutorial/cafe/miniGameAlert" + i, "wait 1.2");
            var game = Object.FindObjectOfType<FPSMiniGame>();
            // Each mini-game is polled every 0.1 seconds, at most 40 times, until Play.Win reports
            // it won.
            for (int k = 0; k < 40 && !Play.Win(game); k++) Scene.Run("wait 0.1");
            Scene.Run("wait 1");
        }
        Assert.Contains("MINI GAMES WON  3/3", Scene.Run("screen"));
        Dialogue();
        Scene.Run("wait 3");
        Dialogue();
        Assert.Equal(Tutorial.TutorialEvent.PlayerEarnsMoney, Step);

        // The first stream, then training and sleep, as the tutorial asks.
        Drag("PlayerCustom(Clone)", 12);
        Scene.Run("wait 5");
        Assert.True(GameController.players.Values.Single().GetComponent<Player>().isStreaming);
        // The first stream must already have raised money above 150 within five seconds.
        Assert.True(Game.current.money > 150);
        Dialogue(); Scene.Run("wait 1"); Dialogue();
        Assert.Equal(Tutorial.TutorialEvent.PlayerOnTrainingStation, Step);
        Drag("PlayerCustom(Clone)", 16);
        Scene.Run("wait 2"); Dialogue(); Scene.Run("wait 1"); Dialogue();
        Drag("PlayerCustom(Clone)", 14);
        Scene.Run("wait 2"); Dialogue(); Scene.Run("wait 1"); Dialogue();
        Tip(); Tip();

        // The first scrim, the first hire, then scrims up to 30 fame.
        Assert.Equal(Tutorial.TutorialEvent.WaitForDronePlaced, Step);
        Accept();
        Tip(); Tip();
        Assert.Equal(Tutorial.TutorialEvent.WaitForChallengeWin, Step);
        Fight();
        Tip(); Tip();
        Assert.Equal(Tutorial.TutorialEvent.WaitForRecruitOpen, Step);
        Scene.Run("call UIController.showRecruitUI", "wait 1");
        Dialogue(); Tip();
        Scene.Run("call RecruitUI.hireCandidate", "wait 1");
        // The new hire is the only player whose portrait flag is set; Single throws if none or
        // more than one is set.
        var hired = GameController.players.Values.Select(p => p.GetComponent<Player>()).Single(p => p.playerInfo.inPortrait);
        Drag(EngineView.Path(hired.portrait), 9);
        Scene.Run("wait 1");
        Dialogue();
        Assert.Equal(Tutorial.TutorialEvent.WaitFor50Fame, Step);
        // Up to four scrim rounds, stopping early once the fame goal moves the tutorial past
        // WaitFor50Fame.
        for (int round = 0; round < 4 && Step == Tutorial.TutorialEvent.WaitFor50Fame; round++) { Accept(); Fight(); }
        Tip();

        // The world map, the first automated contest, then the regional championship ends it.
        Scene.Run("call GameController.showWorldMap", "wait 1"); Dialogue(); Tip();
        Scene.Run("click @WorldMap/mapHolder/map/StarterIsland/StarterIslandAuto", "wait 1"); Dialogue(); Tip();
        Scene.Run("mouse @ContestEntryUI/holder/PlayerSlot1", "click @ContestEntryUI/holder/PlayerSlot1", "wait 1",
            "click @ChoosePlayerUI/playerHolder/ChoosePlayerEntry(Clone)", "call ChoosePlayerUI.chooseSelectedPlayer", "wait 1");
        Assert.Equal(Tutorial.TutorialEvent.ToolTipContest2, Step);
        Scene.Run("call ContestEntryUI.startContest", "wait 32", "call WinFailUI.closeAutoWin", "wait 1");
        Dialogue();
        Scene.Run("call BonusUI.close", "call ScoutBonusUI.close", "wait 1", "click @WorldMap/mapHolder/map/StarterIsland/StarterIslandChamp", "wait 1");
        Dialogue(); Tip();
        Scene.Choose();
        Scene.Run("call ContestEntryUI.startContest", "wait 1");
        // Starting the championship is what turns the tutorial off and shows the tournament
        // canvas.
        Assert.False(Tutorial.enabled);
        Assert.True(TournamentController.controller.canvas.enabled);
        Assert.Empty(Engine.Errors);
    }
}
