// Stand-in for the DORLAVIO skinned UI library (not available): IniConfig, which reads and writes an ini
// file (sections and keys, case-insensitive) at the path given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DORLAVIO.Configuration
{
    public class IniConfig
    {
        private readonly string path;

        public IniConfig(string fileName)
        {
            path = fileName;
        }

        /// <summary>The file's path while the file exists, else empty.</summary>
        public string FileName
        {
            get { return File.Exists(path) ? path : string.Empty; }
        }

        public string ReadValue(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return defaultValue;
            }
            string line = lines[index];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string entry = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                int sectionLine = FindSection(lines, section);
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    int end = sectionLine + 1;
                    while (end < lines.Count && !IsSection(lines[end]))
                    {
                        end++;
                    }
                    while (end > sectionLine + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    lines.Insert(end, entry);
                }
            }
            WriteLines(lines);
        }

        public int ReadInt(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadValue(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteValue(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Reads 1/0 or true/false.</summary>
        public bool ReadBool(string section, string key, bool defaultValue)
        {
            string text = ReadValue(section, key, null);
            bool value;
            int number;
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            return int.TryParse(text, out number) ? number != 0 : defaultValue;
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteValue(section, key, value ? "1" : "0");
        }

        public DateTime ReadDateTime(string section, string key, DateTime defaultValue)
        {
            DateTime value;
            return DateTime.TryParse(ReadValue(section, key, null), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : defaultValue;
        }

        public void WriteDateTime(string section, string key, DateTime value)
        {
            WriteValue(section, key, value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        public void DeleteSection(string section)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return;
            }
            int end = start + 1;
            while (end < lines.Count && !IsSection(lines[end]))
            {
                end++;
            }
            lines.RemoveRange(start, end - start);
            WriteLines(lines);
        }

        /// <summary>The keys and values of a section, in file order.</summary>
        public IList<KeyValuePair<string, string>> ReadSection(string section)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            for (int i = start + 1; start >= 0 && i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && !lines[i].TrimStart().StartsWith(";"))
                {
                    result.Add(new KeyValuePair<string, string>(lines[i].Substring(0, equals).Trim(), lines[i].Substring(equals + 1).Trim()));
                }
            }
            return result;
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        private void WriteLines(List<string> lines)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        private static bool IsSection(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            for (int i = start + 1; start >= 0 && i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
