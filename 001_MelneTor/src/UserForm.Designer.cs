namespace MelneTor
{
    partial class UserForm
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
            this.groupBoxUser = new System.Windows.Forms.GroupBox();
            this.labelUserInfoFile = new System.Windows.Forms.Label();
            this.buttonToTxt = new System.Windows.Forms.Button();
            this.buttonFromTxt = new System.Windows.Forms.Button();
            this.labelUserAccont = new System.Windows.Forms.Label();
            this.buttonUserTabl = new System.Windows.Forms.Button();
            this.textBoxUserInfo = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPattern = new System.Windows.Forms.Label();
            this.txtUserPattern = new System.Windows.Forms.Label();
            this.groupBoxPattern = new System.Windows.Forms.GroupBox();
            this.buttonLoadFromPatt = new System.Windows.Forms.Button();
            this.buttonEditRegs = new System.Windows.Forms.Button();
            this.openFileDialogTxt = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogPattern = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogTxt = new System.Windows.Forms.SaveFileDialog();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxUser.SuspendLayout();
            this.groupBoxPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUser
            // 
            this.groupBoxUser.Controls.Add(this.labelUserInfoFile);
            this.groupBoxUser.Controls.Add(this.buttonToTxt);
            this.groupBoxUser.Controls.Add(this.buttonFromTxt);
            this.groupBoxUser.Controls.Add(this.labelUserAccont);
            this.groupBoxUser.Controls.Add(this.buttonUserTabl);
            this.groupBoxUser.Controls.Add(this.textBoxUserInfo);
            this.groupBoxUser.Controls.Add(this.textBoxUserName);
            this.groupBoxUser.Location = new System.Drawing.Point(12, 12);
            this.groupBoxUser.Name = "groupBoxUser";
            this.groupBoxUser.Size = new System.Drawing.Size(508, 240);
            this.groupBoxUser.TabIndex = 3;
            this.groupBoxUser.TabStop = false;
            this.groupBoxUser.Text = "User";
            // 
            // labelUserInfoFile
            // 
            this.labelUserInfoFile.AutoSize = true;
            this.labelUserInfoFile.Location = new System.Drawing.Point(229, 213);
            this.labelUserInfoFile.Name = "labelUserInfoFile";
            this.labelUserInfoFile.Size = new System.Drawing.Size(85, 13);
            this.labelUserInfoFile.TabIndex = 6;
            this.labelUserInfoFile.Text = "labelUserInfoFile";
            // 
            // buttonToTxt
            // 
            this.buttonToTxt.Image = global::MelneTor.Properties.Resources.page_save;
            this.buttonToTxt.Location = new System.Drawing.Point(123, 204);
            this.buttonToTxt.Name = "buttonToTxt";
            this.buttonToTxt.Size = new System.Drawing.Size(100, 30);
            this.buttonToTxt.TabIndex = 3;
            this.buttonToTxt.Text = "Save TXT";
            this.buttonToTxt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonToTxt.UseVisualStyleBackColor = true;
            this.buttonToTxt.Click += new System.EventHandler(this.buttonToTxt_Click);
            // 
            // buttonFromTxt
            // 
            this.buttonFromTxt.Image = global::MelneTor.Properties.Resources.page_find;
            this.buttonFromTxt.Location = new System.Drawing.Point(17, 204);
            this.buttonFromTxt.Name = "buttonFromTxt";
            this.buttonFromTxt.Size = new System.Drawing.Size(100, 30);
            this.buttonFromTxt.TabIndex = 2;
            this.buttonFromTxt.Text = "Load TXT";
            this.buttonFromTxt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFromTxt.UseVisualStyleBackColor = true;
            this.buttonFromTxt.Click += new System.EventHandler(this.buttonFromText_Click);
            // 
            // labelUserAccont
            // 
            this.labelUserAccont.AutoSize = true;
            this.labelUserAccont.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUserAccont.Location = new System.Drawing.Point(49, 21);
            this.labelUserAccont.Name = "labelUserAccont";
            this.labelUserAccont.Size = new System.Drawing.Size(54, 24);
            this.labelUserAccont.TabIndex = 5;
            this.labelUserAccont.Text = "0000";
            // 
            // buttonUserTabl
            // 
            this.buttonUserTabl.Image = global::MelneTor.Properties.Resources.magnifier;
            this.buttonUserTabl.Location = new System.Drawing.Point(17, 19);
            this.buttonUserTabl.Name = "buttonUserTabl";
            this.buttonUserTabl.Size = new System.Drawing.Size(30, 30);
            this.buttonUserTabl.TabIndex = 4;
            this.buttonUserTabl.UseVisualStyleBackColor = true;
            this.buttonUserTabl.Click += new System.EventHandler(this.buttonUserTabl_Click);
            // 
            // textBoxUserInfo
            // 
            this.textBoxUserInfo.AcceptsReturn = true;
            this.textBoxUserInfo.AcceptsTab = true;
            this.textBoxUserInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxUserInfo.Location = new System.Drawing.Point(17, 55);
            this.textBoxUserInfo.Multiline = true;
            this.textBoxUserInfo.Name = "textBoxUserInfo";
            this.textBoxUserInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxUserInfo.Size = new System.Drawing.Size(471, 143);
            this.textBoxUserInfo.TabIndex = 1;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(112, 25);
            this.textBoxUserName.MaxLength = 80;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(376, 20);
            this.textBoxUserName.TabIndex = 0;
            // 
            // labelPattern
            // 
            this.labelPattern.AutoEllipsis = true;
            this.labelPattern.Location = new System.Drawing.Point(14, 22);
            this.labelPattern.Name = "labelPattern";
            this.labelPattern.Size = new System.Drawing.Size(89, 23);
            this.labelPattern.TabIndex = 2;
            this.labelPattern.Text = "labelPattern";
            // 
            // txtUserPattern
            // 
            this.txtUserPattern.AutoEllipsis = true;
            this.txtUserPattern.Location = new System.Drawing.Point(109, 22);
            this.txtUserPattern.Name = "txtUserPattern";
            this.txtUserPattern.Size = new System.Drawing.Size(167, 18);
            this.txtUserPattern.TabIndex = 3;
            this.txtUserPattern.Text = "txtUserPattern";
            // 
            // groupBoxPattern
            // 
            this.groupBoxPattern.Controls.Add(this.buttonLoadFromPatt);
            this.groupBoxPattern.Controls.Add(this.txtUserPattern);
            this.groupBoxPattern.Controls.Add(this.labelPattern);
            this.groupBoxPattern.Controls.Add(this.buttonEditRegs);
            this.groupBoxPattern.Location = new System.Drawing.Point(12, 258);
            this.groupBoxPattern.Name = "groupBoxPattern";
            this.groupBoxPattern.Size = new System.Drawing.Size(508, 55);
            this.groupBoxPattern.TabIndex = 2;
            this.groupBoxPattern.TabStop = false;
            this.groupBoxPattern.Text = "Pattern";
            // 
            // buttonLoadFromPatt
            // 
            this.buttonLoadFromPatt.Image = global::MelneTor.Properties.Resources.table_go;
            this.buttonLoadFromPatt.Location = new System.Drawing.Point(282, 17);
            this.buttonLoadFromPatt.Name = "buttonLoadFromPatt";
            this.buttonLoadFromPatt.Size = new System.Drawing.Size(100, 30);
            this.buttonLoadFromPatt.TabIndex = 0;
            this.buttonLoadFromPatt.Text = "Load patt";
            this.buttonLoadFromPatt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonLoadFromPatt.UseVisualStyleBackColor = true;
            this.buttonLoadFromPatt.Click += new System.EventHandler(this.buttonLoadFromPatt_Click);
            // 
            // buttonEditRegs
            // 
            this.buttonEditRegs.Image = global::MelneTor.Properties.Resources.table_edit;
            this.buttonEditRegs.Location = new System.Drawing.Point(388, 17);
            this.buttonEditRegs.Name = "buttonEditRegs";
            this.buttonEditRegs.Size = new System.Drawing.Size(100, 30);
            this.buttonEditRegs.TabIndex = 1;
            this.buttonEditRegs.Text = "Edit Reg";
            this.buttonEditRegs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEditRegs.UseVisualStyleBackColor = true;
            this.buttonEditRegs.Click += new System.EventHandler(this.buttonEditRegs_Click);
            // 
            // openFileDialogTxt
            // 
            this.openFileDialogTxt.DefaultExt = "txt";
            this.openFileDialogTxt.Filter = "UTF-8 Text (*.txt)|*.txt";
            this.openFileDialogTxt.Title = "Text load";
            // 
            // openFileDialogPattern
            // 
            this.openFileDialogPattern.DefaultExt = "xpatt";
            this.openFileDialogPattern.Filter = "XML Pattern (*.xpatt)|*.xpatt";
            this.openFileDialogPattern.Title = "Open Pattern";
            // 
            // saveFileDialogTxt
            // 
            this.saveFileDialogTxt.DefaultExt = "txt";
            this.saveFileDialogTxt.Filter = "UTF-8 Text (*.txt)|*.txt";
            this.saveFileDialogTxt.Title = "Save Text";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = global::MelneTor.Properties.Resources.tick;
            this.buttonOK.Location = new System.Drawing.Point(294, 328);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(170, 30);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OkSave";
            this.buttonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::MelneTor.Properties.Resources.cross;
            this.buttonCancel.Location = new System.Drawing.Point(470, 328);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(30, 30);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // UserForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(532, 370);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxPattern);
            this.Controls.Add(this.groupBoxUser);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "userForm";
            this.groupBoxUser.ResumeLayout(false);
            this.groupBoxUser.PerformLayout();
            this.groupBoxPattern.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxUser;
        private System.Windows.Forms.GroupBox groupBoxPattern;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxUserInfo;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Button buttonEditRegs;
        private System.Windows.Forms.Button buttonUserTabl;
        private System.Windows.Forms.Label txtUserPattern;
        private System.Windows.Forms.Label labelPattern;
        private System.Windows.Forms.Label labelUserAccont;
        private System.Windows.Forms.OpenFileDialog openFileDialogTxt;
        private System.Windows.Forms.Button buttonLoadFromPatt;
        private System.Windows.Forms.OpenFileDialog openFileDialogPattern;
        private System.Windows.Forms.Button buttonToTxt;
        private System.Windows.Forms.Button buttonFromTxt;
        private System.Windows.Forms.SaveFileDialog saveFileDialogTxt;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelUserInfoFile;
    }
}
