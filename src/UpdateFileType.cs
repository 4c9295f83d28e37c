namespace memberClient
{
    /// <summary>
    /// 升级文件类型; DownloadInfo.FileType holds the int, 0 for any other file.
    /// </summary>
    public class UpdateFileType
    {
        public enum iniFileType
        {
            client = 1,
            update = 2
        }
    }
}
