// Stand-in for I2 Localization's I2.Loc.RegisterGlobalParameters.
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// Gives values to translation parameters while it is enabled.
    /// </summary>
    public abstract class RegisterGlobalParameters : MonoBehaviour
    {
        public virtual void OnEnable()
        {
            if (!LocalizationManager.ParamManagers.Contains(this))
            {
                LocalizationManager.ParamManagers.Add(this);
            }
        }

        public virtual void OnDisable()
        {
            LocalizationManager.ParamManagers.Remove(this);
        }

        /// <summary>
        /// The parameter's value, or null when this component does not give it.
        /// </summary>
        public abstract string GetParameterValue(string ParamName);
    }
}
