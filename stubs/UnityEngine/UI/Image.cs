// Stand-in for Unity's UnityEngine.UI.Image: a tinted UI graphic.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
    }
}
