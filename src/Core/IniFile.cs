using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VarAC
{
    /// <summary>
    /// Reads and writes an ini file ([SECTION] lines and key=value lines) in managed code.
    /// Sections and keys are matched without regard to case, as the Windows profile functions do.
    /// </summary>
    public class IniFile
    {
        static readonly object file_lock = new object();

        readonly string path;

        /// <summary>
        /// The full path of the file.
        /// </summary>
        internal string file_path => path;

        /// <summary>
        /// Opens the ini file at the given path; a bare file name is taken from the run folder.
        /// </summary>
        public IniFile(string ini_path)
        {
            path = ini_path;
            if (!Path.IsPathRooted(path) && VarAC.varac_run_dir != "")
            {
                path = Path.Combine(VarAC.varac_run_dir, path);
            }
        }

        /// <summary>
        /// The value of key in section, or "" when the file, the section or the key is missing.
        /// </summary>
        public string Read(string key, string section)
        {
            lock (file_lock)
            {
                List<string> lines = load();
                int at = find_key(lines, key, section, out _);
                if (at < 0) return "";
                string line = lines[at];
                return line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// Sets key in section to value, adding the section or the key when they are missing.
        /// </summary>
        public void Write(string key, string value, string section)
        {
            lock (file_lock)
            {
                List<string> lines = load();
                value = (value ?? "").Replace("\r", "").Replace("\n", "");
                int at = find_key(lines, key, section, out int section_end);
                if (at >= 0)
                {
                    lines[at] = key + "=" + value;
                }
                else if (section_end >= 0)
                {
                    lines.Insert(section_end, key + "=" + value);
                }
                else
                {
                    if (lines.Count > 0 && lines[lines.Count - 1].Trim() != "") lines.Add("");
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// True when section holds key.
        /// </summary>
        public bool KeyExists(string key, string section)
        {
            lock (file_lock)
            {
                return find_key(load(), key, section, out _) >= 0;
            }
        }

        List<string> load()
        {
            if (!File.Exists(path)) return new List<string>();
            return new List<string>(File.ReadAllLines(path));
        }

        // The line index of key in section (-1 when absent); section_end is the index just after
        // the section's last key line (-1 when the section is absent).
        static int find_key(List<string> lines, string key, string section, out int section_end)
        {
            section_end = -1;
            bool inside = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inside = string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inside) section_end = i + 1;
                    continue;
                }
                if (!inside || t == "" || t.StartsWith(";")) continue;
                section_end = i + 1;
                int eq = t.IndexOf('=');
                if (eq > 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
