/*
 * Drives the house through host commands and reads the results back from the live rooms, tiles and
 * HUD. It covers expanding rooms with trophies, the roofs and links between neighbouring rooms,
 * and buying roofs and walls in the house UI. Each test starts a fresh game from Scene.NewGame, so
 * the house begins with the single start room.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HouseTests
{
    /// <summary>
    /// The tests take the first room in the controller's list as the start room of a new game.
    /// </summary>
    static Room Start => HouseController.controller.rooms[0];
    static string Button(GameObject button) => "@" + EngineView.Path(button);

    [Fact]
    public void TrophiesLetTheHouseGrowAndTheRoofsFollow()
    {
        Scene.NewGame();
        // With no trophies, the expand click opens the champion prompt and pauses the game instead
        // of building, so the room count stays at one.
        Scene.Run("click " + Button(Start.roomRightButton));
        Assert.Single(HouseController.controller.rooms);
        Assert.True(Scene.Get<HouseExpandUI>().champCanvas.enabled);
        Assert.True(GameController.controller.gamePaused);

        // The prompts are closed first, then three trophies are given so the same click builds.
        // The wait lets the new room settle before its position is read.
        Scene.Run("call HouseExpandUI.close", "call UIController.closeHouseExpandUI", "call Bank.giveTrophies 3", "click " + Button(Start.roomRightButton), "wait 1");
        var right = HouseController.controller.rooms[1];
        Assert.Equal(2, right.column);
        // A room built to the right sits 207 units further along x than the start room, compared
        // to one decimal place.
        Assert.Equal(Start.transform.position.x + 207, right.transform.position.x, 1);
        // With a second room the player capacity on the HUD rises from the new game's 2 to 4.
        Assert.Contains("Game/HUD/playerCountText: 1/4", Scene.Run("screen"));
        Assert.Contains(GameController.controller.tiles.Select(t => t.GetComponent<Tile>()), t => t.room == right);

        // The right room gets its upper room first, then the start room does, so they land at
        // indices 2 and 3 in build order.
        Scene.Run("click " + Button(right.roomAboveButton), "click " + Button(Start.roomAboveButton), "wait 1");
        var above = HouseController.controller.rooms[3];
        Assert.Equal(2, above.floor);
        Assert.Equal(1, above.column);
        Assert.Equal("left", above.roofType);
        // One floor up is 73 units higher in y.
        Assert.Equal(Start.transform.position.y + 73, above.transform.position.y, 1);
        // The room already on that floor is its neighbour: linked, no expand button between them, its roof the right end.
        var aboveRight = HouseController.controller.rooms[2];
        Assert.Same(aboveRight.gameObject, above.roomRight);
        Assert.Same(above.gameObject, aboveRight.roomLeft);
        Assert.False(aboveRight.expandHouseButtonLeftCanvas.gameObject.activeSelf);
        Assert.Equal("right", aboveRight.roofType);

        // The room above the start room is linked to the one beside it: no room is built on top of it.
        Scene.Run("call Bank.giveTrophies 1", "click " + Button(above.roomRightButton), "wait 1");
        Assert.Equal(4, HouseController.controller.rooms.Count);
        Assert.Contains("Game/HUD/playerCountText: 1/8", Scene.Run("screen"));
        // Expanding left of the start room (column 1) gives column 0.
        Scene.Run("click " + Button(Start.roomLeftbutton), "wait 1");
        Assert.Equal(0, HouseController.controller.rooms[4].column);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BuyingARoofSwapsTheRoomsRoof()
    {
        Scene.NewGame();
        // nextright steps the roof choice once, so the item bought is Roof2. 1150 is the starting
        // 150 plus the 1000 given.
        Scene.Run("call Bank.giveMoney 1000", "click " + Button(Start.houseUIButton.gameObject), "call HouseUI.nextright", "call HouseUI.buyItem");
        Assert.Equal(1150 - Utils.getItemIdBuyPrice(Item.ItemId.Roof2), Game.current.money);
        Assert.Equal(Item.ItemId.Roof2, Start.roof.GetComponent<Item>().itemID);
    }

    [Fact]
    public void BoughtWallsSpeedUpTrainingByTheirOwnBonus()
    {
        Scene.NewGame();
        var player = GameController.players.Values.Single().GetComponent<Player>();
        // Dividing by one plus egoSkillGainMod takes that modifier out, so the two checks differ
        // only by the walls.
        float NextPoint() => player.playerInfo.nextGain[Utils.GameType.FPS] / (1 + player.egoSkillGainMod);
        // Tile #17 is index 16, where a new game has its FPS training station, so the player
        // starts FPS training.
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#17");
        Scene.Run("wait 1");
        // With the starting walls the next point takes 10.
        Assert.Equal(10, NextPoint(), 2);
        Scene.Run("call Bank.giveMoney 100", "click " + Button(Start.houseUIButton.gameObject), "call HouseUI.showTab Walls", "call HouseUI.nextright", "call HouseUI.buyItem", "wait 1");
        Assert.Equal(Item.ItemId.Walls2, Start.walls.GetComponent<Item>().itemID);
        // "+2% Faster Skill Gain": the next point takes 2% less time.
        Assert.Equal(9.8, NextPoint(), 2);
    }
}
