// Stand-in for the Dialogue System's PixelCrushers.DialogueSystem.DialogueLua.
using System.Collections.Generic;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// The dialogue database's variables. The host's reset clears them.
    /// </summary>
    public static class DialogueLua
    {
        private static readonly Dictionary<string, object> s_Variables = new Dictionary<string, object>();

        static DialogueLua()
        {
            Host.Resetting += s_Variables.Clear;
        }

        public static Lua.Result GetVariable(string variable)
        {
            s_Variables.TryGetValue(variable, out object value);
            return new Lua.Result(value);
        }

        public static void SetVariable(string variable, object value)
        {
            s_Variables[variable] = value;
        }
    }
}
