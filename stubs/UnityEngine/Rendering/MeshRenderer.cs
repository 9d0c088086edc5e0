// Stand-in for Unity's UnityEngine.MeshRenderer: the renderer of a mesh (primitives carry one).
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
