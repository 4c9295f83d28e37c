/*
 * Dialog that sends a new project's name, website and remark to UserService.AddProject with the
 * signed-in user's token. Only the name must be filled in; the website and remark are sent trimmed
 * and may be empty.
 */
using System;
using System.Windows.Forms;
namespace memberClient
{
    public partial class AddProjectForm : Form
    {
        public AddProjectForm()
        {
            InitializeComponent();
        }

        private void AddProjectForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            string projectName = textBoxProjectName.Text.Trim();
            if (MyControl.IsNull(projectName))
            {
                MessageBox.Show("请输入项目名称.");
                return;
            }
            Render<string> data = UserService.AddProject(MyControl.myUserInfo.UserToken, projectName, textBoxWebsite.Text.Trim(), textBoxRemark.Text.Trim());
            if (data == null)
            {
                MessageBox.Show("提交失败，请稍后再试.");
                return;
            }
            // Only code "111" counts as success, and the dialog then closes with OK for its
            // caller. Any other code leaves it open and shows the server's message.
            if (data.Code == "111")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBox.Show(data.Msg);
        }
    }
}
