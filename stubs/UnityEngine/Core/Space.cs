// Stand-in for Unity's UnityEngine.Space (own code).
namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }
}
