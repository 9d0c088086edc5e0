using UnityEngine;

/// <summary>
/// The game's global data. Instance is the live one, set when it wakes; it is kept across scenes,
/// and a later copy removes itself.
/// </summary>
public class GlobalData : MonoBehaviour
{
    public static GlobalData Instance { get; private set; }

    public string playerName; // 玩家名字

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
