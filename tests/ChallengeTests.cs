/*
 * Exercises the drone scrim: an offer spawned on the challenge UI is accepted and its drone placed
 * on a ground tile. Players on the drone then win money and fame, an unbeaten drone costs only
 * fame, and declining an offer or letting it lapse also costs fame. PlaceDrone seeds the random
 * generator so the same offer appears each run, and the first two tests share it as their setup.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests
{
    const string Offer = "@Game/ChallengeUI/holder/DroneChallenge1XUI(Clone)";
    /// <summary>
    /// The #11 suffix counts from one, so it names tile index 10, as the check in PlaceDrone
    /// confirms.
    /// </summary>
    const string Tile10 = "@Game/Ground/GroundTile(Clone)#11";

    /// <summary>A 1x scrim accepted and its drone placed on tile 10, in the house.</summary>
    static Drone PlaceDrone()
    {
        Scene.NewGame();
        Random.InitState(3);
        // Two mouse steps on the tile, the second with 0, drop the accepted drone there.
        Scene.Run("call ChallengeUI.spawnChallenge", "click " + Offer + "/acceptButton", "mouse " + Tile10, "mouse " + Tile10 + " 0");
        var drone = Object.FindObjectOfType<Drone>();
        Assert.Same(drone.gameObject, GameController.controller.tiles[10].GetComponent<Tile>().objectInSlot);
        return drone;
    }

    [Fact]
    public void PlayersOnTheDroneWinTheScrim()
    {
        PlaceDrone();
        Scene.Run("call BalanceUI.boostPlayers");
        Scene.Drag("@PlayerCustom(Clone)", Tile10);
        Scene.Run("wait 2");
        Assert.Equal(170, Game.current.money);
        Assert.Equal(10, Game.current.fame);
        // After a win the drone is gone and the tile's slot is emptied.
        Assert.Empty(Object.FindObjectsOfType<Drone>());
        Assert.Null(GameController.controller.tiles[10].GetComponent<Tile>().objectInSlot);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnUnbeatenDroneLosesFameAndNothingElse()
    {
        var drone = PlaceDrone();
        Scene.Run("call Bank.giveFame 50");
        Scene.Drag("@PlayerCustom(Clone)", Tile10);
        // The time runs out in the frame of a damage tick that would finish the drone.
        drone.health = 1;
        drone._liveTimer = 59.99f;
        // _dmgTimer is private, so it is set by reflection to just under a second, like
        // _liveTimer, so one second of play reaches both limits together.
        typeof(Drone).GetField("_dmgTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(drone, 0.999f);
        Scene.Run("wait 1");
        // From 50 fame the loss takes 5, and money stays at the new game's 150.
        Assert.Equal(45, Game.current.fame);
        Assert.Equal(150, Game.current.money);
        Assert.Empty(Object.FindObjectsOfType<Drone>());
    }

    [Fact]
    public void DecliningOrLettingAScrimExpireCostsFame()
    {
        Scene.NewGame();
        Scene.Run("call Bank.giveFame 50", "call ChallengeUI.spawnChallenge", "click " + Offer + "/declineButton", "wait 1");
        // Declining takes 2 fame from 50; an offer left alone for 31 seconds expires and takes 2
        // more.
        Assert.Equal(48, Game.current.fame);
        Assert.Empty(Object.FindObjectsOfType<Challenge>());
        Scene.Run("call ChallengeUI.spawnChallenge", "wait 31");
        Assert.Equal(46, Game.current.fame);
        Assert.Empty(Object.FindObjectsOfType<Challenge>());
    }
}
