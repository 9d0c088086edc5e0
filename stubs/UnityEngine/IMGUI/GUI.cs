// Stand-in for Unity's UnityEngine.GUI: immediate-mode controls. What OnGUI draws in a frame is kept for
// the host to read (GUI.drawn); GUI.Button returns true in the frame the left mouse button goes down inside it.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public struct Drawn
        {
            public Rect rect;
            public string text;
            public GUIStyle style;
        }

        private static readonly List<Drawn> s_Drawn = new List<Drawn>();
        private static int s_Frame = -1;
        private static GUISkin s_Skin;

        static GUI()
        {
            Host.Resetting += Clear;
        }

        public static GUISkin skin
        {
            get { return s_Skin ?? (s_Skin = new GUISkin()); }
        }

        // The controls drawn in the current frame, in drawing order.
        public static IReadOnlyList<Drawn> drawn => s_Frame == Time.frameCount ? s_Drawn : new List<Drawn>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw(position, text, style);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw(position, text, style);
            if (!Input.GetMouseButtonDown(0))
            {
                return false;
            }
            // GUI space has its origin at the top-left of the screen, y growing downwards.
            Vector3 mouse = Input.mousePosition;
            return position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }

        private static void Draw(Rect position, string text, GUIStyle style)
        {
            if (s_Frame != Time.frameCount)
            {
                s_Frame = Time.frameCount;
                s_Drawn.Clear();
            }
            s_Drawn.Add(new Drawn { rect = position, text = text, style = new GUIStyle(style) });
        }

        private static void Clear()
        {
            s_Drawn.Clear();
            s_Frame = -1;
            s_Skin = null;
        }
    }
}
