// Stand-in for the Input System package's UnityEngine.InputSystem.Gamepad.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// A gamepad; current is the last connected one still connected, or null.
    /// </summary>
    public class Gamepad : InputDevice
    {
        private static readonly List<Gamepad> s_Connected = new List<Gamepad>();

        public static Gamepad current { get; private set; }

        internal override void OnAdded()
        {
            s_Connected.Add(this);
            current = this;
        }

        internal override void OnRemoved()
        {
            s_Connected.Remove(this);
            current = s_Connected.Count > 0 ? s_Connected[s_Connected.Count - 1] : null;
        }
    }
}
