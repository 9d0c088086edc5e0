// Stand-in for Unity's UnityEngine.Texture2D: a texture; its pixels are not kept.
namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height)
        {
        }
    }
}
