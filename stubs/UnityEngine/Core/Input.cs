// Stand-in for Unity's UnityEngine.Input, a device: the host sets the held keys, mouse buttons and mouse position (own code).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> downFrame = new Dictionary<KeyCode, int>();

        public static Vector3 mousePosition { get; private set; }

        // Host: presses or releases a key; GetKeyDown sees a press in the next frame only.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down ? held.Add(key) : held.Remove(key))
            {
                downFrame[key] = down ? Time.frameCount + 1 : -1;
            }
        }

        // Host: presses or releases a mouse button (0 left, 1 right, 2 middle).
        public static void SetMouseButton(int button, bool down) => SetKey(KeyCode.Mouse0 + button, down);

        public static void SetMousePosition(Vector3 position) => mousePosition = position;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => downFrame.TryGetValue(key, out int frame) && frame == Time.frameCount;

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return Axis(KeyCode.D, KeyCode.RightArrow, KeyCode.A, KeyCode.LeftArrow);
                case "Vertical":
                    return Axis(KeyCode.W, KeyCode.UpArrow, KeyCode.S, KeyCode.DownArrow);
                default:
                    Debug.LogError("Input Axis " + axisName + " is not setup.");
                    return 0f;
            }
        }

        static float Axis(KeyCode plus, KeyCode plusAlt, KeyCode minus, KeyCode minusAlt)
            => (GetKey(plus) || GetKey(plusAlt) ? 1f : 0f) - (GetKey(minus) || GetKey(minusAlt) ? 1f : 0f);

        internal static void Reset()
        {
            held.Clear();
            downFrame.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
