// Stand-in for Unity's UnityEngine.Rigidbody: a 3D body moved by its velocity each physics step (no gravity).
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        private Vector3 m_Velocity;

        public Vector3 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        internal void Step(float step)
        {
            if (m_Velocity != Vector3.zero)
            {
                transform.position += m_Velocity * step;
            }
        }
    }
}
