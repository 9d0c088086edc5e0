// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.Weapon.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A weapon's states (sent as MMStateChangeEvent) and its timing between uses.
    /// </summary>
    public class Weapon : MonoBehaviour
    {
        public enum WeaponStates { WeaponIdle, WeaponUse }

        public float TimeBetweenUses = 1f;
        public bool UseBurstMode = false;
        public int BurstLength = 3;
        public float BurstTimeBetweenShots = 0.1f;
    }
}
