// Stand-in for Unity's UnityEngine.SendMessageOptions (own code).
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
