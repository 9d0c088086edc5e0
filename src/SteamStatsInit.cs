/*
 * When Steam is initialized, requests the user's Steam stats in Start and records success in
 * statsReceived, which gates UnlockAchievement. Results for other app ids are ignored, and a
 * failed result logs an error and keeps unlocking blocked.
 */
using UnityEngine;
using Steamworks;

public class SteamStatsInit : MonoBehaviour
{
    private bool statsReceived = false;
    /// <summary>
    /// The callback is kept in a field so that it stays registered for as long as this component
    /// exists.
    /// </summary>
    protected Callback<UserStatsReceived_t> userStatsReceived;

    void Start()
    {
        if (SteamManager.Initialized)
        {
            // 注册回调，等待用户统计数据返回
            userStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);

            // 请求当前统计数据
            SteamUserStats.RequestCurrentStats();
        }
    }

    private void OnUserStatsReceived(UserStatsReceived_t pCallback)
    {
        if ((uint)SteamUtils.GetAppID() == pCallback.m_nGameID)
        {
            if (pCallback.m_eResult == EResult.k_EResultOK)
            {
                Debug.Log("Steam成就数据同步成功，可以安全解锁成就！");
                statsReceived = true;
            }
            else
            {
                Debug.LogError("Steam成就数据同步失败: " + pCallback.m_eResult.ToString());
            }
        }
    }

    // 解锁成就
    public void UnlockAchievement(string id)
    {
        // Calls made before the stats arrive only log a warning; nothing is queued for later.
        if (SteamManager.Initialized && statsReceived)
        {
            // 解锁成就
            SteamUserStats.SetAchievement(id);
            SteamUserStats.StoreStats();            
        }
        else
        {
            Debug.LogWarning("成就数据未同步，不能解锁成就！");
        }
    }
}
