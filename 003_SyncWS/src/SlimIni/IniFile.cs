using System;
using System.Collections.Generic;
using System.IO;

namespace SlimIni
{
    /// <summary>
    /// An ini file read and written in managed code. Section and key names are matched without
    /// regard to case; a missing file, section or key reads as "".
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int keyLine = FindKey(lines, Section, Key, out int sectionEnd);
            if (keyLine >= 0) lines[keyLine] = Key + "=" + Value;
            else if (sectionEnd >= 0) lines.Insert(sectionEnd, Key + "=" + Value);
            else { lines.Add("[" + Section + "]"); lines.Add(Key + "=" + Value); }
            File.WriteAllLines(path, lines);
        }

        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = ReadLines();
            int keyLine = FindKey(lines, Section, Key, out _);
            if (keyLine < 0) return "";
            return lines[keyLine].Substring(lines[keyLine].IndexOf('=') + 1).Trim();
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>
        /// The line of Key in Section, or -1. sectionEnd is the line after the section's last
        /// non-empty line, where a new key goes, or -1 when there is no such section.
        /// </summary>
        private static int FindKey(List<string> lines, string Section, string Key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection) break;
                    inSection = string.Equals(line.Trim('[', ']'), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection && line != "")
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase)) return i;
                    sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
