// Stand-in for I2 Localization's I2.Loc.LocalizationManager.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// The languages and terms of the project's localization data, Resources/I2Languages.csv next
    /// to the game (a header "Key,English,..." and a line per term; no commas inside cells).
    /// The first language is current until another is chosen; the host's reset brings it back.
    /// </summary>
    public static class LocalizationManager
    {
        public static readonly List<RegisterGlobalParameters> ParamManagers = new List<RegisterGlobalParameters>();

        private static readonly List<string> s_Languages = new List<string>();
        private static readonly Dictionary<string, string[]> s_Terms = new Dictionary<string, string[]>();
        private static string s_CurrentLanguage;

        static LocalizationManager()
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"));
            s_Languages.AddRange(lines[0].Split(',')[1..]);
            foreach (string line in lines[1..])
            {
                string[] cells = line.Split(',');
                s_Terms[cells[0]] = cells[1..];
            }
            s_CurrentLanguage = s_Languages[0];
            Host.Resetting += () =>
            {
                s_CurrentLanguage = s_Languages[0];
                ParamManagers.Clear();
            };
        }

        /// <summary>
        /// Only a language of the data becomes current; other names are ignored.
        /// </summary>
        public static string CurrentLanguage
        {
            get { return s_CurrentLanguage; }
            set
            {
                if (HasLanguage(value))
                {
                    s_CurrentLanguage = value;
                }
            }
        }

        public static List<string> GetAllLanguages()
        {
            return new List<string>(s_Languages);
        }

        public static bool HasLanguage(string Language)
        {
            return s_Languages.Contains(Language);
        }

        /// <summary>
        /// The term in the current language with its {[NAME]} parameters filled, or null for an
        /// unknown term.
        /// </summary>
        public static string GetTranslation(string Term)
        {
            if (!s_Terms.TryGetValue(Term, out string[] translations))
            {
                return null;
            }
            return ApplyParameters(translations[s_Languages.IndexOf(s_CurrentLanguage)]);
        }

        /// <summary>
        /// Each {[NAME]} takes the first value a registered component gives; with none it stays.
        /// </summary>
        private static string ApplyParameters(string text)
        {
            int start = text.IndexOf("{[", StringComparison.Ordinal);
            while (start >= 0)
            {
                int end = text.IndexOf("]}", start, StringComparison.Ordinal);
                if (end < 0)
                {
                    break;
                }
                string value = null;
                foreach (RegisterGlobalParameters manager in ParamManagers)
                {
                    value ??= manager.GetParameterValue(text.Substring(start + 2, end - start - 2));
                }
                if (value != null)
                {
                    text = text.Substring(0, start) + value + text.Substring(end + 2);
                    end = start + value.Length - 2;
                }
                start = text.IndexOf("{[", end + 2, StringComparison.Ordinal);
            }
            return text;
        }
    }
}
