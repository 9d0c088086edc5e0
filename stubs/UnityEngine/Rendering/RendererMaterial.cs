// Stand-in for Unity's Renderer.material and sharedMaterial (a part of the core's Renderer).
namespace UnityEngine
{
    public partial class Renderer
    {
        private static Material s_DefaultMaterial;

        private Material m_SharedMaterial;
        private bool m_MaterialAssigned;

        // A renderer that was never given a material uses the shared default sprite material.
        public Material sharedMaterial
        {
            get
            {
                if (m_MaterialAssigned)
                {
                    return m_SharedMaterial;
                }
                if (s_DefaultMaterial == null)
                {
                    s_DefaultMaterial = new Material(Shader.Find("Sprites/Default")) { name = "Sprites-Default" };
                }
                return s_DefaultMaterial;
            }
            set
            {
                m_SharedMaterial = value;
                m_MaterialAssigned = true;
            }
        }

        // Reading gives this renderer its own copy of a material it does not own yet, and uses it from then on.
        public Material material
        {
            get
            {
                Material shared = sharedMaterial;
                if (shared == null)
                {
                    return null;
                }
                if (shared.owner != this)
                {
                    Material instance = new Material(shared) { name = shared.name + " (Instance)" };
                    instance.owner = this;
                    sharedMaterial = instance;
                    return instance;
                }
                return shared;
            }
            set
            {
                sharedMaterial = value;
            }
        }
    }
}
