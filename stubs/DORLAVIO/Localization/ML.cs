// Stand-in for the DORLAVIO skinned UI library (not available): ML, the program's texts in the chosen
// language. A language file is an ini file: [Language] Id=ENG, Name=English; [Text] id=text.
// Without a file for the language, each caller's own default text stands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DORLAVIO.Configuration;

namespace DORLAVIO.Localization
{
    public class Language
    {
        public Language(string id, string name, string fileName)
        {
            Id = id;
            Name = name;
            FileName = fileName;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string FileName { get; private set; }
    }

    public static class ML
    {
        private const string LanguageSection = "Language";
        private const string TextSection = "Text";
        private static readonly List<Language> languages = new List<Language>();
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The folder of the language files, relative to the program's folder unless rooted.</summary>
        public static string DefaultLanguagesFolder { get; set; }

        public static Language ActiveLanguage { get; private set; }

        /// <summary>Finds the language files that match the pattern in DefaultLanguagesFolder.</summary>
        public static void LoadDefaultLanguages(string pattern)
        {
            languages.Clear();
            string folder = Path.Combine(Application.StartupPath, (DefaultLanguagesFolder ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar));
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder, pattern))
            {
                IniConfig ini = new IniConfig(file);
                string id = ini.ReadValue(LanguageSection, "Id", Path.GetFileNameWithoutExtension(file));
                languages.Add(new Language(id, ini.ReadValue(LanguageSection, "Name", id), file));
            }
        }

        /// <summary>Makes the language with this id active; with none found, the default texts stand.</summary>
        public static void LoadLangResById(string id)
        {
            texts.Clear();
            ActiveLanguage = languages.Find(language => string.Equals(language.Id, id, StringComparison.OrdinalIgnoreCase));
            if (ActiveLanguage == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> entry in new IniConfig(ActiveLanguage.FileName).ReadSection(TextSection))
            {
                texts[entry.Key] = entry.Value.Replace("\\n", "\n");
            }
        }

        public static string GetText(string id, string defaultText)
        {
            string text;
            return id != null && texts.TryGetValue(id, out text) ? text : defaultText;
        }
    }
}
