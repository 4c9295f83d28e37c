/*
 * Signs a user in through UserService.Login and, on success, stores the returned user info in
 * MyControl.myUserInfo. If the server reports a different client version, the user is offered a
 * download; accepting it launches the updater and ends the process. Logging in and registering
 * both wait until MyControl.getApiAddress is filled.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace memberClient
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            string userName = textBoxUserName.Text.Trim();
            string password = textBoxPassword.Text;
            // The user name is trimmed but the password is used exactly as typed, so spaces in it
            // count.
            if (MyControl.IsNull(userName) || MyControl.IsNull(password))
            {
                MessageBox.Show("请输入用户名和密码.");
                return;
            }
            if (MyControl.IsNull(MyControl.getApiAddress) || MyControl.IsNull(MyControl.getApiAddress.ApiUrl))
            {
                MessageBox.Show("正在获取服务器地址，请稍后再试.");
                return;
            }
            Render<UserInfo> data = UserService.Login(userName, password);
            if (data == null)
            {
                MessageBox.Show("登录失败，请检查网络后重试.");
                return;
            }
            if (data.Code != "111")
            {
                MessageBox.Show(data.Msg);
                return;
            }
            MyControl.myUserInfo = data.Data;
            //有新版本时先下载更新
            if (!MyControl.IsNull(MyControl.myUserInfo.ClientVersion) && MyControl.myUserInfo.ClientVersion != MyControl.clientVersion)
            {
                // Any version string that differs from clientVersion counts, older ones included,
                // while an empty one skips the offer. Only DialogResult.Yes leads to the update.
                if (new DownloadForm().ShowDialog() == DialogResult.Yes)
                {
                    startUpdate();
                    // The exit happens even if startUpdate failed, since its errors are only
                    // logged.
                    Environment.Exit(0);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 启动升级程序，Mono 下由 mono 运行
        /// </summary>
        private void startUpdate()
        {
            try
            {
                string updateName = IniControl.readIni("updateName");
                // Mono.Runtime exists only under Mono. There the updater path is passed to the
                // mono command, quoted so that spaces in it survive.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    Process.Start("mono", "\"" + updateName + "\"");
                }
                else
                {
                    Process.Start(updateName);
                }
            }
            catch (Exception ex)
            {
                MyControl.AddErrorMessage(ex);
            }
        }

        private void linkLabelRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MyControl.IsNull(MyControl.getApiAddress) || MyControl.IsNull(MyControl.getApiAddress.RegisterUrl))
            {
                MessageBox.Show("正在获取注册地址，请稍后再试.");
                return;
            }
            try
            {
                Process.Start(MyControl.getApiAddress.RegisterUrl);
            }
            catch (Exception ex)
            {
                MyControl.AddErrorMessage(ex);
            }
        }
    }
}
