// Stand-in for the Input System package's UnityEngine.InputSystem.InputDevice and InputDeviceChange.
namespace UnityEngine.InputSystem
{
    public enum InputDeviceChange { Added, Removed }

    /// <summary>
    /// A device known to the input system; the host adds and removes devices.
    /// </summary>
    public class InputDevice
    {
        internal virtual void OnAdded()
        {
        }

        internal virtual void OnRemoved()
        {
        }
    }
}
