using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace caldenex.ini
{
    /// <summary>
    /// Reads and writes an INI file of [Section] lines and key=value lines. Section and key names
    /// match ignoring case. The file is read again on every call, so nothing is cached.
    /// </summary>
    public class IniReader
    {
        private readonly string fileName;

        public IniReader(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// The default is given when the file, the section or the key is missing.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            var lines = ReadLines();
            var index = FindKey(lines, section, key);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadString(section, key, null), out value) ? value : defaultValue;
        }

        public bool ReadBoolean(string section, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ReadString(section, key, null), out value) ? value : defaultValue;
        }

        public void Write(string section, string key, int value)
        {
            Write(section, key, value.ToString());
        }

        public void Write(string section, string key, bool value)
        {
            Write(section, key, value.ToString());
        }

        /// <summary>
        /// Changes the key in place, or adds it at the end of its section, adding the section
        /// when missing. The file and its folder are created when missing.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            var lines = ReadLines();
            var entry = $"{key}={value}";
            var index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                var sectionIndex = lines.FindIndex(l => SectionName(l) != null && Matches(SectionName(l), section));
                if (sectionIndex < 0)
                {
                    lines.Add($"[{section}]");
                    lines.Add(entry);
                }
                else
                {
                    var end = lines.FindIndex(sectionIndex + 1, l => SectionName(l) != null);
                    lines.Insert(end < 0 ? lines.Count : end, entry);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            System.IO.File.WriteAllLines(fileName, lines);
        }

        /// <summary>
        /// The section names in file order.
        /// </summary>
        public string[] GetSectionNames()
        {
            return ReadLines().Select(SectionName).Where(s => s != null).ToArray();
        }

        private List<string> ReadLines()
        {
            return System.IO.File.Exists(fileName) ? System.IO.File.ReadAllLines(fileName).ToList() : new List<string>();
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            string currentSection = null;
            for (int i = 0; i < lines.Count; i++)
            {
                var name = SectionName(lines[i]);
                if (name != null)
                    currentSection = name;
                else if (currentSection != null && Matches(currentSection, section) && lines[i].Contains("=")
                         && Matches(lines[i].Substring(0, lines[i].IndexOf('=')).Trim(), key))
                    return i;
            }
            return -1;
        }

        private static string SectionName(string line)
        {
            var trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]") ? trimmed.Substring(1, trimmed.Length - 2).Trim() : null;
        }

        private static bool Matches(string a, string b)
        {
            return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
