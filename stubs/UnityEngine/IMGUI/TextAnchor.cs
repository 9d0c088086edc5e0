// Stand-in for Unity's UnityEngine.TextAnchor: where text sits in its rect.
namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperRight = 2,
        MiddleCenter = 4
    }
}
