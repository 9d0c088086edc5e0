/*
 * Builds a centred quad mesh sized and UV-mapped to a sprite's region of its texture. One Mesh is
 * created per instance and overwritten on each Get, so every returned reference is that same
 * object.
 */
using UnityEngine;

public class SpriteMesh
{
    private Mesh mesh;

    public SpriteMesh()
    {
        mesh = new Mesh();
    }

    public Mesh Get(SpriteRenderer spriteRenderer, Vector2 size, Vector2 uv0, Vector2 uv1)
    {
        Rect rect = default(Rect);                      // 裁剪矩形
        Vector2 textureToImage = Vector2.one;

        Sprite sprite = spriteRenderer != null ? spriteRenderer.sprite : null;
        // Returns null when there is no renderer, sprite or texture, leaving the mesh unchanged.
        if (spriteRenderer == null || sprite == null || sprite.texture == null)
        {
            return null;
        }

        Rect textureRect = sprite.textureRect;
        // rect becomes the sprite's texture rect normalised to the 0 to 1 range of the whole
        // texture.
        rect.x = textureRect.x / sprite.texture.width;
        rect.y = textureRect.y / sprite.texture.height;
        rect.width = textureRect.width / sprite.texture.width;
        rect.height = textureRect.height / sprite.texture.height;

        textureToImage.x = sprite.texture.width / textureRect.width;
        textureToImage.y = sprite.texture.height / textureRect.height;

        // The two steps reduce to size multiplied by the rect width over twice pixelsPerUnit. For
        // example, a 64-pixel rect at 32 pixels per unit with size.x 1 gives half-width 1, so the
        // quad spans the sprite's own two units.
        size.x /= textureToImage.x;
        size.y /= textureToImage.y;
        size.x *= sprite.texture.width / (sprite.pixelsPerUnit * 2f);
        size.y *= sprite.texture.height / (sprite.pixelsPerUnit * 2f);

        // 计算顶点
        mesh.vertices = new Vector3[] {
            new Vector3(-size.x, -size.y),
            new Vector3( size.x, -size.y),
            new Vector3( size.x,  size.y),
            new Vector3(-size.x,  size.y)
        };

        // 计算索引
        mesh.triangles = new int[] { 0, 1, 2, 2, 3, 0 };

        // 计算 UV 坐标
        Vector2[] uv = new Vector2[] {
            new Vector2( 0f,  0f),
            new Vector2( 1f,  0f),
            new Vector2( 1f,  1f),
            new Vector2( 0f,  1f)
        };

        // uv0 and uv1 are corner fractions inside the sprite rect. uv0 (0,0) with uv1 (1,1) maps
        // the whole sprite, while uv1.x 0.5 shows only its left half.
        uv[0].x = rect.x + rect.width * uv0.x;
        uv[0].y = rect.y + rect.height * uv0.y;

        uv[1].x = rect.x + rect.width * uv1.x;
        uv[1].y = rect.y + rect.height * uv0.y;

        uv[2].x = rect.x + rect.width * uv1.x;
        uv[2].y = rect.y + rect.height * uv1.y;

        uv[3].x = rect.x + rect.width * uv0.x;
        uv[3].y = rect.y + rect.height * uv1.y;

        mesh.uv = uv;

        return mesh;
    }
}
