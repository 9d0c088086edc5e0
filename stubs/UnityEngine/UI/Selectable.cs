// Stand-in for Unity's UnityEngine.UI.Selectable: the base of UI controls (interactable, state colours).
namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private ColorBlock m_Colors = ColorBlock.defaultColorBlock;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        public ColorBlock colors
        {
            get { return m_Colors; }
            set { m_Colors = value; }
        }
    }
}
