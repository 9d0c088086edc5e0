// Stand-in for Unity's UnityEngine.GUISkin: the styles IMGUI controls use by default.
namespace UnityEngine
{
    public sealed class GUISkin
    {
        public GUIStyle button { get; } = new GUIStyle { alignment = TextAnchor.MiddleCenter, normal = { textColor = new Color(0.9f, 0.9f, 0.9f, 1f) } };
    }
}
