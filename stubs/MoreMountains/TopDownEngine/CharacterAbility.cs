// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.CharacterAbility.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// The base of a character's abilities; an ability that is not permitted can't be used.
    /// </summary>
    public class CharacterAbility : MonoBehaviour
    {
        public bool AbilityPermitted = true;

        public virtual void SetAbilityPermitted(bool abilityPermitted)
        {
            AbilityPermitted = abilityPermitted;
        }
    }
}
