namespace Zendelia.Register
{
    partial class RegEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Zendelia.Control.OutlookBarButton outlookBarButton1 = new Zendelia.Control.OutlookBarButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegEditForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.outlookBar = new Zendelia.Control.OutlookBar();
            this.line2 = new Zendelia.Control.Line();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsButton_Ok = new System.Windows.Forms.ToolStripButton();
            this.tsButton_Cancel = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButton_ResetAll = new System.Windows.Forms.ToolStripButton();
            this.tsButton_EditDialog = new System.Windows.Forms.ToolStripButton();
            this.tsButton_Pattern = new System.Windows.Forms.ToolStripSplitButton();
            this.tsMenu_Patt_LoadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Patt_LoadRef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Patt_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.regPropertyGrid = new RegPropertyGrid();
            this.line1 = new Zendelia.Control.Line();
            this.openFileDialogPattern = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogPattern = new System.Windows.Forms.SaveFileDialog();
            this.tsMenu_AbsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.outlookBar);
            this.splitContainer1.Panel1.Controls.Add(this.line2);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.regPropertyGrid);
            this.splitContainer1.Panel2.Controls.Add(this.line1);
            this.splitContainer1.Size = new System.Drawing.Size(592, 274);
            this.splitContainer1.SplitterDistance = 197;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // outlookBar
            // 
            this.outlookBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.outlookBar.ButtonHeight = 30;
            this.outlookBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.outlookBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.outlookBar.ForeColor = System.Drawing.Color.SteelBlue;
            this.outlookBar.GradientButtonHoverDark = System.Drawing.SystemColors.ControlDark;
            this.outlookBar.GradientButtonHoverLight = System.Drawing.SystemColors.ControlLight;
            this.outlookBar.GradientButtonNormalDark = System.Drawing.SystemColors.Control;
            this.outlookBar.GradientButtonNormalLight = System.Drawing.SystemColors.ControlLightLight;
            this.outlookBar.GradientButtonSelectedDark = System.Drawing.Color.FromArgb(239, 150, 21);
            this.outlookBar.GradientButtonSelectedLight = System.Drawing.Color.FromArgb(251, 230, 148);
            this.outlookBar.Location = new System.Drawing.Point(0, 20);
            this.outlookBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.outlookBar.Name = "outlookBar";
            outlookBarButton1.Enabled = true;
            outlookBarButton1.Image = ((System.Drawing.Bitmap)(resources.GetObject("outlookBarButton1.Image")));
            outlookBarButton1.Tag = null;
            outlookBarButton1.Text = "Menu_Filters";
            this.outlookBar.SelectedButton = outlookBarButton1;
            this.outlookBar.Size = new System.Drawing.Size(197, 221);
            this.outlookBar.TabIndex = 0;
            this.outlookBar.TabStop = false;
            this.outlookBar.Click += new Zendelia.Control.OutlookBar.ButtonClickEventHandler(this.outlookBar_Click);
            // 
            // line2
            // 
            this.line2.Dock = System.Windows.Forms.DockStyle.Top;
            this.line2.ForeColor = System.Drawing.Color.SteelBlue;
            this.line2.GradientColor1 = System.Drawing.SystemColors.ControlDark;
            this.line2.GradientColor2 = System.Drawing.SystemColors.Control;
            this.line2.LabelText = "Témak";
            this.line2.Location = new System.Drawing.Point(0, 0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(197, 20);
            this.line2.TabIndex = 2;
            this.line2.TabStop = false;
            this.line2.TextAlign = Zendelia.Control.TextAligns.Center;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButton_Ok,
            this.tsButton_Cancel,
            this.tsSeparator1,
            this.tsButton_ResetAll,
            this.tsButton_EditDialog,
            this.tsButton_Pattern});
            this.toolStrip.Location = new System.Drawing.Point(0, 241);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip.Size = new System.Drawing.Size(197, 33);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsButton_Ok
            // 
            this.tsButton_Ok.AutoToolTip = false;
            this.tsButton_Ok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Ok.Image = ((System.Drawing.Image)(resources.GetObject("tsButton_Ok.Image")));
            this.tsButton_Ok.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Ok.Name = "tsButton_Ok";
            this.tsButton_Ok.Padding = new System.Windows.Forms.Padding(5);
            this.tsButton_Ok.Size = new System.Drawing.Size(30, 30);
            this.tsButton_Ok.Click += new System.EventHandler(this.tsButton_Ok_Click);
            // 
            // tsButton_Cancel
            // 
            this.tsButton_Cancel.AutoToolTip = false;
            this.tsButton_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("tsButton_Cancel.Image")));
            this.tsButton_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Cancel.Name = "tsButton_Cancel";
            this.tsButton_Cancel.Padding = new System.Windows.Forms.Padding(5);
            this.tsButton_Cancel.Size = new System.Drawing.Size(30, 30);
            this.tsButton_Cancel.Click += new System.EventHandler(this.tsButton_Cancel_Click);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // tsButton_ResetAll
            // 
            this.tsButton_ResetAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_ResetAll.AutoToolTip = false;
            this.tsButton_ResetAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_ResetAll.Image = ((System.Drawing.Image)(resources.GetObject("tsButton_ResetAll.Image")));
            this.tsButton_ResetAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_ResetAll.Name = "tsButton_ResetAll";
            this.tsButton_ResetAll.Size = new System.Drawing.Size(23, 30);
            this.tsButton_ResetAll.Click += new System.EventHandler(this.tsButton_ResetAll_Click);
            // 
            // tsButton_EditDialog
            // 
            this.tsButton_EditDialog.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButton_EditDialog.AutoToolTip = false;
            this.tsButton_EditDialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_EditDialog.Enabled = false;
            this.tsButton_EditDialog.Image = ((System.Drawing.Image)(resources.GetObject("tsButton_EditDialog.Image")));
            this.tsButton_EditDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_EditDialog.Name = "tsButton_EditDialog";
            this.tsButton_EditDialog.Padding = new System.Windows.Forms.Padding(5);
            this.tsButton_EditDialog.Size = new System.Drawing.Size(30, 30);
            // 
            // tsButton_Pattern
            // 
            this.tsButton_Pattern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButton_Pattern.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Patt_LoadAll,
            this.tsMenu_Patt_LoadRef,
            this.toolStripSeparator1,
            this.tsMenu_Patt_Save,
            this.toolStripSeparator2,
            this.tsMenu_AbsDefault});
            this.tsButton_Pattern.Image = global::Zendelia.Properties.Resources.star;
            this.tsButton_Pattern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButton_Pattern.Name = "tsButton_Pattern";
            this.tsButton_Pattern.Size = new System.Drawing.Size(32, 30);
            this.tsButton_Pattern.Text = "Minta betöltése";
            this.tsButton_Pattern.ToolTipText = "Minta betöltés, mentés";
            this.tsButton_Pattern.ButtonClick += new System.EventHandler(this.tsButton_Pattern_ButtonClick);
            // 
            // tsMenu_Patt_LoadAll
            // 
            this.tsMenu_Patt_LoadAll.Name = "tsMenu_Patt_LoadAll";
            this.tsMenu_Patt_LoadAll.Size = new System.Drawing.Size(217, 22);
            this.tsMenu_Patt_LoadAll.Text = "Értékek betöltése";
            this.tsMenu_Patt_LoadAll.Click += new System.EventHandler(this.tsMenu_Patt_LoadAll_Click);
            // 
            // tsMenu_Patt_LoadRef
            // 
            this.tsMenu_Patt_LoadRef.Name = "tsMenu_Patt_LoadRef";
            this.tsMenu_Patt_LoadRef.Size = new System.Drawing.Size(217, 22);
            this.tsMenu_Patt_LoadRef.Text = "Alapértelmezések betöltése";
            this.tsMenu_Patt_LoadRef.Click += new System.EventHandler(this.tsMenu_Patt_LoadRef_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // tsMenu_Patt_Save
            // 
            this.tsMenu_Patt_Save.Name = "tsMenu_Patt_Save";
            this.tsMenu_Patt_Save.Size = new System.Drawing.Size(217, 22);
            this.tsMenu_Patt_Save.Text = "Minta mentése";
            this.tsMenu_Patt_Save.Click += new System.EventHandler(this.tsMenu_Patt_Save_Click);
            // 
            // regPropertyGrid
            // 
            this.regPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.regPropertyGrid.Location = new System.Drawing.Point(0, 20);
            this.regPropertyGrid.Name = "regPropertyGrid";
            this.regPropertyGrid.SelectedObject = null;
            this.regPropertyGrid.Size = new System.Drawing.Size(391, 254);
            this.regPropertyGrid.TabIndex = 0;
            // 
            // line1
            // 
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.ForeColor = System.Drawing.Color.SteelBlue;
            this.line1.GradientColor1 = System.Drawing.SystemColors.ControlDark;
            this.line1.GradientColor2 = System.Drawing.SystemColors.Control;
            this.line1.LabelText = "Paraméterek";
            this.line1.Location = new System.Drawing.Point(0, 0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(391, 20);
            this.line1.TabIndex = 3;
            this.line1.TabStop = false;
            this.line1.TextAlign = Zendelia.Control.TextAligns.Center;
            // 
            // openFileDialogPattern
            // 
            this.openFileDialogPattern.DefaultExt = "xpatt";
            this.openFileDialogPattern.FileName = "openFileDialog1";
            this.openFileDialogPattern.Filter = "XML Pattern (*.xpatt)|*.xpatt";
            this.openFileDialogPattern.Title = "Open Pattern";
            // 
            // saveFileDialogPattern
            // 
            this.saveFileDialogPattern.DefaultExt = "xpatt";
            this.saveFileDialogPattern.Filter = "XML Pattern (*.xpatt)|*.xpatt";
            this.saveFileDialogPattern.Title = "Save Pattern";
            // 
            // tsMenu_AbsDefault
            // 
            this.tsMenu_AbsDefault.Name = "tsMenu_AbsDefault";
            this.tsMenu_AbsDefault.Size = new System.Drawing.Size(217, 22);
            this.tsMenu_AbsDefault.Text = "Gyári alapbeállítás";
            this.tsMenu_AbsDefault.Click += new System.EventHandler(this.tsMenu_AbsDefault_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(214, 6);
            // 
            // RegEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 274);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 300);
            this.Name = "RegEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegEditForm";
            this.Load += new System.EventHandler(this.editForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Zendelia.Control.OutlookBar outlookBar;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsButton_Ok;
        private System.Windows.Forms.ToolStripButton tsButton_Cancel;
        private System.Windows.Forms.ToolStripButton tsButton_EditDialog;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        private Zendelia.Control.Line line2;
        private Zendelia.Control.Line line1;
        private System.Windows.Forms.ToolStripButton tsButton_ResetAll;
        private RegPropertyGrid regPropertyGrid;
        private System.Windows.Forms.OpenFileDialog openFileDialogPattern;
        private System.Windows.Forms.SaveFileDialog saveFileDialogPattern;
        private System.Windows.Forms.ToolStripSplitButton tsButton_Pattern;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Patt_LoadAll;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Patt_LoadRef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Patt_Save;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AbsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
