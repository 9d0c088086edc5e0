// Stand-in for Unity's UnityEngine.YieldInstruction (own code).

namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
