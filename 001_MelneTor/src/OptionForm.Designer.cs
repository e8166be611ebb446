namespace MelneTor
{
    partial class OptionForm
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

        private void InitializeComponent()
        {
            this.groupBoxWorking = new System.Windows.Forms.GroupBox();
            this.checkBoxHwMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxUsePass = new System.Windows.Forms.CheckBox();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.checkBoxWarningLog = new System.Windows.Forms.CheckBox();
            this.checkBoxMsgLog = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
            this.labelLngInfo = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.groupBoxWorking.SuspendLayout();
            this.groupBoxLog.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxWorking
            // 
            this.groupBoxWorking.Controls.Add(this.checkBoxHwMenu);
            this.groupBoxWorking.Controls.Add(this.checkBoxUsePass);
            this.groupBoxWorking.Location = new System.Drawing.Point(12, 12);
            this.groupBoxWorking.Name = "groupBoxWorking";
            this.groupBoxWorking.Size = new System.Drawing.Size(215, 94);
            this.groupBoxWorking.TabIndex = 2;
            this.groupBoxWorking.TabStop = false;
            this.groupBoxWorking.Text = "Működés";
            // 
            // checkBoxHwMenu
            // 
            this.checkBoxHwMenu.AutoSize = true;
            this.checkBoxHwMenu.Checked = true;
            this.checkBoxHwMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHwMenu.Location = new System.Drawing.Point(6, 52);
            this.checkBoxHwMenu.Name = "checkBoxHwMenu";
            this.checkBoxHwMenu.Size = new System.Drawing.Size(110, 17);
            this.checkBoxHwMenu.TabIndex = 1;
            this.checkBoxHwMenu.Text = "Enable HW menu";
            this.checkBoxHwMenu.UseVisualStyleBackColor = true;
            this.checkBoxHwMenu.CheckedChanged += new System.EventHandler(this.checkBoxHwMenu_CheckedChanged);
            // 
            // checkBoxUsePass
            // 
            this.checkBoxUsePass.AutoSize = true;
            this.checkBoxUsePass.Checked = true;
            this.checkBoxUsePass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUsePass.Location = new System.Drawing.Point(6, 29);
            this.checkBoxUsePass.Name = "checkBoxUsePass";
            this.checkBoxUsePass.Size = new System.Drawing.Size(115, 17);
            this.checkBoxUsePass.TabIndex = 0;
            this.checkBoxUsePass.Text = "Jelszavas védelem";
            this.checkBoxUsePass.UseVisualStyleBackColor = true;
            this.checkBoxUsePass.CheckedChanged += new System.EventHandler(this.checkBoxUsePass_CheckedChanged);
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.checkBoxWarningLog);
            this.groupBoxLog.Controls.Add(this.checkBoxMsgLog);
            this.groupBoxLog.Location = new System.Drawing.Point(12, 112);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(215, 80);
            this.groupBoxLog.TabIndex = 3;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Napló";
            // 
            // checkBoxWarningLog
            // 
            this.checkBoxWarningLog.AutoSize = true;
            this.checkBoxWarningLog.Checked = true;
            this.checkBoxWarningLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWarningLog.Location = new System.Drawing.Point(6, 57);
            this.checkBoxWarningLog.Name = "checkBoxWarningLog";
            this.checkBoxWarningLog.Size = new System.Drawing.Size(185, 17);
            this.checkBoxWarningLog.TabIndex = 1;
            this.checkBoxWarningLog.Text = "Figyelmeztetések (kék) naplózása";
            this.checkBoxWarningLog.UseVisualStyleBackColor = true;
            this.checkBoxWarningLog.Click += new System.EventHandler(this.checkBoxWarningLog_Click);
            // 
            // checkBoxMsgLog
            // 
            this.checkBoxMsgLog.AutoSize = true;
            this.checkBoxMsgLog.Checked = true;
            this.checkBoxMsgLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMsgLog.Location = new System.Drawing.Point(6, 34);
            this.checkBoxMsgLog.Name = "checkBoxMsgLog";
            this.checkBoxMsgLog.Size = new System.Drawing.Size(184, 17);
            this.checkBoxMsgLog.TabIndex = 0;
            this.checkBoxMsgLog.Text = "Megjegyzések (fekete) naplózása";
            this.checkBoxMsgLog.UseVisualStyleBackColor = true;
            this.checkBoxMsgLog.Click += new System.EventHandler(this.checkBoxMsgLog_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Image = global::MelneTor.Properties.Resources.tick;
            this.buttonOk.Location = new System.Drawing.Point(39, 285);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 30);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::MelneTor.Properties.Resources.cross;
            this.buttonCancel.Location = new System.Drawing.Point(120, 285);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 30);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Mégsem";
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.labelLngInfo);
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxLanguage.Location = new System.Drawing.Point(12, 198);
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.Size = new System.Drawing.Size(208, 81);
            this.groupBoxLanguage.TabIndex = 4;
            this.groupBoxLanguage.TabStop = false;
            this.groupBoxLanguage.Text = "Nyelv";
            // 
            // labelLngInfo
            // 
            this.labelLngInfo.AutoEllipsis = true;
            this.labelLngInfo.ForeColor = System.Drawing.Color.Red;
            this.labelLngInfo.Location = new System.Drawing.Point(6, 43);
            this.labelLngInfo.Name = "labelLngInfo";
            this.labelLngInfo.Size = new System.Drawing.Size(196, 35);
            this.labelLngInfo.TabIndex = 1;
            this.labelLngInfo.Text = "Nyelvváltás után a program újraindul !";
            this.labelLngInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(27, 19);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(156, 21);
            this.comboBoxLanguage.TabIndex = 0;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // OptionForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(239, 327);
            this.Controls.Add(this.groupBoxLanguage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxLog);
            this.Controls.Add(this.groupBoxWorking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opciók";
            this.groupBoxWorking.ResumeLayout(false);
            this.groupBoxWorking.PerformLayout();
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            this.groupBoxLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxWorking;
        private System.Windows.Forms.CheckBox checkBoxUsePass;
        private System.Windows.Forms.GroupBox groupBoxLog;
        private System.Windows.Forms.CheckBox checkBoxWarningLog;
        private System.Windows.Forms.CheckBox checkBoxMsgLog;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLngInfo;
        private System.Windows.Forms.CheckBox checkBoxHwMenu;
    }
}
