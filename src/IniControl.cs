/*
 * key=value lines in a plain text file of the working folder, shared with the updater.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace memberClient
{
    public class IniControl
    {
        private static string _iniFile = "update.ini";

        public static void writeIni(string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(_iniFile))
            {
                foreach (string line in File.ReadAllLines(_iniFile, Encoding.UTF8))
                {
                    if (!line.StartsWith(key + "=")) lines.Add(line);
                }
            }
            lines.Add(key + "=" + value);
            File.WriteAllLines(_iniFile, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// The value of key, or "" when the file or the key is missing.
        /// </summary>
        public static string readIni(string key)
        {
            if (!File.Exists(_iniFile)) return "";
            foreach (string line in File.ReadAllLines(_iniFile, Encoding.UTF8))
            {
                if (line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
            }
            return "";
        }
    }
}
