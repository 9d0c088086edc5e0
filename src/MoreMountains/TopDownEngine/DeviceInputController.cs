/*
 * Each frame, switches which reticle is visible based on whether a gamepad is present: with one,
 * the WeaponAim2D reticle is hidden and the scene reticle controller's is shown, and without one
 * the reverse. Both components are looked up once in Awake on this same GameObject, and either may
 * be absent, leaving only the other switched.
 */
using UnityEngine;
using MoreMountains.TopDownEngine;
using UnityEngine.InputSystem;
using MoreMountains.Tools;

namespace MoreMountains.TopDownEngine
{
    public class DeviceInputController : MonoBehaviour
    {
        private WeaponAim2D _weaponAim2D;
        private global::SceneReticleController _sceneReticleController;

        private void Awake()
        {
            _weaponAim2D = GetComponent<WeaponAim2D>();
            _sceneReticleController = GetComponent<global::SceneReticleController>();
        }

        private void Update()
        {
            CheckDeviceConnection();
        }

        private void CheckDeviceConnection()
        {
            // Polled every Update rather than on connect events, so both flags are rewritten each
            // frame and any other script's change to them is overridden the next frame.
            if (Gamepad.current != null)
                HandleGamepadConnected();
            else
                HandleGamepadDisconnected();
        }

        private void HandleGamepadConnected()
        {
            if (_weaponAim2D != null)
            {
                _weaponAim2D.DisplayReticle = false;
            }

            if (_sceneReticleController != null)
            {
                _sceneReticleController.ShowReticle = true;
            }
        }

        private void HandleGamepadDisconnected()
        {
            if (_weaponAim2D != null)
            {
                _weaponAim2D.DisplayReticle = true;
            }

            if (_sceneReticleController != null)
            {
                _sceneReticleController.ShowReticle = false;
            }
        }
    }
}
