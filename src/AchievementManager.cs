/*
 * Unlocks a Steam achievement by id and stores the stats, and does nothing while Steam is not
 * initialized.
 */
using UnityEngine;
using Steamworks;

public class AchievementManager : MonoBehaviour
{
    // 解锁成就
    public void UnlockAchievement(string achievementId)
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.SetAchievement(achievementId);
            SteamUserStats.StoreStats();
        }
    }
}
