// Stand-in for the host framework's INI settings reader (NeoICubeIniReader): a plain INI file
// "<dir>/<fileKey>.ini". ReadString takes a section and a key; ReadBoolean and Write take a key
// only and use the section named after the file key, so Write("BASELOC_FG", v) on the reader made
// with "MFB0015" is read back by ReadString("MFB0015", "BASELOC_FG").
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Selneza.BCL.Util.ICube
{
    public class NeoICubeIniReader
    {
        private readonly string path;
        private readonly string section;

        public NeoICubeIniReader(string dir, string fileKey)
        {
            path = Path.Combine(dir ?? AppDomain.CurrentDomain.BaseDirectory, fileKey + ".ini");
            section = fileKey;
        }

        /// <summary>The value, or "" when the file, section or key is missing.</summary>
        public string ReadString(string section, string key)
        {
            string value;
            Dictionary<string, string> entries;
            if (Load().TryGetValue(section, out entries) && entries.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }

        public bool ReadBoolean(string key, bool defaultValue)
        {
            string value = ReadString(section, key).Trim();
            bool result;
            if (bool.TryParse(value, out result))
            {
                return result;
            }
            if (value == "1" || value == "0")
            {
                return value == "1";
            }
            return defaultValue;
        }

        public void Write(string key, string value)
        {
            Dictionary<string, Dictionary<string, string>> sections = Load();
            if (!sections.ContainsKey(section))
            {
                sections.Add(section, new Dictionary<string, string>());
            }
            sections[section][key] = value ?? string.Empty;

            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> entries in sections)
            {
                text.Append('[').Append(entries.Key).Append("]\r\n");
                foreach (KeyValuePair<string, string> entry in entries.Value)
                {
                    text.Append(entry.Key).Append('=').Append(entry.Value).Append("\r\n");
                }
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        public void Write(string key, bool value)
        {
            Write(key, value ? "True" : "False");
        }

        private Dictionary<string, Dictionary<string, string>> Load()
        {
            Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();
            if (!File.Exists(path))
            {
                return sections;
            }
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out current))
                    {
                        current = new Dictionary<string, string>();
                        sections.Add(name, current);
                    }
                }
                else if (current != null && line.IndexOf('=') > 0)
                {
                    int equals = line.IndexOf('=');
                    current[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return sections;
        }
    }
}
