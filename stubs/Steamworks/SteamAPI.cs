// Stand-in for Steamworks.NET's Steamworks.SteamAPI.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    /// <summary>
    /// Holds Steam's answers until RunCallbacks hands them to the registered callbacks.
    /// </summary>
    public static class SteamAPI
    {
        private static readonly Queue<Action> s_Pending = new Queue<Action>();

        static SteamAPI()
        {
            Host.Resetting += s_Pending.Clear;
        }

        internal static void Post<T>(T result) where T : struct
        {
            s_Pending.Enqueue(() => Callback<T>.Dispatch(result));
        }

        public static void RunCallbacks()
        {
            for (int count = s_Pending.Count; count > 0; count--)
            {
                s_Pending.Dequeue()();
            }
        }
    }
}
