// Stand-in for Unity's UnityEngine.Material: a shader with a colour and named textures.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        // The renderer this material was instanced for by Renderer.material, if any.
        internal Renderer owner;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            name = source.name;
            foreach (KeyValuePair<string, Texture> pair in source.m_Textures)
            {
                m_Textures[pair.Key] = pair.Value;
            }
        }

        public Shader shader { get; }

        public Color color { get; set; } = Color.white;

        public void SetTexture(string name, Texture value)
        {
            m_Textures[name] = value;
        }
    }
}
