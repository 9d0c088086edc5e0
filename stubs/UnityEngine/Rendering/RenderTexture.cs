// Stand-in for Unity's UnityEngine.RenderTexture: a texture a camera renders into.
namespace UnityEngine
{
    public sealed class RenderTexture : Texture
    {
        private RenderTexture() : base(0, 0)
        {
        }
    }
}
