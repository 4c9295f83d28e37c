/*
 * Shared state of the client and the small conversions every screen uses: the logged-in user, the
 * local settings, the API address finder, the log writer and the queue of error texts waiting for
 * upload. The conversions never throw; bad input gives 0, false or an empty text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace memberClient
{
    internal static class MyControl
    {
        public static UserInfo myUserInfo;
        public static Setting mySetting = new Setting();
        public static Random myRandom = new Random();
        public static GetApiAddress getApiAddress;
        public static LogWrite log = new LogWrite();
        /// <summary>
        /// Error texts queued by AddErrorMessage; Main uploads and clears them under this list's lock.
        /// </summary>
        public static List<string> uploadErrorList = new List<string>();
        public static string clientVersion = "1.0.0";
        public static string notifyName = "接码客户端";
        /// <summary>
        /// The local settings are stored whole in this file of the working folder.
        /// </summary>
        private static string _dataFile = "setting.dat";

        /// <summary>
        /// Null, DBNull, an empty text and a text of blanks all count as empty.
        /// </summary>
        public static bool IsNull(object obj)
        {
            return obj == null || obj == DBNull.Value || obj.ToString().Trim().Length == 0;
        }

        public static bool ToBool(object obj)
        {
            bool result;
            if (IsNull(obj)) return false;
            if (bool.TryParse(obj.ToString().Trim(), out result)) return result;
            return ToInt(obj) != 0;
        }

        public static int ToInt(object obj)
        {
            int result;
            if (IsNull(obj)) return 0;
            return int.TryParse(obj.ToString().Trim(), out result) ? result : 0;
        }

        public static double ToDouble(object obj)
        {
            double result;
            if (IsNull(obj)) return 0;
            return double.TryParse(obj.ToString().Trim(), out result) ? result : 0;
        }

        public static string ToString(object obj)
        {
            return obj == null ? "" : obj.ToString();
        }

        public static DateTime ToDateTime(string text)
        {
            DateTime result;
            return DateTime.TryParse(text == null ? "" : text.Trim(), out result) ? result : DateTime.MinValue;
        }

        /// <summary>
        /// Cuts a price to at most length decimals without rounding: "0.4567" gives "0.45", "3" stays "3".
        /// </summary>
        public static string Substring(string price, int length)
        {
            string text = ToString(price).Trim();
            int dot = text.IndexOf('.');
            if (dot < 0 || text.Length - dot - 1 <= length) return text;
            return text.Substring(0, dot + length + 1);
        }

        public static void Sleep(int millisecondsTimeout)
        {
            try { System.Threading.Thread.Sleep(millisecondsTimeout); }
            catch { }
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, as the platform sends them, to local time.
        /// </summary>
        public static DateTime JavaTimeToDateTime(long javaTime)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(javaTime).ToLocalTime();
        }

        public static bool IsLogin()
        {
            return myUserInfo != null && !IsNull(myUserInfo.UserToken);
        }

        public static void AddErrorMessage(Exception e)
        {
            if (e == null) return;
            lock (uploadErrorList)
            {
                uploadErrorList.Add(e.ToString());
            }
            log.WriteStatusLog(e.ToString());
        }

        /// <summary>
        /// Reads the stored settings; null when there are none or the file cannot be read.
        /// </summary>
        public static object ReadData()
        {
            try
            {
                if (!File.Exists(_dataFile)) return null;
                using (FileStream fs = new FileStream(_dataFile, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(fs);
                }
            }
            catch
            {
                return null;
            }
        }

        public static void SaveData()
        {
            try
            {
                using (FileStream fs = new FileStream(_dataFile, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, mySetting);
                }
            }
            catch (Exception e)
            {
                log.WriteStatusLog(e.ToString());
            }
        }

        /// <summary>
        /// Compares each process name, lowercased, with the part of fileName before its first dot.
        /// For "Updater.exe" the match is "updater". A process that cannot be read or killed is
        /// skipped and the loop goes on.
        /// </summary>
        public static void kill(string fileName)
        {
            try
            {
                Process[] myproc = Process.GetProcesses();
                String name = "";
                foreach (Process p in myproc)
                {
                    try
                    {
                        name = p.ProcessName;
                        if (name.ToLower() == fileName.ToLower().Split('.')[0])
                        {
                            p.Kill();
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
