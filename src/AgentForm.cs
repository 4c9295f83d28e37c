/*
 * On load, fills a list with the signed-in user's agents, one row each with name, level, total
 * recharge and total commission.
 */
using System;
using System.Windows.Forms;
namespace memberClient
{
    public partial class AgentForm : Form
    {
        public AgentForm()
        {
            InitializeComponent();
        }

        private void AgentForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
            Render<PersonalInfo[]> data = UserService.GetAgentList(MyControl.myUserInfo.UserToken);
            if (data == null)
            {
                MessageBox.Show("获取代理列表失败，请稍后再试.");
                return;
            }
            // Any code other than "111" shows the server's message, and no rows are added.
            if (data.Code != "111")
            {
                MessageBox.Show(data.Msg);
                return;
            }
            // A successful reply with no data leaves the list empty and shows no message.
            if (data.Data == null) return;
            foreach (PersonalInfo item in data.Data)
            {
                listViewAgent.Items.Add(new ListViewItem(new string[] { item.UserName, item.UserLevelName, item.UserTotalRecharge, item.UserTotalCommission }));
            }
        }
    }
}
