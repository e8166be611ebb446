namespace MelneTor
{
    partial class AccontTablForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccontTablForm));
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.labelSelect = new System.Windows.Forms.Label();
            this.labelStartStop = new System.Windows.Forms.Label();
            this.freeTable = new Zendelia.Control.FreeTable();
            this.labelName = new System.Windows.Forms.Label();
            this.line1 = new Zendelia.Control.Line();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            this.SuspendLayout();
            // 
            // numStart
            // 
            this.numStart.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numStart.Location = new System.Drawing.Point(12, 9);
            this.numStart.Maximum = new decimal(new int[] {
            9500,
            0,
            0,
            0});
            this.numStart.Name = "numStart";
            this.numStart.ReadOnly = true;
            this.numStart.Size = new System.Drawing.Size(59, 20);
            this.numStart.TabIndex = 0;
            this.numStart.ValueChanged += new System.EventHandler(this.numStart_ValueChanged);
            // 
            // labelSelect
            // 
            this.labelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelect.AutoSize = true;
            this.labelSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSelect.Location = new System.Drawing.Point(9, 48);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(40, 16);
            this.labelSelect.TabIndex = 2;
            this.labelSelect.Text = "0001";
            this.labelSelect.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStartStop
            // 
            this.labelStartStop.AutoSize = true;
            this.labelStartStop.Location = new System.Drawing.Point(77, 11);
            this.labelStartStop.Name = "labelStartStop";
            this.labelStartStop.Size = new System.Drawing.Size(10, 13);
            this.labelStartStop.TabIndex = 1;
            this.labelStartStop.Text = "-";
            // 
            // freeTable
            // 
            this.freeTable.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.freeTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freeTable.Items = null;
            this.freeTable.ItemSize = 12;
            this.freeTable.Location = new System.Drawing.Point(12, 93);
            this.freeTable.Name = "freeTable";
            this.freeTable.NullNone = true;
            this.freeTable.SelectItem = 0;
            this.freeTable.ShowItemsLenght = 500;
            this.freeTable.Size = new System.Drawing.Size(242, 308);
            this.freeTable.TabIndex = 1;
            this.freeTable.TabStop = false;
            this.freeTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.freeTable_MouseDown);
            this.freeTable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freeTable_MouseMove);
            this.freeTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.freeTable_MouseClick);
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelName.Location = new System.Drawing.Point(58, 48);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(196, 42);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "-";
            // 
            // line1
            // 
            this.line1.GradientCenter = true;
            this.line1.GradientColor1 = System.Drawing.SystemColors.ControlDarkDark;
            this.line1.GradientColor2 = System.Drawing.SystemColors.ControlDark;
            this.line1.GradientMode = default(Zendelia.Control.DirModes);
            this.line1.LabelText = null;
            this.line1.LineMode = System.Windows.Forms.DockStyle.Top;
            this.line1.Location = new System.Drawing.Point(12, 35);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(242, 10);
            this.line1.TabIndex = 5;
            this.line1.TabStop = false;
            // 
            // AccontTablForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 413);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelStartStop);
            this.Controls.Add(this.labelSelect);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.freeTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccontTablForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AccontTablForm";
            this.Load += new System.EventHandler(this.AccontTablForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zendelia.Control.FreeTable freeTable;
        private System.Windows.Forms.NumericUpDown numStart;
        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.Label labelStartStop;
        private System.Windows.Forms.Label labelName;
        private Zendelia.Control.Line line1;
    }
}
