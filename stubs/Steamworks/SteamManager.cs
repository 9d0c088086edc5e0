// Stand-in for Steamworks.NET's SteamManager component (global namespace).
using Steamworks;
using UnityEngine;

/// <summary>
/// Starts Steam and runs its callbacks each frame. No Steam client runs here, so Steam never
/// starts: Initialized is false unless a test sets it. The host's reset clears it.
/// </summary>
public class SteamManager : MonoBehaviour
{
    private static bool s_Initialized;

    static SteamManager()
    {
        Host.Resetting += () => s_Initialized = false;
    }

    public static bool Initialized
    {
        get { return s_Initialized; }
        internal set { s_Initialized = value; }
    }

    protected virtual void Update()
    {
        if (!Initialized)
        {
            return;
        }
        SteamAPI.RunCallbacks();
    }
}
