// Stand-in for Unity's UnityEngine.Texture: an image of width by height pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        private readonly int m_Width;
        private readonly int m_Height;

        protected Texture(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            name = "";
        }

        public virtual int width => m_Width;

        public virtual int height => m_Height;
    }
}
