/*
 * Builds a fixed-size About dialog in code from the executing assembly's attributes. The title
 * goes into the caption and the first label line, with the version, company and description below
 * it, and one OK button closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MelneTor
{
    /// <summary>
    /// About dialog showing the assembly's title, version, company and description.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string title = attr<AssemblyTitleAttribute>(asm)?.Title;
            this.Text = "About " + title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 150);

            Label label = new Label();
            label.SetBounds(12, 12, 336, 90);
            // A missing company or description attribute makes the ?. yield null, and string
            // concatenation turns null into an empty piece, so the label shows a blank line there
            // instead of failing.
            label.Text = title + "\r\nVersion " + asm.GetName().Version + "\r\n"
                + attr<AssemblyCompanyAttribute>(asm)?.Company + "\r\n\r\n"
                + attr<AssemblyDescriptionAttribute>(asm)?.Description;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(273, 115, 75, 23);

            this.Controls.Add(label);
            this.Controls.Add(ok);
            // The one OK button is both Accept and Cancel, so Enter and Escape both close the
            // dialog with DialogResult.OK.
            this.AcceptButton = this.CancelButton = ok;
        }

        private static T attr<T>(Assembly asm) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(asm, typeof(T));
        }
    }
}
