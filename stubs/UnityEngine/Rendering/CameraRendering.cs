// Stand-in for Unity's Camera rendering members (a part of the core's Camera).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Camera
    {
        private CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
        private DepthTextureMode m_DepthTextureMode = DepthTextureMode.None;
        private int m_CullingMask = -1;
        private readonly List<Renderer> m_Rendered = new List<Renderer>();

        public CameraClearFlags clearFlags
        {
            get { return m_ClearFlags; }
            set { m_ClearFlags = value; }
        }

        public DepthTextureMode depthTextureMode
        {
            get { return m_DepthTextureMode; }
            set { m_DepthTextureMode = value; }
        }

        // Null renders to the screen.
        public RenderTexture targetTexture { get; set; }

        // One bit per layer; the camera draws the renderers whose layer bit is set.
        public int cullingMask
        {
            get { return m_CullingMask; }
            set { m_CullingMask = value; }
        }

        // What the last Render() drew, for the host to read.
        public IReadOnlyList<Renderer> renderedRenderers => m_Rendered;

        // Draws now: gathers the enabled renderers on active objects whose layer the culling mask holds.
        public void Render()
        {
            m_Rendered.Clear();
            foreach (Renderer renderer in FindObjectsOfType<Renderer>())
            {
                if (renderer.enabled && (m_CullingMask & (1 << renderer.gameObject.layer)) != 0)
                {
                    m_Rendered.Add(renderer);
                }
            }
        }

        // Screen pixels (origin bottom-left) to world space; z is the distance in front of the camera.
        // A perspective camera uses Unity's default vertical field of view of 60 degrees.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Tan(30f * Mathf.Deg2Rad);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 local = new Vector3(
                (position.x / Screen.width * 2f - 1f) * halfWidth,
                (position.y / Screen.height * 2f - 1f) * halfHeight,
                position.z);
            return transform.position + transform.rotation * local;
        }
    }
}
