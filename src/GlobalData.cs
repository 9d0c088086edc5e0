using UnityEngine;

/// <summary>
/// The game's global data. Instance is the live one, set when it wakes.
/// </summary>
public class GlobalData : MonoBehaviour
{
    public static GlobalData Instance { get; private set; }

    public string playerName; // 玩家名字

    void Awake()
    {
        Instance = this;
    }
}
