// Stand-in for Unity's UnityEngine.Sprite: a region of a texture drawn at pixelsPerUnit.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        private Sprite(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            this.texture = texture;
            this.rect = rect;
            this.pivot = pivot;
            this.pixelsPerUnit = pixelsPerUnit;
            name = "";
        }

        public Texture2D texture { get; }

        public Rect rect { get; }

        // The sprite's region in its texture, in pixels (sprites are not packed here, so it is rect).
        public Rect textureRect => rect;

        // Pivot in pixels from the rect's bottom-left corner.
        public Vector2 pivot { get; }

        public float pixelsPerUnit { get; }

        // pivot is normalised (0..1) within rect, as in Unity.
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
            Vector2 pixelPivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            return new Sprite(texture, rect, pixelPivot, pixelsPerUnit);
        }
    }
}
