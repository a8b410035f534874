using UnityEngine;
using Xunit;

public class DayNightTests
{
    [Fact]
    public void DaysPassOnTheCalendarAndNightFallsAndEnds()
    {
        Scene.NewGame();
        var night = NightHandler.controller;
        // After five minutes of play a contest reminder holds the game until it is answered.
        Assert.Contains("Game/ContestReminderUI/noButton (button)", Scene.Run("wait 305", "screen"));
        Assert.Equal(300, Game.current.timeOfDay, 0);
        Scene.Run("click @Game/ContestReminderUI/noButton", "wait 120");
        Assert.Equal(Calendar.Month.February, Game.current.month);
        Assert.Contains("Game/Calendar/monthText: 02", Scene.Run("screen"));
        Assert.True(night.sunset);
        Scene.Run("wait 5");
        var overlay = night.nightTiles[1].withRoom.GetComponent<SpriteRenderer>();
        Assert.True(overlay.color.a > 0);
        Assert.True(night.nightTiles[1].hasRoom);
        Assert.False(night.nightTiles[0].hasRoom);

        // The world map pauses the house: no time of day passes while it is open.
        float timeOfDay = Game.current.timeOfDay;
        Scene.Run("call GameController.showWorldMap", "wait 20");
        Assert.Equal(timeOfDay, Game.current.timeOfDay);
        Scene.Run("call GameController.closeWorldMap", "wait 180");
        Assert.True(night.sunrise);
        Assert.True(Game.current.timeOfDay < 20);
        Assert.Empty(Engine.Errors);
    }
}
