// Stand-in for Unity's UnityEngine.RenderTexture: a texture a camera renders into.
namespace UnityEngine
{
    public sealed class RenderTexture : Texture
    {
        // depth: the bits of the depth buffer; nothing is drawn here, so it is not kept.
        public RenderTexture(int width, int height, int depth) : base(width, height)
        {
        }
    }
}
