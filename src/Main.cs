/*
 * Main window of the client: on load it shows a login dialog and, only after a successful login,
 * starts the one-second timer, fills the status bar and tray icon from MyControl.myUserInfo,
 * restores local settings through MyControl.ReadData and queues background work on the thread
 * pool. Background threads never touch controls directly; they call ControlInvoke, which hands a
 * string key, a target control and arguments to mainDelegate on the UI thread. The search area
 * holds one fixed row of project combobox, keyword box and buttons, plus extra rows built through
 * SearchGroup. All controls of an extra row share one timestamp suffix in their names, so click
 * handlers can recover the row from the sender's name alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using memberClient.Properties;
using System.Threading;
using System.Media;
using System.Diagnostics;
using Microsoft.Win32;
using System.Drawing;

namespace memberClient
{
    public partial class Main : Form
    {
        /// <summary>
        /// Signature shared by every UI update made from worker threads: key chooses the operation,
        /// control is its target and objs carries the payload, whose meaning depends on the key.
        /// </summary>
        public delegate void MainDelegate(string key, Control control, params object[] objs);
        /// <summary>
        /// The constructor attaches ControlDelegate.ImplementDelegate, and ControlInvoke passes
        /// this delegate to Control.Invoke so it runs on the UI thread.
        /// </summary>
        public MainDelegate mainDelegate;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panelMain;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelLoginStatus;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripButton toolStripButton4;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private ToolStripMenuItem TransactionRecordToolStripMenuItem;
        private ToolStripMenuItem RechargeRecordToolStripMenuItem;
        private ToolStripMenuItem ChangePasswordToolStripMenuItem;
        private ToolStripMenuItem ChangeSafeQuesgionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem BindProjectIdToolStripMenuItem;
        private ToolStripMenuItem BindIpAddressToolStripMenuItem;
        private ToolStripMenuItem SetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem topMostToolStripMenuItem;
        private ToolStripMenuItem LogoutToolStripMenuItem;
        private ToolStripMenuItem ExitToolStripMenuItem;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox comboBoxProject1;
        private TextBox textBoxSearch1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelTableRow1;
        private Button buttonSearch1;
        private Button buttonAdd1;
        private Panel panelTableRow2;
        private ComboBox comboBoxIsp;
        private Label label2;
        private ComboBox comboBoxArea;
        private Label label3;
        private ComboBox comboBoxProvince;
        private ComboBox comboBoxCity;
        private Button buttonReleaseAllMobile;
        private Button buttonGetCode;
        private Button buttonGetMobile;
        private TextBox textBoxGetSize;
        private Label label5;
        private CheckBox checkBoxDesignationMobile;
        private TextBox textBoxMobile;
        private Label label4;
        private Button buttonSearchArea;
        private TextBox textBoxSearchArea;
        private RichTextBox richTextBoxProjectRemark;
        private ListView listViewMobile;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemCopyMobile;
        private ToolStripMenuItem ToolStripMenuItemCopyAllMobile;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ToolStripMenuItemCopySms;
        private ToolStripMenuItem ToolStripMenuItemCopyCode;
        private ToolStripMenuItem ToolStripMenuItemCopyMobileAndCode;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem ToolStripMenuItemAddBlackMobile;
        private ToolStripMenuItem ToolStripMenuItemReleaseMobile;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabelUserName;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabelUserCoin;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabelUserIntegral;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabelUserLevelName;
        private TabPage tabPage7;
        private TabPage tabPage2;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox3;
        private ListView listViewProject;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private Button buttonAddFavourite;
        private Button buttonSearchProjectByProjectName;
        private TextBox textBoxSearchProjectByKeyword;
        private CheckBox checkBoxOnlyShowFavoriteProject;
        private Button buttonAddProject;
        private Button buttonDelFavourite;
        private ColumnHeader columnHeader10;
        private ContextMenuStrip contextMenuStrip2;
        private ColumnHeader columnHeader11;
        private GroupBox groupBox2;
        private CheckBox checkBoxExclusive;
        private Button buttonDelExclusive;
        private Button buttonPauseExclusive;
        private Button buttonAddExclusive;
        private ListView listViewExclusive;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private Button buttonQueryExclusive;
        private Button buttonRefreshExclusive;
        /// <summary>
        /// After login it receives the logo icon, the same title as the window and
        /// contextMenuStrip3 as its menu.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem hideToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabelmaxMobileCount;
        /// <summary>
        /// Enabled by Main_Load with a 1000 ms interval, and only once the login dialog returns OK.
        /// </summary>
        private System.Windows.Forms.Timer MainTimer;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private CheckBox checkBoxisAutoGetVerifyCode;
        private Label label11;
        private CheckBox checkBoxisAutoCopyMobile;
        private TextBox textBox2;
        private CheckBox checkBoxisAutoCopySms;
        private Label label12;
        private Label label9;
        private Label label10;
        private TextBox textBox1;
        private TextBox textBoxKeyAfter;
        private Label label14;
        private TextBox textBoxKeyBefore;
        private Label label13;
        private RadioButton radioButtonManual;
        private RadioButton radioButtonAuto;
        private ListView listViewKeySetting;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private Button buttonAddResult;
        private ColumnHeader columnHeader18;
        private Button buttonExtractTest;
        private Button buttonDeleteResult;
        private TextBox textBoxSmsDemo;
        private Label label15;
        private Button buttonSaveSetting;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ListView listViewTransactionRecord;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader30;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem SmsLogToolStripMenuItem;
        private ColumnHeader columnHeader31;
        private GroupBox groupBox9;
        private Label labelPageNumber;
        private LinkLabel nextPage;
        private LinkLabel previousPage;
        private GroupBox groupBox10;
        private Label labelUserRechargePageNumber;
        private LinkLabel linkLabelUserRechargeNextPage;
        private LinkLabel linkLabelUserRechargePreviousPage;
        private ListView listViewUserRecharge;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader29;
        private TabPage tabPage8;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem PersonalToolStripMenuItem;
        private GroupBox groupBox11;
        private ListView listViewCashRecord;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader37;
        private GroupBox groupBox12;
        private RichTextBox richTextBoxNoticeContent;
        private Label labelTitle;
        private GroupBox groupBox13;
        private Button buttonTX;
        private TextBox textBoxCoin;
        private Label label16;
        private Label labelAlipayName;
        private Label labelAlipayAccount;
        private Label labelEmail;
        private Label labelQQ;
        private Label labelUserCoin;
        private Label labelUserName;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label labelUserCommission;
        private Label label24;
        private Label labelMaxMobileCount;
        private Label label34;
        private Label labelUserTotalCommission;
        private Label labelUserLevelName;
        private Label labelUserIntegral;
        private Label label25;
        private Label label31;
        private Label label29;
        private Label labelUserTotalRecharge;
        private Label label27;
        private ToolStripMenuItem apiStatusToolStripMenuItem;
        private Label label23;
        private ToolStripMenuItem agentToolStripMenuItem;
        private TabControl tabControlRecharge;
        /// <summary>
        /// This and the other three payment tab pages are detached from tabControlRecharge by
        /// initPayStatus before getRechargeInfo is queued.
        /// </summary>
        private TabPage tabPageWeixinPay1;
        private Label label26;
        private Label labelWeixinpay12;
        private PictureBox pictureBoxWeixinpay1;
        private Label labelWeixinpay11;
        private Button buttonWeixinpay1;
        private TextBox textBoxWeixinPay1;
        private Label label30;
        private TabPage tabPageAlipay1;
        private Button buttonConfirmRecharge;
        private TextBox textBoxTranferNumber;
        private Button buttonCopyAlipayAccount;
        private TextBox textBoxAlipayAccount;
        private Label label6;
        private Label label32;
        private Label label33;
        private Label label35;
        private Label label36;
        private Button buttonAddNewProject;
        private ToolStripDropDownButton toolStripDropDownButton5;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem saToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem webSiteToolStripMenuItem;
        private TabPage tabPageAlipay2;
        private PictureBox pictureBox2;
        private Label labelAlipay21;
        private Label labelAlipay23;
        private Button buttonConfirmRecharge2;
        private TextBox textBoxTranferNumber2;
        private Label labelAlipay22;
        private Label label8;
        private Label label7;
        private Label labelVersion;
        private TabPage tabPageAlipay3;
        private Label label37;
        private Label labelAlipay32;
        private PictureBox pictureBoxAlipay3;
        private Label labelAlipay31;
        private Button buttonAlipay3;
        private TextBox textBoxAlipay3;
        private Label label40;
        /// <summary>
        /// Owns the extra search-row controls; they are created, found and deleted by full name,
        /// each made of a fixed prefix plus the row's timestamp suffix.
        /// </summary>
        SearchGroup _searchGroup = new SearchGroup();
        /// <summary>
        /// Placeholder text for the area search box.
        /// </summary>
        string _searchAreaDefaultText = "省或城市名";
        /// <summary>
        /// Placeholder text for the keyword boxes; buttonSearch_Click treats a box holding exactly
        /// this text the same as an empty one.
        /// </summary>
        string _searchProjectDefaultText = "项目关键字";
        /// <summary>
        /// Starts from the local clock.
        /// </summary>
        DateTime _serverTime = DateTime.Now;
        /// <summary>
        /// Starts as an empty array, never null; addSearch gives each new combobox a shallow clone
        /// of it, or a single placeholder entry while it is empty.
        /// </summary>
        ProjectInfo[] _favoriteProject = new ProjectInfo[0];
        bool _exit = false;
        bool _topMost = false;
        bool _releaseAllMobileBusy = false;
        bool _addBlackMobileBusy = false;
        List<MobileInfo> _currentMobileList = new List<MobileInfo>();
        /// <summary>
        /// Created unsignaled, so a wait on it blocks until something sets it.
        /// </summary>
        AutoResetEvent _autoEvent = new AutoResetEvent(false);
        bool _getMobileBusy = false;
        bool _exitGetUserInfo = false;
        /// <summary>
        /// Counts the account polling loops started; only the newest keeps running.
        /// </summary>
        int _getUserInfoLoop = 0;
        bool _getUserInfoBusy = false;
        bool _getProjectBusy = false;
        /// <summary>
        /// Set one day in the past, so any elapsed-time check made against it at startup sees it as
        /// at least a day old.
        /// </summary>
        DateTime _lastGetProjectDatetime = DateTime.Now.AddDays(-1);
        bool _isShowLoading = false;
        /// <summary>
        /// Built once together with the form and kept for its lifetime.
        /// </summary>
        LoadingForm _loadingForm = new LoadingForm();
        bool _getTransactionRecordBusy = false;

        Pager<TransactionRecord> transactionRecordPager = null;

        bool _getUserRechargeRecordBusy = false;

        Pager<TransactionRecord> userRechargeRecordPager = null;

        bool _getUserProjectExclusiveBusy = false;
        bool _getPersonalInfoBusy = false;
        bool _userWithdrawalBusy = false;
        bool _exitShowTimeout = false;
        bool _getCodeBusy = false;
        bool _exitGetCode = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so every designer field exists before the delegate is
        /// wired.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            mainDelegate += new MainDelegate(ControlDelegate.ImplementDelegate);
        }

        #region 窗体加载
        /// <summary>
        /// The whole body sits in a try with an empty catch, so any exception here stops the rest
        /// of the startup silently and leaves the window partly set up. Before the login dialog
        /// opens, it also queues deleteUpdateSoftware to clear the updater executable left from an
        /// upgrade.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                System.Threading.ThreadPool.SetMinThreads(2, 2);
                // Raises the pool minimums to 4 worker and 100 completion-port threads. The pool
                // can then start the several tasks queued at startup without its usual ramp-up
                // delay.
                System.Threading.ThreadPool.SetMinThreads(4, 100);
                ////删除原来升级文件
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(deleteUpdateSoftware), "爱信接码客户端自动升级.exe");
                // Adjusts line spacing of the notice box; any failure is ignored so it cannot
                // block startup.
                try { CSetLineSpace.SetLineSpace(richTextBoxNoticeContent, 300); }
                catch { }
                labelVersion.Text = MyControl.clientVersion;
                toolStrip1.Size = new System.Drawing.Size(941, 76);
                this.Icon = Resources.logo_90_90;
                string notifyName = MyControl.notifyName;
                this.Text = notifyName;
                // Assigned before the login dialog opens and before getTimeSpan is queued, so both
                // run with it already set.
                MyControl.getApiAddress = new GetApiAddress();
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getTimeSpan));
                LoginForm loginForm = new LoginForm();
                // Only an OK result continues into the main setup; any other result disposes the
                // login form and the main form.
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    this.MainTimer.Interval = 1000;
                    this.MainTimer.Enabled = true;
                    this.MainTimer.Start();
                    this.notifyIcon1.Icon = Resources.logo_90_90;
                    // A non-empty ClientTitle from the server replaces the default name for both
                    // the window title and the tray tooltip.
                    if (MyControl.myUserInfo != null)
                    {
                        if (!MyControl.IsNull(MyControl.myUserInfo.ClientTitle))
                        {
                            notifyName = MyControl.myUserInfo.ClientTitle;
                        }
                    }
                    this.Text = notifyName;
                    this.notifyIcon1.Text = notifyName;
                    this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip3;
                    loginForm.Dispose();
                    // Runs before the workers start: a worker's ControlInvoke made while Main_Load is
                    // still running may run at once on the worker (as under Mono), and init would
                    // then put the placeholder back over the favourites.
                    this.init();
                    // Only queues work on the thread pool and returns at once, so the status
                    // labels below are filled while those tasks are still running.
                    this.StartInitThread();
                    this.toolStripStatusLabelLoginStatus.Text = "准备就绪";
                    this.toolStripStatusLabelUserName.Text = MyControl.myUserInfo.UserName;
                    this.toolStripStatusLabelUserCoin.Text = MyControl.myUserInfo.UserCoin;
                    this.toolStripStatusLabelUserIntegral.Text = MyControl.myUserInfo.UserIntegral;
                    this.toolStripStatusLabelUserLevelName.Text = MyControl.myUserInfo.UserLevelName;
                    this.toolStripStatusLabelmaxMobileCount.Text = MyControl.myUserInfo.MaxMobileCount;
                    #region 初始本机设置

                    try
                    {
                        // Three outcomes: null gives a default Setting that is saved right away;
                        // an object of another type gives a default that is not saved; a Setting
                        // is used as read.
                        var o = MyControl.ReadData();
                        if (o == null)
                        {
                            MyControl.mySetting = new Setting();
                            MyControl.SaveData();
                        }
                        else
                        {
                            if (o.GetType() == typeof(Setting))
                            {
                                MyControl.mySetting = (Setting)o;
                            }
                            else
                            {
                                MyControl.mySetting = new Setting();
                            }
                        }
                        checkBoxisAutoGetVerifyCode.Checked = MyControl.mySetting.IsAutoGetVerifyCode;
                        checkBoxisAutoCopyMobile.Checked = MyControl.mySetting.IsAutoCopyMobile;
                        checkBoxisAutoCopySms.Checked = MyControl.mySetting.IsAutoCopySms;
                        textBox1.Text = MyControl.mySetting.GetCodeInterval.ToString();
                        textBox2.Text = MyControl.mySetting.MaxGetCodeMinute.ToString();
                        // The handler is detached while Checked is set from UsePlatMobile ("1"
                        // means checked), so loading the saved state does not fire
                        // checkBoxExclusive_CheckedChanged as if the user had changed it.
                        checkBoxExclusive.CheckedChanged -= new EventHandler(checkBoxExclusive_CheckedChanged);
                        checkBoxExclusive.Checked = MyControl.myUserInfo.UsePlatMobile == "1";
                        checkBoxExclusive.CheckedChanged += new EventHandler(checkBoxExclusive_CheckedChanged);
                        // In automatic extraction mode the manual rule controls are disabled
                        // through changeSettingEnabled(false); manual mode enables them.
                        if (MyControl.mySetting.IsAutoSmsKey)
                        {
                            radioButtonAuto.Checked = true;
                            changeSettingEnabled(false);
                        }
                        else
                        {
                            radioButtonManual.Checked = true;
                            changeSettingEnabled(true);
                        }
                        // Each saved rule becomes a listViewKeySetting row of number, before-key
                        // and after-key. A missing key is shown as the literal "空", so a rule with
                        // BeforeKey set and AfterKey empty shows "空" in the third column.
                        foreach (var item in MyControl.mySetting.SmsKeyList)
                        {
                            int number = item.Number;
                            string beforeKey = item.BeforeKey;
                            string afterKey = item.AfterKey;
                            if (MyControl.IsNull(beforeKey))
                            {
                                beforeKey = "空";
                            }
                            if (MyControl.IsNull(afterKey))
                            {
                                afterKey = "空";
                            }
                            ControlInvoke("listview", this.listViewKeySetting, number, beforeKey, afterKey);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A settings failure is only logged; init still runs afterwards.
                        MyControl.AddErrorMessage(ex);
                    }
                    #endregion
                }
                else
                {
                    loginForm.Dispose();
                    // Disposes the main form when login is cancelled or fails.
                    base.Dispose();
                }
                // Sits outside the if, so it runs after both the successful and the failed login
                // branch.
                this.initPayStatus();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Removes all four recharge tab pages by clearing their Parent, then fetches recharge info
        /// in the background.
        /// </summary>
        private void initPayStatus()
        {
            this.tabPageAlipay1.Parent = null;
            this.tabPageWeixinPay1.Parent = null;
            this.tabPageAlipay2.Parent = null;
            this.tabPageAlipay3.Parent = null;
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getRechargeInfo));
        }

        /// <summary>
        /// Sets the search panel's starting state. comboBoxProject1 is bound to one placeholder
        /// ProjectInfo with ProjectId 0 that reports zero favourites, and buttonGetCode starts
        /// disabled.
        /// </summary>
        private void init()
        {
            this.comboBoxIsp.SelectedIndex = 0;
            this.comboBoxArea.SelectedIndex = 0;
            this.comboBoxProvince.Visible = false;
            this.textBoxMobile.Enabled = false;
            this.textBoxSearchArea.Visible = false;
            this.buttonSearchArea.Visible = false;
            // Calling the Leave handlers directly puts the placeholder text into the boxes before
            // the user focuses them; the keyword box is passed as sender, the area box gets null.
            this.textBoxSearchArea_Leave(null, null);
            this.textBoxSearch_Leave(this.textBoxSearch1, null);
            ProjectInfo[] ds = new ProjectInfo[1];
            ds[0] = new ProjectInfo();
            ds[0].ProjectId = 0;
            ds[0].ProjectName = "您共收藏了(0)个项目";
            this.comboBoxProject1.DataSource = ds;
            this.comboBoxProject1.ValueMember = "ProjectId";
            this.comboBoxProject1.DisplayMember = "ProjectName";
            this.comboBoxProject1.SelectedIndex = 0;
            this.richTextBoxProjectRemark.BringToFront();
            this.buttonGetCode.Enabled = false;
        }

        /// <summary>
        /// Control.Invoke is synchronous, so the calling worker thread waits until the UI thread
        /// has run the delegate. Any exception is swallowed, including the one raised when the
        /// form's handle no longer exists, so an update can be lost without notice.
        /// </summary>
        private void ControlInvoke(string key, Control control, params object[] objs)
        {
            try
            {
                this.Invoke(this.mainDelegate, key, control, objs);
            }
            catch { }
        }

        /// <summary>
        /// Message display goes through the same dispatcher under the key "showmessage", with a
        /// new, unparented Control as the target argument.
        /// </summary>
        private void showMessage(params object[] objs)
        {
            ControlInvoke("showmessage", new Control(), objs);
        }

        /// <summary>
        /// Queues six independent startup tasks with no ordering between them; getNotice runs
        /// twice, once with state 1 and once with state 2, and getNoticeShowForm runs with state 1.
        /// </summary>
        private void StartInitThread()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.getUserFavoriteProject));
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getUserInfo));
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(startUploadErrorMessage));
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getNotice), 1);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getNotice), 2);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(getNoticeShowForm), 1);
        }

        /// <summary>
        /// obj is a file name resolved against the current directory. The method deletes the file
        /// if present, kills processes whose name matches its base name, then deletes again. A first
        /// delete that fails, as on a running updater, still goes on to the kill; any later exception
        /// ends the method silently.
        /// </summary>
        private void deleteUpdateSoftware(object obj)
        {
            try
            {
                if (obj != null)
                {
                    try
                    {
                        if (System.IO.File.Exists(obj.ToString()))
                        {
                            System.IO.File.Delete(obj.ToString());
                        }
                    }
                    catch { }
                    MyControl.kill(obj.ToString());
                    if (System.IO.File.Exists(obj.ToString()))
                    {
                        System.IO.File.Delete(obj.ToString());
                    }
                }
            }
            catch { }
        }

        #region 搜索
        private void buttonAdd1_Click(object sender, EventArgs e)
        {
            addSearch();
        }

        /// <summary>
        /// Proceeds only while SearchGroup holds fewer than 5 extra rows, which with the fixed row
        /// allows at most 6 rows. Each new row adds 24 px to the first table row and to the remark
        /// box, and delSearch reverses both.
        /// </summary>
        private void addSearch()
        {
            if (!(this._searchGroup.ListProjectCombobox.Count < 5))
            {
                MessageBox.Show("最大同时可获取 " + (_searchGroup.ListProjectCombobox.Count + 1) + " 个项目.");
                return;
            }
            // A 17-digit millisecond timestamp shared by the row's four control names; it is the
            // suffix that buttonSearch_Click and buttonDelete_Click later take back out of a
            // button name.
            string searchName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            ComboBox comboBoxProject = this._searchGroup.createComboBox(this.comboBoxProject1, "comboBoxProject" + searchName);
            // Each row gets its own shallow copy of the favourites array as its data source; when
            // there are no favourites, one unnamed placeholder entry is shown instead.
            ProjectInfo[] ds = (ProjectInfo[])_favoriteProject.Clone();
            if (ds.Length == 0)
            {
                ds = new ProjectInfo[1];
                ProjectInfo p = new ProjectInfo();
                p.ProjectName = "您没有收藏项目.";
                ds[0] = p;
                ControlInvoke("COMBOBOXPROJECT", comboBoxProject, ds);
            }
            else
            {
                ControlInvoke("COMBOBOXPROJECT", comboBoxProject, ds);
            }
            comboBoxProject.DropDownClosed += new EventHandler(this.comboBoxProject_DropDownClosed);
            this.panelTableRow1.Controls.Add(comboBoxProject);
            TextBox textBoxSearch = this._searchGroup.createTextBox(this.textBoxSearch1, "textBoxSearch" + searchName);
            textBoxSearch.Leave += new EventHandler(this.textBoxSearch_Leave);
            textBoxSearch.Enter += new EventHandler(this.textBoxSearch_Enter);
            textBoxSearch.ImeMode = ImeMode.Hangul;
            // Applies the placeholder text to the new box at once, the same way init does for the
            // fixed row.
            textBoxSearch_Leave(textBoxSearch, null);
            this.panelTableRow1.Controls.Add(textBoxSearch);
            Button buttonSearch = this._searchGroup.createSearchButton(this.buttonSearch1, "buttonSearch" + searchName);
            buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.panelTableRow1.Controls.Add(buttonSearch);
            Button buttonDelete = this._searchGroup.createDeleteButton(this.buttonAdd1, "buttonDelete" + searchName);
            buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.panelTableRow1.Controls.Add(buttonDelete);
            // The 24 px step is the height of one added row.
            this.tableLayoutPanel1.RowStyles[0].Height += 24F;
            this.richTextBoxProjectRemark.Height += 24;
        }

        /// <summary>
        /// Removes each of the row's four controls by full name and unhooks its handlers, each step
        /// only if SearchGroup found that control. The 24 px shrink is applied in every case,
        /// matching the growth made in addSearch.
        /// </summary>
        private void delSearch(string name)
        {
            ComboBox comboBoxProject = this._searchGroup.deleteComboBox("comboBoxProject" + name);
            if (comboBoxProject != null)
            {
                comboBoxProject.DropDownClosed -= new EventHandler(this.comboBoxProject_DropDownClosed);
                this.panelTableRow1.Controls.Remove(comboBoxProject);
            }

            TextBox textBoxSearch = this._searchGroup.deleteSearchTextBox("textBoxSearch" + name);
            if (textBoxSearch != null)
            {
                textBoxSearch.Leave -= new EventHandler(this.textBoxSearch_Leave);
                textBoxSearch.Enter -= new EventHandler(this.textBoxSearch_Enter);
                this.panelTableRow1.Controls.Remove(textBoxSearch);
            }
            Button buttonSearch = this._searchGroup.deleteSearchButton("buttonSearch" + name);
            if (buttonSearch != null)
            {
                buttonSearch.Click -= new EventHandler(this.buttonSearch_Click);
                this.panelTableRow1.Controls.Remove(buttonSearch);
            }
            Button buttonDelete = this._searchGroup.deleteDeleteButton("buttonDelete" + name);
            if (buttonDelete != null)
            {
                buttonDelete.Click -= new EventHandler(this.buttonDelete_Click);
                this.panelTableRow1.Controls.Remove(buttonDelete);
            }
            this.tableLayoutPanel1.RowStyles[0].Height -= 24F;
            this.richTextBoxProjectRemark.Height -= 24;
        }

        /// <summary>
        /// The row suffix is the button name with "buttonSearch" removed: the fixed buttonSearch1
        /// gives "1" and uses textBoxSearch1, and an added row gives its timestamp. The combobox is
        /// then looked up by name directly inside panelTableRow1.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button button = (Button)sender;
            string searchName = button.Name.Replace("buttonSearch", "");
            TextBox textBoxSearch = searchName == "1" ? this.textBoxSearch1 : this._searchGroup.findSearchBox("textBoxSearch" + searchName);
            if (textBoxSearch == null)
                return;
            string searchText = textBoxSearch.Text.Trim();
            string comboBoxProjectName = "comboBoxProject" + searchName;
            ComboBox comboBoxProject = Main.GetControl(this.panelTableRow1, comboBoxProjectName) as ComboBox;
            if (!(comboBoxProject != null))
                return;
            // An empty box or one still showing the placeholder searches with an empty keyword,
            // and other text is passed trimmed.
            if (string.IsNullOrEmpty(searchText) || searchText == this._searchProjectDefaultText)
            {
                this.searchProject("", comboBoxProject);
            }
            else
            {
                this.searchProject(searchText, comboBoxProject);
            }
        }

        /// <summary>
        /// Searches only the direct children of ct, not nested containers, and returns the first
        /// control with that name or null.
        /// </summary>
        public static Control GetControl(Control ct, string name)
        {
            Control[] controls = ct.Controls.Find(name, false);
            if (controls.Length != 0)
            {
                return controls[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Recovers the row suffix from the button's name and removes that row. The fixed row's
        /// button is buttonAdd1, which runs addSearch, so the fixed row is never deleted here.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button buttonDelete = (Button)sender;
            this.delSearch(buttonDelete.Name.Replace("buttonDelete", ""));
        }
        #endregion
    }
}
