using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace memberClient
{
    partial class Main
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            TransactionRecordToolStripMenuItem = new ToolStripMenuItem();
            RechargeRecordToolStripMenuItem = new ToolStripMenuItem();
            toolStripButton4 = new ToolStripButton();
            toolStripDropDownButton3 = new ToolStripDropDownButton();
            SetToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            apiStatusToolStripMenuItem = new ToolStripMenuItem();
            SmsLogToolStripMenuItem = new ToolStripMenuItem();
            agentToolStripMenuItem = new ToolStripMenuItem();
            toolStripDropDownButton5 = new ToolStripDropDownButton();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            toolStripMenuItem3 = new ToolStripMenuItem();
            saToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            webSiteToolStripMenuItem = new ToolStripMenuItem();
            labelVersion = new Label();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabelLoginStatus = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripStatusLabelUserName = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            toolStripStatusLabelUserCoin = new ToolStripStatusLabel();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabelUserIntegral = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            toolStripStatusLabelUserLevelName = new ToolStripStatusLabel();
            toolStripStatusLabel5 = new ToolStripStatusLabel();
            toolStripStatusLabelmaxMobileCount = new ToolStripStatusLabel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelTableRow1 = new Panel();
            label1 = new Label();
            comboBoxProject1 = new ComboBox();
            textBoxSearch1 = new TextBox();
            buttonSearch1 = new Button();
            buttonAdd1 = new Button();
            buttonAddNewProject = new Button();
            panelTableRow2 = new Panel();
            label2 = new Label();
            comboBoxIsp = new ComboBox();
            label3 = new Label();
            comboBoxArea = new ComboBox();
            comboBoxProvince = new ComboBox();
            comboBoxCity = new ComboBox();
            textBoxSearchArea = new TextBox();
            buttonSearchArea = new Button();
            checkBoxDesignationMobile = new CheckBox();
            textBoxMobile = new TextBox();
            label4 = new Label();
            textBoxGetSize = new TextBox();
            buttonGetMobile = new Button();
            buttonGetCode = new Button();
            buttonReleaseAllMobile = new Button();
            richTextBoxProjectRemark = new RichTextBox();
            groupBox12 = new GroupBox();
            richTextBoxNoticeContent = new RichTextBox();
            labelTitle = new Label();
            listViewMobile = new ListView();
            columnHeader2 = new ColumnHeader { Text = "编号", Width = 45 };
            columnHeader3 = new ColumnHeader { Text = "项目ID", Width = 55 };
            columnHeader4 = new ColumnHeader { Text = "手机号码", Width = 95 };
            columnHeader5 = new ColumnHeader { Text = "验证码", Width = 70 };
            columnHeader19 = new ColumnHeader { Text = "状态", Width = 110 };
            columnHeader20 = new ColumnHeader { Text = "短信内容", Width = 220 };
            columnHeader21 = new ColumnHeader { Text = "归属地", Width = 80 };
            contextMenuStrip1 = new ContextMenuStrip(this.components);
            ToolStripMenuItemCopyMobile = new ToolStripMenuItem();
            ToolStripMenuItemCopyAllMobile = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            ToolStripMenuItemCopySms = new ToolStripMenuItem();
            ToolStripMenuItemCopyCode = new ToolStripMenuItem();
            ToolStripMenuItemCopyMobileAndCode = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            ToolStripMenuItemAddBlackMobile = new ToolStripMenuItem();
            ToolStripMenuItemReleaseMobile = new ToolStripMenuItem();
            tabPage2 = new TabPage();
            groupBox2 = new GroupBox();
            checkBoxExclusive = new CheckBox();
            listViewExclusive = new ListView();
            columnHeader12 = new ColumnHeader { Text = "ID", Width = 70 };
            columnHeader13 = new ColumnHeader { Text = "代码", Width = 120 };
            columnHeader14 = new ColumnHeader { Text = "名称", Width = 260 };
            columnHeader15 = new ColumnHeader { Text = "单价", Width = 90 };
            columnHeader16 = new ColumnHeader { Text = "成本价", Width = 90 };
            columnHeader17 = new ColumnHeader { Text = "状态", Width = 100 };
            tabPage3 = new TabPage();
            groupBox3 = new GroupBox();
            textBoxSearchProjectByKeyword = new TextBox();
            buttonSearchProjectByProjectName = new Button();
            checkBoxOnlyShowFavoriteProject = new CheckBox();
            buttonAddFavourite = new Button();
            buttonDelFavourite = new Button();
            buttonAddProject = new Button();
            label23 = new Label();
            listViewProject = new ListView();
            columnHeader1 = new ColumnHeader { Text = "ID", Width = 70 };
            columnHeader6 = new ColumnHeader { Text = "名称", Width = 220 };
            columnHeader7 = new ColumnHeader { Text = "单价", Width = 80 };
            columnHeader8 = new ColumnHeader { Text = "类型", Width = 90 };
            columnHeader9 = new ColumnHeader { Text = "状态", Width = 80 };
            columnHeader10 = new ColumnHeader { Text = "网址", Width = 270 };
            columnHeader11 = new ColumnHeader { Text = "收藏", Width = 60 };
            contextMenuStrip2 = new ContextMenuStrip(this.components);
            ToolStripMenuItem refreshProjectItem = new ToolStripMenuItem();
            ToolStripMenuItem copyWebsiteItem = new ToolStripMenuItem();
            ToolStripMenuItem addFavoriteItem = new ToolStripMenuItem();
            ToolStripMenuItem cancelFavoriteItem = new ToolStripMenuItem();
            tabPage4 = new TabPage();
            groupBox9 = new GroupBox();
            listViewTransactionRecord = new ListView();
            columnHeader22 = new ColumnHeader { Text = "编号", Width = 80 };
            columnHeader28 = new ColumnHeader { Text = "说明", Width = 460 };
            columnHeader30 = new ColumnHeader { Text = "金额", Width = 120 };
            columnHeader31 = new ColumnHeader { Text = "时间", Width = 170 };
            previousPage = new LinkLabel();
            labelPageNumber = new Label();
            nextPage = new LinkLabel();
            tabPage5 = new TabPage();
            groupBox10 = new GroupBox();
            listViewUserRecharge = new ListView();
            columnHeader23 = new ColumnHeader { Text = "编号", Width = 80 };
            columnHeader24 = new ColumnHeader { Text = "说明", Width = 460 };
            columnHeader27 = new ColumnHeader { Text = "金额", Width = 120 };
            columnHeader29 = new ColumnHeader { Text = "时间", Width = 170 };
            linkLabelUserRechargePreviousPage = new LinkLabel();
            labelUserRechargePageNumber = new Label();
            linkLabelUserRechargeNextPage = new LinkLabel();
            tabPage6 = new TabPage();
            tabControlRecharge = new TabControl();
            tabPageAlipay1 = new TabPage();
            label6 = new Label();
            label32 = new Label();
            label33 = new Label();
            textBoxAlipayAccount = new TextBox();
            buttonCopyAlipayAccount = new Button();
            label35 = new Label();
            textBoxTranferNumber = new TextBox();
            buttonConfirmRecharge = new Button();
            label36 = new Label();
            tabPageWeixinPay1 = new TabPage();
            label26 = new Label();
            textBoxWeixinPay1 = new TextBox();
            label30 = new Label();
            buttonWeixinpay1 = new Button();
            labelWeixinpay11 = new Label();
            labelWeixinpay12 = new Label();
            pictureBoxWeixinpay1 = new PictureBox();
            tabPageAlipay2 = new TabPage();
            pictureBox2 = new PictureBox();
            label7 = new Label();
            labelAlipay21 = new Label();
            labelAlipay22 = new Label();
            label8 = new Label();
            textBoxTranferNumber2 = new TextBox();
            buttonConfirmRecharge2 = new Button();
            labelAlipay23 = new Label();
            tabPageAlipay3 = new TabPage();
            label37 = new Label();
            textBoxAlipay3 = new TextBox();
            label40 = new Label();
            buttonAlipay3 = new Button();
            labelAlipay31 = new Label();
            labelAlipay32 = new Label();
            pictureBoxAlipay3 = new PictureBox();
            tabPage7 = new TabPage();
            groupBox7 = new GroupBox();
            checkBoxisAutoGetVerifyCode = new CheckBox();
            checkBoxisAutoCopyMobile = new CheckBox();
            checkBoxisAutoCopySms = new CheckBox();
            label9 = new Label();
            textBox1 = new TextBox();
            label10 = new Label();
            label11 = new Label();
            textBox2 = new TextBox();
            label12 = new Label();
            buttonSaveSetting = new Button();
            groupBox8 = new GroupBox();
            radioButtonAuto = new RadioButton();
            radioButtonManual = new RadioButton();
            label13 = new Label();
            textBoxKeyBefore = new TextBox();
            label14 = new Label();
            textBoxKeyAfter = new TextBox();
            buttonAddResult = new Button();
            buttonDeleteResult = new Button();
            listViewKeySetting = new ListView();
            columnHeader18 = new ColumnHeader { Text = "编号", Width = 60 };
            columnHeader25 = new ColumnHeader { Text = "验证码前关键词", Width = 180 };
            columnHeader26 = new ColumnHeader { Text = "验证码后关键词", Width = 180 };
            label15 = new Label();
            textBoxSmsDemo = new TextBox();
            buttonExtractTest = new Button();
            notifyIcon1 = new NotifyIcon(this.components);
            contextMenuStrip3 = new ContextMenuStrip(this.components);
            hideToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            MainTimer = new System.Windows.Forms.Timer(this.components);
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panelTableRow1.SuspendLayout();
            panelTableRow2.SuspendLayout();
            groupBox12.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox2.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox3.SuspendLayout();
            contextMenuStrip2.SuspendLayout();
            tabPage4.SuspendLayout();
            groupBox9.SuspendLayout();
            tabPage5.SuspendLayout();
            groupBox10.SuspendLayout();
            tabPage6.SuspendLayout();
            tabControlRecharge.SuspendLayout();
            tabPageAlipay1.SuspendLayout();
            tabPageWeixinPay1.SuspendLayout();
            ((ISupportInitialize)(pictureBoxWeixinpay1)).BeginInit();
            tabPageAlipay2.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            tabPageAlipay3.SuspendLayout();
            ((ISupportInitialize)(pictureBoxAlipay3)).BeginInit();
            tabPage7.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox8.SuspendLayout();
            contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripButton1,
            toolStripButton2,
            toolStripButton3,
            toolStripDropDownButton1,
            toolStripButton4,
            toolStripDropDownButton3,
            toolStripDropDownButton5});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(960, 25);
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Text = "获取号码";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Text = "专属项目";
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Text = "项目列表";
            toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            // toolStripDropDownButton1
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            TransactionRecordToolStripMenuItem,
            RechargeRecordToolStripMenuItem});
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Text = "财务记录";
            TransactionRecordToolStripMenuItem.Name = "TransactionRecordToolStripMenuItem";
            TransactionRecordToolStripMenuItem.Text = "消费记录";
            TransactionRecordToolStripMenuItem.Click += new EventHandler(TransactionRecordToolStripMenuItem_Click);
            RechargeRecordToolStripMenuItem.Name = "RechargeRecordToolStripMenuItem";
            RechargeRecordToolStripMenuItem.Text = "充值记录";
            RechargeRecordToolStripMenuItem.Click += new EventHandler(RechargeRecordToolStripMenuItem_Click);
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Text = "充值";
            toolStripButton4.Click += new EventHandler(toolStripButton4_Click);
            // toolStripDropDownButton3
            toolStripDropDownButton3.DropDownItems.AddRange(new ToolStripItem[] {
            SetToolStripMenuItem,
            toolStripSeparator5,
            apiStatusToolStripMenuItem,
            SmsLogToolStripMenuItem,
            agentToolStripMenuItem});
            toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            toolStripDropDownButton3.Text = "系统设置";
            SetToolStripMenuItem.Name = "SetToolStripMenuItem";
            SetToolStripMenuItem.Text = "软件设置";
            SetToolStripMenuItem.Click += new EventHandler(SetToolStripMenuItem_Click);
            toolStripSeparator5.Name = "toolStripSeparator5";
            apiStatusToolStripMenuItem.Name = "apiStatusToolStripMenuItem";
            apiStatusToolStripMenuItem.Text = "取号功能开关";
            apiStatusToolStripMenuItem.Click += new EventHandler(apiStatusToolStripMenuItem_Click);
            SmsLogToolStripMenuItem.Name = "SmsLogToolStripMenuItem";
            SmsLogToolStripMenuItem.Text = "短信日志";
            SmsLogToolStripMenuItem.Click += new EventHandler(SmsLogToolStripMenuItem_Click);
            agentToolStripMenuItem.Name = "agentToolStripMenuItem";
            agentToolStripMenuItem.Text = "代理列表";
            agentToolStripMenuItem.Click += new EventHandler(agentToolStripMenuItem_Click);
            // toolStripDropDownButton5
            toolStripDropDownButton5.DropDownItems.AddRange(new ToolStripItem[] {
            toolStripMenuItem2,
            toolStripSeparator7,
            toolStripMenuItem3,
            saToolStripMenuItem,
            toolStripSeparator8,
            webSiteToolStripMenuItem});
            toolStripDropDownButton5.Name = "toolStripDropDownButton5";
            toolStripDropDownButton5.Text = "帮助";
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Text = "使用帮助";
            toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Text = "API文档";
            toolStripMenuItem3.Click += new EventHandler(toolStripMenuItem3_Click);
            saToolStripMenuItem.Name = "saToolStripMenuItem";
            saToolStripMenuItem.Text = "示例下载";
            saToolStripMenuItem.Click += new EventHandler(saToolStripMenuItem_Click);
            toolStripSeparator8.Name = "toolStripSeparator8";
            webSiteToolStripMenuItem.Name = "webSiteToolStripMenuItem";
            webSiteToolStripMenuItem.Text = "官方网站";
            webSiteToolStripMenuItem.Click += new EventHandler(webSiteToolStripMenuItem_Click);
            labelVersion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            labelVersion.Location = new Point(780, 5);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(170, 15);
            labelVersion.TextAlign = ContentAlignment.MiddleRight;
            // statusStrip1
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabelLoginStatus,
            toolStripStatusLabel2,
            toolStripStatusLabelUserName,
            toolStripStatusLabel3,
            toolStripStatusLabelUserCoin,
            toolStripStatusLabel1,
            toolStripStatusLabelUserIntegral,
            toolStripStatusLabel4,
            toolStripStatusLabelUserLevelName,
            toolStripStatusLabel5,
            toolStripStatusLabelmaxMobileCount});
            statusStrip1.Location = new Point(0, 618);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(960, 22);
            toolStripStatusLabelLoginStatus.Name = "toolStripStatusLabelLoginStatus";
            toolStripStatusLabelLoginStatus.Text = "未登录";
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Text = "  用户名:";
            toolStripStatusLabelUserName.Name = "toolStripStatusLabelUserName";
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Text = "  余额:";
            toolStripStatusLabelUserCoin.Name = "toolStripStatusLabelUserCoin";
            toolStripStatusLabelUserCoin.ToolTipText = "点击刷新";
            toolStripStatusLabelUserCoin.Click += new EventHandler(toolStripStatusLabelUserCoin_Click);
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Text = "  积分:";
            toolStripStatusLabelUserIntegral.Name = "toolStripStatusLabelUserIntegral";
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            toolStripStatusLabel4.Text = "  等级:";
            toolStripStatusLabelUserLevelName.Name = "toolStripStatusLabelUserLevelName";
            toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            toolStripStatusLabel5.Text = "  最大取号数:";
            toolStripStatusLabelmaxMobileCount.Name = "toolStripStatusLabelmaxMobileCount";
            // tabControl1
            tabControl1.Controls.AddRange(new Control[] {
                tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7
            });
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 25);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(960, 593);
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // tabPage1
            tabPage1.Controls.AddRange(new Control[] {
                listViewMobile, groupBox12, groupBox1
            });
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(952, 567);
            tabPage1.Padding = new Padding(3);
            tabPage1.Text = "获取号码";
            // groupBox1
            groupBox1.AutoSize = true;
            groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(richTextBoxProjectRemark);
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(946, 116);
            groupBox1.Text = "获取号码";
            // tableLayoutPanel1
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 630F));
            tableLayoutPanel1.Controls.Add(panelTableRow1, 0, 0);
            tableLayoutPanel1.Controls.Add(panelTableRow2, 0, 1);
            tableLayoutPanel1.Location = new Point(6, 18);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.Size = new Size(630, 92);
            // panelTableRow1
            panelTableRow1.Controls.AddRange(new Control[] {
                label1, comboBoxProject1, textBoxSearch1, buttonSearch1, buttonAdd1,
                buttonAddNewProject
            });
            panelTableRow1.Dock = DockStyle.Fill;
            panelTableRow1.Location = new Point(0, 0);
            panelTableRow1.Margin = new Padding(0);
            panelTableRow1.Name = "panelTableRow1";
            panelTableRow1.Size = new Size(630, 32);
            label1.AutoSize = true;
            label1.Location = new Point(3, 9);
            label1.Name = "label1";
            label1.Text = "项目:";
            comboBoxProject1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxProject1.Location = new Point(50, 5);
            comboBoxProject1.Name = "comboBoxProject1";
            comboBoxProject1.Size = new Size(230, 20);
            comboBoxProject1.DropDownClosed += new EventHandler(comboBoxProject_DropDownClosed);
            textBoxSearch1.Location = new Point(286, 5);
            textBoxSearch1.Name = "textBoxSearch1";
            textBoxSearch1.Size = new Size(110, 21);
            textBoxSearch1.Enter += new EventHandler(textBoxSearch_Enter);
            textBoxSearch1.Leave += new EventHandler(textBoxSearch_Leave);
            buttonSearch1.Location = new Point(402, 4);
            buttonSearch1.Name = "buttonSearch1";
            buttonSearch1.Size = new Size(55, 23);
            buttonSearch1.Text = "搜索";
            buttonSearch1.Click += new EventHandler(buttonSearch_Click);
            buttonAdd1.Location = new Point(463, 4);
            buttonAdd1.Name = "buttonAdd1";
            buttonAdd1.Size = new Size(55, 23);
            buttonAdd1.Text = "添加";
            buttonAdd1.Click += new EventHandler(buttonAdd1_Click);
            buttonAddNewProject.Location = new Point(536, 4);
            buttonAddNewProject.Name = "buttonAddNewProject";
            buttonAddNewProject.Size = new Size(85, 23);
            buttonAddNewProject.Text = "申请项目";
            buttonAddNewProject.Click += new EventHandler(buttonAddNewProject_Click);
            // panelTableRow2
            panelTableRow2.Controls.AddRange(new Control[] {
                label2, comboBoxIsp, label3, comboBoxArea, comboBoxProvince, comboBoxCity,
                textBoxSearchArea, buttonSearchArea, checkBoxDesignationMobile, textBoxMobile,
                label4, textBoxGetSize, buttonGetMobile, buttonGetCode, buttonReleaseAllMobile
            });
            panelTableRow2.Dock = DockStyle.Fill;
            panelTableRow2.Location = new Point(0, 32);
            panelTableRow2.Margin = new Padding(0);
            panelTableRow2.Name = "panelTableRow2";
            panelTableRow2.Size = new Size(630, 60);
            label2.AutoSize = true;
            label2.Location = new Point(3, 9);
            label2.Name = "label2";
            label2.Text = "运营商:";
            comboBoxIsp.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxIsp.Items.AddRange(new object[] {
            "不限运营商",
            "中国移动",
            "中国联通",
            "中国电信",
            "指定虚拟运营商",
            "排除虚拟运营商"});
            comboBoxIsp.Location = new Point(50, 5);
            comboBoxIsp.Name = "comboBoxIsp";
            comboBoxIsp.Size = new Size(115, 20);
            label3.AutoSize = true;
            label3.Location = new Point(172, 9);
            label3.Name = "label3";
            label3.Text = "地区:";
            comboBoxArea.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxArea.Items.AddRange(new object[] {
            "不限地区",
            "包含区域",
            "排除区域"});
            comboBoxArea.Location = new Point(210, 5);
            comboBoxArea.Name = "comboBoxArea";
            comboBoxArea.Size = new Size(80, 20);
            comboBoxArea.SelectedIndexChanged += new EventHandler(comboBoxArea_SelectedIndexChanged);
            comboBoxProvince.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxProvince.Items.AddRange(new object[] {
            "按省筛选",
            "按市筛选"});
            comboBoxProvince.Location = new Point(296, 5);
            comboBoxProvince.Name = "comboBoxProvince";
            comboBoxProvince.Size = new Size(80, 20);
            comboBoxProvince.SelectedIndexChanged += new EventHandler(comboBoxProvince_SelectedIndexChanged);
            comboBoxCity.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCity.Location = new Point(382, 5);
            comboBoxCity.Name = "comboBoxCity";
            comboBoxCity.Size = new Size(110, 20);
            comboBoxCity.Visible = false;
            textBoxSearchArea.Location = new Point(498, 5);
            textBoxSearchArea.Name = "textBoxSearchArea";
            textBoxSearchArea.Size = new Size(70, 21);
            textBoxSearchArea.Enter += new EventHandler(textBoxSearchArea_Enter);
            textBoxSearchArea.Leave += new EventHandler(textBoxSearchArea_Leave);
            buttonSearchArea.Location = new Point(574, 4);
            buttonSearchArea.Name = "buttonSearchArea";
            buttonSearchArea.Size = new Size(50, 23);
            buttonSearchArea.Text = "查找";
            buttonSearchArea.Click += new EventHandler(buttonSearchArea_Click);
            checkBoxDesignationMobile.AutoSize = true;
            checkBoxDesignationMobile.Location = new Point(5, 35);
            checkBoxDesignationMobile.Name = "checkBoxDesignationMobile";
            checkBoxDesignationMobile.Text = "指定号码";
            checkBoxDesignationMobile.CheckedChanged += new EventHandler(checkBoxDesignationMobile_CheckedChanged);
            textBoxMobile.Location = new Point(90, 33);
            textBoxMobile.Name = "textBoxMobile";
            textBoxMobile.Size = new Size(110, 21);
            label4.AutoSize = true;
            label4.Location = new Point(210, 37);
            label4.Name = "label4";
            label4.Text = "数量:";
            textBoxGetSize.Location = new Point(250, 33);
            textBoxGetSize.Name = "textBoxGetSize";
            textBoxGetSize.Size = new Size(40, 21);
            textBoxGetSize.Text = "1";
            textBoxGetSize.KeyPress += new KeyPressEventHandler(textBoxGetSize_KeyPress);
            buttonGetMobile.Location = new Point(300, 32);
            buttonGetMobile.Name = "buttonGetMobile";
            buttonGetMobile.Size = new Size(85, 23);
            buttonGetMobile.Text = "获取号码";
            buttonGetMobile.Click += new EventHandler(buttonGetMobile_Click);
            buttonGetCode.Location = new Point(391, 32);
            buttonGetCode.Name = "buttonGetCode";
            buttonGetCode.Size = new Size(110, 23);
            buttonGetCode.Text = "获取短信";
            buttonGetCode.Click += new EventHandler(buttonGetCode_Click);
            buttonReleaseAllMobile.Enabled = false;
            buttonReleaseAllMobile.Location = new Point(507, 32);
            buttonReleaseAllMobile.Name = "buttonReleaseAllMobile";
            buttonReleaseAllMobile.Size = new Size(117, 23);
            buttonReleaseAllMobile.Text = "释放全部号码";
            buttonReleaseAllMobile.Click += new EventHandler(buttonReleaseAllMobile_Click);
            richTextBoxProjectRemark.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            richTextBoxProjectRemark.Location = new Point(645, 21);
            richTextBoxProjectRemark.Name = "richTextBoxProjectRemark";
            richTextBoxProjectRemark.ReadOnly = true;
            richTextBoxProjectRemark.Size = new Size(292, 86);
            richTextBoxProjectRemark.Text = "";
            // groupBox12
            groupBox12.Controls.Add(richTextBoxNoticeContent);
            groupBox12.Controls.Add(labelTitle);
            groupBox12.Dock = DockStyle.Right;
            groupBox12.Location = new Point(699, 119);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(250, 445);
            groupBox12.Text = "公告";
            richTextBoxNoticeContent.BackColor = SystemColors.Control;
            richTextBoxNoticeContent.BorderStyle = BorderStyle.None;
            richTextBoxNoticeContent.Dock = DockStyle.Fill;
            richTextBoxNoticeContent.Name = "richTextBoxNoticeContent";
            richTextBoxNoticeContent.ReadOnly = true;
            richTextBoxNoticeContent.Text = "";
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(244, 24);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // listViewMobile
            listViewMobile.Columns.AddRange(new ColumnHeader[] {
            columnHeader2,
            columnHeader3,
            columnHeader4,
            columnHeader5,
            columnHeader19,
            columnHeader20,
            columnHeader21});
            listViewMobile.ContextMenuStrip = contextMenuStrip1;
            listViewMobile.Dock = DockStyle.Fill;
            listViewMobile.FullRowSelect = true;
            listViewMobile.HideSelection = false;
            listViewMobile.Name = "listViewMobile";
            listViewMobile.View = View.Details;
            listViewMobile.MouseClick += new MouseEventHandler(listViewMobile_MouseClick);
            listViewMobile.SelectedIndexChanged += new EventHandler(listViewMobile_SelectedIndexChanged);
            // contextMenuStrip1
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            ToolStripMenuItemCopyMobile,
            ToolStripMenuItemCopyAllMobile,
            toolStripSeparator3,
            ToolStripMenuItemCopySms,
            ToolStripMenuItemCopyCode,
            ToolStripMenuItemCopyMobileAndCode,
            toolStripSeparator4,
            ToolStripMenuItemAddBlackMobile,
            ToolStripMenuItemReleaseMobile});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            ToolStripMenuItemCopyMobile.Name = "ToolStripMenuItemCopyMobile";
            ToolStripMenuItemCopyMobile.Text = "复制号码";
            ToolStripMenuItemCopyMobile.Click += new EventHandler(ToolStripMenuItemCopyMobile_Click);
            ToolStripMenuItemCopyAllMobile.Name = "ToolStripMenuItemCopyAllMobile";
            ToolStripMenuItemCopyAllMobile.Text = "复制全部号码";
            ToolStripMenuItemCopyAllMobile.Click += new EventHandler(ToolStripMenuItemCopyAllMobile_Click);
            toolStripSeparator3.Name = "toolStripSeparator3";
            ToolStripMenuItemCopySms.Name = "ToolStripMenuItemCopySms";
            ToolStripMenuItemCopySms.Text = "复制短信";
            ToolStripMenuItemCopySms.Click += new EventHandler(ToolStripMenuItemCopySms_Click);
            ToolStripMenuItemCopyCode.Name = "ToolStripMenuItemCopyCode";
            ToolStripMenuItemCopyCode.Text = "复制验证码";
            ToolStripMenuItemCopyCode.Click += new EventHandler(ToolStripMenuItemCopyCode_Click);
            ToolStripMenuItemCopyMobileAndCode.Name = "ToolStripMenuItemCopyMobileAndCode";
            ToolStripMenuItemCopyMobileAndCode.Text = "复制号码和验证码";
            ToolStripMenuItemCopyMobileAndCode.Click += new EventHandler(ToolStripMenuItemCopyMobileAndCode_Click);
            toolStripSeparator4.Name = "toolStripSeparator4";
            ToolStripMenuItemAddBlackMobile.Name = "ToolStripMenuItemAddBlackMobile";
            ToolStripMenuItemAddBlackMobile.Text = "加黑号码";
            ToolStripMenuItemAddBlackMobile.Click += new EventHandler(ToolStripMenuItemAddBlackMobile_Click);
            ToolStripMenuItemReleaseMobile.Name = "ToolStripMenuItemReleaseMobile";
            ToolStripMenuItemReleaseMobile.Text = "释放全部号码";
            ToolStripMenuItemReleaseMobile.Click += new EventHandler(ToolStripMenuItemReleaseMobile_Click);
            // tabPage2
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(952, 567);
            tabPage2.Padding = new Padding(3);
            tabPage2.Text = "专属项目";
            // groupBox2
            groupBox2.Controls.Add(checkBoxExclusive);
            groupBox2.Controls.Add(listViewExclusive);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(946, 561);
            groupBox2.Text = "专属项目";
            checkBoxExclusive.AutoSize = true;
            checkBoxExclusive.Location = new Point(12, 22);
            checkBoxExclusive.Name = "checkBoxExclusive";
            checkBoxExclusive.Text = "专属号码不足时使用平台号码";
            // listViewExclusive
            listViewExclusive.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            listViewExclusive.Columns.AddRange(new ColumnHeader[] {
            columnHeader12,
            columnHeader13,
            columnHeader14,
            columnHeader15,
            columnHeader16,
            columnHeader17});
            listViewExclusive.FullRowSelect = true;
            listViewExclusive.Location = new Point(12, 48);
            listViewExclusive.Name = "listViewExclusive";
            listViewExclusive.Size = new Size(922, 501);
            listViewExclusive.View = View.Details;
            // tabPage3
            tabPage3.Controls.Add(groupBox3);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(952, 567);
            tabPage3.Padding = new Padding(3);
            tabPage3.Text = "项目列表";
            // groupBox3
            groupBox3.Controls.AddRange(new Control[] {
                textBoxSearchProjectByKeyword, buttonSearchProjectByProjectName,
                checkBoxOnlyShowFavoriteProject, buttonAddFavourite, buttonDelFavourite,
                buttonAddProject, label23, listViewProject
            });
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new Point(3, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(946, 561);
            groupBox3.Text = "项目列表";
            textBoxSearchProjectByKeyword.Location = new Point(12, 21);
            textBoxSearchProjectByKeyword.Name = "textBoxSearchProjectByKeyword";
            textBoxSearchProjectByKeyword.Size = new Size(170, 21);
            buttonSearchProjectByProjectName.Location = new Point(188, 20);
            buttonSearchProjectByProjectName.Name = "buttonSearchProjectByProjectName";
            buttonSearchProjectByProjectName.Size = new Size(85, 23);
            buttonSearchProjectByProjectName.Text = "搜索项目";
            buttonSearchProjectByProjectName.Click += new EventHandler(buttonSearchProjectByProjectName_Click);
            checkBoxOnlyShowFavoriteProject.AutoSize = true;
            checkBoxOnlyShowFavoriteProject.Location = new Point(285, 24);
            checkBoxOnlyShowFavoriteProject.Name = "checkBoxOnlyShowFavoriteProject";
            checkBoxOnlyShowFavoriteProject.Text = "只显示收藏项目";
            checkBoxOnlyShowFavoriteProject.CheckedChanged += new EventHandler(checkBoxOnlyShowFavoriteProject_CheckedChanged);
            buttonAddFavourite.Location = new Point(420, 20);
            buttonAddFavourite.Name = "buttonAddFavourite";
            buttonAddFavourite.Size = new Size(85, 23);
            buttonAddFavourite.Text = "收藏项目";
            buttonAddFavourite.Click += new EventHandler(buttonAddFavourite_Click);
            buttonDelFavourite.Location = new Point(511, 20);
            buttonDelFavourite.Name = "buttonDelFavourite";
            buttonDelFavourite.Size = new Size(85, 23);
            buttonDelFavourite.Text = "取消收藏";
            buttonDelFavourite.Click += new EventHandler(buttonDelFavourite_Click);
            buttonAddProject.Location = new Point(602, 20);
            buttonAddProject.Name = "buttonAddProject";
            buttonAddProject.Size = new Size(85, 23);
            buttonAddProject.Text = "申请项目";
            buttonAddProject.Click += new EventHandler(buttonAddProject_Click);
            label23.AutoSize = true;
            label23.ForeColor = Color.Red;
            label23.Location = new Point(12, 51);
            label23.Name = "label23";
            label23.Visible = false;
            // listViewProject
            listViewProject.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            listViewProject.CheckBoxes = true;
            listViewProject.Columns.AddRange(new ColumnHeader[] {
            columnHeader1,
            columnHeader6,
            columnHeader7,
            columnHeader8,
            columnHeader9,
            columnHeader10,
            columnHeader11});
            listViewProject.ContextMenuStrip = contextMenuStrip2;
            listViewProject.FullRowSelect = true;
            listViewProject.Location = new Point(12, 70);
            listViewProject.Name = "listViewProject";
            listViewProject.Size = new Size(922, 479);
            listViewProject.View = View.Details;
            // contextMenuStrip2
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            refreshProjectItem,
            copyWebsiteItem,
            addFavoriteItem,
            cancelFavoriteItem});
            contextMenuStrip2.Name = "contextMenuStrip2";
            refreshProjectItem.Name = "refreshProjectItem";
            refreshProjectItem.Text = "刷新项目";
            refreshProjectItem.Click += new EventHandler(RefreshProject);
            copyWebsiteItem.Name = "copyWebsiteItem";
            copyWebsiteItem.Text = "复制网址";
            copyWebsiteItem.Click += new EventHandler(copyProjectWebsite);
            addFavoriteItem.Name = "addFavoriteItem";
            addFavoriteItem.Text = "收藏项目";
            addFavoriteItem.Click += new EventHandler(addOneFavoriteProject);
            cancelFavoriteItem.Name = "cancelFavoriteItem";
            cancelFavoriteItem.Text = "取消收藏";
            cancelFavoriteItem.Click += new EventHandler(cancelOneFavoriteProject);
            // tabPage4
            tabPage4.Controls.Add(groupBox9);
            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(952, 567);
            tabPage4.Padding = new Padding(3);
            tabPage4.Text = "消费记录";
            // groupBox9
            groupBox9.Controls.AddRange(new Control[] {
                listViewTransactionRecord, previousPage, labelPageNumber, nextPage
            });
            groupBox9.Dock = DockStyle.Fill;
            groupBox9.Location = new Point(3, 3);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(946, 561);
            groupBox9.Text = "消费记录";
            // listViewTransactionRecord
            listViewTransactionRecord.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            listViewTransactionRecord.Columns.AddRange(new ColumnHeader[] {
            columnHeader22,
            columnHeader28,
            columnHeader30,
            columnHeader31});
            listViewTransactionRecord.FullRowSelect = true;
            listViewTransactionRecord.Location = new Point(12, 20);
            listViewTransactionRecord.Name = "listViewTransactionRecord";
            listViewTransactionRecord.Size = new Size(922, 500);
            listViewTransactionRecord.View = View.Details;
            previousPage.Anchor = AnchorStyles.Bottom;
            previousPage.AutoSize = true;
            previousPage.Location = new Point(390, 532);
            previousPage.Name = "previousPage";
            previousPage.Text = "上一页";
            previousPage.LinkClicked += new LinkLabelLinkClickedEventHandler(previousPage_LinkClicked);
            labelPageNumber.Anchor = AnchorStyles.Bottom;
            labelPageNumber.Location = new Point(443, 532);
            labelPageNumber.Name = "labelPageNumber";
            labelPageNumber.Size = new Size(60, 15);
            labelPageNumber.Text = "0/0";
            labelPageNumber.TextAlign = ContentAlignment.MiddleCenter;
            nextPage.Anchor = AnchorStyles.Bottom;
            nextPage.AutoSize = true;
            nextPage.Location = new Point(510, 532);
            nextPage.Name = "nextPage";
            nextPage.Text = "下一页";
            nextPage.LinkClicked += new LinkLabelLinkClickedEventHandler(nextPage_LinkClicked);
            // tabPage5
            tabPage5.Controls.Add(groupBox10);
            tabPage5.Location = new Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(952, 567);
            tabPage5.Padding = new Padding(3);
            tabPage5.Text = "充值记录";
            // groupBox10
            groupBox10.Controls.AddRange(new Control[] {
                listViewUserRecharge, linkLabelUserRechargePreviousPage, labelUserRechargePageNumber,
                linkLabelUserRechargeNextPage
            });
            groupBox10.Dock = DockStyle.Fill;
            groupBox10.Location = new Point(3, 3);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(946, 561);
            groupBox10.Text = "充值记录";
            // listViewUserRecharge
            listViewUserRecharge.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            listViewUserRecharge.Columns.AddRange(new ColumnHeader[] {
            columnHeader23,
            columnHeader24,
            columnHeader27,
            columnHeader29});
            listViewUserRecharge.FullRowSelect = true;
            listViewUserRecharge.Location = new Point(12, 20);
            listViewUserRecharge.Name = "listViewUserRecharge";
            listViewUserRecharge.Size = new Size(922, 500);
            listViewUserRecharge.View = View.Details;
            linkLabelUserRechargePreviousPage.Anchor = AnchorStyles.Bottom;
            linkLabelUserRechargePreviousPage.AutoSize = true;
            linkLabelUserRechargePreviousPage.Location = new Point(390, 532);
            linkLabelUserRechargePreviousPage.Name = "linkLabelUserRechargePreviousPage";
            linkLabelUserRechargePreviousPage.Text = "上一页";
            linkLabelUserRechargePreviousPage.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelUserRechargePreviousPage_LinkClicked);
            labelUserRechargePageNumber.Anchor = AnchorStyles.Bottom;
            labelUserRechargePageNumber.Location = new Point(443, 532);
            labelUserRechargePageNumber.Name = "labelUserRechargePageNumber";
            labelUserRechargePageNumber.Size = new Size(60, 15);
            labelUserRechargePageNumber.Text = "0/0";
            labelUserRechargePageNumber.TextAlign = ContentAlignment.MiddleCenter;
            linkLabelUserRechargeNextPage.Anchor = AnchorStyles.Bottom;
            linkLabelUserRechargeNextPage.AutoSize = true;
            linkLabelUserRechargeNextPage.Location = new Point(510, 532);
            linkLabelUserRechargeNextPage.Name = "linkLabelUserRechargeNextPage";
            linkLabelUserRechargeNextPage.Text = "下一页";
            linkLabelUserRechargeNextPage.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelUserRechargeNextPage_LinkClicked);
            // tabPage6
            tabPage6.Controls.Add(tabControlRecharge);
            tabPage6.Location = new Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(952, 567);
            tabPage6.Padding = new Padding(3);
            tabPage6.Text = "充值";
            // tabControlRecharge
            tabControlRecharge.Controls.AddRange(new Control[] {
                tabPageAlipay1, tabPageWeixinPay1, tabPageAlipay2, tabPageAlipay3
            });
            tabControlRecharge.Dock = DockStyle.Fill;
            tabControlRecharge.Location = new Point(3, 3);
            tabControlRecharge.Name = "tabControlRecharge";
            tabControlRecharge.SelectedIndex = 0;
            tabControlRecharge.Size = new Size(946, 561);
            // tabPageAlipay1
            tabPageAlipay1.Controls.AddRange(new Control[] {
                label6, label32, label33, textBoxAlipayAccount, buttonCopyAlipayAccount,
                label35, textBoxTranferNumber, buttonConfirmRecharge, label36
            });
            tabPageAlipay1.Name = "tabPageAlipay1";
            tabPageAlipay1.Text = "支付宝转账";
            label6.AutoSize = true;
            label6.Location = new Point(20, 24);
            label6.Name = "label6";
            label6.Text = "收款人:";
            label32.AutoSize = true;
            label32.Location = new Point(110, 24);
            label32.Name = "label32";
            label33.AutoSize = true;
            label33.Location = new Point(20, 56);
            label33.Name = "label33";
            label33.Text = "支付宝账号:";
            textBoxAlipayAccount.Location = new Point(110, 52);
            textBoxAlipayAccount.Name = "textBoxAlipayAccount";
            textBoxAlipayAccount.ReadOnly = true;
            textBoxAlipayAccount.Size = new Size(200, 21);
            buttonCopyAlipayAccount.Location = new Point(316, 51);
            buttonCopyAlipayAccount.Name = "buttonCopyAlipayAccount";
            buttonCopyAlipayAccount.Size = new Size(85, 23);
            buttonCopyAlipayAccount.Text = "复制账号";
            buttonCopyAlipayAccount.Click += new EventHandler(buttonCopyAlipayAccount_Click);
            label35.AutoSize = true;
            label35.Location = new Point(20, 88);
            label35.Name = "label35";
            label35.Text = "转账单号:";
            textBoxTranferNumber.Location = new Point(110, 84);
            textBoxTranferNumber.Name = "textBoxTranferNumber";
            textBoxTranferNumber.Size = new Size(200, 21);
            buttonConfirmRecharge.Location = new Point(316, 83);
            buttonConfirmRecharge.Name = "buttonConfirmRecharge";
            buttonConfirmRecharge.Size = new Size(85, 23);
            buttonConfirmRecharge.Text = "确认充值";
            buttonConfirmRecharge.Click += new EventHandler(buttonConfirmRecharge_Click);
            label36.ForeColor = Color.DimGray;
            label36.Location = new Point(20, 124);
            label36.Name = "label36";
            label36.Size = new Size(600, 120);
            // tabPageWeixinPay1
            tabPageWeixinPay1.Controls.AddRange(new Control[] {
                label26, textBoxWeixinPay1, label30, buttonWeixinpay1, labelWeixinpay11,
                labelWeixinpay12, pictureBoxWeixinpay1
            });
            tabPageWeixinPay1.Name = "tabPageWeixinPay1";
            tabPageWeixinPay1.Text = "微信支付";
            label26.AutoSize = true;
            label26.Location = new Point(20, 24);
            label26.Name = "label26";
            label26.Text = "充值金额:";
            textBoxWeixinPay1.Location = new Point(110, 20);
            textBoxWeixinPay1.Name = "textBoxWeixinPay1";
            textBoxWeixinPay1.Size = new Size(100, 21);
            label30.AutoSize = true;
            label30.Location = new Point(216, 24);
            label30.Name = "label30";
            label30.Text = "元";
            buttonWeixinpay1.Location = new Point(250, 19);
            buttonWeixinpay1.Name = "buttonWeixinpay1";
            buttonWeixinpay1.Size = new Size(85, 23);
            buttonWeixinpay1.Text = "立即充值";
            buttonWeixinpay1.Click += new EventHandler(buttonWeixinpay1_Click);
            labelWeixinpay11.AutoSize = true;
            labelWeixinpay11.Location = new Point(20, 56);
            labelWeixinpay11.Name = "labelWeixinpay11";
            labelWeixinpay12.AutoSize = true;
            labelWeixinpay12.Location = new Point(20, 80);
            labelWeixinpay12.Name = "labelWeixinpay12";
            pictureBoxWeixinpay1.Location = new Point(20, 108);
            pictureBoxWeixinpay1.Name = "pictureBoxWeixinpay1";
            pictureBoxWeixinpay1.Size = new Size(200, 200);
            pictureBoxWeixinpay1.SizeMode = PictureBoxSizeMode.Zoom;
            // tabPageAlipay2
            tabPageAlipay2.Controls.AddRange(new Control[] {
                pictureBox2, label7, labelAlipay21, labelAlipay22, label8,
                textBoxTranferNumber2, buttonConfirmRecharge2, labelAlipay23
            });
            tabPageAlipay2.Name = "tabPageAlipay2";
            tabPageAlipay2.Text = "支付宝扫码转账";
            pictureBox2.Location = new Point(20, 20);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(200, 200);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            label7.AutoSize = true;
            label7.Location = new Point(240, 24);
            label7.Name = "label7";
            label7.Text = "收款人:";
            labelAlipay21.AutoSize = true;
            labelAlipay21.Location = new Point(320, 24);
            labelAlipay21.Name = "labelAlipay21";
            labelAlipay22.AutoSize = true;
            labelAlipay22.Location = new Point(240, 56);
            labelAlipay22.Name = "labelAlipay22";
            label8.AutoSize = true;
            label8.Location = new Point(240, 88);
            label8.Name = "label8";
            label8.Text = "转账单号:";
            textBoxTranferNumber2.Location = new Point(320, 84);
            textBoxTranferNumber2.Name = "textBoxTranferNumber2";
            textBoxTranferNumber2.Size = new Size(180, 21);
            buttonConfirmRecharge2.Location = new Point(506, 83);
            buttonConfirmRecharge2.Name = "buttonConfirmRecharge2";
            buttonConfirmRecharge2.Size = new Size(85, 23);
            buttonConfirmRecharge2.Text = "确认充值";
            buttonConfirmRecharge2.Click += new EventHandler(buttonConfirmRecharge2_Click);
            labelAlipay23.ForeColor = Color.DimGray;
            labelAlipay23.Location = new Point(240, 124);
            labelAlipay23.Name = "labelAlipay23";
            labelAlipay23.Size = new Size(420, 96);
            // tabPageAlipay3
            tabPageAlipay3.Controls.AddRange(new Control[] {
                label37, textBoxAlipay3, label40, buttonAlipay3, labelAlipay31,
                labelAlipay32, pictureBoxAlipay3
            });
            tabPageAlipay3.Name = "tabPageAlipay3";
            tabPageAlipay3.Text = "支付宝扫码支付";
            label37.AutoSize = true;
            label37.Location = new Point(20, 24);
            label37.Name = "label37";
            label37.Text = "充值金额:";
            textBoxAlipay3.Location = new Point(110, 20);
            textBoxAlipay3.Name = "textBoxAlipay3";
            textBoxAlipay3.Size = new Size(100, 21);
            label40.AutoSize = true;
            label40.Location = new Point(216, 24);
            label40.Name = "label40";
            label40.Text = "元";
            buttonAlipay3.Location = new Point(250, 19);
            buttonAlipay3.Name = "buttonAlipay3";
            buttonAlipay3.Size = new Size(85, 23);
            buttonAlipay3.Text = "立即充值";
            buttonAlipay3.Click += new EventHandler(buttonAlipay3_Click);
            labelAlipay31.AutoSize = true;
            labelAlipay31.Location = new Point(20, 56);
            labelAlipay31.Name = "labelAlipay31";
            labelAlipay31.Text = "输入充值金额后点击立即充值";
            labelAlipay32.AutoSize = true;
            labelAlipay32.ForeColor = Color.Red;
            labelAlipay32.Location = new Point(20, 80);
            labelAlipay32.Name = "labelAlipay32";
            pictureBoxAlipay3.Location = new Point(20, 108);
            pictureBoxAlipay3.Name = "pictureBoxAlipay3";
            pictureBoxAlipay3.Size = new Size(200, 200);
            pictureBoxAlipay3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxAlipay3.Visible = false;
            // tabPage7
            tabPage7.Controls.Add(groupBox7);
            tabPage7.Controls.Add(groupBox8);
            tabPage7.Location = new Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new Size(952, 567);
            tabPage7.Padding = new Padding(3);
            tabPage7.Text = "设置";
            // groupBox7
            groupBox7.Controls.AddRange(new Control[] {
                checkBoxisAutoGetVerifyCode, checkBoxisAutoCopyMobile, checkBoxisAutoCopySms, label9,
                textBox1, label10, label11, textBox2, label12, buttonSaveSetting
            });
            groupBox7.Location = new Point(9, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(430, 206);
            groupBox7.Text = "获取设置";
            checkBoxisAutoGetVerifyCode.AutoSize = true;
            checkBoxisAutoGetVerifyCode.Location = new Point(16, 24);
            checkBoxisAutoGetVerifyCode.Name = "checkBoxisAutoGetVerifyCode";
            checkBoxisAutoGetVerifyCode.Text = "获取号码后自动获取短信";
            checkBoxisAutoCopyMobile.AutoSize = true;
            checkBoxisAutoCopyMobile.Location = new Point(16, 50);
            checkBoxisAutoCopyMobile.Name = "checkBoxisAutoCopyMobile";
            checkBoxisAutoCopyMobile.Text = "获取号码后自动复制号码";
            checkBoxisAutoCopySms.AutoSize = true;
            checkBoxisAutoCopySms.Location = new Point(16, 76);
            checkBoxisAutoCopySms.Name = "checkBoxisAutoCopySms";
            checkBoxisAutoCopySms.Text = "收到短信后复制短信全文(不勾选则复制验证码)";
            label9.AutoSize = true;
            label9.Location = new Point(16, 110);
            label9.Name = "label9";
            label9.Text = "获取短信间隔:";
            textBox1.Location = new Point(120, 106);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(50, 21);
            label10.AutoSize = true;
            label10.Location = new Point(176, 110);
            label10.Name = "label10";
            label10.Text = "秒 (3-20)";
            label11.AutoSize = true;
            label11.Location = new Point(16, 140);
            label11.Name = "label11";
            label11.Text = "最长获取时间:";
            textBox2.Location = new Point(120, 136);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(50, 21);
            textBox2.KeyPress += new KeyPressEventHandler(textBox2_KeyPress);
            label12.AutoSize = true;
            label12.Location = new Point(176, 140);
            label12.Name = "label12";
            label12.Text = "分钟 (1-20)";
            buttonSaveSetting.Location = new Point(16, 170);
            buttonSaveSetting.Name = "buttonSaveSetting";
            buttonSaveSetting.Size = new Size(90, 25);
            buttonSaveSetting.Text = "保存设置";
            buttonSaveSetting.Click += new EventHandler(buttonSaveSetting_Click);
            // groupBox8
            groupBox8.Controls.AddRange(new Control[] {
                radioButtonAuto, radioButtonManual, label13, textBoxKeyBefore, label14,
                textBoxKeyAfter, buttonAddResult, buttonDeleteResult, listViewKeySetting,
                label15, textBoxSmsDemo, buttonExtractTest
            });
            groupBox8.Location = new Point(451, 6);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(490, 420);
            groupBox8.Text = "验证码提取";
            radioButtonAuto.AutoSize = true;
            radioButtonAuto.Location = new Point(16, 24);
            radioButtonAuto.Name = "radioButtonAuto";
            radioButtonAuto.Text = "自动识别验证码";
            radioButtonAuto.CheckedChanged += new EventHandler(radioButtonAuto_CheckedChanged);
            radioButtonManual.AutoSize = true;
            radioButtonManual.Location = new Point(160, 24);
            radioButtonManual.Name = "radioButtonManual";
            radioButtonManual.Text = "按关键词提取";
            radioButtonManual.CheckedChanged += new EventHandler(radioButtonManual_CheckedChanged);
            label13.AutoSize = true;
            label13.Location = new Point(16, 58);
            label13.Name = "label13";
            label13.Text = "验证码前关键词:";
            textBoxKeyBefore.Location = new Point(130, 54);
            textBoxKeyBefore.Name = "textBoxKeyBefore";
            textBoxKeyBefore.Size = new Size(150, 21);
            label14.AutoSize = true;
            label14.Location = new Point(16, 88);
            label14.Name = "label14";
            label14.Text = "验证码后关键词:";
            textBoxKeyAfter.Location = new Point(130, 84);
            textBoxKeyAfter.Name = "textBoxKeyAfter";
            textBoxKeyAfter.Size = new Size(150, 21);
            buttonAddResult.Location = new Point(290, 53);
            buttonAddResult.Name = "buttonAddResult";
            buttonAddResult.Size = new Size(75, 23);
            buttonAddResult.Text = "添加";
            buttonAddResult.Click += new EventHandler(buttonAddResult_Click);
            buttonDeleteResult.Location = new Point(290, 83);
            buttonDeleteResult.Name = "buttonDeleteResult";
            buttonDeleteResult.Size = new Size(75, 23);
            buttonDeleteResult.Text = "删除选中";
            buttonDeleteResult.Click += new EventHandler(buttonDeleteResult_Click);
            // listViewKeySetting
            listViewKeySetting.Columns.AddRange(new ColumnHeader[] {
            columnHeader18,
            columnHeader25,
            columnHeader26});
            listViewKeySetting.FullRowSelect = true;
            listViewKeySetting.Location = new Point(16, 116);
            listViewKeySetting.MultiSelect = false;
            listViewKeySetting.Name = "listViewKeySetting";
            listViewKeySetting.Size = new Size(458, 170);
            listViewKeySetting.View = View.Details;
            label15.AutoSize = true;
            label15.Location = new Point(16, 298);
            label15.Name = "label15";
            label15.Text = "短信内容:";
            textBoxSmsDemo.Location = new Point(16, 316);
            textBoxSmsDemo.Multiline = true;
            textBoxSmsDemo.Name = "textBoxSmsDemo";
            textBoxSmsDemo.Size = new Size(458, 60);
            buttonExtractTest.Location = new Point(16, 384);
            buttonExtractTest.Name = "buttonExtractTest";
            buttonExtractTest.Size = new Size(90, 25);
            buttonExtractTest.Text = "提取测试";
            buttonExtractTest.Click += new EventHandler(buttonExtractTest_Click);
            // notifyIcon1
            notifyIcon1.ContextMenuStrip = contextMenuStrip3;
            notifyIcon1.Visible = true;
            // contextMenuStrip3
            contextMenuStrip3.Items.AddRange(new ToolStripItem[] {
            hideToolStripMenuItem,
            toolStripMenuItem1});
            contextMenuStrip3.Name = "contextMenuStrip3";
            hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            hideToolStripMenuItem.Text = "显示/隐藏";
            hideToolStripMenuItem.Click += new EventHandler(hideToolStripMenuItem_Click);
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Text = "退出";
            toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);
            // Main
            this.ClientSize = new Size(960, 640);
            this.Controls.Add(labelVersion);
            this.Controls.Add(tabControl1);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(toolStrip1);
            this.Name = "Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "客户端";
            this.Load += new EventHandler(Main_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            panelTableRow1.ResumeLayout(false);
            panelTableRow1.PerformLayout();
            panelTableRow2.ResumeLayout(false);
            panelTableRow2.PerformLayout();
            groupBox12.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabPage3.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            contextMenuStrip2.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            tabPage5.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabControlRecharge.ResumeLayout(false);
            tabPageAlipay1.ResumeLayout(false);
            tabPageAlipay1.PerformLayout();
            tabPageWeixinPay1.ResumeLayout(false);
            tabPageWeixinPay1.PerformLayout();
            ((ISupportInitialize)(pictureBoxWeixinpay1)).EndInit();
            tabPageAlipay2.ResumeLayout(false);
            tabPageAlipay2.PerformLayout();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            tabPageAlipay3.ResumeLayout(false);
            tabPageAlipay3.PerformLayout();
            ((ISupportInitialize)(pictureBoxAlipay3)).EndInit();
            tabPage7.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
