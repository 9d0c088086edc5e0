// Stand-in for Unity's UnityEngine.Tilemaps.Tilemap: the tint of a tile layer.
namespace UnityEngine.Tilemaps
{
    public class Tilemap : Behaviour
    {
        [SerializeField] private Color m_Color = Color.white;

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }
}
