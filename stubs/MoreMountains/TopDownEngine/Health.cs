// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.Health.
using System;
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// An object's health; Kill empties it and tells OnDeath.
    /// </summary>
    public class Health : MonoBehaviour
    {
        public float CurrentHealth = 10f;

        public event Action OnDeath;

        /// <summary>
        /// The flag is accepted as callers pass it; it changes nothing here.
        /// </summary>
        public virtual void Kill(bool flag)
        {
            CurrentHealth = 0f;
            OnDeath?.Invoke();
        }
    }
}
