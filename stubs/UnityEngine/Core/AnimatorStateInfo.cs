// Stand-in for Unity's UnityEngine.AnimatorStateInfo: what an animator's current state is (own code).
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string stateName;

        internal AnimatorStateInfo(string stateName, float time)
        {
            this.stateName = stateName;
            normalizedTime = time;
        }

        // The stand-in's states have no clips: a state's normalized time is its time in seconds.
        public float normalizedTime { get; }

        public bool IsName(string name) => stateName == name;
    }
}
