/*
 * Checks that newGame resets a Game object to its starting state and makes it Game.current. That
 * state is fixed money and date, one entry per unlock with none set, no achievements, and only
 * some personalities left to spawn.
 */
using System;
using System.Linq;
using Xunit;

public class GameTests
{
    [Fact]
    public void NewGameStartsWithTheStartingValues()
    {
        var game = new Game();
        game.newGame();

        Assert.Same(game, Game.current);
        Assert.Equal(150, game.money);
        Assert.Equal(1, game.day);
        Assert.Equal(Calendar.Month.January, game.month);
        Assert.Equal(2017, game.year);
        // The count equals the size of Utils.Unlocks, so every unlock value has exactly one key.
        Assert.Equal(Enum.GetValues(typeof(Utils.Unlocks)).Length, game.unlocks.Count);
        Assert.All(game.unlocks.Values, Assert.False);
        Assert.All(game.achievements.Values, Assert.False);
        Assert.DoesNotContain(PlayerInfo.Personality.Ben, game.unspawnedPersonalities);
        Assert.DoesNotContain(PlayerInfo.Personality.Rick, game.unspawnedPersonalities);
        Assert.Contains(PlayerInfo.Personality.Krip, game.unspawnedPersonalities);
    }
}
