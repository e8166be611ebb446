/*
 * Lets the user pick a language in a small fixed dialog. Choosing an entry stores that culture's
 * name and enables Ok, which closes the form so the caller can read Lng.
 */
namespace MelneTor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class InicLngForm : Form
    {
        private IContainer components;
        private string lng;
        private ComboBox comboBoxLng;
        private Button buttonOk;
        private PictureBox pictureBox;

        public InicLngForm()
        {
            this.InitializeComponent();
            this.comboBoxLng.Items.AddRange(OptionForm.getLanguages());
            if (this.comboBoxLng.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, so lng is filled and Ok enabled
                // before the form is shown.
                this.comboBoxLng.SelectedIndex = 0;
            }
        }

        private void comboBoxLng_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on OptionForm.cultures matching the order of the names from getLanguages.
            this.lng = OptionForm.cultures[this.comboBoxLng.SelectedIndex].Name;
            this.buttonOk.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxLng = new ComboBox();
            this.buttonOk = new Button();
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            base.SuspendLayout();
            this.comboBoxLng.FormattingEnabled = true;
            this.comboBoxLng.Location = new System.Drawing.Point(0x63, 0x15);
            this.comboBoxLng.Name = "comboBoxLng";
            this.comboBoxLng.Size = new System.Drawing.Size(0xb5, 0x15);
            this.comboBoxLng.TabIndex = 2;
            this.comboBoxLng.SelectedIndexChanged += new EventHandler(this.comboBoxLng_SelectedIndexChanged);
            this.buttonOk.Enabled = false;
            this.buttonOk.Image = Properties.Resources.accept;
            this.buttonOk.Location = new System.Drawing.Point(140, 0x30);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(100, 30);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.pictureBox.Image = Properties.Resources.wi0064_48x48;
            this.pictureBox.Location = new System.Drawing.Point(0x16, 0x15);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(0x30, 0x30);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            base.AcceptButton = this.buttonOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x137, 90);
            base.ControlBox = false;
            base.Controls.Add(this.comboBoxLng);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.pictureBox);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "InicLngForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Language setting";
            ((ISupportInitialize)this.pictureBox).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null when the list is empty.
        /// </summary>
        public string Lng
        {
            get
            {
                return this.lng;
            }
        }
    }
}
