// Stand-in for Unity's UnityEngine.Mesh: vertices, triangle indices and UVs.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private int[] m_Triangles = new int[0];
        private Vector2[] m_Uv = new Vector2[0];

        public Mesh()
        {
            name = "";
        }

        // As in Unity, the arrays are copied in and out.
        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); }
        }

        public int[] triangles
        {
            get { return (int[])m_Triangles.Clone(); }
            set { m_Triangles = (int[])(value ?? new int[0]).Clone(); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_Uv.Clone(); }
            set { m_Uv = (Vector2[])(value ?? new Vector2[0]).Clone(); }
        }
    }
}
