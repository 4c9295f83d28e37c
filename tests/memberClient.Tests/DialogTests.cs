/*
 * Opens each client dialog the way its caller does, inside Ui.Run, and checks what comes back: the
 * dialog's result, the static MyControl.myUserInfo login state, saved files and ini entries, or
 * the entries of Ui.Messages. For a dialog that waits for input, the test adds a lambda to
 * Ui.Handlers. The lambda returns false for any other form type, and on its own form it fills
 * fields or clicks a button and then closes the form, so that ShowDialog returns. The tests share
 * the working folder, so file setup there is written to survive reruns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace memberClient.Tests
{
    /// <summary>The dialogs' jobs, each opened as its caller opens it.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Returns the login dialog's result for the given credentials. myUserInfo is cleared
        /// first, so a login left over from an earlier call cannot satisfy a later IsLogin check.
        /// </summary>
        private static DialogResult Login(string user, string password)
        {
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                Ui.Reset();
                MyControl.myUserInfo = null;
                Ui.Handlers.Add(f =>
                {
                    if (!(f is LoginForm)) return false;
                    Ui.Find<TextBox>(f, "textBoxUserName").Text = user;
                    Ui.Find<TextBox>(f, "textBoxPassword").Text = password;
                    Ui.Find<Button>(f, "buttonLogin").PerformClick();
                    // A refused login leaves the form open. Closing a modal form whose
                    // DialogResult is still None makes ShowDialog return Cancel, which the refusal
                    // test counts as not OK.
                    if (f.Visible) f.Close();
                    return true;
                });
                result = new LoginForm().ShowDialog();
            });
            return result;
        }

        [Fact]
        public void LoginSetsTheUserAndReturnsOk()
        {
            Assert.Equal(DialogResult.OK, Login("demo", "demo123"));
            Assert.Equal("demo", MyControl.myUserInfo.UserName);
            Assert.True(MyControl.IsLogin());
        }

        [Fact]
        public void ARefusedOrEmptyLoginShowsWhyAndStaysOut()
        {
            // The first two expected texts are the Msg values that Server.Login returns for
            // credentials that match no user and for a disabled user.
            Assert.NotEqual(DialogResult.OK, Login("demo", "wrong"));
            Assert.Contains("用户名或密码错误", Ui.Messages);
            Assert.NotEqual(DialogResult.OK, Login("locked", "locked123"));
            Assert.Contains("账号已被禁用", Ui.Messages);
            Assert.NotEqual(DialogResult.OK, Login("demo", ""));
            Assert.Contains("请输入用户名和密码.", Ui.Messages);
            Assert.False(MyControl.IsLogin());
        }

        [Fact]
        public void DownloadFormFetchesTheOfferedFilesAndNamesTheUpdater()
        {
            Directory.CreateDirectory("offered");
            File.WriteAllText("offered/memberClient.exe", "new client");
            File.WriteAllText("offered/Updater.exe", "updater");
            // File.Delete does nothing when update.ini is missing. Removing it means no copy from
            // an earlier run is present.
            File.Delete("update.ini");
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                Ui.Reset("offered");
                Ui.Login();
                result = new DownloadForm().ShowDialog();
            });
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal("new client", File.ReadAllText("new_memberClient.exe"));
            Assert.Equal("updater", File.ReadAllText("Updater.exe"));
            // Updater.Main reads newName through the same IniControl.readIni, along with oldName,
            // to learn which file to put in place of which.
            Assert.Equal("Updater.exe", IniControl.readIni("updateName"));
            Assert.Equal("new_memberClient.exe", IniControl.readIni("newName"));
            // A file that cannot be saved, with a folder in its place, fails the update.
            Directory.CreateDirectory("offeredBroken");
            File.WriteAllText("offeredBroken/blocked.txt", "x");
            // Directory.CreateDirectory and File.WriteAllText both succeed when the folder or file
            // already exists, so this setup can run again in the same folder.
            Directory.CreateDirectory("blocked.txt");
            Ui.Run(() =>
            {
                Ui.Reset("offeredBroken");
                Ui.Login();
                result = new DownloadForm().ShowDialog();
            });
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void TheLoadingFormClosesItselfAfterItsTime()
        {
            Ui.Run(() =>
            {
                LoadingForm loading = new LoadingForm();
                loading.setShowTime(1);
                loading.Show();
                Assert.True(loading.Visible);
                // The test fails unless the form hides itself with no further call before the 5000
                // bound given to Until.
                Assert.True(Ui.Until(() => !loading.Visible, 5000));
            });
        }

        [Fact]
        public void TheAgentListShowsTheUsersOfThisAgent()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                Ui.Login();
                string[] row = null;
                Ui.Handlers.Add(f =>
                {
                    if (!(f is AgentForm)) return false;
                    // Reads the texts of the first row's subitems. Four are expected, and the
                    // first is the listed user's name.
                    row = Ui.Find<ListView>(f, "listViewAgent").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                    f.Close();
                    return true;
                });
                new AgentForm().ShowDialog();
                Assert.Equal("agent01", row[0]);
                Assert.Equal(4, row.Length);
            });
        }

        [Fact]
        public void AnApplicationNeedsAName()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                Ui.Login();
                Ui.Handlers.Add(f =>
                {
                    if (!(f is AddProjectForm)) return false;
                    Ui.Find<Button>(f, "buttonSubmit").PerformClick();
                    f.Close();
                    return true;
                });
                // The name box is never filled, so submitting must not give OK. Server's
                // addProject reply for an empty trimmed name also contains 项目名称.
                Assert.NotEqual(DialogResult.OK, new AddProjectForm().ShowDialog());
                Assert.Contains(Ui.Messages, m => m.Contains("项目名称"));
            });
        }
    }
}
