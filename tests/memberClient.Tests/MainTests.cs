/*
 * Drives one shared main window through its own controls to check each job a user can do there:
 * renting numbers, project rows, SMS polling, the project and exclusive lists, records, payment,
 * settings and the tray menu. MainFixture starts the window once for the whole class inside
 * Ui.Run, with an error queued beforehand, and stops it again in Dispose. Each test goes through
 * With, which empties the helper's recorded messages, queued dialog answers and form handlers,
 * returns to the number tab and then runs the job in the same Ui.Run call. The window, its login
 * token and the server's data are shared by all tests, so tests put back what they change: Rent
 * releases every held number first, and the settings test saves a default Setting at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace memberClient.Tests
{
    /// <summary>
    /// One main window for the class, started as the program starts it, with an error queued
    /// before the start for the upload job.
    /// </summary>
    public class MainFixture : IDisposable
    {
        /// <summary>
        /// Set during construction and handed to every test in the class through IClassFixture, so
        /// all tests act on this one instance.
        /// </summary>
        public Main Main;

        public MainFixture()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                // The exception's message is the marker that ErrorsQueuedBeforeStartAreUploaded
                // later looks for among the server's recorded errors.
                MyControl.AddErrorMessage(new InvalidOperationException("上传测试"));
                Main = Ui.StartMain();
                // The start's help box comes up by itself; answered here, it meets no test's own box.
                Assert.True(Ui.Shown("选择项目后点击获取号码"));
                // Main_Load keeps 4 pool threads ready; the window's endless loops hold several of them.
                ThreadPool.SetMinThreads(32, 100);
            });
        }

        /// <summary>
        /// Stops the window inside Ui.Run, as it was started, once every test in the class has run.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() => Ui.Stop(Main));
        }
    }

    /// <summary>The jobs of the main window, driven through its own controls as a user does.</summary>
    public class MainTests : IClassFixture<MainFixture>
    {
        /// <summary>
        /// The fixture's one window: anything a test leaves on it, such as rented numbers, an open
        /// tab or a changed filter, is seen by the next test.
        /// </summary>
        private readonly Main _main;

        public MainTests(MainFixture fixture) { _main = fixture.Main; }

        /// <summary>
        /// Ui.Messages, Ui.Answers and Ui.Handlers are emptied first, so a Shown check, a queued
        /// dialog answer or a form handler only sees what this test adds, not what an earlier test
        /// left behind.
        /// </summary>
        private void With(Action<Main> job)
        {
            Ui.Run(() =>
            {
                Ui.Messages.Clear();
                Ui.Answers.Clear();
                Ui.Handlers.Clear();
                // Every job starts from the number tab, as after the start.
                C<ToolStripButton>(_main, "toolStripButton1").PerformClick();
                job(_main);
            });
        }

        /// <summary>
        /// Short form of Ui.Get, which fetches a control or a field of the window by its name; T is
        /// the expected type, e.g. bool for _getCodeBusy or AutoResetEvent for _autoEvent.
        /// </summary>
        private static T C<T>(Main main, string name) { return Ui.Get<T>(main, name); }

        /// <summary>
        /// Read again on each use instead of being stored, because the expired-login test replaces
        /// the token during its run and later tests must use the new one.
        /// </summary>
        private static string Token { get { return MyControl.myUserInfo.UserToken; } }

        private static ListView Mobiles(Main main) { return C<ListView>(main, "listViewMobile"); }

        /// <summary>Stops any polling, releases what is held, picks the first favourite and rents size numbers.</summary>
        private static void Rent(Main main, int size)
        {
            // A running pass is told to leave through _exitGetCode and woken through _autoEvent,
            // then the method waits until _getCodeBusy drops to false.
            if (C<bool>(main, "_getCodeBusy"))
            {
                Ui.Set(main, "_exitGetCode", true);
                C<AutoResetEvent>(main, "_autoEvent").Set();
                Assert.True(Ui.Until(() => !C<bool>(main, "_getCodeBusy")));
            }
            // Releases on the server every number the account holds, so numbers left by earlier
            // tests do not count against the limit of 5 that the status bar shows.
            UserService.ReleaseAllMobile(Token);
            ComboBox project = C<ComboBox>(main, "comboBoxProject1");
            // Three items are expected: the summary entry at index 0 and the two favourites, so
            // index 1 is the first favourite.
            Assert.True(Ui.Until(() => project.Items.Count == 3));
            project.SelectedIndex = 1;
            C<TextBox>(main, "textBoxGetSize").Text = size.ToString();
            C<Button>(main, "buttonGetMobile").PerformClick();
            // Waits until exactly size rows are listed; on timeout, the recorded messages joined
            // with '|' become the failure text.
            Assert.True(Ui.Until(() => Mobiles(main).Items.Count == size), string.Join("|", Ui.Messages));
        }

        /// <summary>
        /// Reads one cell of the rented-number list; as these tests use it, column 1 holds the
        /// project id, 2 the number, 3 the code, 4 the polling status, 5 the SMS text and 6 the
        /// area.
        /// </summary>
        private static string Cell(Main main, int row, int column) { return Mobiles(main).Items[row].SubItems[column].Text; }

        [Fact]
        public void StartShowsLoginThenTheAccountInTheStatusBar()
        {
            With(main =>
            {
                // Checks the status bar after the fixture's login: the account name, a balance
                // that is not empty, the number limit of 5, and a window title taken from the user
                // info; the notice title may arrive later, so it is polled.
                Assert.Equal("demo", C<ToolStripStatusLabel>(main, "toolStripStatusLabelUserName").Text);
                Assert.False(string.IsNullOrEmpty(C<ToolStripStatusLabel>(main, "toolStripStatusLabelUserCoin").Text));
                Assert.Equal("5", C<ToolStripStatusLabel>(main, "toolStripStatusLabelmaxMobileCount").Text);
                Assert.Equal(MyControl.myUserInfo.ClientTitle, main.Text);
                Assert.True(Ui.Until(() => C<Label>(main, "labelTitle").Text == "平台公告"));
            });
        }

        [Fact]
        public void ProjectRowsAreAddedSearchedShownAndDeleted()
        {
            With(main =>
            {
                ComboBox project = C<ComboBox>(main, "comboBoxProject1");
                Assert.True(Ui.Until(() => project.Items.Count == 3));
                Assert.Equal("共收藏2个项目", ((ProjectInfo)project.Items[0]).ProjectName);
                project.SelectedIndex = 1;
                // Setting SelectedIndex in code does not raise DropDownClosed, so the handler is
                // called directly to fill the remark box with the chosen project's id.
                Ui.Call(main, "comboBoxProject_DropDownClosed", project, EventArgs.Empty);
                Assert.Contains("项目ID：1001", C<RichTextBox>(main, "richTextBoxProjectRemark").Text);
                TableLayoutPanel table = C<TableLayoutPanel>(main, "tableLayoutPanel1");
                // The height of row 0 is kept so the test can check that adding a search row grows
                // it by 24 and deleting the row shrinks it back to this value.
                float height = table.RowStyles[0].Height;
                C<Button>(main, "buttonAdd1").PerformClick();
                Panel row = C<Panel>(main, "panelTableRow1");
                // The added row's controls share a name suffix; taking it from the last search box
                // in the panel lets the test find the new search button, combo box and delete
                // button, e.g. a box named textBoxSearch2 gives the suffix 2.
                TextBox search = row.Controls.OfType<TextBox>().Last();
                string suffix = search.Name.Replace("textBoxSearch", "");
                Assert.Equal(height + 24, table.RowStyles[0].Height);
                search.Text = "外卖";
                ((Button)row.Controls["buttonSearch" + suffix]).PerformClick();
                ComboBox added = (ComboBox)row.Controls["comboBoxProject" + suffix];
                // After the search, two items are expected: a summary entry at index 0 and the
                // single match.
                Assert.True(Ui.Until(() => added.Items.Count == 2));
                Assert.Equal("搜索到1个项目", ((ProjectInfo)added.Items[0]).ProjectName);
                ((Button)row.Controls["buttonDelete" + suffix]).PerformClick();
                // Once deleted, the row's combo box is no longer found in the panel and the
                // table's height is back to its starting value.
                Assert.Null(row.Controls["comboBoxProject" + suffix]);
                Assert.Equal(height, table.RowStyles[0].Height);
            });
        }

        [Fact]
        public void NoMoreThanSixProjectRows()
        {
            With(main =>
            {
                // Five added rows plus the first row make six; a short Pump between clicks lets
                // each add finish before the next one starts.
                for (int i = 0; i < 5; i++)
                {
                    C<Button>(main, "buttonAdd1").PerformClick();
                    Ui.Pump(5);
                }
                // The sixth add is refused with the limit message, and ListProjectCombobox still
                // counts only the 5 rows added here.
                C<Button>(main, "buttonAdd1").PerformClick();
                Assert.True(Ui.Shown("最大同时可获取 6 个项目."));
                SearchGroup rows = Ui.Get<SearchGroup>(main, "_searchGroup");
                Assert.Equal(5, rows.ListProjectCombobox.Count);
                // ToArray takes a copy of the delete buttons before the clicks start removing
                // rows, and the group's list of combo boxes is expected to be empty afterwards.
                foreach (Button delete in rows.ListDeleteButton.ToArray()) delete.PerformClick();
                Assert.Empty(rows.ListProjectCombobox);
            });
        }

        [Fact]
        public void RentedNumbersFollowTheCarrierAndAreaFilters()
        {
            With(main =>
            {
                // With a specific carrier chosen, every rented number is expected to begin with
                // 186, and column 1 to hold the chosen project's id.
                C<ComboBox>(main, "comboBoxIsp").SelectedItem = "中国联通";
                Rent(main, 2);
                Assert.All(Mobiles(main).Items.Cast<ListViewItem>(), i => Assert.StartsWith("186", i.SubItems[2].Text));
                Assert.Equal(C<ComboBox>(main, "comboBoxProject1").SelectedValue.ToString(), Cell(main, 0, 1));
                C<Button>(main, "buttonReleaseAllMobile").PerformClick();
                Assert.True(Ui.Until(() => Mobiles(main).Items.Count == 0));
                // The carrier goes back to its first entry before the area filter is tried, so
                // only one filter is in effect for the second rent.
                C<ComboBox>(main, "comboBoxIsp").SelectedIndex = 0;
                C<ComboBox>(main, "comboBoxArea").SelectedItem = "包含区域";
                ComboBox city = C<ComboBox>(main, "comboBoxCity");
                // Before any search, the city box starts with its placeholder entry.
                Assert.Equal("选择省", city.Items[0]);
                C<TextBox>(main, "textBoxSearchArea").Text = "北京";
                // Searching the area text selects the matching entry in the city box.
                C<Button>(main, "buttonSearchArea").PerformClick();
                Assert.Equal("北京", city.SelectedItem);
                Rent(main, 1);
                // The area column of the number rented under this filter starts with the searched
                // name.
                Assert.StartsWith("北京", Cell(main, 0, 6));
                // The area filter is put back to its first entry, so later rents in other tests
                // are not filtered.
                C<ComboBox>(main, "comboBoxArea").SelectedIndex = 0;
            });
        }

        [Fact]
        public void RentingChecksItsInput()
        {
            // Each click is refused with a message, and the test then fixes one field before the
            // next click, so every message also shows that the checks before it passed. The last
            // try asks for 6 numbers, over the limit of 5, and no row is ever added.
            With(main =>
            {
                ComboBox project = C<ComboBox>(main, "comboBoxProject1");
                Button rent = C<Button>(main, "buttonGetMobile");
                Assert.True(Ui.Until(() => project.Items.Count == 3));
                project.SelectedIndex = 0;
                rent.PerformClick();
                Assert.True(Ui.Shown("请选择项目"));
                project.SelectedIndex = 1;
                C<TextBox>(main, "textBoxGetSize").Text = "0";
                rent.PerformClick();
                Assert.True(Ui.Shown("获取数量不可为空"));
                C<TextBox>(main, "textBoxGetSize").Text = "1";
                C<CheckBox>(main, "checkBoxDesignationMobile").Checked = true;
                rent.PerformClick();
                Assert.True(Ui.Shown("指定号码获取时必须填写号码"));
                C<CheckBox>(main, "checkBoxDesignationMobile").Checked = false;
                C<ComboBox>(main, "comboBoxArea").SelectedItem = "排除区域";
                rent.PerformClick();
                Assert.True(Ui.Shown("请选择对应的省份信息"));
                // With the province box set to filter by city but no area chosen, the next
                // complaint is about the area instead of the province.
                C<ComboBox>(main, "comboBoxProvince").SelectedItem = "按市筛选";
                rent.PerformClick();
                Assert.True(Ui.Shown("请选择对应的区域信息"));
                C<ComboBox>(main, "comboBoxArea").SelectedIndex = 0;
                C<TextBox>(main, "textBoxGetSize").Text = "6";
                rent.PerformClick();
                Assert.True(Ui.Shown("最多同时占用5个号码"));
                Assert.Empty(Mobiles(main).Items);
            });
        }

        [Fact]
        public void AnArrivingSmsIsShownWithItsCodeLoggedAndCopied()
        {
            With(main =>
            {
                Rent(main, 1);
                string mobile = Cell(main, 0, 2);
                // After renting, the new number is expected on the clipboard.
                Assert.True(Ui.Until(() => Clipboard.GetText() == mobile), Clipboard.GetText());
                // Ui.Control asks the server to deliver this text to the rented number; the
                // six-digit run 482913 is the code expected in column 3, polled for up to 30
                // seconds.
                Ui.Control("sendSms", "mobile", mobile, "msg", "您的验证码是 482913,5分钟内有效");
                Assert.True(Ui.Until(() => Cell(main, 0, 3) == "482913", 30000));
                Assert.Equal("获取短信成功", Cell(main, 0, 4));
                Assert.True(Ui.Until(() => Clipboard.GetText() == "您的验证码是 482913,5分钟内有效"), Clipboard.GetText());
                // The log file is named by today's date under SmsLog, and the expected line holds
                // the project id and the number between '|' marks.
                string log = "SmsLog/" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                Assert.True(Ui.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("|" + Cell(main, 0, 1) + "|" + mobile + "|"), 5000));
                // Once the code has arrived the pass ends, and the button goes back to its start
                // text within 20 seconds.
                Assert.True(Ui.Until(() => C<Button>(main, "buttonGetCode").Text == "获取短信", 20000));
            });
        }

        [Fact]
        public void PollingStopsOnRequestAndManualStartPolls()
        {
            With(main =>
            {
                Button getCode = C<Button>(main, "buttonGetCode");
                Rent(main, 1);
                // While polling, the button shows its stop text and is enabled; clicking it must
                // bring back the start text before the SMS is sent.
                Assert.True(Ui.Until(() => getCode.Text == "停止获取短信" && getCode.Enabled, 10000));
                getCode.PerformClick();
                Assert.True(Ui.Until(() => getCode.Text == "获取短信" && getCode.Enabled, 10000));
                string status = Cell(main, 0, 4);
                // With polling stopped, a delivered SMS must leave the status cell unchanged
                // through a 1.5 second pump; a manual click then starts a pass that picks up 7788.
                Ui.Control("sendSms", "mobile", Cell(main, 0, 2), "msg", "code 7788");
                Ui.Pump(1500);
                Assert.Equal(status, Cell(main, 0, 4));
                getCode.PerformClick();
                Assert.True(Ui.Until(() => Cell(main, 0, 3) == "7788", 15000));
            });
        }

        [Fact]
        public void NumberListCopiesBlacklistsAndReleases()
        {
            With(main =>
            {
                Rent(main, 3);
                ListView list = Mobiles(main);
                // Row 1 is selected so the single-number copy items act on it; copying all numbers
                // joins every row's number with CRLF.
                list.Items[1].Selected = true;
                C<ToolStripMenuItem>(main, "ToolStripMenuItemCopyMobile").PerformClick();
                Assert.Equal(Cell(main, 1, 2), Clipboard.GetText());
                C<ToolStripMenuItem>(main, "ToolStripMenuItemCopyAllMobile").PerformClick();
                Assert.Equal(string.Join("\r\n", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text)), Clipboard.GetText());
                // The code and SMS cells are written by hand, so the copy items have text to copy
                // without waiting for a real SMS.
                list.Items[1].SubItems[3].Text = "1234";
                list.Items[1].SubItems[5].Text = "短信 1234";
                C<ToolStripMenuItem>(main, "ToolStripMenuItemCopyCode").PerformClick();
                Assert.Equal("1234", Clipboard.GetText());
                C<ToolStripMenuItem>(main, "ToolStripMenuItemCopySms").PerformClick();
                Assert.Equal("短信 1234", Clipboard.GetText());
                C<ToolStripMenuItem>(main, "ToolStripMenuItemCopyMobileAndCode").PerformClick();
                Assert.Equal(Cell(main, 1, 2) + " 1234", Clipboard.GetText());
                string black = Cell(main, 1, 2);
                // Blacklisted while the polling pass waits to ask for the last number: the pass
                // still asks for it, without an error.
                Assert.True(Ui.Until(() => Cell(main, 1, 4) == "第 1 次获取短信"));
                Ui.Pump(300);
                // Blacklists the selected row 1 while the pass is waiting.
                C<ToolStripMenuItem>(main, "ToolStripMenuItemAddBlackMobile").PerformClick();
                // The blacklisted row is removed, and both remaining rows keep their first-attempt
                // status.
                Assert.True(Ui.Until(() => list.Items.Count == 2 && Cell(main, 1, 4) == "第 1 次获取短信"));
                Assert.Equal("第 1 次获取短信", Cell(main, 0, 4));
                // Neither the errors queued for upload nor those the server has received may
                // mention ArgumentOutOfRange.
                lock (MyControl.uploadErrorList)
                    Assert.DoesNotContain(MyControl.uploadErrorList.Concat(Ui.Server.ErrorMessages), m => m.Contains("ArgumentOutOfRange"));
                Assert.DoesNotContain(black, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                C<ToolStripMenuItem>(main, "ToolStripMenuItemReleaseMobile").PerformClick();
                Assert.True(Ui.Shown("释放所有号码成功"));
                Assert.True(Ui.Until(() => list.Items.Count == 0));
                // After the release, the server is expected to answer code 000 when asked for a
                // code on the blacklisted number.
                Assert.Equal("000", UserService.GetCode(Token, C<ComboBox>(main, "comboBoxProject1").SelectedValue.ToString(), black).Code);
            });
        }

        [Fact]
        public void TheBalanceRefreshesAndAnExpiredLoginAsksToLogInAgain()
        {
            With(main =>
            {
                // The status bar and the login dialog are touched on the window's thread only.
                Control.CheckForIllegalCrossThreadCalls = true;
                // The try/finally sets the static cross-thread check back to false even when an
                // assertion fails, so later tests run without it.
                try
                {
                    string token = Token;
                    decimal before = decimal.Parse(UserService.GetUserInfo(token).Data.UserCoin);
                    // Ui.Control pays a recharge order of 5 on the server, so the refresh must
                    // show the balance 5 higher with two decimals, e.g. 10 becomes 15.00.
                    Ui.Control("payOrder", "orderNumber", UserService.Recharge(token, 4, "5").Data.OrderNumber);
                    ToolStripStatusLabel coin = C<ToolStripStatusLabel>(main, "toolStripStatusLabelUserCoin");
                    ToolStripStatusLabel level = C<ToolStripStatusLabel>(main, "toolStripStatusLabelUserLevelName");
                    // The level label is blanked before each refresh, so the equality checks after
                    // it show that the refresh wrote it again.
                    level.Text = "";
                    coin.PerformClick();
                    Assert.True(Ui.Until(() => coin.Text == (before + 5).ToString("0.00") && !C<bool>(main, "_getUserInfoBusy")));
                    Assert.Equal(MyControl.myUserInfo.UserLevelName, level.Text);
                    // The token is expired on the server and a login handler is queued, so the
                    // refresh meets the expired-login message and the login dialog is answered.
                    Ui.Control("expireToken", "userName", "demo");
                    Ui.Handlers.Add(Ui.LoginWith("demo", "demo123"));
                    level.Text = "";
                    coin.PerformClick();
                    Assert.True(Ui.Shown("登陆已过期"));
                    // The login counts as renewed when the token differs from the old one and the
                    // window is visible again; the server is then expected to answer code 111 for
                    // the new token.
                    Assert.True(Ui.Until(() => MyControl.myUserInfo.UserToken != token && main.Visible));
                    Assert.Equal(MyControl.myUserInfo.UserLevelName, level.Text);
                    Assert.Equal("111", UserService.GetUserInfo(Token).Code);
                }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
            });
        }

        [Fact]
        public void ProjectListLoadsSearchesFiltersAndChangesFavourites()
        {
            With(main =>
            {
                ListView list = C<ListView>(main, "listViewProject");
                // The third toolbar button opens tab index 2, where the full project list loads
                // with at least 6 entries.
                C<ToolStripButton>(main, "toolStripButton3").PerformClick();
                Assert.Equal(2, C<TabControl>(main, "tabControl1").SelectedIndex);
                Assert.True(Ui.Until(() => list.Items.Count >= 6));
                int all = list.Items.Count;
                C<CheckBox>(main, "checkBoxOnlyShowFavoriteProject").Checked = true;
                // With only favourites shown, the list holds as many rows as the server returns
                // for a favourite search with an empty keyword; unticking brings the full count
                // back.
                Assert.True(Ui.Until(() => list.Items.Count == UserService.SearchProject(Token, "").Data.Length));
                C<CheckBox>(main, "checkBoxOnlyShowFavoriteProject").Checked = false;
                Assert.True(Ui.Until(() => list.Items.Count == all));
                ListViewItem game = list.Items.Cast<ListViewItem>().First(i => i.Text == "1005");
                game.Checked = true;
                // Ticking project 1005 and pressing add marks it as a favourite in column 6 and on
                // the server.
                C<Button>(main, "buttonAddFavourite").PerformClick();
                Assert.True(Ui.Shown("修改成功"));
                Assert.True(Ui.Until(() => list.Items.Cast<ListViewItem>().First(i => i.Text == "1005").SubItems[6].Text == "已收藏"));
                Assert.Contains(1005, UserService.SearchProject(Token, "").Data.Select(p => p.ProjectId));
                list.Items.Cast<ListViewItem>().First(i => i.Text == "1001").Selected = true;
                // The context-menu item at index 3 removes the selected project 1001 from the
                // favourites on the server.
                list.ContextMenuStrip.Items[3].PerformClick();
                Assert.True(Ui.Until(() => !UserService.SearchProject(Token, "").Data.Any(p => p.ProjectId == 1001)));
                C<TextBox>(main, "textBoxSearchProjectByKeyword").Text = "外卖";
                C<Button>(main, "buttonSearchProjectByProjectName").PerformClick();
                // The keyword search leaves only project 1003, and a keyword with no match makes
                // label23 visible.
                Assert.True(Ui.Until(() => list.Items.Count == 1 && list.Items[0].Text == "1003"));
                C<TextBox>(main, "textBoxSearchProjectByKeyword").Text = "不存在";
                C<Button>(main, "buttonSearchProjectByProjectName").PerformClick();
                Assert.True(Ui.Until(() => C<Label>(main, "label23").Visible));
            });
        }

        [Fact]
        public void ExclusiveProjectsAreListedAndThePlatformNumberSwitchIsStored()
        {
            With(main =>
            {
                C<ToolStripButton>(main, "toolStripButton2").PerformClick();
                ListView list = C<ListView>(main, "listViewExclusive");
                Assert.True(Ui.Until(() => list.Items.Count == 2));
                Assert.Equal("2001", list.Items[0].Text);
                // Ticking the box stores the switch as "1" both in the local user info and on the
                // server, at once.
                C<CheckBox>(main, "checkBoxExclusive").Checked = true;
                Assert.Equal("1", MyControl.myUserInfo.UsePlatMobile);
                Assert.Equal("1", UserService.GetUserInfo(Token).Data.UsePlatMobile);
            });
        }

        [Fact]
        public void RecordsArePagedTenAtATime()
        {
            With(main =>
            {
                ListView list = C<ListView>(main, "listViewTransactionRecord");
                Label page = C<Label>(main, "labelPageNumber");
                C<ToolStripMenuItem>(main, "TransactionRecordToolStripMenuItem").PerformClick();
                // The first page of transaction records is 1 of 2 pages with 10 rows, and the
                // previous link is disabled.
                Assert.True(Ui.Until(() => page.Text == "1/2" && !C<bool>(main, "_getTransactionRecordBusy")));
                Assert.Equal(10, list.Items.Count);
                Assert.False(C<LinkLabel>(main, "previousPage").Enabled);
                // Calling the previous handler on page 1 must leave the page unchanged: the next
                // handler then lands on page 2, whose row count matches the server's page 2.
                Ui.Call(main, "previousPage_LinkClicked", null, null);
                Ui.Call(main, "nextPage_LinkClicked", null, null);
                Assert.True(Ui.Until(() => page.Text == "2/2" && !C<bool>(main, "_getTransactionRecordBusy")));
                Assert.Equal(UserService.GetTransactionRecord(Token, 2).Data.Content.Count, list.Items.Count);
                Assert.False(C<LinkLabel>(main, "nextPage").Enabled);
                Assert.True(C<LinkLabel>(main, "previousPage").Enabled);
                // The recharge records page in the same way, from 1/2 to 2/2.
                C<ToolStripMenuItem>(main, "RechargeRecordToolStripMenuItem").PerformClick();
                Assert.True(Ui.Until(() => C<Label>(main, "labelUserRechargePageNumber").Text == "1/2" && !C<bool>(main, "_getUserRechargeRecordBusy")));
                Ui.Call(main, "linkLabelUserRechargeNextPage_LinkClicked", null, null);
                Assert.True(Ui.Until(() => C<Label>(main, "labelUserRechargePageNumber").Text == "2/2"));
                Assert.Equal(UserService.GetUserRechargeRecord(Token, 2).Data.Content.Count, C<ListView>(main, "listViewUserRecharge").Items.Count);
            });
        }

        [Fact]
        public void QrPaymentCountsDownAndSucceedsOnlyOncePaid()
        {
            With(main =>
            {
                C<ToolStripButton>(main, "toolStripButton4").PerformClick();
                TabControl pages = C<TabControl>(main, "tabControlRecharge");
                // The recharge tab is expected to hold 4 pages before one is chosen.
                Assert.True(Ui.Until(() => pages.TabPages.Count == 4));
                pages.SelectedTab = C<TabPage>(main, "tabPageAlipay3");
                decimal before = decimal.Parse(UserService.GetUserInfo(Token).Data.UserCoin);
                TextBox amount = C<TextBox>(main, "textBoxAlipay3");
                Button pay = C<Button>(main, "buttonAlipay3");
                // Amount checks in order: text that is not a number, an amount above 1000, and an
                // amount below 1 are each refused.
                amount.Text = "abc";
                pay.PerformClick();
                Assert.True(Ui.Shown("请输入正确的充值金额"));
                amount.Text = "5000";
                pay.PerformClick();
                Assert.True(Ui.Shown("最高充值金额为1000元"));
                amount.Text = "0.5";
                pay.PerformClick();
                Assert.True(Ui.Shown("最低充值金额为1元"));
                amount.Text = "20";
                pay.PerformClick();
                // A valid amount starts the countdown text, shows the QR image and disables the
                // pay button.
                Assert.True(Ui.Until(() => C<Label>(main, "labelAlipay32").Text.StartsWith("请在")));
                Assert.True(C<PictureBox>(main, "pictureBoxAlipay3").Visible);
                Assert.False(pay.Enabled);
                // No success message may appear before the order has been paid.
                Ui.Pump(1500);
                Assert.False(Ui.Messages.Contains("充值成功"));
                // The order number is taken from the part of the image location after its last
                // '='.
                string order = C<PictureBox>(main, "pictureBoxAlipay3").ImageLocation.Split('=').Last();
                Ui.Control("payOrder", "orderNumber", order);
                Assert.True(Ui.Shown("充值成功", 20000));
                Assert.True(Ui.Until(() => pay.Enabled && !C<PictureBox>(main, "pictureBoxAlipay3").Visible));
                // The balance is expected to be 20 higher with two decimals, e.g. 10 becomes
                // 30.00.
                Assert.Equal((before + 20).ToString("0.00"), UserService.GetUserInfo(Token).Data.UserCoin);
            });
        }

        [Fact]
        public void TransferConfirmationAndAccountCopy()
        {
            With(main =>
            {
                C<ToolStripButton>(main, "toolStripButton4").PerformClick();
                TabControl pages = C<TabControl>(main, "tabControlRecharge");
                Assert.True(Ui.Until(() => pages.TabPages.Count == 4));
                pages.SelectedTab = C<TabPage>(main, "tabPageAlipay1");
                C<Button>(main, "buttonCopyAlipayAccount").PerformClick();
                Assert.Equal("pay@example.com", Clipboard.GetText());
                // Confirming a transfer without a transaction number is refused.
                C<Button>(main, "buttonConfirmRecharge").PerformClick();
                Assert.True(Ui.Shown("请输入交易号"));
                pages.SelectedTab = C<TabPage>(main, "tabPageAlipay2");
                C<TextBox>(main, "textBoxTranferNumber2").Text = "T2026";
                C<Button>(main, "buttonConfirmRecharge2").PerformClick();
                Assert.True(Ui.Shown("提交成功"));
                // The server is expected to record the claim as a '|'-joined line ending in the
                // entered transaction number.
                Assert.Contains("demo|3|T2026", Ui.Server.TransferClaims);
                pages.SelectedTab = C<TabPage>(main, "tabPageWeixinPay1");
                C<TextBox>(main, "textBoxWeixinPay1").Text = "12";
                C<Button>(main, "buttonWeixinpay1").PerformClick();
                // Paying 12 on the third tab shows a label with an order number.
                Assert.Contains("订单号", C<Label>(main, "labelWeixinpay12").Text);
            });
        }

        [Fact]
        public void SettingsAreCheckedSavedAndKeyRulesExtract()
        {
            With(main =>
            {
                // The settings steps run inside try, so a new default Setting is saved even when
                // an assertion fails, and later tests start from the defaults.
                try { Settings(main); }
                finally
                {
                    MyControl.mySetting = new Setting();
                    MyControl.SaveData();
                }
            });
        }

        private static void Settings(Main main)
        {
            {
                C<ToolStripMenuItem>(main, "SetToolStripMenuItem").PerformClick();
                TextBox minutes = C<TextBox>(main, "textBox2"), interval = C<TextBox>(main, "textBox1");
                Button save = C<Button>(main, "buttonSaveSetting");
                // Range checks: minutes must be 1 to 20 and the interval 3 to 20 seconds, and each
                // bad value is refused before the next one is tried.
                minutes.Text = "21";
                save.PerformClick();
                Assert.True(Ui.Shown("不可大于20分钟"));
                minutes.Text = "0";
                save.PerformClick();
                Assert.True(Ui.Shown("不可小于1分钟"));
                minutes.Text = "3";
                interval.Text = "2";
                save.PerformClick();
                Assert.True(Ui.Shown("不可小于3秒"));
                interval.Text = "21";
                save.PerformClick();
                Assert.True(Ui.Shown("不可大于20秒"));
                interval.Text = "4";
                C<CheckBox>(main, "checkBoxisAutoCopySms").Checked = false;
                save.PerformClick();
                Assert.True(Ui.Shown("保存成功"));
                // ReadData returns what was stored, so the saved values are checked, not only what
                // the form shows.
                Setting saved = (Setting)MyControl.ReadData();
                Assert.Equal(3, saved.MaxGetCodeMinute);
                Assert.Equal(4, saved.GetCodeInterval);
                Assert.False(saved.IsAutoCopySms);

                // Choosing manual mode enables the key boxes and clears IsAutoSmsKey at once,
                // without pressing save.
                C<RadioButton>(main, "radioButtonManual").Checked = true;
                Assert.True(C<TextBox>(main, "textBoxKeyBefore").Enabled);
                Assert.False(MyControl.mySetting.IsAutoSmsKey);
                // Adding a rule with both keys empty is refused, and adding the same rule a second
                // time is refused as a duplicate.
                C<Button>(main, "buttonAddResult").PerformClick();
                Assert.True(Ui.Shown("不可同时为空"));
                C<TextBox>(main, "textBoxKeyBefore").Text = "码:";
                C<Button>(main, "buttonAddResult").PerformClick();
                C<Button>(main, "buttonAddResult").PerformClick();
                Assert.True(Ui.Shown("已存在相同设置"));
                ListView rules = C<ListView>(main, "listViewKeySetting");
                // The rule row holds its number, the before key and a placeholder standing in for
                // the empty after key.
                Assert.Equal(new[] { "1", "码:", "空" }, rules.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                C<TextBox>(main, "textBoxSmsDemo").Text = "验证码:5566.请勿泄露";
                // With the before key and no after key, the demo text yields 5566, which comes up
                // in a message.
                C<Button>(main, "buttonExtractTest").PerformClick();
                Assert.True(Ui.Shown("5566"));
                rules.Items[0].Selected = true;
                // Yes is queued for the delete confirmation; the deletion is saved at once, so the
                // stored key list is empty too.
                Ui.Answers.Enqueue(DialogResult.Yes);
                C<Button>(main, "buttonDeleteResult").PerformClick();
                Assert.Empty(rules.Items);
                Assert.Empty(((Setting)MyControl.ReadData()).SmsKeyList);
                C<Button>(main, "buttonExtractTest").PerformClick();
                Assert.True(Ui.Shown("未提取到正确的验证码"));
                // Switching back to auto disables the key box and is saved without pressing save.
                C<RadioButton>(main, "radioButtonAuto").Checked = true;
                Assert.False(C<TextBox>(main, "textBoxKeyBefore").Enabled);
                Assert.True(((Setting)MyControl.ReadData()).IsAutoSmsKey);
            }
        }

        [Fact]
        public void TheApiSwitchAsksForASafeQuestionFirst()
        {
            With(main =>
            {
                // The handler answers the safety-question form that comes up before the switch can
                // be turned on.
                Ui.Handlers.Add(f =>
                {
                    if (!(f is SafeQuestionForm)) return false;
                    Ui.Find<TextBox>(f, "textBoxAnswer").Text = "上海";
                    Ui.Find<Button>(f, "buttonSave").PerformClick();
                    return true;
                });
                // Yes is queued for the confirmation, and the switch goes from 0 to 1 both locally
                // and on the server.
                Ui.Answers.Enqueue(DialogResult.Yes);
                ToolStripMenuItem item = C<ToolStripMenuItem>(main, "apiStatusToolStripMenuItem");
                Assert.Equal(0, MyControl.myUserInfo.ApiStatus);
                item.PerformClick();
                Assert.True(Ui.Until(() => MyControl.myUserInfo.ApiStatus == 1));
                Assert.True(item.Checked);
                Assert.Equal(1, UserService.GetUserInfo(Token).Data.ApiStatus);
                // Answering No to the turn-off question leaves the switch on and its menu item
                // checked.
                Ui.Answers.Enqueue(DialogResult.No);
                item.PerformClick();
                Assert.True(Ui.Shown("是否关闭取号功能"));
                Assert.True(item.Checked);
                Assert.Equal(1, MyControl.myUserInfo.ApiStatus);
            });
        }

        [Fact]
        public void TheSmsLogMenuMakesTheLogFolder()
        {
            With(main =>
            {
                // The folder is deleted first, so finding it afterwards shows that the menu item
                // created it.
                if (Directory.Exists("SmsLog")) Directory.Delete("SmsLog", true);
                C<ToolStripMenuItem>(main, "SmsLogToolStripMenuItem").PerformClick();
                Assert.True(Directory.Exists("SmsLog"));
            });
        }

        [Fact]
        public void ErrorsQueuedBeforeStartAreUploaded()
        {
            // The fixture's error may be sent some time after the start, so the server's error
            // list is polled for its message.
            With(main => Assert.True(Ui.Until(() => Ui.Server.ErrorMessages.Any(m => m.Contains("上传测试")))));
        }

        [Fact]
        public void ApplyingForAProjectShowsItUnderReview()
        {
            With(main =>
            {
                Ui.Handlers.Add(f =>
                {
                    // The handler fills in a name in the apply form and submits it; the new
                    // project is then expected on the server with status 2.
                    if (!(f is AddProjectForm)) return false;
                    Ui.Find<TextBox>(f, "textBoxProjectName").Text = "申请的项目";
                    Ui.Find<Button>(f, "buttonSubmit").PerformClick();
                    return true;
                });
                C<Button>(main, "buttonAddNewProject").PerformClick();
                Assert.True(Ui.Shown("申请成功,请等待审核."));
                Assert.Equal(2, UserService.GetProject(Token, "申请的项目").Data.Single().ProjectStatus);
            });
        }

        [Fact]
        public void TheTrayMenuHidesAndShowsTheWindow()
        {
            With(main =>
            {
                ToolStripMenuItem hide = C<ToolStripMenuItem>(main, "hideToolStripMenuItem");
                // The tray icon uses contextMenuStrip3, and its hide item toggles: the first click
                // hides the window and the second shows it again.
                Assert.Same(C<ContextMenuStrip>(main, "contextMenuStrip3"), C<NotifyIcon>(main, "notifyIcon1").ContextMenuStrip);
                hide.PerformClick();
                Assert.False(main.Visible);
                hide.PerformClick();
                Assert.True(main.Visible);
            });
        }
    }
}
