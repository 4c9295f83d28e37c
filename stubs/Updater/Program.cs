/*
 * Stands in for the platform's updater program: reads oldName/newName from the client's ini file in the
 * working folder, waits for the client to exit, puts the new file in place of the old one and starts it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using memberClient;

namespace Updater
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string oldName = IniControl.readIni("oldName");
            string newName = IniControl.readIni("newName");
            if (oldName == "" || newName == "" || !File.Exists(newName))
            {
                Console.WriteLine("nothing to update");
                return;
            }
            // Waits at most 30 s for every process of the old file's name to end.
            for (int i = 0; i < 60 && Running(oldName); i++)
            {
                Thread.Sleep(500);
            }
            try
            {
                if (File.Exists(oldName)) File.Delete(oldName);
                File.Move(newName, oldName);
                string path = Path.GetFullPath(oldName);
                ProcessStartInfo start = Type.GetType("Mono.Runtime") != null ? new ProcessStartInfo("mono", "\"" + path + "\"") : new ProcessStartInfo(path);
                start.UseShellExecute = false;
                Process.Start(start);
            }
            catch (Exception ex)
            {
                Console.WriteLine("update failed: " + ex.Message);
            }
        }

        /// <summary>
        /// A process of the file's base name, or (under Mono, where a client shows as the mono process) one
        /// whose command line names the file.
        /// </summary>
        private static bool Running(string fileName)
        {
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileName)).Length > 0) return true;
            if (!Directory.Exists("/proc")) return false;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    foreach (string arg in File.ReadAllText(dir + "/cmdline").Split('\0'))
                    {
                        if (arg != "" && Path.GetFileName(arg) == Path.GetFileName(fileName)) return true;
                    }
                }
                catch { }
            }
            return false;
        }
    }
}
