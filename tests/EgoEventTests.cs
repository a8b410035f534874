/*
 * Drives the ego events of a player at the desk: an ego of 10 brings on a SWAT event and an ego of
 * -10 a quit event, each opened by a start popup. Holding off the SWAT or begging the quitter
 * brings the ego back toward zero. A lost SWAT asks for a bill that keeps the player when paid in
 * full, and paying nothing for a quitter removes the player from both the scene and the save.
 * Every test starts through EgoAt.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EgoEventTests
{
    static Player Player => GameController.players.Values.First().GetComponent<Player>();

    /// <summary>The player at the desk with its ego at the limit, until the event's popup is closed.</summary>
    static void EgoAt(float ego)
    {
        Scene.NewGame();
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#13");
        Player.playerInfo.realEgo = ego;
        // Polls once a second, up to 20 seconds, for the popup, which must be open before it is
        // closed.
        for (int i = 0; i < 20 && !Scene.Get<SwatQuitStartUI>().isOpen; i++) Scene.Run("wait 1");
        Assert.True(Scene.Get<SwatQuitStartUI>().isOpen);
        Scene.Run("call SwatQuitStartUI.close", "wait 0.1");
    }

    static void Press(string button)
    {
        // Calls the button 60 times, 0.1 seconds apart, as steady pressing over six seconds.
        for (int i = 0; i < 60; i++) Scene.Run("call " + button, "wait 0.1");
    }

    [Fact]
    public void HoldingOffTheSwatKeepsThePlayer()
    {
        EgoAt(10);
        Press("SWATUI.mercy");
        Assert.Contains("SwatQuitOutcomeUI/textField", Scene.Run("screen"));
        Assert.Equal(3, Player.playerInfo.realEgo);
        Scene.Run("call UIController.closeOutcomeUI");
        Assert.False(GameController.controller.gamePaused);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ALostSwatAsksForTheBillAndFullPaymentSavesThePlayer()
    {
        EgoAt(10);
        Scene.Run("wait 6");
        Assert.Contains("MedTrialUI/textField: " + Player.playerInfo.name.ToUpper(), Scene.Run("screen"));
        // Full payment is half the hire cost plus ten percent, truncated: a cost to hire of 1000
        // gives 550.
        int cost = (int)(Player.playerInfo.costToHire / 2 * 1.1f);
        float money = Game.current.money;
        // The slider at 1 chooses full payment before the dialog is closed.
        Scene.Run("text MedTrialUI.chanceSlider 1", "call MedTrialUI.close");
        Assert.Equal(money - cost, Game.current.money, 0);
        Assert.Single(GameController.players);
        Assert.Equal(3, Player.playerInfo.realEgo);
    }

    [Fact]
    public void BeggingKeepsAQuitterAndPayingNothingLetsThemGo()
    {
        EgoAt(-10);
        Press("QuitterUI.beg");
        Assert.Equal(-3, Player.playerInfo.realEgo);
        Scene.Run("call UIController.closeOutcomeUI", "wait 2");

        Player.playerInfo.realEgo = -10;
        for (int i = 0; i < 20 && !Scene.Get<SwatQuitStartUI>().isOpen; i++) Scene.Run("wait 1");
        // The slider at 0 pays nothing, so the player leaves both the scene and the saved players.
        Scene.Run("call SwatQuitStartUI.close", "wait 6", "text MedTrialUI.chanceSlider 0", "call MedTrialUI.close", "wait 1");
        Assert.Empty(GameController.players);
        Assert.Empty(Game.current.players);
    }
}
