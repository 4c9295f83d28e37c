using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography.X509Certificates;

namespace memberClient
{
    public partial class Main : Form
    {
        /// <summary>
        /// 主窗口委托
        /// </summary>
        /// <param name="key">更新界面标识</param>
        /// <param name="control">控件</param>
        /// <param name="objs">数据，根据标识中的内容类型决定</param>
        public delegate void MainDelegate(string key, Control control, params object[] objs);
       
        
    }
}
