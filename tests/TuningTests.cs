using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TuningTests
{
    [Fact]
    public void TheBalancePanelShowsAndAddsMoneyAndFame()
    {
        Scene.NewGame();
        // A minute of streaming gives money with cents.
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#13");
        Scene.Run("wait 60");
        Scene.Drag("@PlayerCustom(Clone)", "@Game/Ground/GroundTile(Clone)#19");
        Scene.Run("call BalanceUI.show");
        float money = Game.current.money;
        Assert.Equal(((int)money).ToString(), Scene.Get<BalanceUI>().moneyField.text);
        Scene.Run("text BalanceUI.moneyField 5000", "text BalanceUI.fameField 20", "call BalanceUI.setValues");
        Assert.Equal(money + 5000, Game.current.money, 2);
        Assert.Equal(20, Game.current.fame);
        Assert.Contains("Game/Bank/moneyText: " + (money + 5000).ToString("F2"), Scene.Run("screen"));
        // Shown and confirmed again, it adds what it shows and keeps the skill speed.
        Scene.Run("call BalanceUI.show", "call BalanceUI.setValues");
        Assert.Equal(40, Game.current.fame);
        Assert.Equal(1, SkillHandler.controller.skillGainSped);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>Runs an editor's commands in the data folder and reads back the file that it writes there.</summary>
    static string[] Written(string file, params string[] commands)
    {
        string dir = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(Scene.DataPath);
        try { Scene.Run(commands); }
        finally { Directory.SetCurrentDirectory(dir); }
        return File.ReadAllLines(Path.Combine(Scene.DataPath, file));
    }

    [Fact]
    public void TheCinematicEditorEditsThePickedCinematic()
    {
        Scene.NewGame();
        var lines = Written("CinematicData.txt", "call CinematicEditor.show", "text CinematicEditor.cinematicDropdown 13",
            "text CinematicEditor.durationInput 3.5", "call CinematicEditor.outputEverything");
        string picked = Scene.Get<CinematicEditor>().cinematicDropdown.options[13].text;
        Assert.Contains("cinematicDurations[CinematicID." + picked + "] = 3.5;", lines);
    }

    [Fact]
    public void TheSoundEditorWritesTheVolumes()
    {
        Scene.NewGame();
        // The first sound, shown when the editor opens, takes an edit at once.
        var lines = Written("SoundVolumes.txt", "call SoundEditor.openOrClose", "text SoundEditor.inputField 0.3",
            "text SoundEditor.dropdown 1", "text SoundEditor.inputField 0.25", "call SoundEditor.outputEverything");
        var options = Scene.Get<SoundEditor>().dropdown.options;
        Assert.Contains("updateSoundVolume(\"" + options[0].text + "\", 0.3f);", lines);
        Assert.Contains("updateSoundVolume(\"" + options[1].text + "\", 0.25f);", lines);
    }
}
