using System;
using System.Collections.Generic;
using System.IO;

namespace Update_GARNOVO
{
    /// <summary>
    /// An INI file in the program folder, read and written in managed code.
    /// </summary>
    public class ini
    {
        private string path;

        public ini(string path)
        {
            this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        // The value of key in [section]; "" when absent.
        public string IniReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int end;
            int at = Find(lines, section, key, out end);
            return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        // Replaces the key, or adds key, section or file; other lines stay.
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int end;
            int at = Find(lines, section, key, out end);
            if (at >= 0)
                lines[at] = key + "=" + value;
            else if (end >= 0)
                lines.Insert(end, key + "=" + value);
            else
                lines.AddRange(new[] { "[" + section + "]", key + "=" + value });
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        // The key's line in the section or -1; end: after the section's last entry, -1 without it.
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                    inSection = line == "[" + section + "]";
                else if (!inSection || line == "")
                    continue;
                else if (line.Split('=')[0].Trim() == key)
                    return i;
                if (inSection)
                    end = i + 1;
            }
            return -1;
        }
    }
}
