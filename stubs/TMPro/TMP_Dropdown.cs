// Stand-in for TextMeshPro's TMPro.TMP_Dropdown: the index of the chosen option, -1 when a placeholder shows none.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Dropdown : Selectable
    {
        [SerializeField] private int m_Value;

        public int value
        {
            get { return m_Value; }
            set { m_Value = Mathf.Max(-1, value); }
        }
    }
}
