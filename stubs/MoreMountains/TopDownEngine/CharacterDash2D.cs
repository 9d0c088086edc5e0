// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.CharacterDash2D.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A dash: IsDashing from DashStart until DashDuration later.
    /// </summary>
    public class CharacterDash2D : CharacterAbility
    {
        public float DashDuration = 0.2f;

        public bool IsDashing { get; protected set; }

        protected float _dashTimer;

        /// <summary>
        /// This stub only raises the flag; TopDown Engine's dash also moves the character.
        /// </summary>
        public virtual void DashStart()
        {
            if (!AbilityPermitted)
            {
                return;
            }
            IsDashing = true;
            _dashTimer = 0f;
        }

        protected virtual void Update()
        {
            if (!IsDashing)
            {
                return;
            }
            _dashTimer += Time.deltaTime;
            if (_dashTimer >= DashDuration)
            {
                IsDashing = false;
            }
        }
    }
}
