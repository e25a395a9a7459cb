using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes a profile (.ini) file by the rules of the Windows profile calls, in managed
    /// code so that it also runs under Mono. A missing file, section or key reads as "". A write
    /// creates the file (not its folder), adds the section or key, or replaces the key's value,
    /// and leaves every other line as it was. Section and key names ignore case.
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
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int end;
            int found = Find(lines, Section, Key, out end);
            if (found >= 0)
                lines[found] = Key + "=" + Value;
            else if (end >= 0)
                lines.Insert(end, Key + "=" + Value);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            try
            {
                File.WriteAllLines(path, lines);
            }
            // Like WritePrivateProfileString, a write into a folder that does not exist does nothing.
            catch (DirectoryNotFoundException) { }
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int end;
            int found = Find(lines, Section, Key, out end);
            return found < 0 ? "" : lines[found].Substring(lines[found].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Returns the line of the key in the section, or -1. end is where a new key goes: after
        /// the section's last non-blank line, or -1 when the section is missing.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection)
                        return -1;
                    inSection = string.Equals(line.TrimEnd(']').Substring(1).Trim(), section, System.StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        end = i + 1;
                }
                else if (inSection && line != "")
                {
                    end = i + 1;
                    int equals = line.IndexOf('=');
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
