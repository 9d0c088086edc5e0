/*
 * Defines damage types as assets, each paired with a damage multiplier that defaults to 2.
 */
using System;
using UnityEngine;

namespace TypedDamage {
    [CreateAssetMenu()]
    public class DamageType : ScriptableObject {
    }

    [Serializable]
    public class DamageTypeMultiplier {
        public DamageType DamageType;
        public float Multiplier = 2;
    }
}
