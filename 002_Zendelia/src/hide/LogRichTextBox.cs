/*
 * Appends time-stamped lines to a RichTextBox, colored by mode: warnings blue, errors red with the
 * system exclamation sound, and everything else black. LogWarn and LogMsg switch off warnings and
 * plain messages, but errors are always written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace Zendelia.hide
{
    /// <summary>
    /// Msg, Warn and Err are aliases with the same values, so either spelling takes the same branch
    /// in printColor.
    /// </summary>
    public enum LogMode { Message, Warning, Error, Msg = Message, Warn = Warning, Err = Error };

    public class LogRichTextBox
    {
        private ISynchronizeInvoke syncObj;
        private RichTextBox rtext;
        private bool logWarn = true;
        private bool logMsg = true;

        public LogRichTextBox(RichTextBox rtext, ISynchronizeInvoke syncObj)
        {
            this.syncObj = syncObj;
            this.rtext = rtext;
            inicRichTextBox();
        }

        public bool LogMsg
        {
            get { return logMsg; }
            set { logMsg = value; }
        }

        public bool LogWarn
        {
            get { return logWarn; }
            set { logWarn = value; }
        }

        private void inicRichTextBox()
        {
            // Keeps the selection and caret shown while the box lacks focus.
            rtext.HideSelection = false;
        }

        public void Add(LogMode mode, string id)
        {
            printColor(mode, id);
        }

        public void Add(LogMode mode, string id, string param)
        {
            // id is a composite format string: Add(LogMode.Warn, "Port {0} closed", "COM3") logs
            // "Port COM3 closed". A placeholder other than {0}, or an unpaired brace, makes
            // string.Format throw FormatException.
            string s = string.Format(id, param);
            printColor(mode, s);
        }

        //---------------------------------
        private void printColor(LogMode mode, string line)
        {
            switch (mode)
            {
                case LogMode.Warning:
                    if (!logWarn) return;
                    rtext.SelectionColor = Color.Blue;
                    break;
                case LogMode.Error:
                    SystemSounds.Exclamation.Play();
                    rtext.SelectionColor = Color.Red;
                    break;
                default:
                    if (!logMsg) return;
                    rtext.SelectionColor = Color.Black;
                    break;
            }
            // Each line is prefixed with DateTime.Now in the current culture's default format and
            // ends with CR LF.
            rtext.AppendText(string.Format("[{0}] {1}\r\n", DateTime.Now, line));
       }
    }
} // Zendelia.hide
