using UnityEngine;
using MoreMountains.TopDownEngine;

/// <summary>
/// Sits on the player character beside its Health and raises OnDeath each time that Health is
/// killed, while this component is enabled.
/// </summary>
public class PlayerCharacterRespawn : MonoBehaviour
{
    public static event System.Action OnDeath;

    private Health _health;

    void OnEnable()
    {
        _health = GetComponent<Health>();
        if (_health != null)
        {
            _health.OnDeath += OnHealthDeath;
        }
    }

    void OnDisable()
    {
        if (_health != null)
        {
            _health.OnDeath -= OnHealthDeath;
        }
    }

    void OnHealthDeath()
    {
        OnDeath?.Invoke(); // 通知玩家死亡
    }
}
