// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.WeaponAim.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// How a weapon is aimed: by the secondary movement input (a stick) or by the mouse.
    /// </summary>
    public class WeaponAim : MonoBehaviour
    {
        public enum AimControls { SecondaryMovement, Mouse }

        public AimControls AimControl = AimControls.SecondaryMovement;
    }
}
