// Stand-in for the Input System package's UnityEngine.InputSystem.InputSystem.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// The connected devices. The host connects and removes them, and each change is told to
    /// onDeviceChange. The host's reset removes every device and listener.
    /// </summary>
    public static class InputSystem
    {
        private static readonly List<InputDevice> s_Devices = new List<InputDevice>();

        public static event Action<InputDevice, InputDeviceChange> onDeviceChange;

        static InputSystem()
        {
            Host.Resetting += () =>
            {
                onDeviceChange = null;
                foreach (InputDevice device in s_Devices.ToArray())
                {
                    RemoveDevice(device);
                }
            };
        }

        public static TDevice AddDevice<TDevice>() where TDevice : InputDevice, new()
        {
            TDevice device = new TDevice();
            s_Devices.Add(device);
            device.OnAdded();
            onDeviceChange?.Invoke(device, InputDeviceChange.Added);
            return device;
        }

        public static void RemoveDevice(InputDevice device)
        {
            if (!s_Devices.Remove(device))
            {
                return;
            }
            device.OnRemoved();
            onDeviceChange?.Invoke(device, InputDeviceChange.Removed);
        }
    }
}
