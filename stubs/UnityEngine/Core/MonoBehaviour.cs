// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of the scripts, with coroutines and Invoke (own code).
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine) => Host.StopCoroutines(c => c == routine);

        public void StopCoroutine(IEnumerator routine) => Host.StopCoroutines(c => c.owner == this && c.routine == routine);

        public void StopAllCoroutines() => Host.StopCoroutines(c => c.owner == this);

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Invocation(this, methodName, time, -1f));

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.invokes.Add(new Host.Invocation(this, methodName, time, repeatRate));

        public void CancelInvoke() => Host.invokes.RemoveAll(i => i.owner == this);

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public bool IsInvoking(string methodName) => Host.invokes.Exists(i => i.owner == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }
}
