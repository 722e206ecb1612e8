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

        // The value of key= in [section]; "" when absent or when there is no file.
        public string IniReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int end;
            int at = Find(lines, section, key, out end);
            return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        // Replaces the key in its section, or adds the key or section (and the file); other lines stay.
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int end;
            int at = Find(lines, section, key, out end);
            if (at >= 0)
                lines[at] = key + "=" + value;
            else
            {
                if (end < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        // Index of the key's line in the section, or -1; end is the line after the section's last
        // entry, or -1 when there is no such section.
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + section + "]";
                    if (inSection)
                        end = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim() == key)
                        return i;
                }
            }
            return -1;
        }
    }
}
