using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Diagnostics;
namespace memberClient
{
    public partial class DownloadForm : Form
    {
        private DownloadDelegate downloadDelegate;
        private int reCount = 0;
        public DownloadForm()
        {
            InitializeComponent();
            downloadDelegate += new DownloadDelegate(ControlDelegate.ImplementDelegate);
        }

        private void ControlInvoke(string key, Control control, params object[] objs)
        {
            try
            {
                this.Invoke(downloadDelegate, new object[] { key, control, objs });
            }
            catch
            {
            }
            
        }
        private void onLog(params object[] objs)
        {            
            ControlInvoke("listbox", listBox1, objs);         
        }
        
        private void DownloadForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
            ThreadPool.QueueUserWorkItem(new WaitCallback(download));
        }

        private void download(object obj)
        {
            List<DownloadInfo> downloadFileList = new List<DownloadInfo>();
            while (downloadFileList.Count == 0)
            {
                try
                {
                    Render<List<DownloadInfo>> downloadFileNames = UserService.GetDownloadFileList(MyControl.myUserInfo.UserToken);
                    if (MyControl.IsNull(downloadFileNames))
                    {
                        MessageBox.Show("获取升级信息出错，请与客服联系.");
                        return;
                    }
                    switch (downloadFileNames.Code)
                    {
                        case "111":
                            for(int i=0;i<downloadFileNames.Data.Count;i++)                                
                            {
                                try
                                {
                                    DownloadInfo dlf = new DownloadInfo();
                                    int type = downloadFileNames.Data[i].FileType;
                                    string fileName = downloadFileNames.Data[i].FileName;
                                    string url = downloadFileNames.Data[i].DownloadUrl;
                                    string targetPath = type == (int)UpdateFileType.iniFileType.client ? "new_" + fileName : fileName;
                                    if (!isInsideBaseFolder(targetPath))
                                    {
                                        continue;
                                    }
                                    dlf.DownloadUrl = url;
                                    dlf.FileName = fileName;
                                    dlf.FileType = type;
                                    if (type == (int)UpdateFileType.iniFileType.client)
                                    {
                                        dlf.SavePath = "new_" + dlf.FileName;
                                        dlf.OldFileName = Path.GetFileName(Application.ExecutablePath);
                                        IniControl.writeIni("oldName", dlf.OldFileName);
                                        IniControl.writeIni("newName", dlf.SavePath);
                                    }
                                    else
                                    {
                                        dlf.SavePath = dlf.FileName;
                                        dlf.OldFileName = dlf.FileName;
                                    }
                                    if (type == (int)UpdateFileType.iniFileType.update)
                                    {
                                        IniControl.writeIni("updateName", dlf.SavePath);
                                    }
                                    downloadFileList.Add(dlf);
                                }
                                catch
                                {

                                }
                            }
                            break;
                    }
                }
                catch 
                {

                }
                finally
                {
                    if (downloadFileList.Count == 0)
                    {
                        try
                        {
                            Thread.Sleep(5000);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            onLog("共有 " + downloadFileList.Count + " 个文件需要更新");
            bool downloadSucceed = false;
            while (true)
            {
                foreach (DownloadInfo di in downloadFileList)
                {
                   
                        if (!di.Succeed)
                        {
                            onLog("开始下载 " + di.FileName);
                            if (di.FileType == (int)UpdateFileType.iniFileType.update)
                            {
                                MyControl.kill(di.FileName);
                            }
                            di.Succeed = download(di.DownloadUrl + "?r=" + MyControl.myRandom.Next(100000), di.SavePath, progressBarDownload, labelDownloadPercent);
                            Thread.Sleep(1000);
                            onLog("完成下载 " + di.FileName);
                        }
                    

                }
                bool allSucceed = true;
                foreach (DownloadInfo di in downloadFileList)
                {
                    if (!di.Succeed || !File.Exists(di.SavePath))
                    {
                        allSucceed = false;
                        di.Succeed = false;
                    }
                }
                reCount++;
                if (allSucceed)
                {
                    downloadSucceed = true;
                    break;
                }
                if (reCount > 10)
                {
                    break;
                }

            }
            if (downloadSucceed)
            {
                this.Invoke(new MethodInvoker(() => this.DialogResult = DialogResult.Yes));

            }
            else
            {
                this.Invoke(new MethodInvoker(() => this.DialogResult = DialogResult.No));
            }
        }

        private static bool isInsideBaseFolder(string path)
        {
            string baseDir = Path.GetFullPath(Environment.CurrentDirectory);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, path));
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private bool download(string url, string savePath, ProgressBar prog, Label label1)
        {
            bool result = false;
            float downloadPercent = 0;
            try
            {
#if !DEBUG
                while (File.Exists(savePath))
                {
                    try
                    {
                        File.Delete(savePath);
                    }
                    catch
                    {
                        MyControl.kill(savePath);
                    }
                }
#endif
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    long totalBytes = response.ContentLength;
                    if (prog != null)
                    {
                        ControlInvoke("PROGRESSBAR", prog, "MAX", (int)totalBytes);
                    }
                    using (Stream st = response.GetResponseStream())
                    using (Stream so = new FileStream(savePath, FileMode.Create))
                    {
                        long totalDownloadedByte = 0;
                        byte[] by = new byte[1024];
                        int osize = st.Read(by, 0, by.Length);
                        while (osize > 0)
                        {
                            totalDownloadedByte = osize + totalDownloadedByte;
                            Application.DoEvents();
                            so.Write(by, 0, osize);
                            if (prog != null)
                            {
                                ControlInvoke("PROGRESSBAR", prog, "VALUE", (int)totalDownloadedByte);
                            }
                            osize = st.Read(by, 0, by.Length);
                            downloadPercent = (float)totalDownloadedByte / (float)totalBytes * 100;
                            ControlInvoke("LABEL", label1, downloadPercent.ToString("f2") + "%");
                            Application.DoEvents();
                        }
                        so.Close();
                        st.Close();
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(url + " " + savePath);
                MessageBox.Show(e.ToString());
                onLog(e.Message);
            }
            return result;
        }
        private delegate void DownloadDelegate(string type, Control control, params object[] objs);
    }
}
