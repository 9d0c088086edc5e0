// Stand-in for Unity's UnityEngine.Animator: the current state and the parameters. Play takes effect at the
// animator's update later in the frame, as in Unity (own code).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly HashSet<string> triggers = new HashSet<string>();
        string state = "";
        string pendingState;

        public void Play(string stateName) => pendingState = stateName;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        public void SetTrigger(string name) => triggers.Add(name);

        // Whether the trigger is set and not yet used by the controller (the host's view of it).
        internal bool IsTriggerSet(string name) => triggers.Contains(name);

        public void SetFloat(string name, float value) => parameters[name] = value;

        public void SetInteger(string name, int value) => parameters[name] = value;

        public void SetBool(string name, bool value) => parameters[name] = value;

        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) ? (float)v : 0f;

        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) ? (int)v : 0;

        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;

        internal void Advance()
        {
            if (pendingState != null)
            {
                state = pendingState;
                pendingState = null;
            }
        }
    }
}
