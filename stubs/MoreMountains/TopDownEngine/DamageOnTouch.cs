// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.DamageOnTouch.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// Marks an object that hurts what it touches; the project only looks for it.
    /// </summary>
    public class DamageOnTouch : MonoBehaviour
    {
    }
}
