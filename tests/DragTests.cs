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
    public void TrainingRaisesTheSkillOverTimeLowersTheEgoAndSleepingTheEnergy()
    {
        Scene.NewGame();
        int fps = Player.playerInfo.skills[Utils.GameType.FPS];
        DragTo(Tile(16));
        var station = Assert.IsType<TrainingStation>(Player.playerAtObject);
        // Below skill 10 a point takes ten seconds at the first station in the first room.
        Scene.Run("wait 5");
        Assert.Equal(fps, Player.playerInfo.skills[Utils.GameType.FPS]);
        Scene.Run("wait 25");
        Assert.InRange(Player.playerInfo.skills[Utils.GameType.FPS], fps + 2, fps + 3);
        // Without an audience the ego falls by the station's own value each second.
        Assert.True(station.egoChangeMod < 0);
        Assert.Equal(30 * station.egoChangeMod, Player.playerInfo.realEgo, 1);

        float tired = Player.playerInfo.energy;
        DragTo(Tile(14));
        var bed = Assert.IsType<Bed>(Player.playerAtObject);
        Scene.Run("wait 4");
        // A bed in a room with the first roof gives its own regen and no more.
        Assert.Equal(tired + 4 * bed.energyRegen, Player.playerInfo.energy);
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
