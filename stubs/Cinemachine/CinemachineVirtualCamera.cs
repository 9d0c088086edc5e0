// Stand-in for Cinemachine's Cinemachine.CinemachineVirtualCamera and LensSettings.
using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// A virtual camera's lens: the half height of its view for an orthographic camera.
    /// </summary>
    public struct LensSettings
    {
        public float OrthographicSize;
    }

    /// <summary>
    /// A virtual camera with its lens (orthographic size 10 by default).
    /// </summary>
    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public LensSettings m_Lens = new LensSettings { OrthographicSize = 10f };
    }
}
