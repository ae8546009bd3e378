using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlteDor
{
    /// <summary>
    /// Captions by key. A plain language file beside the exe (language.ini, one key=caption per
    /// line, UTF-8) replaces the captions the forms were designed with; without it, or for a key
    /// it does not hold, the designed caption is kept. The file is read again when it changes.
    /// </summary>
    public class Language
    {
        public const string LANGUAGE_FILE_NAME = "language.ini";
        private static Dictionary<string, string> captions = new Dictionary<string, string>();
        private static DateTime loadedFileTime = DateTime.MinValue;

        public static string GetString(string key, string text)
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LANGUAGE_FILE_NAME);
            // A missing file reads as DateTime.MinValue in this check, so it empties the table.
            DateTime fileTime = File.Exists(fileName) ? File.GetLastWriteTimeUtc(fileName) : DateTime.MinValue;
            if (fileTime != loadedFileTime)
            {
                captions = LoadLanguageFile(fileName);
                loadedFileTime = fileTime;
            }

            string caption;
            if (captions.TryGetValue(key, out caption))
            {
                return caption;
            }
            return text;
        }

        private static Dictionary<string, string> LoadLanguageFile(string fileName)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            if (File.Exists(fileName))
            {
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    // Only the first '=' separates, so a caption may itself hold one.
                    int index = line.IndexOf('=');
                    if (index > 0)
                    {
                        table[line.Substring(0, index).Trim()] = line.Substring(index + 1);
                    }
                }
            }
            return table;
        }
    }
}
