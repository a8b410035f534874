/*
 * Checks the title screen and the layout a new game starts with. That covers the version text,
 * tile and contest counts, the starting desk, bed, training station and player, and the slot 1
 * save file. The tutorial toggle and the exit button are checked as well.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TitleScreenShowsTheVersion()
    {
        Scene.Start();
        Assert.Contains("TitleScreen/versionText: VERSION 1.0", Scene.Run("screen"));
    }

    [Fact]
    public void NewGameFromTheTitleScreenBuildsTheHouse()
    {
        Scene.NewGame();
        var game = GameController.controller;

        // A new game has 84 tiles and 45 contests.
        Assert.Equal(84, game.tiles.Count);
        Assert.Equal(45, game.contests.Count);
        Assert.IsType<DeskSet>(game.tiles[11].GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>());
        // The starting desk set spans indices 11 and 12 as one object, with the bed on 13, the
        // player on 15 and the training station on 16.
        Assert.Same(game.tiles[11].GetComponent<Tile>().objectInSlot, game.tiles[12].GetComponent<Tile>().objectInSlot);
        Assert.IsType<Bed>(game.tiles[13].GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>());
        Assert.IsType<TrainingStation>(game.tiles[16].GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>());
        var player = Assert.Single(GameController.players).Value;
        Assert.Same(player, game.tiles[15].GetComponent<Tile>().playerAtTile);
        Assert.NotNull(player.GetComponent<Player>().portrait);
        Assert.NotEmpty(RecruitUI.controller.candidates);
        Assert.Equal(150, Game.current.money);
        // Starting a new game writes slot 1 at once, under the data folder Scene.Start chose.
        Assert.True(File.Exists(Path.Combine(Scene.DataPath, "saves", "Slot1.gd")));

        // After thirty seconds with nothing done, the money is still 150.00 and capacity reads
        // 1/2.
        var screen = Scene.Run("wait 30", "screen");
        Assert.Contains("Game/HUD/playerCountText: 1/2", screen);
        Assert.Contains("Game/Bank/moneyText: 150.00", screen);
        Assert.True(Game.current.gameTime >= 30);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TutorialToggleStartsTheTutorialInstead()
    {
        Scene.Start();
        Scene.Run("call TitleScreen.enableDisableTutorial", "call TitleScreen.startNewGame");
        Assert.True(Tutorial.enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ExitGameEndsTheProgram()
    {
        Scene.Start();
        bool quit = false;
        // The host raises QuitRequested instead of ending the process, so the flag shows the exit
        // was asked for.
        Engine.QuitRequested += () => quit = true;
        Scene.Run("call TitleScreen.exitGame");
        Assert.True(quit);
    }
}
