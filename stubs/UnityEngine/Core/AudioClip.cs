// Stand-in for Unity's UnityEngine.AudioClip: a sound asset, here only its name and length (own code).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }
}
