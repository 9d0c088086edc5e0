// Stand-in for Unity's UnityEngine.RenderTexture: a texture a camera renders into.
namespace UnityEngine
{
    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height)
        {
            this.depth = depth;
        }

        public int depth { get; }
    }
}
