// Stand-in for Unity's UnityEngine.GUIStyle: font size, alignment and text colour of an IMGUI control.
namespace UnityEngine
{
    public sealed class GUIStyle
    {
        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            alignment = other.alignment;
            normal.textColor = other.normal.textColor;
        }

        // 0 means the default font size.
        public int fontSize { get; set; }

        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;

        public GUIStyleState normal { get; } = new GUIStyleState();
    }
}
