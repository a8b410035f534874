// Stand-in for the Steam client API (Steamworks) and its SteamManager script: a logged-on user,
// achievements kept in memory, and stats requests answered by a UserStatsReceived_t callback
// that the scene's SteamManager dispatches from its Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public struct AppId_t : IEquatable<AppId_t>
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
        public static explicit operator AppId_t(ulong value) => new AppId_t((uint)value);
        public static bool operator ==(AppId_t a, AppId_t b) => a.m_AppId == b.m_AppId;
        public static bool operator !=(AppId_t a, AppId_t b) => a.m_AppId != b.m_AppId;
        public bool Equals(AppId_t other) => m_AppId == other.m_AppId;
        public override bool Equals(object o) => o is AppId_t a && Equals(a);
        public override int GetHashCode() => (int)m_AppId;
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
    }

    public class Callback<T>
    {
        internal static readonly List<Callback<T>> registered = new List<Callback<T>>();
        readonly Action<T> handler;
        Callback(Action<T> handler) { this.handler = handler; }
        public static Callback<T> Create(Action<T> handler)
        {
            var c = new Callback<T>(handler);
            registered.Add(c);
            return c;
        }
        internal static void Dispatch(T value) { foreach (var c in registered.ToArray()) c.handler(value); }
    }

    public static class SteamUtils
    {
        /// <summary>The stand-in's app id (Valve's public test app).</summary>
        public static AppId_t GetAppID() => new AppId_t(480);
    }

    public static class SteamUser
    {
        public static bool BLoggedOn() => SteamManager.Initialized;
    }

    public static class SteamUserStats
    {
        static readonly HashSet<string> earned = new HashSet<string>();
        internal static int pendingRequests;

        public static bool RequestCurrentStats()
        {
            if (!SteamManager.Initialized) return false;
            pendingRequests++;
            return true;
        }
        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = earned.Contains(name);
            // Reports success for any name once initialised, whereas Steamworks returns false for
            // an achievement the app does not define.
            return SteamManager.Initialized;
        }
        public static bool SetAchievement(string name)
        {
            if (!SteamManager.Initialized) return false;
            earned.Add(name);
            return true;
        }
        /// <summary>
        /// Succeeds here only when the name was earned, and skips the initialisation check that the
        /// other calls make.
        /// </summary>
        public static bool ClearAchievement(string name) => earned.Remove(name);
        /// <summary>The achievements pushed so far.</summary>
        public static IEnumerable<string> Achieved => earned;
    }
}

/// <summary>The scene's Steam client: initialised once it has started, dispatching callbacks each frame.</summary>
public class SteamManager : MonoBehaviour
{
    static SteamManager instance;
    bool initialized;

    public static bool Initialized => instance != null && instance.initialized;

    void Awake()
    {
        if (instance != null && instance != this) { Destroy(gameObject); return; }
        instance = this;
        // Initialisation always succeeds here, whereas the real script's SteamAPI.Init fails when
        // the Steam client isn't running.
        initialized = true;
    }

    void OnDestroy()
    {
        if (instance == this) instance = null;
    }

    void Update()
    {
        while (Steamworks.SteamUserStats.pendingRequests > 0)
        {
            Steamworks.SteamUserStats.pendingRequests--;
            Steamworks.Callback<Steamworks.UserStatsReceived_t>.Dispatch(new Steamworks.UserStatsReceived_t { m_nGameID = Steamworks.SteamUtils.GetAppID().m_AppId });
        }
    }
}
