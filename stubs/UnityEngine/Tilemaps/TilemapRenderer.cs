// Stand-in for Unity's UnityEngine.Tilemaps.TilemapRenderer: the renderer of a tile layer.
namespace UnityEngine.Tilemaps
{
    [RequireComponent(typeof(Tilemap))]
    public class TilemapRenderer : Renderer
    {
    }
}
