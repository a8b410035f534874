using UnityEngine;
using Xunit;

public class OptionsTests
{
    [Fact]
    public void ChosenOptionsAreInForceAfterARestart()
    {
        Scene.Start();
        string english = Language.getText(Language.Texts.SwatStart1);
        Scene.Run("call OptionsMenu.show", "call OptionsMenu.setMusicOff", "call OptionsMenu.setSFXOff", "call OptionsMenu.setLanguage 1", "call OptionsMenu.close");
        Assert.NotEqual(english, Language.getText(Language.Texts.SwatStart1));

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
        Scene.Run("call OptionsMenu.quitGame", "call AlertUI.noButton");
        Assert.False(quit);
        Scene.Run("call OptionsMenu.quitGame", "call AlertUI.yesButton");
        Assert.True(quit);
    }
}
