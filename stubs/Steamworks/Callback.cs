// Stand-in for Steamworks.NET's Steamworks.Callback<T>.
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    /// <summary>
    /// A handler registered for one kind of Steam answer, called when Steam's callbacks run.
    /// </summary>
    public sealed class Callback<T> where T : struct
    {
        public delegate void DispatchDelegate(T param);

        private static readonly List<Callback<T>> s_Registered = new List<Callback<T>>();
        private readonly DispatchDelegate m_Func;

        static Callback()
        {
            Host.Resetting += s_Registered.Clear;
        }

        private Callback(DispatchDelegate func)
        {
            m_Func = func;
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            Callback<T> callback = new Callback<T>(func);
            // Stays registered until the host resets; unlike Steamworks.NET, this stub has no
            // Unregister or Dispose.
            s_Registered.Add(callback);
            return callback;
        }

        internal static void Dispatch(T param)
        {
            foreach (Callback<T> callback in s_Registered.ToArray())
            {
                callback.m_Func(param);
            }
        }
    }
}
