using UnityEngine;
using MoreMountains.TopDownEngine;
using UnityEngine.InputSystem;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// Overrides WeaponAim to change the aim control mode based on device input.
    /// </summary>
    [AddComponentMenu("TopDown Engine/Weapons/Weapon Aim Device Override")]
    public class WeaponAimDeviceOverride : MonoBehaviour
    {
        /// <summary>
        /// The weapon gameobject with the weapon aim
        /// </summary>
        protected WeaponAim _weaponAim;
        /// <summary>
        /// The initial aim control mode on this weapon
        /// </summary>
        protected WeaponAim.AimControls _initialAimControl;

        /// <summary>
        /// Requires a WeaponAim on this same GameObject; without one, reading its AimControl
        /// throws.
        /// </summary>
        protected virtual void Awake()
        {
            // Get WeaponAim and initial control mode
            _weaponAim = gameObject.GetComponent<WeaponAim>();
            GetInitialAimControl();
        }

        /// <summary>
        /// Applied every frame, so any other assignment to AimControl is overwritten on the next
        /// Update.
        /// </summary>
        protected virtual void Update()
        {
            // Check if game controller is being used
            CheckDeviceConnection();
        }

        /// <summary>
        /// Gets initial aim control mode of the weapon
        /// </summary>
        public virtual void GetInitialAimControl()
        {
            // Read in Awake, before any Update switches the mode, so this is the mode set on the
            // component.
            _initialAimControl = _weaponAim.AimControl;
        }

        /// <summary>
        /// Checks which device is connected
        /// </summary>
        protected virtual void CheckDeviceConnection()
        {
            if (Gamepad.current != null)
                SwitchToGamepad();
            else
                SwitchToMouseKeyboard();
        }

        /// <summary>
        /// Changes the weapon aim control mode to gamepad.
        /// </summary>
        public virtual void SwitchToGamepad()
        {
            // Aims from the secondary movement input instead of the cursor position.
            _weaponAim.AimControl = WeaponAim.AimControls.SecondaryMovement;
        }

        /// <summary>
        /// Changes the weapon aim control to mouse/keyboard.
        /// </summary>
        public virtual void SwitchToMouseKeyboard()
        {
            _weaponAim.AimControl = WeaponAim.AimControls.Mouse;
        }
    }
}
