// Stand-in for Unity's UnityEngine.Resources: loads the sprites the project ships under its Resources folder.
// A sprite sheet "<path>" is the text file "<root>/<path>.sheet": a line "texture <width> <height>
// <pixelsPerUnit>", then one line "<name> <x> <y> <width> <height>" per sprite (pixels, origin bottom-left).
// Its pixels are not shipped: the sheet's texture is a blank placeholder of that size.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Sprite[]> s_Sheets = new Dictionary<string, Sprite[]>();

        static Resources()
        {
            Host.Resetting += () => s_Sheets.Clear();
        }

        // The Resources folder: the build output's copy of src/Resources.
        private static string DefaultRoot => Path.Combine(System.AppContext.BaseDirectory, "Resources");

        // Every asset of type T at path: the sprites of the sheet there; none when nothing is there.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            if (!typeof(T).IsAssignableFrom(typeof(Sprite)))
            {
                return new T[0];
            }
            string file = Path.Combine(DefaultRoot, path) + ".sheet";
            if (!s_Sheets.TryGetValue(file, out Sprite[] sprites))
            {
                sprites = File.Exists(file) ? ReadSheet(file) : new Sprite[0];
                s_Sheets[file] = sprites;
            }
            T[] result = new T[sprites.Length];
            for (int i = 0; i < sprites.Length; i++)
            {
                result[i] = (T)(Object)sprites[i];
            }
            return result;
        }

        private static Sprite[] ReadSheet(string file)
        {
            List<Sprite> sprites = new List<Sprite>();
            Texture2D texture = null;
            float pixelsPerUnit = 100f;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith("#"))
                {
                    continue;
                }
                if (parts[0] == "texture")
                {
                    texture = new Texture2D(ParseInt(parts[1]), ParseInt(parts[2])) { name = Path.GetFileNameWithoutExtension(file) };
                    pixelsPerUnit = float.Parse(parts[3], CultureInfo.InvariantCulture);
                    continue;
                }
                Rect rect = new Rect(ParseInt(parts[1]), ParseInt(parts[2]), ParseInt(parts[3]), ParseInt(parts[4]));
                Sprite sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f), pixelsPerUnit);
                sprite.name = parts[0];
                sprites.Add(sprite);
            }
            return sprites.ToArray();
        }

        private static int ParseInt(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
