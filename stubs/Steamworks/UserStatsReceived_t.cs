// Stand-in for Steamworks.NET's Steamworks.UserStatsReceived_t and EResult.
namespace Steamworks
{
    public enum EResult { k_EResultOK = 1 }

    /// <summary>
    /// Steam's answer to RequestCurrentStats: for which game, and whether it went well.
    /// </summary>
    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }
}
