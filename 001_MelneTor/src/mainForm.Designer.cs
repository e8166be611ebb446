namespace MelneTor
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            Zendelia.OShardware oShardware1 = new Zendelia.OShardware();
            Zendelia.OShardware oShardware2 = new Zendelia.OShardware();
            Zendelia.OShardware oShardware3 = new Zendelia.OShardware();
            Zendelia.OShardware oShardware4 = new Zendelia.OShardware();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUsersNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUsersLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUsersModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUserPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUsersImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHw = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHwTLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuQHwMain = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHWClrProfil = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestReadHw = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestWriteHw = new System.Windows.Forms.ToolStripMenuItem();
            this.test3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetupComboBoxProfil = new System.Windows.Forms.ToolStripComboBox();
            this.menuSetupEditProfil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetupPref = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetupEditEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugManual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.os18Control = new Zendelia.Os18Control();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.buttonFWpgm = new System.Windows.Forms.Button();
            this.buttonHwRead = new System.Windows.Forms.Button();
            this.buttonHwWrite = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonUsers = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRSS = new System.Windows.Forms.TabPage();
            this.rssNewsPanel = new WebLib.RSS.RssNewsPanel();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.rtBoxLog = new System.Windows.Forms.RichTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsIconConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsIconHardware = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsIconDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelAccont = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.menu.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageRSS.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUsers,
            this.menuHw,
            this.menuTest,
            this.menuSetup,
            this.menuHelp,
            this.menuLog,
            this.menuDebug});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(578, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menu";
            // 
            // menuUsers
            // 
            this.menuUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUsersNew,
            this.toolStripSeparator2,
            this.menuUsersLoad,
            this.menuUserDelete,
            this.toolStripSeparator6,
            this.menuUsersModify,
            this.toolStripSeparator1,
            this.menuUserPrint,
            this.toolStripSeparator9,
            this.menuUsersImport,
            this.toolStripSeparator7,
            this.menuExit});
            this.menuUsers.Name = "menuUsers";
            this.menuUsers.Size = new System.Drawing.Size(47, 20);
            this.menuUsers.Text = "Users";
            // 
            // menuUsersNew
            // 
            this.menuUsersNew.Name = "menuUsersNew";
            this.menuUsersNew.Size = new System.Drawing.Size(112, 22);
            this.menuUsersNew.Tag = "";
            this.menuUsersNew.Text = "New";
            this.menuUsersNew.Click += new System.EventHandler(this.menuUsersNew_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(109, 6);
            // 
            // menuUsersLoad
            // 
            this.menuUsersLoad.Name = "menuUsersLoad";
            this.menuUsersLoad.Size = new System.Drawing.Size(112, 22);
            this.menuUsersLoad.Tag = "";
            this.menuUsersLoad.Text = "Load";
            this.menuUsersLoad.Click += new System.EventHandler(this.menuUsersLoad_Click);
            // 
            // menuUserDelete
            // 
            this.menuUserDelete.Name = "menuUserDelete";
            this.menuUserDelete.Size = new System.Drawing.Size(112, 22);
            this.menuUserDelete.Tag = "EP";
            this.menuUserDelete.Text = "Delete";
            this.menuUserDelete.Click += new System.EventHandler(this.menuUserDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(109, 6);
            // 
            // menuUsersModify
            // 
            this.menuUsersModify.Name = "menuUsersModify";
            this.menuUsersModify.Size = new System.Drawing.Size(112, 22);
            this.menuUsersModify.Tag = "";
            this.menuUsersModify.Text = "Modify";
            this.menuUsersModify.Click += new System.EventHandler(this.menuUsersModify_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // menuUserPrint
            // 
            this.menuUserPrint.Name = "menuUserPrint";
            this.menuUserPrint.Size = new System.Drawing.Size(112, 22);
            this.menuUserPrint.Text = "Print";
            this.menuUserPrint.Click += new System.EventHandler(this.menuUserPrint_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(109, 6);
            // 
            // menuUsersImport
            // 
            this.menuUsersImport.Name = "menuUsersImport";
            this.menuUsersImport.Size = new System.Drawing.Size(112, 22);
            this.menuUsersImport.Tag = "";
            this.menuUsersImport.Text = "Import";
            this.menuUsersImport.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(109, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(112, 22);
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuHw
            // 
            this.menuHw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHwTLimit,
            this.toolStripSeparator11,
            this.menuQHwMain,
            this.toolStripSeparator12,
            this.menuHWClrProfil});
            this.menuHw.Name = "menuHw";
            this.menuHw.Size = new System.Drawing.Size(67, 20);
            this.menuHw.Text = "Spec HW";
            // 
            // menuHwTLimit
            // 
            this.menuHwTLimit.Name = "menuHwTLimit";
            this.menuHwTLimit.Size = new System.Drawing.Size(212, 22);
            this.menuHwTLimit.Text = "Restart time limit";
            this.menuHwTLimit.Click += new System.EventHandler(this.menuHwTLimit_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(209, 6);
            // 
            // menuQHwMain
            // 
            this.menuQHwMain.Name = "menuQHwMain";
            this.menuQHwMain.Size = new System.Drawing.Size(212, 22);
            this.menuQHwMain.Text = "Gyors hardverkarbantartás";
            this.menuQHwMain.Click += new System.EventHandler(this.menuQHwMain_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(209, 6);
            // 
            // menuHWClrProfil
            // 
            this.menuHWClrProfil.Name = "menuHWClrProfil";
            this.menuHWClrProfil.Size = new System.Drawing.Size(212, 22);
            this.menuHWClrProfil.Text = "Clear Profil";
            this.menuHWClrProfil.Click += new System.EventHandler(this.menuHWClrProfil_Click);
            // 
            // menuTest
            // 
            this.menuTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTestReadHw,
            this.menuTestWriteHw,
            this.test3ToolStripMenuItem,
            this.test4ToolStripMenuItem,
            this.test5ToolStripMenuItem,
            this.test6ToolStripMenuItem,
            this.menuTestMode});
            this.menuTest.Name = "menuTest";
            this.menuTest.Size = new System.Drawing.Size(45, 20);
            this.menuTest.Text = "TEST";
            this.menuTest.Visible = false;
            // 
            // menuTestReadHw
            // 
            this.menuTestReadHw.Name = "menuTestReadHw";
            this.menuTestReadHw.Size = new System.Drawing.Size(122, 22);
            this.menuTestReadHw.Text = "read hw";
            this.menuTestReadHw.Click += new System.EventHandler(this.menuTestReadHw_Click);
            // 
            // menuTestWriteHw
            // 
            this.menuTestWriteHw.Name = "menuTestWriteHw";
            this.menuTestWriteHw.Size = new System.Drawing.Size(122, 22);
            this.menuTestWriteHw.Text = "write hw";
            this.menuTestWriteHw.Click += new System.EventHandler(this.menuTestWriteHw_Click);
            // 
            // test3ToolStripMenuItem
            // 
            this.test3ToolStripMenuItem.Name = "test3ToolStripMenuItem";
            this.test3ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.test3ToolStripMenuItem.Text = "test3";
            this.test3ToolStripMenuItem.Click += new System.EventHandler(this.test3ToolStripMenuItem_Click);
            // 
            // test4ToolStripMenuItem
            // 
            this.test4ToolStripMenuItem.Name = "test4ToolStripMenuItem";
            this.test4ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.test4ToolStripMenuItem.Text = "test4";
            this.test4ToolStripMenuItem.Click += new System.EventHandler(this.test4ToolStripMenuItem_Click);
            // 
            // test5ToolStripMenuItem
            // 
            this.test5ToolStripMenuItem.Name = "test5ToolStripMenuItem";
            this.test5ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.test5ToolStripMenuItem.Text = "test5";
            this.test5ToolStripMenuItem.Click += new System.EventHandler(this.test5ToolStripMenuItem_Click);
            // 
            // test6ToolStripMenuItem
            // 
            this.test6ToolStripMenuItem.Name = "test6ToolStripMenuItem";
            this.test6ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.test6ToolStripMenuItem.Text = "test6";
            this.test6ToolStripMenuItem.Click += new System.EventHandler(this.test6ToolStripMenuItem_Click);
            // 
            // menuTestMode
            // 
            this.menuTestMode.Name = "menuTestMode";
            this.menuTestMode.Size = new System.Drawing.Size(122, 22);
            this.menuTestMode.Text = "RENTELIO TEST";
            this.menuTestMode.Click += new System.EventHandler(this.menuTestMode_Click);
            // 
            // menuSetup
            // 
            this.menuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetupComboBoxProfil,
            this.menuSetupEditProfil,
            this.toolStripSeparator4,
            this.menuSetupPref,
            this.toolStripSeparator5,
            this.menuSetupEditEnable});
            this.menuSetup.Name = "menuSetup";
            this.menuSetup.Size = new System.Drawing.Size(49, 20);
            this.menuSetup.Text = "Setup";
            // 
            // menuSetupComboBoxProfil
            // 
            this.menuSetupComboBoxProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menuSetupComboBoxProfil.Name = "menuSetupComboBoxProfil";
            this.menuSetupComboBoxProfil.Size = new System.Drawing.Size(121, 23);
            this.menuSetupComboBoxProfil.Tag = "";
            this.menuSetupComboBoxProfil.SelectedIndexChanged += new System.EventHandler(this.menuSetupComboBoxProfil_TextChanged);
            // 
            // menuSetupEditProfil
            // 
            this.menuSetupEditProfil.Name = "menuSetupEditProfil";
            this.menuSetupEditProfil.Size = new System.Drawing.Size(181, 22);
            this.menuSetupEditProfil.Tag = "EP";
            this.menuSetupEditProfil.Text = "Edit Profil";
            this.menuSetupEditProfil.Click += new System.EventHandler(this.menuEditProfil_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
            // 
            // menuSetupPref
            // 
            this.menuSetupPref.Name = "menuSetupPref";
            this.menuSetupPref.Size = new System.Drawing.Size(181, 22);
            this.menuSetupPref.Tag = "EF";
            this.menuSetupPref.Text = "Preference";
            this.menuSetupPref.Click += new System.EventHandler(this.menuSetupPref_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(178, 6);
            // 
            // menuSetupEditEnable
            // 
            this.menuSetupEditEnable.Name = "menuSetupEditEnable";
            this.menuSetupEditEnable.Size = new System.Drawing.Size(181, 22);
            this.menuSetupEditEnable.Tag = "";
            this.menuSetupEditEnable.Text = "Edit Enable";
            this.menuSetupEditEnable.Click += new System.EventHandler(this.menuSetupEditEnable_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpFolder,
            this.toolStripSeparator8,
            this.menuHelpWeb,
            this.menuUpdate,
            this.toolStripSeparator10,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(44, 20);
            this.menuHelp.Text = "Help";
            // 
            // menuHelpFolder
            // 
            this.menuHelpFolder.Name = "menuHelpFolder";
            this.menuHelpFolder.Size = new System.Drawing.Size(163, 22);
            this.menuHelpFolder.Text = "Help fájlok";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(160, 6);
            // 
            // menuHelpWeb
            // 
            this.menuHelpWeb.Name = "menuHelpWeb";
            this.menuHelpWeb.Size = new System.Drawing.Size(163, 22);
            this.menuHelpWeb.Text = "Web";
            this.menuHelpWeb.Click += new System.EventHandler(this.menuHelpWeb_Click);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Image = global::MelneTor.Properties.Resources.SearchWebHS;
            this.menuUpdate.ImageTransparentColor = System.Drawing.Color.Black;
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Size = new System.Drawing.Size(163, 22);
            this.menuUpdate.Text = "Internet Upgrade";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(160, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(163, 22);
            this.menuHelpAbout.Text = "About";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // menuLog
            // 
            this.menuLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogSave,
            this.toolStripSeparator3,
            this.menuLogClear});
            this.menuLog.Name = "menuLog";
            this.menuLog.Size = new System.Drawing.Size(39, 20);
            this.menuLog.Text = "Log";
            // 
            // menuLogSave
            // 
            this.menuLogSave.Name = "menuLogSave";
            this.menuLogSave.Size = new System.Drawing.Size(101, 22);
            this.menuLogSave.Text = "Save";
            this.menuLogSave.Click += new System.EventHandler(this.menuLogSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(98, 6);
            // 
            // menuLogClear
            // 
            this.menuLogClear.Name = "menuLogClear";
            this.menuLogClear.Size = new System.Drawing.Size(101, 22);
            this.menuLogClear.Tag = "EP";
            this.menuLogClear.Text = "Clear";
            this.menuLogClear.Click += new System.EventHandler(this.menuLogClear_Click);
            // 
            // menuDebug
            // 
            this.menuDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDebugManual,
            this.menuDebugTrace});
            this.menuDebug.Name = "menuDebug";
            this.menuDebug.Size = new System.Drawing.Size(54, 20);
            this.menuDebug.Text = "Debug";
            this.menuDebug.Visible = false;
            // 
            // menuDebugManual
            // 
            this.menuDebugManual.Name = "menuDebugManual";
            this.menuDebugManual.Size = new System.Drawing.Size(174, 22);
            this.menuDebugManual.Text = "Manual Command";
            this.menuDebugManual.Click += new System.EventHandler(this.menuDebugManual_Click);
            // 
            // menuDebugTrace
            // 
            this.menuDebugTrace.Name = "menuDebugTrace";
            this.menuDebugTrace.Size = new System.Drawing.Size(174, 22);
            this.menuDebugTrace.Text = "Trace Form";
            this.menuDebugTrace.Click += new System.EventHandler(this.menuDebugTrace_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "");
            this.imageListStatus.Images.SetKeyName(1, "");
            this.imageListStatus.Images.SetKeyName(2, "");
            this.imageListStatus.Images.SetKeyName(3, "");
            this.imageListStatus.Images.SetKeyName(4, "");
            this.imageListStatus.Images.SetKeyName(5, "");
            this.imageListStatus.Images.SetKeyName(6, "");
            this.imageListStatus.Images.SetKeyName(7, "");
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "RenteLio Magic";
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 200;
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // os18Control
            // 
            this.os18Control.Dock = System.Windows.Forms.DockStyle.Top;
            this.os18Control.EnableOldCommand = true;
            this.os18Control.FwFileName = "FW\\rentelio.hdl";
            this.os18Control.FwVerFileName = "FW\\rentelio.rtf";
            this.os18Control.Location = new System.Drawing.Point(0, 24);
            this.os18Control.MaximumSize = new System.Drawing.Size(0, 25);
            this.os18Control.MinimumSize = new System.Drawing.Size(200, 25);
            this.os18Control.Name = "os18Control";
            oShardware1.DispName = "RenteLio3-RT45";
            oShardware1.EnableOldCommand = true;
            oShardware1.FwFileName = "FW\\rentelio.hdl";
            oShardware1.FwVerFileName = "FW\\rentelio.rtf";
            oShardware1.PortParity = false;
            oShardware1.VerName = "RENTELIO3 ";
            oShardware2.DispName = "RenteLio3-AA Telco";
            oShardware2.EnableOldCommand = true;
            oShardware2.FwFileName = "FW\\RenteLio3AA.hdl";
            oShardware2.FwVerFileName = "FW\\RenteLio3AA.rtf";
            oShardware2.PortParity = false;
            oShardware2.VerName = "RENTELIO3AA ";
            oShardware3.DispName = "RenteLio3-AA Help";
            oShardware3.EnableOldCommand = true;
            oShardware3.FwFileName = "FW\\RenteLio3AAH.hdl";
            oShardware3.FwVerFileName = "FW\\RenteLio3AA.rtf";
            oShardware3.PortParity = false;
            oShardware3.VerName = "RENTELIO3AAH";
            oShardware4.DispName = "RenteLio3-AA Paradox Serial";
            oShardware4.EnableOldCommand = true;
            oShardware4.FwFileName = "FW\\RENTELIO3AAPX.hdl";
            oShardware4.FwVerFileName = "FW\\RENTELIO3AA.rtf";
            oShardware4.PortParity = false;
            oShardware4.VerName = "RENTELIO3AAPX";
            this.os18Control.OShardwares = new Zendelia.OShardware[] {
        oShardware1,
        oShardware2,
        oShardware3,
        oShardware4};
            this.os18Control.PassiveMode = false;
            this.os18Control.PortParity = false;
            this.os18Control.SelectOsHardware = 0;
            this.os18Control.Size = new System.Drawing.Size(578, 25);
            this.os18Control.SyncObject = this;
            this.os18Control.TabIndex = 1;
            this.os18Control.VerName = "RENTELIO3 ";
            this.os18Control.HwInicModify += new System.EventHandler(this.os18Control_HwInicModify);
            this.os18Control.PortOpen += new Zendelia.PortEventHandler(this.os18Control_PortOpen);
            this.os18Control.PortClose += new Zendelia.PortEventHandler(this.os18Control_PortClose);
            this.os18Control.RegsReadEnd += new Zendelia.RegEventHandler(this.os18Control_RegsReadEnd);
            this.os18Control.RegsWriteEnd += new Zendelia.RegEventHandler(this.os18Control_RegsWriteEnd);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.splitContainer.Panel1.Controls.Add(this.buttonFWpgm);
            this.splitContainer.Panel1.Controls.Add(this.buttonHwRead);
            this.splitContainer.Panel1.Controls.Add(this.buttonHwWrite);
            this.splitContainer.Panel1.Controls.Add(this.buttonEdit);
            this.splitContainer.Panel1.Controls.Add(this.buttonUsers);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControlMain);
            this.splitContainer.Panel2.Controls.Add(this.statusStrip);
            this.splitContainer.Size = new System.Drawing.Size(578, 376);
            this.splitContainer.SplitterDistance = 81;
            this.splitContainer.TabIndex = 3;
            this.splitContainer.TabStop = false;
            // 
            // buttonFWpgm
            // 
            this.buttonFWpgm.FlatAppearance.BorderColor = System.Drawing.Color.CadetBlue;
            this.buttonFWpgm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Moccasin;
            this.buttonFWpgm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.buttonFWpgm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFWpgm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonFWpgm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.buttonFWpgm.Image = ((System.Drawing.Image)(resources.GetObject("buttonFWpgm.Image")));
            this.buttonFWpgm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonFWpgm.Location = new System.Drawing.Point(463, 3);
            this.buttonFWpgm.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonFWpgm.Name = "buttonFWpgm";
            this.buttonFWpgm.Size = new System.Drawing.Size(112, 75);
            this.buttonFWpgm.TabIndex = 4;
            this.buttonFWpgm.TabStop = false;
            this.buttonFWpgm.Text = "\r\nFirmware";
            this.buttonFWpgm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonFWpgm.UseVisualStyleBackColor = false;
            this.buttonFWpgm.Click += new System.EventHandler(this.buttonFWpgm_Click);
            // 
            // buttonHwRead
            // 
            this.buttonHwRead.FlatAppearance.BorderColor = System.Drawing.Color.CadetBlue;
            this.buttonHwRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Moccasin;
            this.buttonHwRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.buttonHwRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHwRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonHwRead.ForeColor = System.Drawing.Color.RoyalBlue;
            this.buttonHwRead.Image = ((System.Drawing.Image)(resources.GetObject("buttonHwRead.Image")));
            this.buttonHwRead.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonHwRead.Location = new System.Drawing.Point(348, 3);
            this.buttonHwRead.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonHwRead.Name = "buttonHwRead";
            this.buttonHwRead.Size = new System.Drawing.Size(112, 75);
            this.buttonHwRead.TabIndex = 3;
            this.buttonHwRead.TabStop = false;
            this.buttonHwRead.Text = "Beolvasás";
            this.buttonHwRead.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHwRead.UseVisualStyleBackColor = false;
            this.buttonHwRead.Click += new System.EventHandler(this.buttonHwRead_Click);
            // 
            // buttonHwWrite
            // 
            this.buttonHwWrite.FlatAppearance.BorderColor = System.Drawing.Color.CadetBlue;
            this.buttonHwWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Moccasin;
            this.buttonHwWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.buttonHwWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHwWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonHwWrite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.buttonHwWrite.Image = ((System.Drawing.Image)(resources.GetObject("buttonHwWrite.Image")));
            this.buttonHwWrite.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonHwWrite.Location = new System.Drawing.Point(233, 3);
            this.buttonHwWrite.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonHwWrite.Name = "buttonHwWrite";
            this.buttonHwWrite.Size = new System.Drawing.Size(112, 75);
            this.buttonHwWrite.TabIndex = 2;
            this.buttonHwWrite.TabStop = false;
            this.buttonHwWrite.Text = "Kiírás";
            this.buttonHwWrite.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHwWrite.UseVisualStyleBackColor = false;
            this.buttonHwWrite.Click += new System.EventHandler(this.buttonHwWrite_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.FlatAppearance.BorderColor = System.Drawing.Color.CadetBlue;
            this.buttonEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Moccasin;
            this.buttonEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonEdit.ForeColor = System.Drawing.Color.RoyalBlue;
            this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
            this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonEdit.Location = new System.Drawing.Point(118, 3);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(112, 75);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.TabStop = false;
            this.buttonEdit.Text = "Szerkesztés";
            this.buttonEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonEdit.UseVisualStyleBackColor = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonUsers
            // 
            this.buttonUsers.FlatAppearance.BorderColor = System.Drawing.Color.CadetBlue;
            this.buttonUsers.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Moccasin;
            this.buttonUsers.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.buttonUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonUsers.ForeColor = System.Drawing.Color.RoyalBlue;
            this.buttonUsers.Image = ((System.Drawing.Image)(resources.GetObject("buttonUsers.Image")));
            this.buttonUsers.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonUsers.Location = new System.Drawing.Point(3, 3);
            this.buttonUsers.Name = "buttonUsers";
            this.buttonUsers.Size = new System.Drawing.Size(112, 75);
            this.buttonUsers.TabIndex = 0;
            this.buttonUsers.TabStop = false;
            this.buttonUsers.Text = "Betöltés";
            this.buttonUsers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonUsers.UseVisualStyleBackColor = false;
            this.buttonUsers.Click += new System.EventHandler(this.menuUsersLoad_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRSS);
            this.tabControlMain.Controls.Add(this.tabPageLog);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(578, 267);
            this.tabControlMain.TabIndex = 2;
            // 
            // tabPageRSS
            // 
            this.tabPageRSS.Controls.Add(this.rssNewsPanel);
            this.tabPageRSS.Location = new System.Drawing.Point(4, 22);
            this.tabPageRSS.Name = "tabPageRSS";
            this.tabPageRSS.Size = new System.Drawing.Size(570, 241);
            this.tabPageRSS.TabIndex = 2;
            this.tabPageRSS.Text = "RSS";
            this.tabPageRSS.UseVisualStyleBackColor = true;
            // 
            // rssNewsPanel
            // 
            this.rssNewsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rssNewsPanel.HtmlItemSuffix = "";
            this.rssNewsPanel.HtmlTempItemPrefix = resources.GetString("rssNewsPanel.HtmlTempItemPrefix");
            this.rssNewsPanel.HtmlTemplate = resources.GetString("rssNewsPanel.HtmlTemplate");
            this.rssNewsPanel.Location = new System.Drawing.Point(0, 0);
            this.rssNewsPanel.MaxRssItem = 20;
            this.rssNewsPanel.Name = "rssNewsPanel";
            this.rssNewsPanel.RssLink = "http://www.velberia.example/downloads/rss/rss.xml";
            this.rssNewsPanel.Size = new System.Drawing.Size(570, 241);
            this.rssNewsPanel.TabIndex = 0;
            this.rssNewsPanel.RssEnd += new WebLib.RSS.RssNewsPanel.RssNewsEventHandler(this.rssNewsPanel_RssEnd);
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.rtBoxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(570, 241);
            this.tabPageLog.TabIndex = 1;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // rtBoxLog
            // 
            this.rtBoxLog.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtBoxLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtBoxLog.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtBoxLog.Location = new System.Drawing.Point(3, 3);
            this.rtBoxLog.Name = "rtBoxLog";
            this.rtBoxLog.ReadOnly = true;
            this.rtBoxLog.Size = new System.Drawing.Size(564, 235);
            this.rtBoxLog.TabIndex = 0;
            this.rtBoxLog.Text = "";
            this.rtBoxLog.WordWrap = false;
            this.rtBoxLog.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtBoxLog_LinkClicked);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsIconConnect,
            this.tsIconHardware,
            this.tsIconDatabase,
            this.tsLabelAccont,
            this.tsLabelMessage});
            this.statusStrip.Location = new System.Drawing.Point(0, 267);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(578, 24);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsIconConnect
            // 
            this.tsIconConnect.AutoSize = false;
            this.tsIconConnect.BackColor = System.Drawing.SystemColors.Control;
            this.tsIconConnect.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsIconConnect.Name = "tsIconConnect";
            this.tsIconConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsIconConnect.Size = new System.Drawing.Size(25, 19);
            // 
            // tsIconHardware
            // 
            this.tsIconHardware.AutoSize = false;
            this.tsIconHardware.BackColor = System.Drawing.SystemColors.Control;
            this.tsIconHardware.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsIconHardware.Name = "tsIconHardware";
            this.tsIconHardware.Size = new System.Drawing.Size(25, 19);
            // 
            // tsIconDatabase
            // 
            this.tsIconDatabase.AutoSize = false;
            this.tsIconDatabase.BackColor = System.Drawing.SystemColors.Control;
            this.tsIconDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsIconDatabase.Name = "tsIconDatabase";
            this.tsIconDatabase.Size = new System.Drawing.Size(25, 19);
            // 
            // tsLabelAccont
            // 
            this.tsLabelAccont.AutoSize = false;
            this.tsLabelAccont.BackColor = System.Drawing.SystemColors.Control;
            this.tsLabelAccont.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsLabelAccont.Image = ((System.Drawing.Image)(resources.GetObject("tsLabelAccont.Image")));
            this.tsLabelAccont.Name = "tsLabelAccont";
            this.tsLabelAccont.Size = new System.Drawing.Size(60, 19);
            this.tsLabelAccont.Text = "0001";
            // 
            // tsLabelMessage
            // 
            this.tsLabelMessage.Name = "tsLabelMessage";
            this.tsLabelMessage.Size = new System.Drawing.Size(53, 19);
            this.tsLabelMessage.Text = "Message";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 425);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.os18Control);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.MinimumSize = new System.Drawing.Size(594, 263);
            this.Name = "mainForm";
            this.Text = "mainForm";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRSS.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem menuUsers;
        private System.Windows.Forms.ToolStripMenuItem menuSetup;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuUsersNew;
        private System.Windows.Forms.ToolStripMenuItem menuUsersLoad;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuUsersModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuUsersImport;
        private System.Windows.Forms.ToolStripMenuItem menuTest;
        private System.Windows.Forms.ToolStripMenuItem menuTestReadHw;
        private System.Windows.Forms.ToolStripMenuItem menuTestWriteHw;
        private System.Windows.Forms.ToolStripMenuItem menuLog;
        private System.Windows.Forms.ToolStripMenuItem menuLogSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuLogClear;
        private System.Windows.Forms.ToolStripMenuItem test3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox menuSetupComboBoxProfil;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuSetupEditEnable;
        private System.Windows.Forms.ToolStripMenuItem menuSetupEditProfil;
        private System.Windows.Forms.ToolStripMenuItem test4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem test5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem test6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuTestMode;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.RichTextBox rtBoxLog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Button buttonUsers;
        private System.Windows.Forms.Button buttonHwWrite;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonHwRead;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelAccont;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelMessage;
        private System.Windows.Forms.ToolStripStatusLabel tsIconConnect;
        private System.Windows.Forms.ToolStripStatusLabel tsIconDatabase;
        private System.Windows.Forms.ToolStripStatusLabel tsIconHardware;
        private System.Windows.Forms.ToolStripMenuItem menuSetupPref;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuUserDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuHelpWeb;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuHelpFolder;
        private System.Windows.Forms.ToolStripMenuItem menuUserPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem menuHw;
        private System.Windows.Forms.ToolStripMenuItem menuHwTLimit;
        private System.Windows.Forms.ToolStripMenuItem menuDebug;
        private System.Windows.Forms.ToolStripMenuItem menuDebugManual;
        private System.Windows.Forms.ToolStripMenuItem menuDebugTrace;
        private System.Windows.Forms.Button buttonFWpgm;
        private System.Windows.Forms.Timer timerBlink;
        private System.Windows.Forms.ToolStripMenuItem menuHWClrProfil;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem menuQHwMain;
        public Zendelia.Os18Control os18Control;
        private System.Windows.Forms.TabPage tabPageRSS;
        private WebLib.RSS.RssNewsPanel rssNewsPanel;
    }
}
