// Stand-in for TextMeshPro's TMPro.TMP_InputValidator: an asset that filters each typed character.
using UnityEngine;

namespace TMPro
{
    public abstract class TMP_InputValidator : ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
