// Stand-in for Unity's UnityEngine.UI.Button.
namespace UnityEngine.UI
{
    public class Button : Selectable
    {
    }
}
