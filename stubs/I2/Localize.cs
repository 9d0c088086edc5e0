// Stand-in for I2 Localization's I2.Loc.Localize.
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// A localized component; MainTranslation is the translation being applied, which the
    /// localization callbacks may change.
    /// </summary>
    public class Localize : MonoBehaviour
    {
        public static string MainTranslation;
    }
}
