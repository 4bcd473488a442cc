using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace OcularisSharedTools
{
    /// <summary>
    /// Translates the English user-interface texts. The table for the current UI culture is read
    /// once from "Translations.&lt;culture&gt;.txt" (e.g. Translations.de-DE.txt, else
    /// Translations.de.txt) beside this assembly, one "English text=translation" per line.
    /// A text without a translation, or no table at all, gives the English text back.
    /// </summary>
    public static class Translator
    {
        private static Dictionary<string, string> s_table;
        private static readonly object s_lock = new object();

        public static string Lookup(string text)
        {
            if (text == null)
                return null;
            string translated;
            if (GetTable().TryGetValue(text, out translated))
                return translated;
            return text;
        }

        private static Dictionary<string, string> GetTable()
        {
            lock (s_lock)
            {
                if (s_table == null)
                    s_table = LoadTable(CultureInfo.CurrentUICulture);
                return s_table;
            }
        }

        private static Dictionary<string, string> LoadTable(CultureInfo culture)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            string dir = Path.GetDirectoryName(typeof(Translator).Assembly.Location);
            foreach (string name in new[] { culture.Name, culture.TwoLetterISOLanguageName })
            {
                string path = Path.Combine(dir, "Translations." + name + ".txt");
                if (String.IsNullOrEmpty(name) || !File.Exists(path))
                    continue;
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        table[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
                break;
            }
            return table;
        }
    }
}
