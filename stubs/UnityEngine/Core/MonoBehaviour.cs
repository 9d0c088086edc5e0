// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of the scripts, with coroutines and Invoke (own code).
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine) => Host.StopCoroutines(c => c == routine);

        public void StopAllCoroutines() => Host.StopCoroutines(c => c.owner == this);

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Invocation(this, methodName, time));
    }
}
