/*
 * Keeps running counts of people and kills across scenes, plus their kill ratio, stored under
 * three PlayerPrefs keys. Start loads them, Calculate adds the current scene's Peaceandlove totals
 * and saves, and ResetValues clears both the fields and the keys.
 */
using UnityEngine;

public class MoralitySystem : MonoBehaviour
{
    public int currentTotalCount;
    public int currentKillCount;
    public float morality;
    void Start()
    {
        currentTotalCount = PlayerPrefs.GetInt("currentTotalCount", 0);
        currentKillCount = PlayerPrefs.GetInt("currentKillCount", 0);
        morality = PlayerPrefs.GetFloat("morality", 0f);
    }
    public void Calculate()
    {
        // 计算道德值
        Peaceandlove peaceandlove = FindObjectOfType<Peaceandlove>();
        // Requires a Peaceandlove in the scene. Each call adds its totals again, so two calls for
        // one scene count it twice.
        currentTotalCount += peaceandlove.totalPeople;
        currentKillCount += peaceandlove.deathCount;
        // Kill ratio over all scenes; with zero people in total it stays as it was. Example: 3 kills
        // of 12 people gives 0.25.
        if (currentTotalCount > 0)
            morality = (float) currentKillCount / currentTotalCount;

        // save to PlayerPrefs
        PlayerPrefs.SetInt("currentTotalCount", currentTotalCount);
        PlayerPrefs.SetInt("currentKillCount", currentKillCount);
        PlayerPrefs.SetFloat("morality", morality);
        PlayerPrefs.Save();
        
    }

    void Awake()
    {
        Debug.Log("MoralitySystem instance has been created.");
    }

    public void ResetValues()
    {
        currentTotalCount = 0;
        currentKillCount = 0;
        morality = 0f;
        // The deletions are not followed by PlayerPrefs.Save here, so they reach disk on the next
        // save or on a normal quit.
        PlayerPrefs.DeleteKey("currentTotalCount");
        PlayerPrefs.DeleteKey("currentKillCount");
        PlayerPrefs.DeleteKey("morality");
    }
}
