/*
 * Edits one user record held in an XmlHelp: account number, name, description, and a register set
 * with its pattern name. The constructor deep-copies the registers, so pattern loading and
 * register editing work only on regsCopy. Only the OK handler writes account, name, description
 * and regsCopy back into the first item and the Regs of userXml. Account occupancy comes from
 * scanning the user file folder into a 10000-slot flag array, which colours the account label and
 * decides whether saving asks before overwriting. Static helpers parse account numbers out of file
 * names and list the users already stored.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MelneTor
{
    public partial class UserForm : Form
    {
        /// <summary>
        /// Working copy of the registers; it replaces userXml.Regs only when OK is accepted.
        /// </summary>
        private Zendelia.Register.RegBaseClass[] regsCopy;
        private Zendelia.hide.XmlHelp userXml;
        private UserInfo ui;
        // soros/hardver user?
        private bool hwUser;
        /// <summary>
        /// A field initializer, so the folder scan runs before the constructor body. The index is
        /// the account number: 0 means free, and 1 or 2 means a user file exists.
        /// </summary>
        private int[] userList = GetUserAcconts(SetsAppl.XML.UserFilePath, null);
        private int accont = 1;
        private Zendelia.Resource.LocalizeHelp loc = new Zendelia.Resource.LocalizeHelp();

        public UserForm(bool hwUser, Zendelia.hide.XmlHelp userXml)
        {
            InitializeComponent();
            inicLoc();

            // inicLoc has already run, so the branches below override the title it set.
            this.hwUser = hwUser;
            this.userXml = userXml;
            // ui is the same object as userXml.Items[0]. Pattern name changes made through ui
            // therefore land in userXml immediately.
            this.ui = (UserInfo)userXml.Items[0];

            // accont érték beállítása
            Accont = this.ui.Accont;
            labelUserAccont.Text = Accont.ToString("D4");

            // pattern név frissítése
            txtUserPattern.Text = this.ui.PatternName;

            // pattern copy
            this.regsCopy = (Zendelia.Register.RegBaseClass[])userXml.Regs.Clone();
            // Array.Clone copies only references, so each slot is replaced with the element's own
            // Clone result before any editing.
            for (int i = 0; i < userXml.Regs.Length; i++)
            {
                this.regsCopy[i] = (Zendelia.Register.RegBaseClass)userXml.Regs[i].Clone();
            }

            // hardver user
            if (hwUser)
            {
                // The account picker is disabled in this mode, and the text fields start with
                // localized hint text instead of stored values.
                this.buttonUserTabl.Enabled = false;
                this.Text = loc.Loc("Msg_CreateNewUser");
                this.textBoxUserName.Text = loc.Loc("Info_UserNameAddr");
                this.textBoxUserInfo.Text = loc.Loc("Info_UserOther");
            }
            else  // soros user
            {
                this.buttonUserTabl.Enabled = true;
                this.Text = loc.Loc("Msg_ModifyUser");
                this.textBoxUserName.Text = ui.UserName;
                this.textBoxUserInfo.Text = ui.UserDesc;
            }
        }

        /// <summary>
        /// A user Accont-a
        /// </summary>
        private int Accont
        {
            get { return accont; }
            set 
            { 
                accont = value;
                // Formats the number to four digits, so 7 shows as "0007". Any value outside
                // 0..9999 throws IndexOutOfRange on the userList lookup.
                labelUserAccont.Text = accont.ToString("D4");
                // a foglalt a piros, zöld a nem foglalt
                int used = userList[accont];
                if (used < 1)
                {
                    labelUserAccont.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    labelUserAccont.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// File név -> Accont szám
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="prename"></param>
        /// <returns></returns>
        public static int FileToAccont(string filename, out string prename)
        {
            // -1 means the name is not a valid user file. Example: "abc0042" plus the user
            // extension loses the extension, the last four characters "0042" parse to 42, and
            // prename becomes "abc".
            int accont = -1;
            prename = "";
            string fileExt = "." + SetsAppl.XML.UserFileExt;

            if (filename != null && filename.EndsWith(fileExt))
            {
                filename = filename.Substring(0, filename.Length - fileExt.Length);

                try
                {
                    // Lehetséges accont szám:  1..9999
                    accont = int.Parse(filename.Substring(filename.Length - 4, 4));
                    // "0000" parses to 0 and is rejected, because only 1..9999 are valid accounts.
                    if (accont < 1 || accont > 9999)
                    {
                        accont = -1;
                    }
                }
                catch
                {
                    accont = -1;
                }
            }

            if (accont > 0)
            {
                prename = filename.Substring(0, filename.Length - 4);
            }

            return accont;
        }

        /// <summary>
        /// Ellenörzés után visszaadja a sorozat user-neveket
        /// </summary>
        /// <param name="path">Könyvtár</param>
        /// <param name="firstAccont"> user-név xxx0000 vs xxx (0000)</param>
        /// <returns></returns>
        public static string[] GetUserNames(string path, bool firstAccont)
        {
            // Returns one entry per matching file, in the order GetFiles gives them.
            DirectoryInfo d = new DirectoryInfo(path);

            FileInfo[] names;
            try
            {
                names = d.GetFiles(SetsAppl.XML.UserFileFilter);
            }
            catch (DirectoryNotFoundException)
            {
                return new string[0];
            }

            string preName;
            Zendelia.hide.XmlHelp tempXml = new Zendelia.hide.XmlHelp(SetsAppl.XML.UserRootName);

            // UserName is read from this same instance after each Load, because it is the
            // registered item of tempXml.
            UserInfo user = new UserInfo("", "");
            tempXml.Items = new Zendelia.hide.IXmlStore[] { user };

            string[] names2 = new string[names.Length];

            for (int i = 0; i < names2.Length; i++)
            {
                int fileAccont = FileToAccont(names[i].Name, out preName);
                // Files whose names yield no account leave their slot null in the result.
                if (fileAccont > 0)
                {
                    //? preName nem ellenörzött !!
                    try
                    {
                        tempXml.Load(names[i].FullName);
                        if (firstAccont)
                        {
                            // firstAccont true gives "0042 - name"; false gives "name (0042)".
                            names2[i] = string.Format("{0:D4} - {1}", fileAccont, user.UserName);
                        }
                        else
                        {
                            names2[i] = string.Format("{0} ({1:D4})", user.UserName, fileAccont);
                        }
                    }
                    catch
                    {
                        // A file that fails to load still gets an entry, so the result keeps one
                        // slot per file.
                        names2[i] = string.Format("Error file: {0}", names[i].Name);
                    }
                }
            }
            return names2;
        }

        /// <summary>
        /// Ellenörzés után tömb visszaadása
        /// </summary>
        /// <param name="accontFlags"> Ha null, akkor "new int[10000]" tömb jön létre, kitöltéssel, ha nem akkor hozzáilleszt. </param>
        /// <returns></returns>
        public static int[] GetUserAcconts(string path, int[] accontFlags)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            
            if (accontFlags == null)
            {
                // Indices 0..9999, so any account from FileToAccont indexes the array directly.
                // Slot 0 is never set.
                accontFlags = new int[10000]; // Lehetséges accont szám:  1..9999
            }

            FileInfo[] names;
            try
            {
                names = d.GetFiles("*." + SetsAppl.XML.UserFileExt);
            }
            catch (DirectoryNotFoundException)
            {
                // A missing folder is created and reported as having no users. A caller-supplied
                // array comes back unchanged.
                d.Create();
                return accontFlags;
            }

            int accont;
            string preName;
            foreach (FileInfo item in names)
            {
                accont = FileToAccont(item.Name, out preName);
                if (accont > 0)
                {
                    // Files whose prefix equals UserFileNamePre are flagged 1. Any other prefix
                    // with a valid number is flagged 2, so a later file overwrites an earlier flag
                    // for the same account.
                    if (preName == SetsAppl.XML.UserFileNamePre) // n------
                    {
                        accontFlags[accont] = 1;
                    }
                    else  // y*------
                    {
                        accontFlags[accont] = 2;
                    }
                }
            }
            return accontFlags;
        }

        private void buttonUserTabl_Click(object sender, EventArgs e)
        {
   
            AccontTablForm formTabla = new AccontTablForm(userList, this.Accont);
            if (formTabla.ShowDialog() == DialogResult.Cancel)
            {
                formTabla.Dispose();
            }
            else
            {
                // A selection whose mode is 2 is refused with a message and the current account
                // stays. Any other mode adopts the selected number and recolours the label.
                if (formTabla.SelectedItemMode != 2)
                {
                    this.Accont = formTabla.SelectedItem;
                }
                else
                {
                    Zendelia.Control.MessForm.Show(loc.Loc("Msg_UserAccDis"));
                }
                formTabla.Dispose();
            }
        }

        private void buttonEditRegs_Click(object sender, EventArgs e)
        {
            // The editor gets regsCopy itself, so edits made in it stay in the working copy.
            Zendelia.Register.RegEditForm regEditForm = new Zendelia.Register.RegEditForm(this.regsCopy, labelUserAccont.Text, ui.PatternName);
            regEditForm.Size = Properties.Settings.Default.RegEditForm_Size;
            regEditForm.PatternPath = Properties.Settings.Default.PatternPath;
            regEditForm.ShowDialog();

            // a név frissítése
            txtUserPattern.Text = this.ui.PatternName = regEditForm.PatternName;
            // Folder and window size persist in the settings for the next editor opening.
            Properties.Settings.Default.PatternPath = regEditForm.PatternPath;
            Properties.Settings.Default.RegEditForm_Size = regEditForm.Size;
            regEditForm.Dispose();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string msg = loc.Loc("MsgBox_UserSaveOwQ");
            string captionBox = loc.Loc("Button_Save");
            // Saving asks for confirmation only when the chosen account is already flagged in
            // userList. A free account saves without a prompt.
            if (userList[this.accont] < 1 || Zendelia.Control.MessForm.Show(msg, captionBox, true) == DialogResult.Yes)
            {
                // XML transform data
                UserInfo item = (UserInfo)userXml.Items[0];
                item.Accont = this.Accont;
                item.UserName = textBoxUserName.Text.Trim();
                item.UserDesc = textBoxUserInfo.Text.Trim();
                // Hands the working copy over to userXml. From here on, userXml.Regs and regsCopy
                // are the same array.
                userXml.Regs = this.regsCopy;
            }
            else
            {
                // buttonOK carries DialogResult.OK, so this override keeps the caller from
                // treating a declined overwrite as a save.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void buttonLoadFromPatt_Click(object sender, EventArgs e)
        {
            openFileDialogPattern.InitialDirectory = Properties.Settings.Default.PatternPath;
            if (openFileDialogPattern.ShowDialog() == DialogResult.OK)
            {
                // Loads into regsCopy only. The stored pattern folder and name update after the
                // load returns.
                Zendelia.Register.RegEditForm.loadPattern(this.regsCopy, openFileDialogPattern.FileName, true);
                Properties.Settings.Default.PatternPath = Path.GetDirectoryName(openFileDialogPattern.FileName);
                txtUserPattern.Text = this.ui.PatternName = Path.GetFileNameWithoutExtension(openFileDialogPattern.FileName);
            }
        }

        private void buttonFromText_Click(object sender, EventArgs e)
        {
            openFileDialogTxt.InitialDirectory = Properties.Settings.Default.UserMiscPath;
            if (openFileDialogTxt.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Read failures are swallowed, leaving the text and the saved folder
                    // unchanged. The folder is stored only after a successful read.
                    textBoxUserInfo.Text = File.ReadAllText(openFileDialogTxt.FileName, Encoding.UTF8);
                    Properties.Settings.Default.UserMiscPath = Path.GetDirectoryName(openFileDialogTxt.FileName);
                }
                catch
                {
                }
            }
        }

        private void buttonToTxt_Click(object sender, EventArgs e)
        {
            // Starts in the same folder as loading. The chosen save folder is not written back to
            // the settings.
            saveFileDialogTxt.InitialDirectory = Properties.Settings.Default.UserMiscPath;
            if (saveFileDialogTxt.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // UTF-8 matches the encoding used for loading. Write errors are shown.
                    File.WriteAllText(saveFileDialogTxt.FileName, textBoxUserInfo.Text, Encoding.UTF8);
                }
                catch (Exception exp)
                {
                    Zendelia.Control.MessForm.Show(exp.Message);
                }
            }
        }

        private void inicLoc()
        {
            buttonOK.Text = loc.Loc("Button_SaveExit");
            buttonEditRegs.Text = loc.Loc("Button_EditRegs");

            groupBoxUser.Text = loc.Loc("Msg_User");
            groupBoxPattern.Text = loc.Loc("Msg_Pattern");
            // Derives the label from the localized group caption, so "Pattern" becomes "Pattern:".
            this.labelPattern.Text = groupBoxPattern.Text + ":";
            buttonLoadFromPatt.Text = loc.Loc("Button_PattLoad");
            this.openFileDialogPattern.Title = loc.Loc("Form_LoadPattAll");

            this.labelUserInfoFile.Text = loc.Loc("Msg_InfoFiles");
            this.buttonFromTxt.Text = loc.Loc("Button_InfoLoad");
            this.buttonToTxt.Text = loc.Loc("Button_InfoSave");
        }

        /// <summary>
        /// Closing needs no code here, because buttonCancel carries DialogResult.Cancel and is the
        /// form's CancelButton.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

    }
}
