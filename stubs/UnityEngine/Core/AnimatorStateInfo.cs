// Stand-in for Unity's UnityEngine.AnimatorStateInfo: which state an animator is in (own code).
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string stateName;

        internal AnimatorStateInfo(string stateName) => this.stateName = stateName;

        public bool IsName(string name) => stateName == name;
    }
}
