// Stand-in for Unity's rendering enums: PrimitiveType, CameraClearFlags, DepthTextureMode.
namespace UnityEngine
{
    public enum PrimitiveType
    {
        Plane = 4
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    [System.Flags]
    public enum DepthTextureMode
    {
        None = 0,
        DepthNormals = 2
    }
}
