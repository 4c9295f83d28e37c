/*
 * A notice dialog. Callers fill the public title and content fields before showing it. On load it
 * shows the title and writes content into the read-only text box, one line per segment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace memberClient
{
    public partial class ShowNotice : Form
    {
        public string title = "";
        public string content = "";
        public ShowNotice()
        {
            InitializeComponent();
        }

        private void ShowNotice_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
            this.Text = "平台公告";
            this.labelTitle.Text = title;
            this.richTextBoxNoticeContent.ResetText();
            // Content is split on "<br/>" markers. For example, "a<br/>b" gives two lines, each
            // ending with a newline. A null content makes Split throw.
            string[] contents = content.Split(new string[] { "<br/>" }, StringSplitOptions.None);
            for (int i = 0; i < contents.Length; i++)
            {
                richTextBoxNoticeContent.AppendText(contents[i]);
                richTextBoxNoticeContent.AppendText(Environment.NewLine);
            }
        }
    }
}
