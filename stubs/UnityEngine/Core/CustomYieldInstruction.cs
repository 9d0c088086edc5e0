// Stand-in for Unity's UnityEngine.CustomYieldInstruction (own code).
using System.Collections;

namespace UnityEngine
{
    // Runs as a nested coroutine: waits a frame at a time while keepWaiting.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public void Reset()
        {
        }
    }
}
