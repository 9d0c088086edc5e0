// Stand-in for Unity's UnityEngine.LayerMask: a bit mask of layers, and layer names. Unity's built-in
// layers are fixed; the user layers (8-31) come from the project's ProjectSettings/TagManager.asset.
using System;
using System.IO;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static string[] names;

        private int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int mask)
        {
            return new LayerMask { m_Mask = mask };
        }

        public static int NameToLayer(string layerName)
        {
            if (names == null)
            {
                names = ReadNames();
            }
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
        }

        private static string[] ReadNames()
        {
            var layers = new string[32];
            string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
            builtIn.CopyTo(layers, 0);
            string file = Find(AppContext.BaseDirectory) ?? Find(Directory.GetCurrentDirectory());
            // With no TagManager.asset found, user layers 8-31 have no names here and NameToLayer
            // gives -1 for them, unlike Unity.
            if (file == null)
            {
                return layers;
            }
            // The "layers:" list of Unity's YAML: 32 entries "  - name" (empty for unused ones).
            string[] lines = File.ReadAllLines(file);
            int start = Array.FindIndex(lines, l => l.Trim() == "layers:") + 1;
            for (int i = 0; start > 0 && start + i < lines.Length && i < 32 && lines[start + i].TrimStart().StartsWith("-"); i++)
            {
                if (i >= builtIn.Length)
                {
                    layers[i] = lines[start + i].Trim().Substring(1).Trim();
                }
            }
            return layers;
        }

        private static string Find(string directory)
        {
            for (DirectoryInfo dir = new DirectoryInfo(directory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "ProjectSettings", "TagManager.asset");
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }
    }
}
