/*
 * Bridges the game's achievements to Steam. When enabled with Steam running, it registers for the
 * stats-received callback and requests the current stats. When they arrive, every achievement
 * unlocked in the current game but not yet earned on Steam is set there. setAchievement unlocks a
 * single award directly, but only for a logged-on user.
 */
using UnityEngine;
using Steamworks;
using System.Collections.Generic;

public class SteamController : MonoBehaviour {

  protected Steamworks.Callback<Steamworks.UserStatsReceived_t> m_UserStatsReceived;
  private AppId_t appID;

  void OnEnable() {
    if(SteamManager.Initialized) {
      m_UserStatsReceived = Steamworks.Callback<Steamworks.UserStatsReceived_t>.Create(UserStatsReceived);
      appID = SteamUtils.GetAppID();
      SteamUserStats.RequestCurrentStats();
    }
  }

  public static void setAchievement(string awardName) {
    if(SteamManager.Initialized && SteamUser.BLoggedOn()) {
      bool earned = false;
      // Reading the earned state first avoids setting an achievement Steam already records as
      // earned.
      SteamUserStats.GetAchievement(awardName, out earned);

      if(!earned) {
        SteamUserStats.SetAchievement(awardName);
      }
    }
  }

  public static void requestUserStats() {
    if(SteamManager.Initialized) {
      SteamUserStats.RequestCurrentStats();
    }
  }

  void UserStatsReceived(Steamworks.UserStatsReceived_t pCallback) {
    // Stats callbacks for any other app ID are ignored; appID is only set in OnEnable when Steam
    // was initialized.
    if((AppId_t)pCallback.m_nGameID != appID) {
      return;
    }

    if(SteamUser.BLoggedOn()) {
      foreach(KeyValuePair<Achievements.Award, string> pair in Achievements.steamAchievements) {
        bool earned = true;
        SteamUserStats.GetAchievement(pair.Value, out earned);
        // This only pushes unlocks to Steam and never clears one; it does nothing when no game is
        // loaded.
        if(Game.current != null && Game.current.achievements[pair.Key] && earned == false) {
          SteamUserStats.SetAchievement(pair.Value);
        }
      }
    }
  }
}
