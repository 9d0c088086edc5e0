// Stand-in for Unity's UnityEngine.UI.ColorBlock: the tints of a Selectable's states.
namespace UnityEngine.UI
{
    [System.Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }

        public static ColorBlock defaultColorBlock => new ColorBlock
        {
            normalColor = new Color(1f, 1f, 1f, 1f)
        };
    }
}
