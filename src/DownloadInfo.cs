/*
 * Describes one download: a numeric FileType, the source URL, an old and a new file name, a save
 * path, and a Succeed flag that starts false. No value is checked or combined here.
 */
namespace memberClient
{
    public class DownloadInfo
    {
        private int _fileType;
        private string _downloadUrl;
        private string _oldFileName;
        private string _fileName;
        private string _savePath;
        /// <summary>
        /// Stays false unless set to true.
        /// </summary>
        private bool _succeed;
        public int FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set { _downloadUrl = value; }
        }

        public string OldFileName
        {
            get { return _oldFileName; }
            set { _oldFileName = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }

        public bool Succeed
        {
            get { return _succeed; }
            set { _succeed = value; }
        }

    }
}
