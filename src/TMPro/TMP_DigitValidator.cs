/*
 * An input validator that accepts only the digits 0 to 9.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    [Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                // An accepted digit is appended and the position moves one step past it.
                text += ch;
                pos += 1;
                return ch;
            }

            // Returning char 0 rejects any other character and leaves text and position unchanged.
            return (char)0;
        }
    }
}
