// Stand-in for MoreMountains Tools' MoreMountains.Tools.MMStateChangeEvent<T>.
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>
    /// Sent when the state machine of an object (a weapon, for one) enters a new state.
    /// </summary>
    public struct MMStateChangeEvent<T> where T : struct
    {
        public GameObject Target;
        public T NewState;

        public MMStateChangeEvent(GameObject target, T newState)
        {
            Target = target;
            NewState = newState;
        }
    }
}
