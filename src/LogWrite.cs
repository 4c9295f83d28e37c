/*
 * Queues log lines per target folder and appends them to one text file per day on background
 * threads, while a separate thread deletes old files. WriteStatusLog and WriteSmsLog feed AddLog,
 * which appends to the LogInfo for "StatusLog" or "SmsLog" in the shared _lli list. Once a second,
 * writeLogToDisk copies each idle buffer's lines, marks that buffer busy and hands the copy to a
 * new WriteLog thread. WriteLog clears the flag through ChangeWriteStatus when it finishes, so
 * each folder has at most one write running. Every lock is taken on _lli itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace memberClient
{
    /// <summary>
    /// 日志写入
    /// </summary>
    public class LogWrite
    {
        /// <summary>
        /// Holds one LogInfo per folder name, created on first use; every access to it, including
        /// the WriteBusy flags, happens under lock (_lli).
        /// </summary>
        private List<LogInfo> _lli;
        private Thread _writeLogThread;

        //自动清理文件的目录
        private List<string> _deleteDirectoryName;
        private bool _exit = false;
        /// <summary>
        /// A file is removed when its last write is more than this many days old; the test is
        /// strict, so a file at 30.5 days goes but one at exactly 30 days stays.
        /// </summary>
        private int _deleteMaxDay = 30;//清理最大天数为30天的文件
        /// <summary>
        /// Filled by search and rebuilt at the start of each cleanup pass; only the cleanup thread
        /// touches it.
        /// </summary>
        private List<string> _allFileList = new List<string>();

        public LogWrite()
        {
            _lli = new List<LogInfo>();
            _deleteDirectoryName = new List<string>();
            _deleteDirectoryName.Add("SmsLog");
            _deleteDirectoryName.Add("StatusLog");

            // The writer loop starts in the constructor, so lines can be queued as soon as the
            // object exists; IsBackground lets the process exit without waiting for it.
            _writeLogThread = new Thread(new ThreadStart(writeLogToDisk));
            _writeLogThread.IsBackground = true;
            _writeLogThread.Name = DateTime.Now.Ticks.ToString() + "Log";
            _writeLogThread.Start();

            //每隔12小时清理过期日志文件
            Thread deleteThread = new Thread(new ThreadStart(deleteExpiredLog));
            // This thread is also background; it loops with no exit condition and ends only with
            // the process, and Stop has no effect on it.
            deleteThread.IsBackground = true;
            deleteThread.Name = "DeleteExpiredLogThread";
            deleteThread.Start();
        }

        /// <summary>
        /// 停止写日志线程
        /// </summary>
        public void Stop()
        {
            // Ends only the writeLogToDisk loop, after its current sleep; write threads already
            // started finish on their own, and lines still buffered at that point are not taken.
            _exit = true;
        }

        /// <summary>
        /// 写状态日志
        /// </summary>
        /// <param name="obj"></param>
        public void WriteStatusLog(object obj)
        {
            // Status lines get a local yyyy-MM-dd HH:mm:ss stamp and three spaces before the text,
            // while SMS lines are stored exactly as given.
            AddLog("StatusLog", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + obj);
        }
        /// <summary>
        /// 写短信日志
        /// </summary>
        /// <param name="obj"></param>
        public void WriteSmsLog(object obj)
        {
            AddLog("SmsLog", obj);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="directoryName"></param>
        /// <param name="obj"></param>
        private void AddLog(string directoryName, object obj)
        {
            // Null entries are dropped; an exception from ToString is swallowed by the catch
            // below, so logging never throws to the caller.
            if (obj == null) return;
            try
            {
                string nowValue = obj.ToString();
                lock (_lli)
                {
                    // This is a linear search by folder name; the shown callers use only two
                    // names, so the list stays tiny.
                    bool isExist = false;
                    foreach (LogInfo li in _lli)
                    {
                        if (li.DirectoryName == directoryName)
                        {
                            isExist = true;
                            li.Ls.Add(nowValue);
                            break;
                        }
                    }
                    // The first line for a folder creates its buffer, which then lives as long as
                    // this object.
                    if (!isExist)
                    {
                        LogInfo li = new LogInfo();
                        li.DirectoryName = directoryName;
                        li.Ls.Add(nowValue);
                        _lli.Add(li);
                    }
                }
            }
            catch { }
        }

        private void writeLogToDisk()
        {
            while (!_exit)
            {
                lock (_lli)
                {
                    // A snapshot is copied into a new LogInfo, so the writer thread owns its own
                    // list while new lines keep going into li.Ls.
                    foreach (LogInfo li in _lli)
                    {
                        // A busy buffer is skipped here; its new lines wait and go out as a later
                        // batch once the current write clears the flag.
                        if (!li.WriteBusy)
                        {
                            if (li.Ls.Count > 0)
                            {
                                LogInfo batch = new LogInfo();
                                batch.DirectoryName = li.DirectoryName;
                                batch.Ls.AddRange(li.Ls);

                                // Setting the flag and clearing the buffer inside the same lock as
                                // the copy means no line is written twice or slips in between the
                                // snapshot and the clear.
                                li.WriteBusy = true;
                                li.Ls.Clear();
                                StartThread(batch);

                            }
                        }
                    }
                }
                // New lines reach disk in batches about once a second, plus the writer's own
                // delay.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 更改写状态
        /// </summary>
        /// <param name="directoryName"></param>
        private void ChangeWriteStatus(string directoryName)
        {
            // Called from the writer thread after its batch; matching by name finds the shared
            // buffer, not the copy the writer was given.
            lock (_lli)
            {
                foreach (LogInfo li in _lli)
                {
                    if (li.DirectoryName == directoryName)
                    {
                        li.WriteBusy = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 开启线程
        /// </summary>
        /// <param name="logInfo"></param>
        private void StartThread(LogInfo logInfo)
        {
            // A new thread is started per batch; the WriteBusy flag limits this to one live writer
            // per folder.
            Thread thread = new Thread(new ParameterizedThreadStart(WriteLog));
            thread.IsBackground = true;
            thread.Name = DateTime.Now.Ticks.ToString() + logInfo.DirectoryName;
            thread.Start(logInfo);
        }

        /// <summary>
        /// 将日志写到磁盘
        /// </summary>
        private void WriteLog(object obj)
        {
            LogInfo logInfo = (LogInfo)obj;
            try
            {
                // The folder path is relative to the process's current directory and is created on
                // first write.
                DirectoryInfo di = new DirectoryInfo(logInfo.DirectoryName);
                if (!di.Exists)
                    di.Create();


                // Each local day gets its own file: a batch for "SmsLog" goes to
                // SmsLog/yyyyMMdd.txt for that day, and lines written after midnight start a new
                // file.
                string fileName = logInfo.DirectoryName + "/" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                FileInfo logFile = new FileInfo(fileName);
                // Both branches append the whole batch line by line; FileInfo.AppendText creates
                // the file when it is missing, and File.AppendText opens an existing one at its
                // end.
                if (!logFile.Exists)
                {
                    using (StreamWriter writer = logFile.AppendText())
                    {
                        foreach (string line in logInfo.Ls)
                        {
                            writer.WriteLine(line);
                        }

                        writer.Flush();
                        writer.Close();
                    }
                }
                else
                {
                    using (StreamWriter writer = File.AppendText(fileName)) //追加
                    {
                        foreach (string line in logInfo.Ls)
                        {
                            writer.WriteLine(line);
                        }

                        writer.Flush();
                        writer.Close();
                    }

                }
                // Sleeping here keeps the folder marked busy for at least a second after the
                // write, which spaces out batches.
                Thread.Sleep(1000);
            }
            catch { }
            // These lines sit outside the try, so the busy flag is cleared even when the write
            // failed; a failed batch is then discarded.
            logInfo.Ls.Clear();
            ChangeWriteStatus(logInfo.DirectoryName);
        }


        /// <summary>
        /// 删除过期日志
        /// </summary>
        private void deleteExpiredLog()
        {
            while (true)
            {
                // The list is rescanned from scratch on each pass, so files created since the last
                // pass are included.
                _allFileList.Clear();
                foreach (string p in _deleteDirectoryName)
                {
                    search(p);
                }
                foreach (string p in _allFileList)
                {
                    try
                    {
                        // Paths that no longer exist when checked are skipped, and an I/O error on
                        // one file is ignored so the pass moves on to the next.
                        if (File.Exists(p))
                        {
                            if ((DateTime.Now - File.GetLastWriteTime(p)).TotalDays > _deleteMaxDay)
                            {
                                File.Delete(p);
                            }
                        }
                    }
                    catch { }
                }
                // 43,200,000 ms is 12 × 60 × 60 × 1000, a 12-hour pause; the first pass runs at
                // startup, before any pause.
                Thread.Sleep(43200000);
            }
        }


        /// <summary> 
        /// 查找过期文件
        /// </summary> 
        private void search(string path)
        {
            try
            {
                // A folder that does not exist yet, such as one never written to, adds nothing.
                if (!Directory.Exists(path)) return;

                // Adds this folder's own files, and through recursion those of its subfolders, to
                // _allFileList; any exception silently stops the walk of this folder.
                string[] subDirectories = Directory.GetDirectories(path, "*", SearchOption.AllDirectories);//指定目录下的子目录，搜索包括指定目录中的所有子目录
                string[] files = Directory.GetFiles(path); //指定目录下文件名集合

                for (int i = 0; i < subDirectories.Length; i++)
                {
                    search(subDirectories[i]);
                }
                foreach (string x in files)
                {
                    _allFileList.Add(x);
                }


            }
            catch { }
        }

    }

    /// <summary>
    /// 日志信息
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// Holds the pending lines for one folder. In the shared buffers AddLog adds lines and the
        /// writer loop clears them when it takes a batch; batch copies are cleared by WriteLog
        /// after writing.
        /// </summary>
        private List<string> _ls;
        private string _directoryName;
        /// <summary>
        /// 日志列表
        /// </summary>
        public List<string> Ls
        {
            get { return _ls; }
            set { _ls = value; }
        }

        /// <summary>
        /// 存储目录名
        /// </summary>
        public string DirectoryName
        {
            get { return _directoryName; }
            set { _directoryName = value; }
        }
        /// <summary>
        /// 正在写状态
        /// </summary>
        public bool WriteBusy { get; set; }

        /// <summary>
        /// A new buffer starts idle with an empty list; its creator sets DirectoryName before using
        /// it.
        /// </summary>
        public LogInfo()
        {
            WriteBusy = false;
            _ls = new List<string>();
            _directoryName = null;
        }

    }
}
