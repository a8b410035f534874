using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TuningTests
{
    [Fact]
    public void TheBalancePanelShowsAndAddsMoney()
    {
        Scene.NewGame();
        Scene.Run("call BalanceUI.show");
        Assert.Equal("150", Scene.Get<BalanceUI>().moneyField.text);
        Scene.Run("text BalanceUI.moneyField 5000", "call BalanceUI.setValues");
        Assert.Equal(5150, Game.current.money);
        Assert.Contains("Game/Bank/moneyText: 5150.00", Scene.Run("screen"));
    }

    [Fact]
    public void TheSoundEditorWritesTheVolumes()
    {
        Scene.NewGame();
        string dir = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(Scene.DataPath);
        try
        {
            Scene.Run("call SoundEditor.openOrClose", "text SoundEditor.dropdown 1", "text SoundEditor.inputField 0.25", "call SoundEditor.outputEverything");
            string sound = Scene.Get<SoundEditor>().dropdown.options[1].text;
            Assert.Contains("updateSoundVolume(\"" + sound + "\", 0.25f);", File.ReadAllLines(Path.Combine(Scene.DataPath, "SoundVolumes.txt")));
        }
        finally { Directory.SetCurrentDirectory(dir); }
    }
}
