// Stand-in for Unity's UnityEngine.GUISkin: the styles IMGUI controls use by default.
namespace UnityEngine
{
    public sealed class GUISkin
    {
        public GUIStyle label { get; set; } = new GUIStyle { name = "label", normal = { textColor = new Color(0.9f, 0.9f, 0.9f, 1f) } };

        public GUIStyle button { get; set; } = new GUIStyle { name = "button", alignment = TextAnchor.MiddleCenter, normal = { textColor = new Color(0.9f, 0.9f, 0.9f, 1f) } };
    }
}
