// Stand-in for Steamworks.NET's Steamworks.SteamUtils and AppId_t.
namespace Steamworks
{
    /// <summary>
    /// A Steam app id.
    /// </summary>
    public struct AppId_t
    {
        public uint m_AppId;

        public static explicit operator uint(AppId_t that)
        {
            return that.m_AppId;
        }
    }

    public static class SteamUtils
    {
        /// <summary>
        /// Valve's development app (Spacewar), which a game runs as before it has its own id.
        /// </summary>
        private static readonly AppId_t s_AppId = new AppId_t { m_AppId = 480 };

        public static AppId_t GetAppID()
        {
            return s_AppId;
        }
    }
}
