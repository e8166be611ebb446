/*
 * Shows a first-start dialog with localized guidance text and two actions: opening the profile
 * setup dialog, or starting a mail message whose body comes from a localized string.
 */
using System;
using System.Windows.Forms;

namespace MelneTor
{
    public partial class FirstInfoForm : Form
    {
        private Zendelia.Resource.LocalizeHelp loc = new Zendelia.Resource.LocalizeHelp();

        public FirstInfoForm()
        {
            InitializeComponent();

            inicLoc();
        }

        private void buttonEditProfil_Click(object sender, EventArgs e)
        {
            using (SetupForm setupform = new SetupForm())
                setupform.ShowDialog();
        }

        /// <summary>
        /// Localized strings mark line breaks with '#'; each one becomes CR LF, so "a#b" shows as
        /// two lines.
        /// </summary>
        private string ConvCRLF(string msg)
        {
            return msg.Replace("#","\r\n");
        }

        private void inicLoc()
        {
            this.Text = loc.Loc("Form_FirstInfo");
            buttonMail.Text = loc.Loc("Button_FirstProfilMail");
            buttonEditProfil.Text = loc.Loc("Button_FirstProfil");
            // The {0} placeholder takes the mail button's caption, so that caption must be
            // localized before this line.
            textBoxInfo.Text = string.Format(ConvCRLF(loc.Loc("Msg_FirstProfil")), buttonMail.Text);
            textBoxInfo.AppendText("\r\n\r\n");
            textBoxInfo.AppendText(ConvCRLF(loc.Loc("Msg_HelpSysKey")));
        }

        private void buttonMail_Click(object sender, EventArgs e)
        {
            string subject = "<SYSTEM KEY?>";
            string body = loc.Loc("Mail_BodyUserTabla");
            // Subject and body are percent-escaped so that spaces and line breaks survive inside
            // the mailto URI.
            System.Diagnostics.Process.Start("mailto:support@vendor.example?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(ConvCRLF(body)));
        }
    }
}
