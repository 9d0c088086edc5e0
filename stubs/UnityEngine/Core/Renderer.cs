// Stand-in for Unity's UnityEngine.Renderer: what draws an object, here its enabled state and sorting (own code).
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }
    }
}
