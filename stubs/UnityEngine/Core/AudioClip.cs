// Stand-in for Unity's UnityEngine.AudioClip: a sound asset, here only its name (own code).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }
}
