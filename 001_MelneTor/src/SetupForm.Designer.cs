namespace MelneTor
    {
    partial class SetupForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.comboBoxProfil = new System.Windows.Forms.ComboBox();
            this.groupBoxProfil = new System.Windows.Forms.GroupBox();
            this.checkBoxDouble = new System.Windows.Forms.CheckBox();
            this.numUserKey2 = new System.Windows.Forms.NumericUpDown();
            this.labelSysCode2 = new System.Windows.Forms.Label();
            this.buttonSysCodeEnter2 = new System.Windows.Forms.Button();
            this.textBoxSysCode2 = new System.Windows.Forms.TextBox();
            this.numUserKey1 = new System.Windows.Forms.NumericUpDown();
            this.labelSysPath = new System.Windows.Forms.Label();
            this.buttonSysPathBrowse = new System.Windows.Forms.Button();
            this.textBoxSysPath = new System.Windows.Forms.TextBox();
            this.labelSysCode1 = new System.Windows.Forms.Label();
            this.buttonSysCodeEnter1 = new System.Windows.Forms.Button();
            this.textBoxSysCode1 = new System.Windows.Forms.TextBox();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelProfilName = new System.Windows.Forms.Label();
            this.groupBoxProfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserKey2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserKey1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxProfil
            // 
            this.comboBoxProfil.FormattingEnabled = true;
            this.comboBoxProfil.Location = new System.Drawing.Point(18, 25);
            this.comboBoxProfil.Name = "comboBoxProfil";
            this.comboBoxProfil.Size = new System.Drawing.Size(171, 21);
            this.comboBoxProfil.TabIndex = 2;
            this.comboBoxProfil.SelectedIndexChanged += new System.EventHandler(this.comboBoxProfil_SelectedIndexChanged);
            this.comboBoxProfil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxProfil_KeyPress);
            // 
            // groupBoxProfil
            // 
            this.groupBoxProfil.Controls.Add(this.checkBoxDouble);
            this.groupBoxProfil.Controls.Add(this.numUserKey2);
            this.groupBoxProfil.Controls.Add(this.labelSysCode2);
            this.groupBoxProfil.Controls.Add(this.buttonSysCodeEnter2);
            this.groupBoxProfil.Controls.Add(this.textBoxSysCode2);
            this.groupBoxProfil.Controls.Add(this.numUserKey1);
            this.groupBoxProfil.Controls.Add(this.labelSysPath);
            this.groupBoxProfil.Controls.Add(this.buttonSysPathBrowse);
            this.groupBoxProfil.Controls.Add(this.textBoxSysPath);
            this.groupBoxProfil.Controls.Add(this.labelSysCode1);
            this.groupBoxProfil.Controls.Add(this.buttonSysCodeEnter1);
            this.groupBoxProfil.Controls.Add(this.textBoxSysCode1);
            this.groupBoxProfil.Location = new System.Drawing.Point(12, 63);
            this.groupBoxProfil.Name = "groupBoxProfil";
            this.groupBoxProfil.Size = new System.Drawing.Size(286, 228);
            this.groupBoxProfil.TabIndex = 3;
            this.groupBoxProfil.TabStop = false;
            this.groupBoxProfil.Text = "Profil";
            // 
            // checkBoxDouble
            // 
            this.checkBoxDouble.AutoSize = true;
            this.checkBoxDouble.Location = new System.Drawing.Point(41, 19);
            this.checkBoxDouble.Name = "checkBoxDouble";
            this.checkBoxDouble.Size = new System.Drawing.Size(119, 17);
            this.checkBoxDouble.TabIndex = 13;
            this.checkBoxDouble.Text = "Kétnormás rendszer";
            this.checkBoxDouble.UseVisualStyleBackColor = true;
            this.checkBoxDouble.Visible = false;
            this.checkBoxDouble.CheckedChanged += new System.EventHandler(this.checkBoxDouble_CheckedChanged);
            // 
            // numUserKey2
            // 
            this.numUserKey2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numUserKey2.ForeColor = System.Drawing.Color.Red;
            this.numUserKey2.Hexadecimal = true;
            this.numUserKey2.Location = new System.Drawing.Point(202, 125);
            this.numUserKey2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUserKey2.Name = "numUserKey2";
            this.numUserKey2.Size = new System.Drawing.Size(73, 22);
            this.numUserKey2.TabIndex = 4;
            this.numUserKey2.Visible = false;
            this.numUserKey2.ValueChanged += new System.EventHandler(this.numUserKey2_ValueChanged);
            // 
            // labelSysCode2
            // 
            this.labelSysCode2.AutoSize = true;
            this.labelSysCode2.Location = new System.Drawing.Point(42, 108);
            this.labelSysCode2.Name = "labelSysCode2";
            this.labelSysCode2.Size = new System.Drawing.Size(85, 13);
            this.labelSysCode2.TabIndex = 11;
            this.labelSysCode2.Text = "Rendszer kód 2.";
            this.labelSysCode2.Visible = false;
            // 
            // buttonSysCodeEnter2
            // 
            this.buttonSysCodeEnter2.Image = ((System.Drawing.Image)(resources.GetObject("buttonSysCodeEnter2.Image")));
            this.buttonSysCodeEnter2.Location = new System.Drawing.Point(6, 120);
            this.buttonSysCodeEnter2.Name = "buttonSysCodeEnter2";
            this.buttonSysCodeEnter2.Size = new System.Drawing.Size(30, 30);
            this.buttonSysCodeEnter2.TabIndex = 5;
            this.buttonSysCodeEnter2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSysCodeEnter2.UseVisualStyleBackColor = true;
            this.buttonSysCodeEnter2.Visible = false;
            this.buttonSysCodeEnter2.Click += new System.EventHandler(this.buttonSysCodeEnter2_Click);
            // 
            // textBoxSysCode2
            // 
            this.textBoxSysCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxSysCode2.Location = new System.Drawing.Point(41, 124);
            this.textBoxSysCode2.MaxLength = 14;
            this.textBoxSysCode2.Name = "textBoxSysCode2";
            this.textBoxSysCode2.Size = new System.Drawing.Size(136, 22);
            this.textBoxSysCode2.TabIndex = 3;
            this.textBoxSysCode2.Visible = false;
            // 
            // numUserKey1
            // 
            this.numUserKey1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numUserKey1.ForeColor = System.Drawing.Color.Red;
            this.numUserKey1.Hexadecimal = true;
            this.numUserKey1.Location = new System.Drawing.Point(202, 71);
            this.numUserKey1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUserKey1.Name = "numUserKey1";
            this.numUserKey1.Size = new System.Drawing.Size(73, 22);
            this.numUserKey1.TabIndex = 1;
            this.numUserKey1.ValueChanged += new System.EventHandler(this.numUserKey1_ValueChanged);
            // 
            // labelSysPath
            // 
            this.labelSysPath.AutoSize = true;
            this.labelSysPath.Location = new System.Drawing.Point(6, 172);
            this.labelSysPath.Name = "labelSysPath";
            this.labelSysPath.Size = new System.Drawing.Size(109, 13);
            this.labelSysPath.TabIndex = 5;
            this.labelSysPath.Text = "Ügyfél fájlok utvonala";
            // 
            // buttonSysPathBrowse
            // 
            this.buttonSysPathBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonSysPathBrowse.Image")));
            this.buttonSysPathBrowse.Location = new System.Drawing.Point(245, 182);
            this.buttonSysPathBrowse.Name = "buttonSysPathBrowse";
            this.buttonSysPathBrowse.Size = new System.Drawing.Size(30, 30);
            this.buttonSysPathBrowse.TabIndex = 7;
            this.buttonSysPathBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSysPathBrowse.UseVisualStyleBackColor = true;
            this.buttonSysPathBrowse.Click += new System.EventHandler(this.buttonSysPathBrowse_Click);
            // 
            // textBoxSysPath
            // 
            this.textBoxSysPath.Location = new System.Drawing.Point(6, 188);
            this.textBoxSysPath.Name = "textBoxSysPath";
            this.textBoxSysPath.Size = new System.Drawing.Size(215, 20);
            this.textBoxSysPath.TabIndex = 6;
            // 
            // labelSysCode1
            // 
            this.labelSysCode1.AutoSize = true;
            this.labelSysCode1.Location = new System.Drawing.Point(38, 55);
            this.labelSysCode1.Name = "labelSysCode1";
            this.labelSysCode1.Size = new System.Drawing.Size(85, 13);
            this.labelSysCode1.TabIndex = 2;
            this.labelSysCode1.Text = "Rendszer kód 1.";
            // 
            // buttonSysCodeEnter1
            // 
            this.buttonSysCodeEnter1.FlatAppearance.BorderSize = 0;
            this.buttonSysCodeEnter1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSysCodeEnter1.Image")));
            this.buttonSysCodeEnter1.Location = new System.Drawing.Point(6, 66);
            this.buttonSysCodeEnter1.Name = "buttonSysCodeEnter1";
            this.buttonSysCodeEnter1.Size = new System.Drawing.Size(30, 30);
            this.buttonSysCodeEnter1.TabIndex = 2;
            this.buttonSysCodeEnter1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSysCodeEnter1.UseVisualStyleBackColor = true;
            this.buttonSysCodeEnter1.Click += new System.EventHandler(this.buttonSysCodeEnter1_Click);
            // 
            // textBoxSysCode1
            // 
            this.textBoxSysCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxSysCode1.Location = new System.Drawing.Point(41, 71);
            this.textBoxSysCode1.MaxLength = 14;
            this.textBoxSysCode1.Name = "textBoxSysCode1";
            this.textBoxSysCode1.Size = new System.Drawing.Size(136, 22);
            this.textBoxSysCode1.TabIndex = 0;
            // 
            // buttonDel
            // 
            this.buttonDel.Enabled = false;
            this.buttonDel.Image = ((System.Drawing.Image)(resources.GetObject("buttonDel.Image")));
            this.buttonDel.Location = new System.Drawing.Point(257, 19);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(30, 30);
            this.buttonDel.TabIndex = 5;
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Image = global::MelneTor.Properties.Resources.tick;
            this.buttonOk.Location = new System.Drawing.Point(77, 297);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 30);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.Location = new System.Drawing.Point(214, 19);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(30, 30);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Adja meg az ügyfélfájlok elérési útvonalát";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::MelneTor.Properties.Resources.cross;
            this.buttonCancel.Location = new System.Drawing.Point(158, 297);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 30);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Mégsem";
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelProfilName
            // 
            this.labelProfilName.AutoSize = true;
            this.labelProfilName.Location = new System.Drawing.Point(18, 9);
            this.labelProfilName.Name = "labelProfilName";
            this.labelProfilName.Size = new System.Drawing.Size(57, 13);
            this.labelProfilName.TabIndex = 8;
            this.labelProfilName.Text = "Profil neve";
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 333);
            this.Controls.Add(this.labelProfilName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.groupBoxProfil);
            this.Controls.Add(this.comboBoxProfil);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Profil kezelés";
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.groupBoxProfil.ResumeLayout(false);
            this.groupBoxProfil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserKey2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserKey1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxProfil;
        private System.Windows.Forms.GroupBox groupBoxProfil;
        private System.Windows.Forms.Button buttonSysCodeEnter1;
        private System.Windows.Forms.TextBox textBoxSysCode1;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Label labelSysPath;
        private System.Windows.Forms.Button buttonSysPathBrowse;
        private System.Windows.Forms.TextBox textBoxSysPath;
        private System.Windows.Forms.Label labelSysCode1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.NumericUpDown numUserKey1;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label labelSysCode2;
        private System.Windows.Forms.Button buttonSysCodeEnter2;
        private System.Windows.Forms.TextBox textBoxSysCode2;
        private System.Windows.Forms.NumericUpDown numUserKey2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox checkBoxDouble;
        private System.Windows.Forms.Label labelProfilName;
        }
    }
