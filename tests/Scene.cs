using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The main scene for a test: a fresh data folder, the scene loaded, commands typed as a player would.</summary>
public static class Scene
{
    public static string DataPath;

    public static void Start(bool keepData = false)
    {
        if (!keepData || DataPath == null)
        {
            DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
        }
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
        UnityEngine.Debug.quiet = true;
        MainScene.Load();
        UnityEngine.Random.InitState(1);
        Program.Frames(1);
    }

    /// <summary>Runs host commands, one a line; returns what they print.</summary>
    public static string Run(params string[] commands)
    {
        var output = new StringWriter();
        foreach (var c in commands) Program.Run(c, output);
        return output.ToString();
    }

    /// <summary>A new game in slot 1, as from the title screen.</summary>
    public static void NewGame()
    {
        Start();
        Run("call LoadUI.show true", "click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");
    }

    public static T Get<T>() where T : Component => (T)Engine.FindInScene(typeof(T));

    /// <summary>Drags with the mouse from one place to another (a path "@..." or "x y").</summary>
    public static void Drag(string from, string to) => Run("mouse " + from + " 0 down", "mouse " + to, "mouse " + to + " 0 up");

    /// <summary>In the open contest entry, puts the first player on offer into a slot.</summary>
    public static void Choose(int slot = 1)
    {
        Run("mouse @ContestEntryUI/holder/PlayerSlot" + slot, "click @ContestEntryUI/holder/PlayerSlot" + slot,
            "click @ChoosePlayerUI/playerHolder/ChoosePlayerEntry(Clone)", "call ChoosePlayerUI.chooseSelectedPlayer");
    }
}
