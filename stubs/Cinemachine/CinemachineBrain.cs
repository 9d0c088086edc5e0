// Stand-in for Cinemachine's Cinemachine.CinemachineBrain and CinemachineBlendDefinition.
using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// How long a blend between two virtual cameras takes, in seconds.
    /// </summary>
    public struct CinemachineBlendDefinition
    {
        public float m_Time;
    }

    /// <summary>
    /// The camera's brain, with the blend used between virtual cameras by default (2 s).
    /// </summary>
    public class CinemachineBrain : MonoBehaviour
    {
        public CinemachineBlendDefinition m_DefaultBlend = new CinemachineBlendDefinition { m_Time = 2f };
    }
}
