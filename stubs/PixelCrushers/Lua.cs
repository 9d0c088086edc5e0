// Stand-in for the Dialogue System's PixelCrushers.DialogueSystem.Lua and Lua.Result.
namespace PixelCrushers.DialogueSystem
{
    public static class Lua
    {
        /// <summary>
        /// A value read from Lua; a variable never set is nil.
        /// </summary>
        public struct Result
        {
            private readonly object m_Value;

            public Result(object value)
            {
                m_Value = value;
            }

            public string asString
            {
                get { return m_Value == null ? "nil" : m_Value.ToString(); }
            }
        }
    }
}
