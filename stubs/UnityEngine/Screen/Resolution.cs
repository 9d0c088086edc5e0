// Stand-in for Unity's UnityEngine.Resolution: a display size in pixels.
namespace UnityEngine
{
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }
}
