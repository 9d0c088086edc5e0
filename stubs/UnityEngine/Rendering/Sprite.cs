// Stand-in for Unity's UnityEngine.Sprite: a region of a texture drawn at pixelsPerUnit.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        private Sprite(Texture2D texture, Rect rect, float pixelsPerUnit)
        {
            this.texture = texture;
            textureRect = rect;
            this.pixelsPerUnit = pixelsPerUnit;
            name = "";
        }

        public Texture2D texture { get; }

        // The sprite's region in its texture, in pixels.
        public Rect textureRect { get; }

        public float pixelsPerUnit { get; }

        // pivot (normalised within rect, as in Unity) is not kept: nothing here reads it.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            if (texture == null)
            {
                throw new System.ArgumentNullException(nameof(texture));
            }
            if (rect.xMin < 0f || rect.yMin < 0f || rect.xMax > texture.width || rect.yMax > texture.height)
            {
                throw new System.ArgumentException("Could not create sprite: the rect lies outside the texture.");
            }
            return new Sprite(texture, rect, pixelsPerUnit);
        }
    }
}
