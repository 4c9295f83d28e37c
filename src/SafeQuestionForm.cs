/*
 * Lets the logged-in user choose a safety question and set its answer. On load it fetches the
 * question list from the platform and binds it to the combo box. Saving posts the chosen question
 * id and the trimmed answer, and closes the dialog with OK only when the platform answers code
 * "111". Both steps read MyControl.myUserInfo, so it must be set before the form opens.
 */
using System;
using System.Windows.Forms;
namespace memberClient
{
    public partial class SafeQuestionForm : Form
    {
        public SafeQuestionForm()
        {
            InitializeComponent();
        }

        private void SafeQuestionForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
            // A null result means the request failed or its reply could not be read; the list then
            // stays empty.
            Render<Question[]> data = UserService.GetSafeQuestion(MyControl.myUserInfo.UserToken);
            if (data == null)
            {
                MessageBox.Show("获取安全问题失败，请稍后再试.");
                return;
            }
            // Only code "111" counts as success here; any other code shows the platform's message
            // and leaves the list unbound.
            if (data.Code != "111")
            {
                MessageBox.Show(data.Msg);
                return;
            }
            comboBoxQuestion.DisplayMember = "QuestionTitle";
            comboBoxQuestion.ValueMember = "QuestionId";
            // The members are named first so that the list shows each QuestionTitle and
            // SelectedValue yields the QuestionId.
            comboBoxQuestion.DataSource = data.Data;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the list never loaded or holds no items, so saving is
            // refused then.
            if (comboBoxQuestion.SelectedValue == null)
            {
                MessageBox.Show("请选择安全问题.");
                return;
            }
            string answer = textBoxAnswer.Text.Trim();
            if (MyControl.IsNull(answer))
            {
                MessageBox.Show("请输入安全问题答案.");
                return;
            }
            // ToInt turns the selected QuestionId into an int, giving 0 if it cannot be read as a
            // whole number.
            Render<string> data = UserService.SetSafeQuestion(MyControl.myUserInfo.UserToken, MyControl.ToInt(comboBoxQuestion.SelectedValue), answer);
            if (data == null)
            {
                MessageBox.Show("设置失败，请稍后再试.");
                return;
            }
            // Returning OK tells the caller the question was saved; on any other code the dialog
            // stays open for another try.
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
