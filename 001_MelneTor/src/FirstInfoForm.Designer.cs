namespace MelneTor
{
    partial class FirstInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstInfoForm));
            this.buttonEditProfil = new System.Windows.Forms.Button();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.buttonMail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonEditProfil
            // 
            this.buttonEditProfil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this.buttonEditProfil.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonEditProfil.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditProfil.Image")));
            this.buttonEditProfil.Location = new System.Drawing.Point(293, 154);
            this.buttonEditProfil.Name = "buttonEditProfil";
            this.buttonEditProfil.Size = new System.Drawing.Size(141, 30);
            this.buttonEditProfil.TabIndex = 0;
            this.buttonEditProfil.Text = "Profil létrehozás";
            this.buttonEditProfil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEditProfil.UseVisualStyleBackColor = true;
            this.buttonEditProfil.Click += new System.EventHandler(this.buttonEditProfil_Click);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.AcceptsReturn = true;
            this.textBoxInfo.AcceptsTab = true;
            this.textBoxInfo.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxInfo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textBoxInfo.HideSelection = false;
            this.textBoxInfo.Location = new System.Drawing.Point(12, 12);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(422, 136);
            this.textBoxInfo.TabIndex = 2;
            this.textBoxInfo.TabStop = false;
            this.textBoxInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonMail
            // 
            this.buttonMail.Image = ((System.Drawing.Image)(resources.GetObject("buttonMail.Image")));
            this.buttonMail.Location = new System.Drawing.Point(12, 154);
            this.buttonMail.Name = "buttonMail";
            this.buttonMail.Size = new System.Drawing.Size(225, 30);
            this.buttonMail.TabIndex = 1;
            this.buttonMail.Text = "mail";
            this.buttonMail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMail.UseVisualStyleBackColor = true;
            this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
            // 
            // FirstInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 193);
            this.Controls.Add(this.buttonMail);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.buttonEditProfil);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstInfoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Első indítás";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonEditProfil;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Button buttonMail;
    }
}
