/*
 * Checks that crossing a fame threshold marks the Scrub award in the save data, shows a floating
 * notice, reports it through SteamUserStats and unlocks the first tile of the achievements screen.
 * It also checks that an award kept in a save is reported again once that save is loaded. Each
 * test clears Scrub on the SteamUserStats side first, so the Achieved list holds only what the
 * game reports in that run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AchievementTests
{
    [Fact]
    public void PassingAThresholdEarnsAnAchievementShownAndPushedToSteam()
    {
        Scene.NewGame();
        Steamworks.SteamUserStats.ClearAchievement("Scrub");
        // 150 fame is enough to pass the Scrub threshold.
        Scene.Run("call Bank.giveFame 150");
        Assert.True(Game.current.achievements[Achievements.Award.Scrub]);
        Assert.NotNull(Object.FindObjectOfType<FloatingAchievement>());
        Assert.Contains("Scrub", Steamworks.SteamUserStats.Achieved);

        Scene.Run("call UIController.showAchievementsUI");
        var entries = GameObject.FindObjectsOfType<UnityEngine.EventSystems.EventTrigger>()
            .Where(t => t.name == "AchievementEntry(Clone)").Select(t => t.gameObject).ToList();
        // One tile is expected for each entry in the achievements dictionary; tiles are found by
        // the name the instantiated prefab gets.
        Assert.Equal(Game.current.achievements.Count, entries.Count);
        // Earned tiles lose their lock; the first tile is the Scrub award.
        Assert.False(entries[0].transform.Find("Locked").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.True(entries[1].transform.Find("Locked").GetComponent<UnityEngine.UI.Image>().enabled);
    }

    [Fact]
    public void ASavedAchievementIsPushedWhenTheStatsArrive()
    {
        Scene.NewGame();
        Scene.Run("call Bank.giveFame 150", "call UIController.showOptionsMenu", "call OptionsMenu.saveGame", "wait 1");
        // Clearing after the save means only the later load can report Scrub again.
        Steamworks.SteamUserStats.ClearAchievement("Scrub");

        // keepData restarts the scene with the saved slot kept, and the check before loading shows
        // the award is not yet reported.
        Scene.Start(keepData: true);
        Assert.DoesNotContain("Scrub", Steamworks.SteamUserStats.Achieved);
        Scene.Run("call LoadUI.show false", "click @LoadUI/Slot1", "call LoadUI.clickActionButton", "wait 1");
        Assert.Contains("Scrub", Steamworks.SteamUserStats.Achieved);
    }
}
