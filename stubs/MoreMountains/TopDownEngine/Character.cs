// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.Character.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A character; its abilities are components on its object.
    /// </summary>
    public class Character : MonoBehaviour
    {
        /// <summary>
        /// The character's ability of that type, or null when it has none.
        /// </summary>
        public T FindAbility<T>() where T : CharacterAbility
        {
            return GetComponent<T>();
        }
    }
}
