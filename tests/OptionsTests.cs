/*
 * Exercises the options menu, pause menu and alert dialog through host commands. It checks that
 * settings still hold when the scene restarts on the same data folder, that Escape toggles pause
 * and quitting asks first, and that nested dialogs stay open. It also covers how panels pause play
 * and the resolution list. Quitting is seen through Engine.QuitRequested, so the test process
 * keeps running.
 */
using UnityEngine;
using Xunit;

public class OptionsTests
{
    [Fact]
    public void ChosenOptionsAreInForceAfterARestart()
    {
        Scene.Start();
        // The English text is read first, so a change of language shows as a difference without
        // relying on any other language's wording.
        string english = Language.getText(Language.Texts.SwatStart1);
        Scene.Run("call OptionsMenu.show", "call OptionsMenu.setMusicOff", "call OptionsMenu.setSFXOff", "call OptionsMenu.setLanguage 1", "call OptionsMenu.close");
        Assert.NotEqual(english, Language.getText(Language.Texts.SwatStart1));

        // keepData reuses the same data folder, so the restarted scene reads back what the menu
        // stored.
        Scene.Start(keepData: true);
        Assert.False(OptionsMenu.controller.isMusicOn);
        Assert.False(OptionsMenu.controller.isSfxOn);
        Assert.Equal(1, OptionsMenu.controller.lanDropdown.value);
        Assert.NotEqual(english, Language.getText(Language.Texts.SwatStart1));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EscapeTogglesThePauseMenuAndQuittingAsksFirst()
    {
        Scene.NewGame();
        Scene.Run("key Escape");
        Assert.True(Scene.Get<PauseMenu>().isOpen);
        Scene.Run("key Escape");
        Assert.False(Scene.Get<PauseMenu>().isOpen);

        bool quit = false;
        Engine.QuitRequested += () => quit = true;
        // Answering no leaves the flag unset; only a yes raises QuitRequested.
        Scene.Run("call OptionsMenu.quitGame", "call AlertUI.noButton");
        Assert.False(quit);
        Scene.Run("call OptionsMenu.quitGame", "call AlertUI.yesButton");
        Assert.True(quit);
    }

    [Fact]
    public void ADialogOpenedByAnAnswerStaysOpenForItsOwnAnswer()
    {
        Scene.NewGame();
        var answers = new System.Collections.Generic.List<bool>();
        // The second dialog is opened from inside the first one's yes handler. The checks show
        // that finishing the first answer does not close the second.
        AlertUI.controller.showConfirm("first?", yes => AlertUI.controller.showAlert("second", answers.Add));
        Scene.Run("call AlertUI.yesButton");
        // Dialog text appears in upper case on the screen dump.
        Assert.Contains("SECOND", Scene.Run("screen"));
        Scene.Run("call AlertUI.close");
        // Closing the alert calls its handler once, with true.
        Assert.Equal(new[] { true }, answers);
        Assert.DoesNotContain("SECOND", Scene.Run("screen"));
    }

    [Fact]
    public void PanelsThatPauseThePlayKeepAPauseThatWasThere()
    {
        Scene.NewGame();
        // A screen such as the world map pauses the play; the options opened and closed over it leave it paused.
        Scene.Run("call GameController.showWorldMap", "call UIController.showOptionsMenu", "call UIController.closeOptionsMenu");
        Assert.True(GameController.controller.gamePaused);
        Scene.Run("call GameController.closeWorldMap");
        Assert.False(GameController.controller.gamePaused);

        // The colours of a desk pause the play while they are open; an empty tile opens nothing and pauses nothing.
        UIController.controller.showChooseColor(GameController.controller.tiles[19].GetComponent<Tile>());
        Assert.False(GameController.controller.gamePaused);
        // Tile #13 is index 12, half of the starting desk set. Hovering shows its upgrade canvas,
        // whose button opens the colours.
        Scene.Run("mouse @Game/Ground/GroundTile(Clone)#13/upgradeCanvas", "click @Game/Ground/GroundTile(Clone)#13/upgradeCanvas/upgradeButton");
        Assert.True(GameController.controller.gamePaused);
        Scene.Run("call UIController.hideChooseColor");
        Assert.False(GameController.controller.gamePaused);
    }

    [Fact]
    public void AResolutionPickedFromTheListIsSet()
    {
        Scene.Start();
        Scene.Run("call OptionsMenu.show");
        Assert.Equal(new[] { "640x360", "1280x720", "1920x1080" }, OptionsMenu.controller.resDropdown.options.ConvertAll(o => o.text));
        // The text command picks dropdown index 2. The short wait lets the new resolution take
        // effect before Screen is read.
        Scene.Run("text OptionsMenu.resDropdown 2", "wait 0.2");
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));
        Scene.Run("text OptionsMenu.resDropdown 1", "wait 0.2");
        Assert.Equal((1280, 720), (Screen.width, Screen.height));
    }
}
