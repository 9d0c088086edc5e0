// Stand-in for Unity's UnityEngine.Camera: the view of the scene; main is the enabled camera tagged MainCamera (own code).
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        public float orthographicSize { get; set; } = 5f;

        public bool orthographic { get; set; } = true;
    }
}
