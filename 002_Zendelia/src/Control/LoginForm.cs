/*
 * Asks for a password and keeps only its SHA256 hash as base64 text. With a null stored hash, any
 * entry, even an empty one, is accepted and its hash becomes Crypt. With a stored hash, only an
 * entry whose hash equals it closes the dialog with OK; otherwise the dialog stays open. Cancel
 * closes with DialogResult.Cancel and leaves Crypt null.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Zendelia.Resource;

namespace Zendelia.Control
{
    /// <summary>
    /// Password dialog. Without a hash it takes a new password; with one it closes OK only for the
    /// matching password. Only the hash (SHA256 of the UTF-8 text, base64) is kept, in Crypt.
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// Hash of the accepted entry, set only when the dialog closes with OK.
        /// </summary>
        public string Crypt;

        private string cryptPass;
        private LocalizeHelp loc = new LocalizeHelp("Rennovan");
        private Label labelPass = new Label();
        private TextBox textBoxPass = new TextBox();
        private Button buttonOk = new Button();
        private Button buttonCancel = new Button();

        public LoginForm(string cryptPass)
        {
            this.cryptPass = cryptPass;
            Text = loc.Loc("Form_Login");
            // A null hash means no password exists yet, so the label asks for a new one.
            labelPass.Text = loc.Loc(cryptPass == null ? "Label_NewPass" : "Label_Pass");
            labelPass.SetBounds(10, 12, 260, 18);
            textBoxPass.SetBounds(10, 32, 260, 20);
            textBoxPass.UseSystemPasswordChar = true;
            buttonOk.Text = loc.Loc("Button_Ok");
            buttonOk.SetBounds(110, 64, 75, 24);
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Text = loc.Loc("Button_Cancel");
            buttonCancel.SetBounds(195, 64, 75, 24);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { labelPass, textBoxPass, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(280, 98);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string hash;
            // The text is hashed as UTF-8 bytes, and the base64 strings are compared exactly, so
            // the stored hash must come from the same encoding.
            using (SHA256 sha = SHA256.Create())
                hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(textBoxPass.Text)));
            if (cryptPass != null && hash != cryptPass)
            {
                // Wrong password: stays open for another try or Cancel.
                labelPass.Text = loc.Loc("Label_WrongPass");
                textBoxPass.Clear();
                textBoxPass.Focus();
                return;
            }
            Crypt = hash;
            // Setting DialogResult closes the modal form. buttonOk has no DialogResult of its own,
            // which lets a wrong entry keep the dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}
