// Stand-in for Unity's UnityEngine.WaitForEndOfFrame (own code).

namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
