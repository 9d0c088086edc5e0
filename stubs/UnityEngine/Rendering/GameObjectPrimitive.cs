// Stand-in for Unity's GameObject.CreatePrimitive (a part of the core's GameObject).
namespace UnityEngine
{
    public sealed partial class GameObject
    {
        private static Material s_PrimitiveMaterial;

        // A new object named after the type, with a MeshRenderer using the default 3D material.
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject primitive = new GameObject(type.ToString());
            MeshRenderer renderer = primitive.AddComponent<MeshRenderer>();
            if (s_PrimitiveMaterial == null)
            {
                s_PrimitiveMaterial = new Material(Shader.Find("Standard")) { name = "Default-Material" };
            }
            renderer.sharedMaterial = s_PrimitiveMaterial;
            return primitive;
        }
    }
}
