/*
 * Tracks which awards the player has unlocked and reports them to Steam. registerAchievement
 * ignores awards already set in Game.current.achievements. For a new award it shows a floating
 * notice, records the award, and sends its steamAchievements key to Steamworks and
 * SteamController. Every call to registerAchievement ends in checkTryHard, which grants TryHard
 * once every other award is set. checkAllStar feeds AllStar into registerAchievement from contest
 * star counts. The sprite and description lookups turn an award into display strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class Achievements
{
    /// <summary>
    /// These values key both steamAchievements and Game.current.achievements, so a new value needs
    /// an entry in steamAchievements; without one, the dictionary indexer in registerAchievement
    /// throws KeyNotFoundException.
    /// </summary>
    public enum Award
    {
        Scrub,
        LocalHero,
        Narcisist,
        SideJob,
        Sponsored,
        FatStacks,
        SharpShooter,
        KnockoutKing,
        LaneGanker,
        FastFingers,
        TeamKiller,
        ToxicGamer,
        WorldWarrior,
        SpeedRunner,
        TheChamp,
        WorldPeace,
        AllStar,
        TryHard
    }

    /// <summary>
    /// Maps each award to the identifier string passed to Steam; in this table each identifier is
    /// the same as the enum name.
    /// </summary>
    public static Dictionary<Achievements.Award, string> steamAchievements = new Dictionary<Achievements.Award, string>() {
        { Achievements.Award.Scrub          , "Scrub"        },
        { Achievements.Award.LocalHero      , "LocalHero"    },
        { Achievements.Award.Narcisist      , "Narcisist"    },
        { Achievements.Award.SideJob        , "SideJob"      },
        { Achievements.Award.Sponsored      , "Sponsored"    },
        { Achievements.Award.FatStacks      , "FatStacks"    },
        { Achievements.Award.SharpShooter   , "SharpShooter" },
        { Achievements.Award.KnockoutKing   , "KnockoutKing" },
        { Achievements.Award.LaneGanker     , "LaneGanker"   },
        { Achievements.Award.FastFingers    , "FastFingers"  },
        { Achievements.Award.TeamKiller     , "TeamKiller"   },
        { Achievements.Award.ToxicGamer     , "ToxicGamer"   },
        { Achievements.Award.WorldWarrior   , "WorldWarrior" },
        { Achievements.Award.SpeedRunner    , "SpeedRunner"  },
        { Achievements.Award.TheChamp       , "TheChamp"     },
        { Achievements.Award.WorldPeace     , "WorldPeace"   },
        { Achievements.Award.AllStar        , "AllStar"      },
        { Achievements.Award.TryHard        , "TryHard"      }
    };

    public static void registerAchievement(Achievements.Award award)
    {
        // An award that is already unlocked gets no notice and no Steam call, but checkTryHard
        // still runs so TryHard can be granted on a later call.
        if (Game.current != null && Game.current.achievements[award])
        {
            checkTryHard();
            return;
        }

        // The notice is spawned at a fixed screen position before the null check, so it appears
        // even when Game.current is null, in which case nothing is recorded.
        GameController.spawnFloatingAchievement(new Vector3(233, -156, 0), award);

        // STEAM RELATED
        if (Game.current != null)
        {
            // Steamworks is called only when SteamManager reports it is initialized, while the
            // local flag and SteamController are updated regardless.
            if (SteamManager.Initialized)
            {
                Steamworks.SteamUserStats.SetAchievement(steamAchievements[award]);
            }
            // Setting the flag here is what makes repeat calls for this award take the early
            // return above.
            Game.current.achievements[award] = true;
            SteamController.setAchievement(steamAchievements[award]);
        }
        checkTryHard();
    }

    /// <summary>
    /// Assumes Game.current is set, since it iterates Game.current.achievements without a null
    /// check.
    /// </summary>
    public static void checkTryHard()
    {
        // Starts true and is cleared by the first entry, other than TryHard itself, that is still
        // false. For example, if only Scrub is locked, the loop stops at Scrub and TryHard is left
        // unchanged.
        bool hardy = true;
        foreach (KeyValuePair<Achievements.Award, bool> ach in Game.current.achievements)
        {
            Debug.Log("Checking " + ach.Key + " Unlocked? " + ach.Value);
            if (!ach.Value && ach.Key != Achievements.Award.TryHard)
            {
                hardy = false;
                break;
            }
        }

        if (hardy)
        {
            // TryHard is set directly rather than through registerAchievement, so it gets no
            // floating notice and no SteamUserStats.SetAchievement call from this method.
            Game.current.achievements[Achievements.Award.TryHard] = true;
            SteamController.setAchievement(steamAchievements[Achievements.Award.TryHard]);
        }
        
        // Runs on every check, whether or not TryHard was granted.
        SteamController.requestUserStats();
    }

    /// <summary>
    /// Grants AllStar when every contest in GameController.controller.contests, apart from the
    /// three Kim stages, has at least 3 star wins in the journal. If the only contests are the Kim
    /// stages, allStar stays true and AllStar is registered.
    /// </summary>
    public static void checkAllStar()
    {
        bool allStar = true;
        foreach (KeyValuePair<Contest.ContestID, GameObject> kv in GameController.controller.contests)
        {
            if (kv.Key == Contest.ContestID.KimPhase1 || kv.Key == Contest.ContestID.KimPhase2 || kv.Key == Contest.ContestID.KimFinal) continue;
            // A contest fails when it has no contestStarWins entry or its count is below 3. For
            // example, a count of 2 sets allStar to false and ends the scan.
            if (!Game.current.journal.contestStarWins.ContainsKey(kv.Key) || (Game.current.journal.contestStarWins.ContainsKey(kv.Key) && Game.current.journal.contestStarWins[kv.Key] < 3))
            {
                allStar = false;
                break;
            }
        }

        if (allStar)
        {
            // registerAchievement ignores this if AllStar is already unlocked, so calling
            // checkAllStar repeatedly is harmless.
            Achievements.registerAchievement(Achievements.Award.AllStar);
        }
    }

    /// <summary>
    /// Sprite numbers follow this switch rather than enum order: SpeedRunner maps to 15 and
    /// TheChamp maps to 14.
    /// </summary>
    public static string getAchievementSprite(Achievements.Award award)
    {
        switch (award)
        {
            case Achievements.Award.Scrub:
                return "game-achievement-1";
            case Achievements.Award.LocalHero:
                return "game-achievement-2";
            case Achievements.Award.Narcisist:
                return "game-achievement-3";
            case Achievements.Award.SideJob:
                return "game-achievement-4";
            case Achievements.Award.Sponsored:
                return "game-achievement-5";
            case Achievements.Award.FatStacks:
                return "game-achievement-6";
            case Achievements.Award.SharpShooter:
                return "game-achievement-7";
            case Achievements.Award.KnockoutKing:
                return "game-achievement-8";
            case Achievements.Award.LaneGanker:
                return "game-achievement-9";
            case Achievements.Award.FastFingers:
                return "game-achievement-10";
            case Achievements.Award.TeamKiller:
                return "game-achievement-11";
            case Achievements.Award.ToxicGamer:
                return "game-achievement-12";
            case Achievements.Award.WorldWarrior:
                return "game-achievement-13";
            case Achievements.Award.SpeedRunner:
                return "game-achievement-15";
            case Achievements.Award.TheChamp:
                return "game-achievement-14";
            case Achievements.Award.WorldPeace:
                return "game-achievement-16";
            case Achievements.Award.AllStar:
                return "game-achievement-17";
            case Achievements.Award.TryHard:
                return "game-achievement-18";
        }
        // Reached only for an Award value outside the named cases, such as an integer cast to
        // Award.
        return string.Empty;
    }

    /// <summary>
    /// Returns fixed English text as a title followed by the unlock condition.
    /// </summary>
    public static string getAchievementDescription(Achievements.Award award)
    {
        switch (award)
        {
            case Achievements.Award.Scrub:
                return "Scrub - Obtain 150 fame";
            case Achievements.Award.LocalHero:
                return "Local Hero - Obtain 500 fame";
            case Achievements.Award.Narcisist:
                return "Narcisist - Obtain 5,000 fame";
            case Achievements.Award.SideJob:
                return "Side Job - Earn $300";
            case Achievements.Award.Sponsored:
                return "Sponsored - Earn $5,000";
            case Achievements.Award.FatStacks:
                return "Fat Stacks - Earn $100,000";
            case Achievements.Award.SharpShooter:
                return "Sharp Shooter - Reach 100 skill points in FPS";
            case Achievements.Award.KnockoutKing:
                return "Knockout King - Reach 100 skill points in FG";
            case Achievements.Award.LaneGanker:
                return "Lane Ganker - Reach 100 skill points in MOBA";
            case Achievements.Award.FastFingers:
                return "Fast Fingers - Reach 100 skill points in RTS";
            case Achievements.Award.TeamKiller:
                return "Team Killer - Kill 3 gamers";
            case Achievements.Award.ToxicGamer:
                return "Toxic Gamer - Kill 20 gamers";
            case Achievements.Award.WorldWarrior:
                return "World Warrior - Unlock all regions";
            case Achievements.Award.SpeedRunner:
                return "Speed Runner - Beat any championship in under 10 seconds";
            case Achievements.Award.TheChamp:
                return "Trophy Whore - Get 6 trophies";
            case Achievements.Award.WorldPeace:
                return "World Peace - Defeat Kim and his Generals";
            case Achievements.Award.AllStar:
                return "All Star - 3 star all locations";
            case Achievements.Award.TryHard:
                return "Try Hard - Unlock all achievements";
        }
        // Reached only for Award values outside the named cases.
        return string.Empty;
    }
}
