namespace Zendelia.DebugTrace
{
    partial class FormTrace
    {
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
            this.timer100ms = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelStat = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelLine = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.cListBoxFilter = new System.Windows.Forms.CheckedListBox();
            this.listBoxTrace = new System.Windows.Forms.ListBox();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTimeNull = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAbsTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRelTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAutoScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxSrc = new System.Windows.Forms.ListBox();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileLoadTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExpClipb = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialogTrace = new System.Windows.Forms.OpenFileDialog();
            this.fileSystemWatcherTrace = new System.IO.FileSystemWatcher();
            this.statusStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.cMenu.SuspendLayout();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherTrace)).BeginInit();
            this.SuspendLayout();
            // 
            // timer100ms
            // 
            this.timer100ms.Tick += new System.EventHandler(this.timer100ms_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStat,
            this.labelLine,
            this.labelFile});
            this.statusStrip.Location = new System.Drawing.Point(0, 431);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(753, 24);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            // 
            // labelStat
            // 
            this.labelStat.AutoSize = false;
            this.labelStat.Name = "labelStat";
            this.labelStat.Size = new System.Drawing.Size(100, 19);
            this.labelStat.Text = "status";
            // 
            // labelLine
            // 
            this.labelLine.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(33, 19);
            this.labelLine.Text = "Line";
            // 
            // labelFile
            // 
            this.labelFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(29, 19);
            this.labelFile.Text = "File";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.cListBoxFilter);
            this.splitContainer.Panel1.Controls.Add(this.listBoxTrace);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listBoxSrc);
            this.splitContainer.Size = new System.Drawing.Size(753, 407);
            this.splitContainer.SplitterDistance = 291;
            this.splitContainer.TabIndex = 2;
            // 
            // cListBoxFilter
            // 
            this.cListBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.cListBoxFilter.CheckOnClick = true;
            this.cListBoxFilter.FormattingEnabled = true;
            this.cListBoxFilter.Location = new System.Drawing.Point(-2, -1);
            this.cListBoxFilter.Name = "cListBoxFilter";
            this.cListBoxFilter.Size = new System.Drawing.Size(130, 289);
            this.cListBoxFilter.TabIndex = 1;
            this.cListBoxFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cListBoxFilter_MouseUp);
            this.cListBoxFilter.Click += new System.EventHandler(this.cListBoxFilter_Click);
            // 
            // listBoxTrace
            // 
            this.listBoxTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxTrace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxTrace.ContextMenuStrip = this.cMenu;
            this.listBoxTrace.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBoxTrace.ItemHeight = 15;
            this.listBoxTrace.Location = new System.Drawing.Point(134, 0);
            this.listBoxTrace.Name = "listBoxTrace";
            this.listBoxTrace.Size = new System.Drawing.Size(615, 285);
            this.listBoxTrace.TabIndex = 0;
            this.listBoxTrace.SelectedIndexChanged += new System.EventHandler(this.listBoxTrace_SelectedIndexChanged);
            this.listBoxTrace.DoubleClick += new System.EventHandler(this.listBoxTrace_DoubleClick);
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTimeNull,
            this.toolStripSeparator1,
            this.menuAbsTime,
            this.menuRelTime,
            this.toolStripSeparator2,
            this.menuAutoScroll});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(157, 104);
            // 
            // menuTimeNull
            // 
            this.menuTimeNull.Name = "menuTimeNull";
            this.menuTimeNull.Size = new System.Drawing.Size(156, 22);
            this.menuTimeNull.Text = "Time null";
            this.menuTimeNull.Click += new System.EventHandler(this.listBoxTrace_DoubleClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // menuAbsTime
            // 
            this.menuAbsTime.Checked = true;
            this.menuAbsTime.CheckOnClick = true;
            this.menuAbsTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuAbsTime.Name = "menuAbsTime";
            this.menuAbsTime.Size = new System.Drawing.Size(156, 22);
            this.menuAbsTime.Text = "Show Abs Time";
            this.menuAbsTime.Click += new System.EventHandler(this.menuAbsTime_Click);
            // 
            // menuRelTime
            // 
            this.menuRelTime.Checked = true;
            this.menuRelTime.CheckOnClick = true;
            this.menuRelTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuRelTime.Name = "menuRelTime";
            this.menuRelTime.Size = new System.Drawing.Size(156, 22);
            this.menuRelTime.Text = "Show Rel Time";
            this.menuRelTime.Click += new System.EventHandler(this.menuRelTime_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // menuAutoScroll
            // 
            this.menuAutoScroll.Checked = true;
            this.menuAutoScroll.CheckOnClick = true;
            this.menuAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuAutoScroll.Name = "menuAutoScroll";
            this.menuAutoScroll.Size = new System.Drawing.Size(156, 22);
            this.menuAutoScroll.Text = "Auto list";
            // 
            // listBoxSrc
            // 
            this.listBoxSrc.BackColor = System.Drawing.SystemColors.Info;
            this.listBoxSrc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxSrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSrc.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBoxSrc.ItemHeight = 15;
            this.listBoxSrc.Location = new System.Drawing.Point(0, 0);
            this.listBoxSrc.Name = "listBoxSrc";
            this.listBoxSrc.Size = new System.Drawing.Size(749, 105);
            this.listBoxSrc.TabIndex = 0;
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(753, 24);
            this.menu.TabIndex = 3;
            this.menu.Text = "menu";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileLoadTrace,
            this.toolStripSeparator3,
            this.menuFileExpClipb});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "File";
            // 
            // menuFileLoadTrace
            // 
            this.menuFileLoadTrace.Name = "menuFileLoadTrace";
            this.menuFileLoadTrace.Size = new System.Drawing.Size(174, 22);
            this.menuFileLoadTrace.Text = "Load Trace data";
            this.menuFileLoadTrace.Click += new System.EventHandler(this.menuFileLoadTrace_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFileExpClipb
            // 
            this.menuFileExpClipb.Name = "menuFileExpClipb";
            this.menuFileExpClipb.Size = new System.Drawing.Size(174, 22);
            this.menuFileExpClipb.Text = "Export to clipboard";
            this.menuFileExpClipb.Click += new System.EventHandler(this.menuFileExpClipb_Click);
            // 
            // openFileDialogTrace
            // 
            this.openFileDialogTrace.DefaultExt = "*.trd";
            this.openFileDialogTrace.FileName = "traces.trd";
            this.openFileDialogTrace.Filter = "Trace|*.trd|All files|*.*";
            this.openFileDialogTrace.RestoreDirectory = true;
            // 
            // fileSystemWatcherTrace
            // 
            this.fileSystemWatcherTrace.EnableRaisingEvents = true;
            this.fileSystemWatcherTrace.Filter = "traces.trd";
            this.fileSystemWatcherTrace.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fileSystemWatcherTrace.SynchronizingObject = this;
            this.fileSystemWatcherTrace.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcherTrace_Changed);
            this.fileSystemWatcherTrace.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcherTrace_Changed);
            this.fileSystemWatcherTrace.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcherTrace_Changed);
            // 
            // FormTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 455);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.Name = "FormTrace";
            this.Text = "Zendelia Trace";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.cMenu.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherTrace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer100ms;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListBox listBoxTrace;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem menuTimeNull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuAbsTime;
        private System.Windows.Forms.ToolStripMenuItem menuRelTime;
        private System.Windows.Forms.ListBox listBoxSrc;
        private System.Windows.Forms.ToolStripStatusLabel labelFile;
        private System.Windows.Forms.ToolStripStatusLabel labelLine;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileLoadTrace;
        private System.Windows.Forms.OpenFileDialog openFileDialogTrace;
        private System.IO.FileSystemWatcher fileSystemWatcherTrace;
        private System.Windows.Forms.CheckedListBox cListBoxFilter;
        private System.Windows.Forms.ToolStripStatusLabel labelStat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuAutoScroll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuFileExpClipb;
    }
}
