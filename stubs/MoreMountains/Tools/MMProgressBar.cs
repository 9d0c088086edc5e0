// Stand-in for MoreMountains Tools' MoreMountains.Tools.MMProgressBar.
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>
    /// A bar whose fill goes from 0 (empty) to 1 (full).
    /// </summary>
    public class MMProgressBar : MonoBehaviour
    {
        public float BarProgress { get; protected set; }

        public virtual void SetBar01(float newPercent)
        {
            BarProgress = newPercent;
        }
    }
}
