// Stand-in for Unity's UnityEngine.GUIStyleState: how a GUIStyle draws in one state.
namespace UnityEngine
{
    public sealed class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }
}
