using UnityEngine;

/// <summary>
/// One scene's tally of people, set as the scene sets it: how many there are, how many were let
/// go and how many died.
/// </summary>
public class Peaceandlove : MonoBehaviour
{
    public int totalPeople; // 总人数
    public int releaseCount; // 释放人数
    public int deathCount; // 死亡人数
}
