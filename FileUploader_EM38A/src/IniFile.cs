using System;
using System.Collections.Generic;
using System.IO;

namespace RWINI
{
    /// <summary>
    /// Reads and writes one INI file of [section] lines and key=value lines. Section and key names
    /// compare without regard to case, as in Windows INI files.
    /// </summary>
    public class IniFile
    {
        private string FileName;

        public IniFile(string path)
        {
            FileName = path;
        }

        /// <summary>
        /// The value of key= in [section]; "" when the section or the key is absent.
        /// </summary>
        public string GetValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, section, key, out sectionEnd);
            if (index < 0) return "";
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Writes the file at once: the key's line is replaced, or the key is added at the end of its
        /// section, or the section is added at the end of the file; every other line is kept.
        /// </summary>
        public void SetValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, section, key, out sectionEnd);
            string entry = key + "=" + value;
            if (index >= 0)
                lines[index] = entry;
            else if (sectionEnd >= 0)
                lines.Insert(sectionEnd, entry);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(FileName, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName)) : new List<string>();
        }

        /// <summary>
        /// The index of the key's line in the section, or -1. sectionEnd is the index after the
        /// section's last non-blank line, or -1 when the section is absent.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            bool inSection = false;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = string.Equals(line, "[" + section + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line.Length == 0) continue;
                sectionEnd = i + 1;
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
