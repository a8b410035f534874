/*
 * Covers buying, placing, moving and binning items through the item shop, mouse commands and the
 * trash. Tile names on screen count from 1, so Tile adds one to an index, while TileAt reads the
 * zero-based tiles list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    static string Tile(int index) => "@Game/Ground/GroundTile(Clone)#" + (index + 1);
    static Tile TileAt(int index) => GameController.controller.tiles[index].GetComponent<Tile>();

    [Fact]
    public void BuyingARigPlacesItOnTheTilesAndTakesThePrice()
    {
        Scene.NewGame();
        // With only the starting 150 the rig cannot be bought: no drag begins and the money stays.
        Scene.Run("call UIController.showItemShop", "click @ItemShop/rigsHolder/Rig1UI(Clone)", "call NewItemShop.buyItem");
        Assert.False(ObjectDragHandler.controller.isDrag);
        Assert.Equal(150, Game.current.money);

        int price = Utils.getItemIdBuyPrice(Item.ItemId.DeskSet1);
        // After the 1000 given, the bought rig follows the mouse until the click on index 21
        // places it and takes the price.
        Scene.Run("call Bank.giveMoney 1000", "call UIController.showItemShop", "click @ItemShop/rigsHolder/Rig1UI(Clone)",
            "call NewItemShop.buyItem", "mouse " + Tile(21), "mouse " + Tile(21) + " 0");

        Assert.Equal(1150 - price, Game.current.money);
        var rig = TileAt(21).objectInSlot;
        Assert.NotNull(rig.GetComponent<DeskSet>());
        // A desk set covers two tiles, so index 20 holds the same object.
        Assert.Same(rig, TileAt(20).objectInSlot);
        Assert.False(ObjectDragHandler.controller.isDrag);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CancellingAPurchaseTakesNothing()
    {
        Scene.NewGame();
        // Escape during placement cancels it: no money is taken and only the starting bed exists.
        Scene.Run("call UIController.showItemShop", "click @ItemShop/bedsHolder/Bed1UI(Clone)", "call NewItemShop.buyItem",
            "mouse " + Tile(24), "key Escape");
        Assert.Equal(150, Game.current.money);
        Assert.Null(TileAt(24).objectInSlot);
        Assert.Single(Object.FindObjectsOfType<Bed>());
    }

    [Fact]
    public void APlacedItemMovesToFreeTiles()
    {
        Scene.NewGame();
        // Clicking the training station on index 16 picks it up, and the click on the free index
        // 20 puts it down there.
        Scene.Run("mouse " + Tile(16) + "/TrainingStationFPS(Clone) 0", "mouse " + Tile(20), "mouse " + Tile(20) + " 0");
        Assert.NotNull(TileAt(20).objectInSlot.GetComponent<TrainingStation>());
        Assert.Null(TileAt(16).objectInSlot);
    }

    [Fact]
    public void TheBinSellsItemsAndFiresPlayers()
    {
        Scene.NewGame();
        Scene.Drag(Tile(16) + "/TrainingStationFPS(Clone)", "@Game/Trash");
        Scene.Run("call AlertUI.yesButton", "wait 3");
        // The bin refunds a quarter of the buy price, by integer division, once the alert is
        // confirmed.
        Assert.Equal(150 + Utils.getItemIdBuyPrice(Item.ItemId.TrainingStationFPS) / 4, Game.current.money);
        Assert.Empty(Object.FindObjectsOfType<TrainingStation>());

        float money = Game.current.money;
        // Firing refunds a quarter of the player's hire cost, also divided as integers.
        int refund = GameController.players.Values.First().GetComponent<Player>().playerInfo.costToHire / 4;
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Trash");
        Scene.Run("call AlertUI.yesButton", "wait 5");
        Assert.Empty(GameController.players);
        Assert.Empty(Game.current.players);
        Assert.Equal(money + refund, Game.current.money);
        Assert.Empty(Engine.Errors);
    }
}
