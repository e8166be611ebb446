/*
 * Wraps MessageBox.Show: a note shows an information icon with OK, and a question shows Yes and
 * No. The shorter overloads pass an empty caption and no question.
 */
using System.Windows.Forms;

namespace Zendelia.Control
{
    /// <summary>
    /// Message box of the library: a note, or a Yes/No question.
    /// </summary>
    public static class MessForm
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", false);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, false);
        }

        /// <summary>
        /// A null caption becomes empty before it reaches MessageBox.
        /// </summary>
        public static DialogResult Show(string text, string caption, bool question)
        {
            if (question)
                return MessageBox.Show(text, caption ?? "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return MessageBox.Show(text, caption ?? "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
