// Stand-in for Steamworks.NET's Steamworks.SteamUserStats.
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    /// <summary>
    /// The user's achievements: set ones, and those stored to Steam. Nothing works while Steam is
    /// not initialized. The host's reset clears them.
    /// </summary>
    public static class SteamUserStats
    {
        internal static readonly HashSet<string> Achieved = new HashSet<string>();
        internal static readonly HashSet<string> Stored = new HashSet<string>();

        static SteamUserStats()
        {
            Host.Resetting += () =>
            {
                Achieved.Clear();
                Stored.Clear();
            };
        }

        /// <summary>
        /// Steam answers through Callback&lt;UserStatsReceived_t&gt; when its callbacks next run.
        /// </summary>
        public static bool RequestCurrentStats()
        {
            if (!SteamManager.Initialized)
            {
                return false;
            }
            SteamAPI.Post(new UserStatsReceived_t { m_nGameID = (uint)SteamUtils.GetAppID(), m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            if (!SteamManager.Initialized)
            {
                return false;
            }
            Achieved.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            if (!SteamManager.Initialized)
            {
                return false;
            }
            Stored.UnionWith(Achieved);
            return true;
        }
    }
}
