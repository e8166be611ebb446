/*
 * Shows the options dialog: it copies the given ProgOptions, lets the checkboxes and language list
 * edit only that copy, and returns the copy through Options. The language list is built from
 * resource files found in the language folder, and the parsed cultures are kept in the static
 * cultures array in the same order as the combo box items. Cancel swaps the untouched original
 * back in, so a caller reading Options after either button gets a usable object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Zendelia.Resource;
using Zendelia.Control;

namespace MelneTor
{
    /// <summary>
    /// Beállításokhoz szükséges űrlap
    /// </summary>
    public partial class OptionForm : Form
    {
        /// <summary>
        /// optOld is the caller's object; options is the clone that every handler writes to.
        /// </summary>
        private ProgOptions options, optOld;
        /// <summary>
        /// A változtatásokkal frissített beállítások visszatérési típusa
        /// </summary>
        public ProgOptions Options { get { return options; } }

        /// <summary>
        /// Az alkalmazásban elérhető nyelvek azonosítóit tartalmazza
        /// </summary>
        public static CultureInfo[] cultures;

        LocalizeHelp loc = new LocalizeHelp();

        /// <summary>
        /// Konstruktor űrlap példányosításához. Bemenete a beállítások.
        /// </summary>
        public OptionForm(ProgOptions options)
        {
            InitializeComponent();
            inicLoc();

            // The clone must exist before the checkboxes are set below, because setting Checked
            // raises CheckedChanged handlers that write into this.options.
            optOld = options;
            this.options = options.Clone() as ProgOptions;

            //jelszóvédelem kezdőállapota
            if (options.Password==null)
                this.checkBoxUsePass.Checked = false;

            //kezdőállapot beállítása
            this.checkBoxHwMenu.Checked = options.EnableHwMenu;
            // These two boxes react to Click, not CheckedChanged, so setting them here writes
            // nothing back.
            this.checkBoxMsgLog.Checked = options.LogMsg;
            this.checkBoxWarningLog.Checked = options.LogWarn;
            inicCultures();
        }

        /// <summary>
        /// A nyelvi mappában található erőforrásfájlok alapján az elérhető kultúrák inicializálása
        /// </summary>
        public static string[] getLanguages() {
            string str;
            string[] values = null;
            int n1, n2;
            // When no file matches, this returns null and leaves cultures as it was; otherwise
            // cultures is rebuilt as a side effect, index for index with the returned names.
            DirectoryInfo dir = new DirectoryInfo(SetsAppl.Resources.LanguagePath);
            FileInfo[] fileInfos = dir.GetFiles("MelneTor.*.resources");
            if (fileInfos.Length > 0)
            {
                values = new string[fileInfos.Length];
                cultures = new CultureInfo[fileInfos.Length];
                for (int i = 0; i < fileInfos.Length; i++)
                {
                    str = fileInfos[i].Name;
                    // Drops the 10-character ".resources" suffix. For "MelneTor.hu-HU.resources":
                    // length 24, n2 = 14, n1 = 9, giving "hu-HU".
                    n2 = str.Length - 10;
                    n1 = str.IndexOf('.') + 1;
                    str = str.Substring(n1, n2 - n1);
                    cultures[i] = new CultureInfo(str);
                    values[i] = cultures[i].EnglishName;
                }
            }
            return values;
        }

        private void inicCultures()
        {
            string[] str = getLanguages();
            if (str != null && str.Length > 0)
            {
                this.comboBoxLanguage.Items.AddRange(getLanguages());

                for (int i = 0; i < cultures.Length; i++)
                {
                    // If no culture matches the stored language, nothing is selected; setting
                    // SelectedIndex raises SelectedIndexChanged, which writes the same name back
                    // into options.
                    if (options.Language == cultures[i].Name)
                    {
                        this.comboBoxLanguage.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void inicLoc()
        {
            this.Text = loc.Loc("Form_Option");
            groupBoxWorking.Text = loc.Loc("Group_Working");
            groupBoxLog.Text = loc.Loc("Group_Log");
            groupBoxLanguage.Text = loc.Loc("Group_Language");
            labelLngInfo.Text = loc.Loc("Label_LangChangeRestart");
            checkBoxUsePass.Text = loc.Loc("cbLabel_UsePass");
            checkBoxMsgLog.Text = loc.Loc("cbLabel_MsgLog");
            checkBoxWarningLog.Text = loc.Loc("cbLabel_WarnLog");
            checkBoxHwMenu.Text = loc.Loc("cbLabel_EnableHwMenu");
            buttonOk.Text = loc.Loc("Button_Ok");
            buttonCancel.Text = loc.Loc("Button_Cancel");
        }

        private void checkBoxUsePass_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUsePass.Checked)
            {
                // Asks for a password in a modal LoginForm; any result other than OK leaves no
                // password, and the box is then unchecked, which re-enters this handler through
                // the else branch.
                LoginForm log = new LoginForm(null);
                log.ShowDialog();
                if (log.DialogResult == DialogResult.OK)
                    options.Password = log.Crypt;
                else
                    options.Password = null;
                log.Dispose();
                if (options.Password == null)
                {
                    this.checkBoxUsePass.Checked = false;
                    return;
                }
            }
            else
            {
                options.Password = null;
            }
        }

        private void checkBoxHwMenu_CheckedChanged(object sender, EventArgs e){
            options.EnableHwMenu = this.checkBoxHwMenu.Checked;
        }

        private void checkBoxMsgLog_Click(object sender, EventArgs e)
        {
            options.LogMsg = this.checkBoxMsgLog.Checked;
        }

        private void checkBoxWarningLog_Click(object sender, EventArgs e)
        {
            options.LogWarn = this.checkBoxWarningLog.Checked;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Discards the clone so that Options hands back the caller's original object; the
            // button's DialogResult closes the dialog.
            options = optOld;
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is used directly in cultures, which relies on the items having
            // been added in the same order.
            options.Language = cultures[this.comboBoxLanguage.SelectedIndex].Name;
        }
    }
}
