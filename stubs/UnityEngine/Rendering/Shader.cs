// Stand-in for Unity's UnityEngine.Shader: a named shader; Find gives the one shader of a name.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        private Shader(string shaderName)
        {
            name = shaderName;
        }

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (!s_Shaders.TryGetValue(name, out Shader shader) || shader == null)
            {
                shader = new Shader(name);
                s_Shaders[name] = shader;
            }
            return shader;
        }
    }
}
