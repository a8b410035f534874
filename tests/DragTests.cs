using System.Linq;
using UnityEngine;
using Xunit;

public class DragTests
{
    static Player Player => GameController.players.Values.First().GetComponent<Player>();

    /// <summary>Drags the first player with the mouse onto a ground tile (its index).</summary>
    static void DragTo(string target)
    {
        Scene.Drag("@PlayerCustom(Clone)", target);
    }

    static string Tile(int index) => "@Game/Ground/GroundTile(Clone)#" + (index + 1);

    [Fact]
    public void StreamingAtTheDeskEarnsMoney()
    {
        Scene.NewGame();
        DragTo(Tile(12));
        Assert.IsType<DeskSet>(Player.playerAtObject);
        Assert.True(Player.isStreaming);
        float energy = Player.playerInfo.energy;
        Scene.Run("wait 20");
        Assert.True(Game.current.money > 150);
        Assert.True(Player.playerInfo.energy < energy);

        // Now and then the streamer's mini-game alert comes up; clicking it starts a round.
        for (int i = 0; i < 50 && !Player.miniGameAlert.activeSelf; i++) Scene.Run("wait 1");
        Scene.Run("click @PlayerCustom(Clone)/playerCanvas/miniGameAlert");
        Assert.NotNull(MiniGameController.controller.miniGames.Single().GetComponent<MiniGame>());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TrainingRaisesTheSkillAndSleepingTheEnergy()
    {
        Scene.NewGame();
        int fps = Player.playerInfo.skills[Utils.GameType.FPS];
        DragTo(Tile(16));
        Assert.IsType<TrainingStation>(Player.playerAtObject);
        Scene.Run("wait 30");
        Assert.True(Player.playerInfo.skills[Utils.GameType.FPS] > fps);
        Assert.True(Player.playerInfo.skills[Utils.GameType.FPS] <= Player.playerInfo.skillCaps[Utils.GameType.FPS]);

        float tired = Player.playerInfo.energy;
        DragTo(Tile(14));
        Assert.IsType<Bed>(Player.playerAtObject);
        Scene.Run("wait 10");
        Assert.True(Player.playerInfo.energy > tired);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void APlayerStandsOnAFreeTileAndGoesBackWhenDroppedOnNothing()
    {
        Scene.NewGame();
        DragTo(Tile(18));
        Assert.Null(Player.playerAtObject);
        Assert.Equal(18, Player.placedOnTile.GetComponent<Tile>().index);
        Assert.Same(Player.gameObject, GameController.controller.tiles[18].GetComponent<Tile>().playerAtTile);

        Scene.Drag("@PlayerCustom(Clone)", "640 5");
        Assert.Equal(18, Player.placedOnTile.GetComponent<Tile>().index);
        Assert.False(NewDragHandler.isDrag);
    }
}
