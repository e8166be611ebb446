/*
 * Reads and writes the configuration registers of connected hardware through os18Control and keeps
 * one XML user file per account. At construction the form cleans stale settings, sets the culture
 * and builds its controls. mainForm_Load then picks a system profile and, if one exists, builds
 * the register set, the log, localized texts and the help menu before restoring saved settings.
 * Each hardware action runs as a chain of asynchronous callbacks: hardware buttons are disabled,
 * sysComm fetches the system profile, identHelp checks it, the registers are copied into the
 * os18Control.REG buffer and the read or write completion event re-enables the buttons. sysComm
 * exists only after a port has opened, and statModify keeps the data and hardware sync flags and
 * the status icons in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using Zendelia;
using Zendelia.DebugTrace;
using Zendelia.Control;
using Zendelia.Resource;
using Zendelia.Help;
using Zendelia.hide;
using Zendelia.Register;
using WebLib.Upgrade;
using WebLib.RSS;

namespace MelneTor
{
    public partial class mainForm : Form
    {
        #region Nested Types

        /// <summary>
        /// Bit mask that menuModeParse compares with the letters E, P and L in a menu item's Tag
        /// string; an item is enabled only when every bit its Tag asks for is present.
        /// </summary>
        [Flags]
        private enum MenuMode
        {
            EditOnly = 0x01,
            PassOnly = 0x02,
            LoadOnly = 0x04,
        }

        /// <summary>
        /// Status values for statModify; they are distinct bits, but statModify compares with ==,
        /// so a combined value matches no branch and only refreshes the account and name labels.
        /// </summary>
        private enum iconStat
        {
            HwOk = 0x01,
            HwErr = 0x02,
            DataOk = 0x04,
            DataErr = 0x08,
            Connect = 0x10,
            DisConnect = 0x20,
            Lock = 0x40,
            UnLock = 0x80,
        }

        /// <summary>
        /// Tells identHelp which action asked for identification: OpenPort logs the identity and
        /// may load the user file, ReadReg proceeds on a partial profile match, and WriteReg asks
        /// the user before proceeding on a mismatch.
        /// </summary>
        private enum identMode
        {
            OpenPort,
            ReadReg,
            WriteReg,
        }

        #endregion

        /// <summary>
        /// Active register set. inicData replaces it when the hardware type changes, and loadUser
        /// and saveUser replace it with userXml.Regs; regHwSync walks it in array order.
        /// </summary>
        public RegBaseClass[] regs;

        /// <summary>
        /// Preferences edited in OptionForm; loadSettings and saveSettings copy them to and from
        /// Properties.Settings.
        /// </summary>
        private ProgOptions options = new ProgOptions();

        /// <summary>
        /// XML store holding regs and, at Items[0], the current UserInfo; userNewOrLoad swaps
        /// Items[0] temporarily while a new user is edited.
        /// </summary>
        private XmlHelp userXml;

        /// <summary>
        /// Account shown in the status bar; its Accont number also selects the user file name in
        /// loadUser and saveUser.
        /// </summary>
        private UserInfo userInfos;

        /// <summary>
        /// Data and hardware sync flags, written only by statModify: flagUserData is true after a
        /// user file is saved or loaded, and flagUserHw after registers go to or come from
        /// hardware.
        /// </summary>
        private bool flagUserData;
        private bool flagUserHw;
        /// <summary>
        /// These three flags combine in menuModeParse into the MenuMode mask that gates menu items.
        /// </summary>
        private bool flagLoad;
        private bool flagEdit;
        private bool flagPass;

        /// <summary>
        /// Created in os18Control_PortOpen and replaced on each later port open; every handler that
        /// calls sysComm runs after a port has been opened.
        /// </summary>
        private SysComm sysComm;
        private LocalizeHelp loc = new LocalizeHelp();
        /// <summary>
        /// Wraps rtBoxLog; inicLog creates it during mainForm_Load, so it is still null if no
        /// profile was chosen.
        /// </summary>
        public LogRichTextBox log;
        private Upgrade upgrade;
        /// <summary>
        /// Non-null only while the quick hardware dialog is open; os18Control_PortOpen skips
        /// identification during that time.
        /// </summary>
        private FormHwActions formQHw;
        /// <summary>
        /// Counts failed replies in the profile-clear command pair; callBackClrProf resets it and
        /// CallBackClr reads it.
        /// </summary>
        private int errCnt;
        /// <summary>
        /// Timer ticks left in the Firmware button blink; odd values hide the text.
        /// </summary>
        private int blinkCnt;

        /// <summary>
        /// Order matters: cleanSettings runs before the user data folder is used, and the culture
        /// is set before the controls are built. commandLine must follow InitializeComponent
        /// because it touches menuDebug and os18Control.OShardwares, which are created there.
        /// </summary>
        public mainForm()
        {
            cleanSettings();
            inicCulture(Properties.Settings.Default.Language);
            InitializeComponent();
            // Creates the user data folder if it is missing so user files can later be saved into
            // it.
            if (!Directory.Exists(SpecFolders.GetFullPathUserData(null)))
            {
                Directory.CreateDirectory(SpecFolders.GetFullPathUserData(null));
            }
            commandLine();
            inicRSS();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            // When inicProfil returns false, the user cancelled and the form is already closing,
            // so only upgrade is created; log, regs and userXml stay null.
            if (inicProfil(false))
            {
                inicZendelia();
                // Starts with hardware index 0; os18Control_HwInicModify rebuilds the registers
                // when a different hardware type is selected.
                inicData(0);
                inicLog();
                inicLoc();
                inicHelpDoc();

                // log must exist before loadSettings, because loadSettings writes log levels and
                // may change the profile selection, which logs.
                log.Add(LogMode.Msg, loc.Loc("LogM_StartAppl"));
                loadSettings();
                // Starts outside edit mode; with editMode false no login is shown and flagPass
                // stays true.
                showEditMenu(false, null);
            }
            upgrade = new Upgrade();
        }

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Guarded on the current profile because without one Load never created log, and
            // saveSettings and the log save would use null objects.
            if (SetupForm.CurrentSysProfil != null)
            {
                saveSettings();
                log.Add(LogMode.Msg, loc.Loc("LogM_StopAppl"));
                // Writes the log to its standard file so inicLog can reload it on the next start.
                rtBoxLog.SaveFile(SetsAppl.Log.LogFile);
            }
        }

        /// <summary>
        /// Copies options into Properties.Settings and also applies the Hw menu visibility and the
        /// log levels at once. The language change is detected before the setting is overwritten;
        /// because the culture is only set in the constructor, a changed language exits the
        /// application after saving.
        /// </summary>
        private void saveSettings()
        {
            bool changeLanguage = false;
            Properties.Settings.Default.Port_Name = os18Control.GetPortName();
            Properties.Settings.Default.mainForm_Size = this.Size;
            Properties.Settings.Default.SelProfil = menuSetupComboBoxProfil.SelectedIndex;
            Properties.Settings.Default.EditPassword = options.Password;
            menuHw.Visible = Properties.Settings.Default.EnableHWMenu = options.EnableHwMenu;
            log.LogMsg = Properties.Settings.Default.LogMsg = options.LogMsg;
            log.LogWarn = Properties.Settings.Default.LogWarn = options.LogWarn;
            if (options.Language != Properties.Settings.Default.Language)
            {
                changeLanguage = true;
            }
            Properties.Settings.Default.Language = options.Language;

            Properties.Settings.Default.Save();
            if (changeLanguage)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Restores port name, window size, password, menu and log options and the selected
        /// profile. The width is clamped to MinimumSize but the height is not: a saved 400×300
        /// becomes 594×300.
        /// </summary>
        private void loadSettings()
        {
            os18Control.SetPortName(Properties.Settings.Default.Port_Name, false);

            Size tmpSize = Properties.Settings.Default.mainForm_Size;
            if (tmpSize.Width < this.MinimumSize.Width)
            {
                tmpSize.Width = this.MinimumSize.Width;
            }
            this.Size = tmpSize;

            options.Password = Properties.Settings.Default.EditPassword;
            // An empty saved password becomes null so showEditMenu enables editing without a
            // login.
            if (options.Password == null || options.Password.Length == 0)
            {
                options.Password = null;
            }
            menuHw.Visible = options.EnableHwMenu = Properties.Settings.Default.EnableHWMenu;
            log.LogMsg = options.LogMsg = Properties.Settings.Default.LogMsg;
            log.LogWarn = options.LogWarn = Properties.Settings.Default.LogWarn;
            options.Language = Properties.Settings.Default.Language;

            int num = Properties.Settings.Default.SelProfil;
            // A stored index outside the combo box range falls back to 0; an index that differs
            // from the current one raises SelectedIndexChanged, which activates and logs that
            // profile.
            if (menuSetupComboBoxProfil.Items.Count > num && num >= 0)
            {
                menuSetupComboBoxProfil.SelectedIndex = num;
            }
            else
            {
                menuSetupComboBoxProfil.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Compares a version number kept in the user data folder with SetsAppl.FileVersion. Any
        /// failure to read or parse it leaves version at -1 instead of throwing.
        /// </summary>
        private void cleanSettings()
        {
            string rootDir = SpecFolders.GetFullPathUserData("");
            string fname = rootDir + @"\filesversion";
            string txt;
            int version = -1;

            try
            {
                txt = File.ReadAllText(fname);
                version = int.Parse(txt);
            }
            catch
            {
            }
            // On a mismatch, deletes every folder next to the user data root whose name matches
            // the pattern, with all contents, then writes the current version. Errors are
            // swallowed so startup continues; if the marker cannot be written, the cleanup runs
            // again at the next start.
            if (version != SetsAppl.FileVersion)
            {
                try
                {
                    if (Directory.Exists(rootDir))
                    {
                        DirectoryInfo dirInfo0 = new DirectoryInfo(rootDir);
                        DirectoryInfo dirInfo1 = dirInfo0.Parent;
                        DirectoryInfo[] dirList = dirInfo1.GetDirectories("RenteLioMagic.*exe_Url*");
                        foreach (DirectoryInfo d1 in dirList)
                        {
                            d1.Delete(true);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(rootDir);
                    }
                    txt = SetsAppl.FileVersion.ToString();
                    File.WriteAllText(fname, txt);
                }
                catch
                {
                    // silence
                }
            }
        }

        /// <summary>
        /// Sets up the register protocol of os18Control.REG once at Load, before any hardware read
        /// or write can start.
        /// </summary>
        private void inicZendelia()
        {
            os18Control.REG.InicProtocol(256, "R", "W", 4, true);
        }

        /// <summary>
        /// Reloads the profile list until the combo box can be filled, showing FirstInfoForm after
        /// each failure. Returns true once a profile list is in place, or false after the user
        /// cancels, in which case the form has been asked to close.
        /// </summary>
        private bool inicProfil(bool select_0)
        {
            bool interact = true;

            while (interact)
            {
                SetupForm.LoadSysProfils();
                if (SetupForm.FillComboBox(menuSetupComboBoxProfil.ComboBox, select_0))
                {
                    showTitle();
                    break;
                }
                FirstInfoForm f = new FirstInfoForm();
                if (f.ShowDialog() == DialogResult.Cancel)
                {
                    this.Close();
                    interact = false;
                    break;
                }
            }
            return interact;
        }

        /// <summary>
        /// Builds the register objects for a hardware index. Indexes 0, 1 and 2 have their own
        /// types; any other value, negative ones included, gets the last set. Arrays are ordered
        /// event, input, interface, filter, control, and index 2 has only event, input and control.
        /// </summary>
        private void inicData(int hwIndex)
        {
            if (hwIndex == 0)
            {
                CIDcontrol reg0 = new CIDcontrol();
                CIDevent reg1 = new CIDevent();
                CIDfilter reg2 = new CIDfilter();
                CIDinput reg3 = new CIDinput();
                CIDinterface reg4 = new CIDinterface();
                RegBaseClass.SetVersion(1, 1, 1, "RenteLio3-RT45");
                reg1.MenuBmp = Properties.Resources.Event;
                reg3.MenuBmp = Properties.Resources.Inputs;
                reg4.MenuBmp = Properties.Resources.Telco;
                reg2.MenuBmp = Properties.Resources.Filter;
                reg0.MenuBmp = Properties.Resources.Setting;
                regs = new RegBaseClass[] { reg1, reg3, reg4, reg2, reg0 };
            }
            else if (hwIndex == 1)
            {
                RENTELIO3AATcontrol reg0 = new RENTELIO3AATcontrol();
                RENTELIO3AATevent reg1 = new RENTELIO3AATevent();
                RENTELIO3AATfilter reg2 = new RENTELIO3AATfilter();
                RENTELIO3AATinput reg3 = new RENTELIO3AATinput();
                RENTELIO3AATinterface reg4 = new RENTELIO3AATinterface();
                RegBaseClass.SetVersion(2, 1, 2, "RenteLio3-AAT");
                reg1.MenuBmp = Properties.Resources.Event;
                reg3.MenuBmp = Properties.Resources.Inputs;
                reg4.MenuBmp = Properties.Resources.Telco;
                reg2.MenuBmp = Properties.Resources.Filter;
                reg0.MenuBmp = Properties.Resources.Setting;
                regs = new RegBaseClass[] { reg1, reg3, reg4, reg2, reg0 };
            }
            else if (hwIndex == 2)
            {
                RENTELIO3AAHcontrol reg0 = new RENTELIO3AAHcontrol();
                RENTELIO3AAHevent reg1 = new RENTELIO3AAHevent();
                RENTELIO3AAHinput reg3 = new RENTELIO3AAHinput();
                RegBaseClass.SetVersion(2, 1, 2, "RenteLio3-AAH");
                reg1.MenuBmp = Properties.Resources.Event;
                reg3.MenuBmp = Properties.Resources.Inputs;
                reg0.MenuBmp = Properties.Resources.Setting;
                regs = new RegBaseClass[] { reg1, reg3, reg0 };
            }
            else
            {
                RENTELIO3AAPXcontrol reg0 = new RENTELIO3AAPXcontrol();
                RENTELIO3AAPXevent reg1 = new RENTELIO3AAPXevent();
                RENTELIO3AAPXfilter reg2 = new RENTELIO3AAPXfilter();
                RENTELIO3AAPXinput reg3 = new RENTELIO3AAPXinput();
                RENTELIO3AAPXinterface reg4 = new RENTELIO3AAPXinterface();
                RegBaseClass.SetVersion(2, 1, 2, "RenteLio3-AAPX");
                reg1.MenuBmp = Properties.Resources.Event;
                reg3.MenuBmp = Properties.Resources.Inputs;
                reg4.MenuBmp = Properties.Resources.Telco;
                reg2.MenuBmp = Properties.Resources.Filter;
                reg0.MenuBmp = Properties.Resources.Setting;
                regs = new RegBaseClass[] { reg1, reg3, reg4, reg2, reg0 };
            }
            // Also resets the current user and the XML store, so changing the hardware type drops
            // any loaded user and marks data and hardware as out of sync.
            userInfos = new UserInfo("", "");
            userXml = new XmlHelp(SetsAppl.XML.UserRootName);
            userXml.Regs = regs;
            userXml.Items = new IXmlStore[] { userInfos };
            // statModify reads userInfos, so the new UserInfo has to be assigned first.
            statModify(iconStat.DataErr);
            statModify(iconStat.HwErr);
        }

        private void inicLog()
        {
            // Reloads the previous log when IsFileOldMove returns true; otherwise starts an empty
            // log and writes it out at once so the file exists.
            if (SpecFolders.IsFileOldMove(SetsAppl.Log.OldLogFile, SetsAppl.Log.LogFile))
            {
                rtBoxLog.LoadFile(SetsAppl.Log.LogFile);
            }
            else
            {
                this.rtBoxLog.Clear();
                this.rtBoxLog.SaveFile(SetsAppl.Log.LogFile);
            }
            log = new LogRichTextBox(rtBoxLog, this);
        }

        /// <summary>
        /// Fills the help submenu from the help XML for the saved language; each item carries its
        /// path in Tag for menuHelpFolder_Click. On any error the message is shown and the submenu
        /// is left empty.
        /// </summary>
        private void inicHelpDoc()
        {
            try
            {
                HelpSrc helpSrc = new HelpSrc(SetsAppl.Help.HelpXml);
                menuHelpFolder.DropDownItems.Clear();
                menuHelpFolder.DropDownItems.AddRange(
                    helpSrc.GetTsMenuItems(MelneTor.Properties.Settings.Default.Language, menuHelpFolder_Click));
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                menuHelpFolder.DropDownItems.Clear();
            }
        }

        private void inicRSS()
        {
            // Starts loading the news feed; the RssEnd handler below does nothing with the result.
            rssNewsPanel.RssLoad();
        }

        private void rssNewsPanel_RssEnd(object sender, WebLib.RSS.RssNewsPanel.RssNewsEventArgs e)
        {

        }

        private void commandLine()
        {
            string[] args = Environment.GetCommandLineArgs();
            foreach (string str in args)
            {
                // Exact, case-sensitive match on any argument, including the program path at index
                // 0. It shows the Debug menu and turns on the debug handler of each enabled
                // hardware entry.
                if (str == "-DEBUG")
                {
                    menuDebug.Visible = true;
                    foreach (OShardware hw in os18Control.OShardwares)
                    {
                        if (hw.Enable)
                        {
                            hw.EnableDebugHandler = true;
                        }
                    }
                }
            }
        }

        private void showTitle()
        {
            // Title format is the application title followed by the current profile in brackets.
            this.Text = string.Format("{0}  [{1}]", SetsAppl.TitleText, SetupForm.CurrentSysProfil);
        }

        private void disHwFunctions()
        {
            buttonHwRead.Enabled = false;
            buttonHwWrite.Enabled = false;
            menuHw.Enabled = false;
        }

        /// <summary>
        /// Re-enables only while connected, so after a lost connection the buttons stay disabled
        /// until the next successful port open.
        /// </summary>
        private void enHwFunctions()
        {
            if (os18Control.IsConect)
            {
                buttonHwRead.Enabled = true;
                buttonHwWrite.Enabled = true;
                menuHw.Enabled = true;
            }
        }

        /// <summary>
        /// Copies all registers in one direction. With true, they are filled from the Zendelia register
        /// buffer after a hardware read. With false, the buffer is filled from the registers before
        /// a hardware read or write.
        /// </summary>
        private void regHwSync(bool hwImport)
        {
            // Import resets each register to its defaults and clears its update flags before
            // reading the buffer, so values absent from the buffer keep defaults. The user becomes
            // account A reported by the hardware, with blank names, and is marked as not saved.
            if (hwImport)
            {
                foreach (RegBaseClass r in regs)
                {
                    r.AllRestoreAbsDef(true);
                    r.ClrUpdateFlags();
                    r.ReadByteArray(os18Control.REG);
                }
                userInfos.Accont = sysComm.AccontA;
                userInfos.UserName = "";
                userInfos.UserDesc = "";
                userInfos.PatternName = "";
                userInfos.LastModify = DateTime.Now;
                statModify(iconStat.DataErr);
                new RegUpdateStatus(regs, loc.Loc("Form_RegsPartialLoad"), true);
            }
            else
            {
                foreach (RegBaseClass r in regs)
                {
                    r.WriteByteArray(os18Control.REG);
                }
            }
            // Both directions stamp LastHwWrite and mark the hardware as in sync, including the
            // import.
            this.userInfos.LastHwWrite = DateTime.Now;
            statModify(iconStat.HwOk);

        }

        /// <summary>
        /// Returns whether edit mode is now on. A login dialog appears only when entering edit mode
        /// with a non-empty password; a failed login clears flagPass, so items tagged P are
        /// disabled as well. Leaving edit mode always restores flagPass to true.
        /// </summary>
        private bool showEditMenu(bool editMode, string cryptPass)
        {
            flagPass = true;
            if (editMode && cryptPass != null && cryptPass.Length > 0)
            {
                LoginForm loginForm = new LoginForm(cryptPass);
                if (loginForm.ShowDialog() != DialogResult.OK)
                {
                    flagPass = false;
                }
            }
            flagEdit = editMode && flagPass;
            menuModeParse();
            return flagEdit;
        }

        /// <summary>
        /// Tests each first-level dropdown item with a string Tag; letters other than E, P and L
        /// are ignored and an empty Tag needs no bits, so it stays enabled. Example: Tag "EP" needs
        /// 0x03; with edit on and pass true the mask is 0x03 and the item is enabled, and with edit
        /// off the mask is 0x02 and it is disabled. "EF" needs only EditOnly.
        /// </summary>
        private void menuModeParse()
        {
            string s;
            int mode;
            MenuMode mcMode = (MenuMode)
                ((flagEdit ? MenuMode.EditOnly : 0) |
                    (flagPass ? MenuMode.PassOnly : 0) |
                    (flagLoad ? MenuMode.LoadOnly : 0));
            foreach (ToolStripMenuItem menuItem in menu.Items)
            {
                foreach (ToolStripItem obj in menuItem.DropDownItems)
                {
                    if (obj.Tag != null && obj.Tag is string)
                    {
                        s = (string)obj.Tag;
                        mode = 0;
                        while (s.Length > 0)
                        {
                            if (s[0] == 'E') mode |= (int)MenuMode.EditOnly;
                            if (s[0] == 'P') mode |= (int)MenuMode.PassOnly;
                            if (s[0] == 'L') mode |= (int)MenuMode.LoadOnly;
                            s = s.Substring(1);
                        }
                        // Enabled only when every required bit is in the current mask; extra bits
                        // in the mask do not matter.
                        obj.Enabled = (mode & (int)mcMode) == mode;
                    }
                }
            }
        }

        /// <summary>
        /// Each call handles one status value: HwOk and DataOk clear their icon and set the flag,
        /// HwErr and DataErr show images 1 and 3 and clear it, and Connect and DisConnect show
        /// images 4 and 5. Lock and UnLock have no branch.
        /// </summary>
        private void statModify(iconStat stat)
        {
            if (stat == iconStat.HwOk)
            {
                tsIconHardware.Image = null;
                flagUserHw = true;
            }
            if (stat == iconStat.HwErr)
            {
                tsIconHardware.Image = imageListStatus.Images[1];
                flagUserHw = false;
            }
            if (stat == iconStat.DataOk)
            {
                tsIconDatabase.Image = null;
                flagUserData = true;
            }
            if (stat == iconStat.DataErr)
            {
                tsIconDatabase.Image = imageListStatus.Images[3];
                flagUserData = false;
            }
            if (stat == iconStat.Connect)
            {
                tsIconConnect.Image = imageListStatus.Images[4];
            }
            if (stat == iconStat.DisConnect)
            {
                tsIconConnect.Image = imageListStatus.Images[5];
            }
            // Always refreshes the account label as four digits (account 42 shows as "0042") and
            // the message label with the user name.
            tsLabelAccont.Text = userInfos.Accont.ToString("d4");
            tsLabelMessage.Text = userInfos.UserName;
        }

        private void buttonFWpgm_Click(object sender, EventArgs e)
        {
            os18Control.FwUpdate();
        }

        private void os18Control_HwInicModify(object sender, EventArgs e)
        {
            // Hardware type changed, so the register set is rebuilt for the new index and the
            // loaded user is dropped.
            inicData(os18Control.SelectOsHardware);
        }

        private void menuSetupEditEnable_Click(object sender, EventArgs e)
        {
            // Toggles from the current check state; a failed login leaves the item unchecked
            // because the check mark follows the returned edit state.
            menuSetupEditEnable.Checked =
                showEditMenu(!menuSetupEditEnable.Checked, options.Password);
        }

        /// <summary>
        /// Shows the account table built from the existing user files. A new user needs an item
        /// with SelectedItemMode 0 and a load needs mode 1; any other choice shows the
        /// account-disabled message. Cancel returns without a message.
        /// </summary>
        private void userNewOrLoad(bool newUser)
        {
            bool modif = true;
            int[] buf = UserForm.GetUserAcconts(SetsAppl.XML.UserFilePath, null);
            AccontTablForm accTblForm = new AccontTablForm(buf, 1);
            if (accTblForm.ShowDialog() == DialogResult.Cancel)
            {
                accTblForm.Dispose();
                return;
            }
            if (newUser)
            {
                if (accTblForm.SelectedItemMode == 0)
                {
                    modif = false;
                    UserInfo uInfo = new UserInfo("", "");
                    uInfo.Accont = accTblForm.SelectedItem;
                    // The fresh UserInfo is placed into the store only while UserForm edits it;
                    // the current regs stay in the store, so a new user is saved with the register
                    // values now loaded.
                    userXml.Items[0] = uInfo;
                    UserForm userForm = new UserForm(true, userXml);
                    if (userForm.ShowDialog() == DialogResult.OK)
                    {
                        userInfos = uInfo;
                        saveUser();
                        statModify(iconStat.DataOk);
                        statModify(iconStat.HwErr);
                    }
                    // Restores Items[0] to the current user, so after a cancelled dialog the store
                    // again points at the previous user.
                    userXml.Items[0] = userInfos;
                    userForm.Dispose();
                }
            }
            else
            {
                if (accTblForm.SelectedItemMode == 1)
                {
                    modif = false;
                    loadUser(accTblForm.SelectedItem);
                }
            }
            accTblForm.Dispose();
            if (modif)
            {
                MessForm.Show(loc.Loc("Msg_UserAccDis"));
            }
        }

        private void menuUsersNew_Click(object sender, EventArgs e)
        {
            userNewOrLoad(true);
        }

        private void menuUsersLoad_Click(object sender, EventArgs e)
        {
            userNewOrLoad(false);
        }

        private void menuUsersModify_Click(object sender, EventArgs e)
        {
            // Edits the current user in place; on OK the file is saved and the hardware is marked
            // out of sync with the changed data.
            UserForm userForm = new UserForm(false, userXml);
            if (userForm.ShowDialog() == DialogResult.OK)
            {
                saveUser();
                statModify(iconStat.DataOk);
                statModify(iconStat.HwErr);
            }
            userForm.Dispose();
        }

        private void menuUserDelete_Click(object sender, EventArgs e)
        {
            int[] buf = UserForm.GetUserAcconts(SetsAppl.XML.UserFilePath, null);
            AccontTablForm accTblForm = new AccontTablForm(buf, 1);
            if (accTblForm.ShowDialog() == DialogResult.Cancel)
            {
                accTblForm.Dispose();
                return;
            }
            // Only an existing account (mode 1) can be deleted; the user currently loaded is not
            // cleared even if its file is removed.
            if (accTblForm.SelectedItemMode == 1)
            {
                string fileName = SetsAppl.XML.GetUserFileName(accTblForm.SelectedItem);
                try
                {
                    System.IO.File.Delete(fileName);
                    log.Add(LogMode.Warn, string.Format(loc.Loc("LogW_UserDelete"), accTblForm.SelectedItem.ToString("D4")));
                }
                catch (Exception exp)
                {
                    MessForm.Show(exp.Message);
                }
            }
            else
            {
                MessForm.Show(loc.Loc("Msg_UserAccDis"));
            }
            accTblForm.Dispose();
        }

        /// <summary>
        /// Checks one system ID of the current profile against the limits reported by the hardware.
        /// The 16-bit Options value is split into low and high bytes, and each byte is compared
        /// with its own limit: Options 0x0305 with limits 0x0204 fails because 5 &gt; 4. Frequency
        /// must lie within FreqMin..FreqMax inclusive. Both checks run, so both errors can be
        /// logged.
        /// </summary>
        private bool testCurrentLimits(SystemID sys, char name)
        {
            bool testOk = true;
            byte opt0 = (byte)sys.Options;
            byte opt1 = (byte)(sys.Options >> 8);
            byte opt0lim = (byte)sysComm.OptionLimits;
            byte opt1lim = (byte)(sysComm.OptionLimits >> 8);
            if (opt0 > opt0lim || opt1 > opt1lim)
            {
                testOk = false;
                log.Add(LogMode.Err, string.Format(loc.Loc("LogE_NoCompOpt"), name));
            }
            if (sys.Freq < sysComm.FreqMin || sys.Freq > sysComm.FreqMax)
            {
                testOk = false;
                log.Add(LogMode.Err, string.Format(loc.Loc("LogE_NoCompFreq"), name));
            }
            return testOk;
        }

        private void buttonHwRead_Click(object sender, EventArgs e)
        {
            // Buttons are disabled first; the end of the callback chain re-enables them.
            disHwFunctions();
            if (os18Control.GetConectStatus(true))
            {
                // The firmware comparison only logs: one result logs an error and blinks the
                // Firmware button, the other a warning, and the read continues in both cases.
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.MoreThanHandler)
                {
                    log.Add(LogMode.Err, loc.Loc("LogW_HwFwOld"));
                    blinkFWbutton();
                }
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.LessThanHandler)
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwFwNew"));
                }
                sysComm.CommGetSysProfil(new SysComm.CallBackEnd(callBackHwRead1));
            }
            else
            {
                MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
            }
        }

        /// <summary>
        /// Read step two: after identification the buffer is filled from regs and the read is
        /// started; its result arrives in os18Control_RegsReadEnd.
        /// </summary>
        private void callBackHwRead1(bool isOk, object temp)
        {
            if (identHelp(isOk, temp, mainForm.identMode.ReadReg))
            {
                regHwSync(false);
                os18Control.REG.ReadHw(true);
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwReadAbort"));
                enHwFunctions();
            }
        }

        /// <summary>
        /// Last read step: imports the buffer into regs and logs the account; buttons are
        /// re-enabled whether or not the read worked.
        /// </summary>
        private void os18Control_RegsReadEnd(object sender, bool isOk)
        {
            if (isOk)
            {
                regHwSync(true);
                log.Add(LogMode.Msg, loc.Loc("LogM_HwLoad"), this.userInfos.Accont.ToString("d4"));
                statModify(iconStat.HwOk);
                statModify(iconStat.DataErr);
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwLoadErr"));
            }
            enHwFunctions();
        }

        private void buttonHwWrite_Click(object sender, EventArgs e)
        {
            disHwFunctions();
            if (os18Control.GetConectStatus(true))
            {
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.MoreThanHandler)
                {
                    log.Add(LogMode.Err, loc.Loc("LogW_HwFwOld"));
                    blinkFWbutton();
                }
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.LessThanHandler)
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwFwNew"));
                }
                sysComm.CommGetSysProfil(new SysComm.CallBackEnd(callBackHwWrite1));
            }
            else
            {
                MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
            }
        }

        /// <summary>
        /// Write step two: writes the current system profile with the user's account in both
        /// account positions, then continues in callBackHwWrite2.
        /// </summary>
        private void callBackHwWrite1(bool isOk, object temp)
        {
            if (identHelp(isOk, temp, mainForm.identMode.WriteReg))
            {
                sysComm.CommPutSysProfil(SetupForm.CurrentSysProfil, userInfos.Accont, userInfos.Accont,
                    new SysComm.CallBackEnd(callBackHwWrite2));
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwWriteAbort"));
                enHwFunctions();
            }
        }

        /// <summary>
        /// Write step three: once the profile is written, regs are copied into the buffer and the
        /// register write starts; its result arrives in os18Control_RegsWriteEnd.
        /// </summary>
        private void callBackHwWrite2(bool isOk, object temp)
        {
            if (isOk)
            {
                regHwSync(false);
                os18Control.REG.WriteHW(true);
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwWriteErr"), this.userInfos.Accont.ToString("d4"));
                enHwFunctions();
            }
        }

        private void os18Control_RegsWriteEnd(object sender, bool isOk)
        {
            if (isOk)
            {
                // A successful write marks the hardware as in sync with the loaded user.
                log.Add(LogMode.Warn, loc.Loc("LogW_HwWriteOk"), this.userInfos.Accont.ToString("d4"));
                statModify(iconStat.HwOk);
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwWriteErr"), this.userInfos.Accont.ToString("d4"));
            }
            enHwFunctions();
        }

        private void os18Control_PortClose(object sender, bool isOk)
        {
            disHwFunctions();
            statModify(iconStat.DisConnect);
        }

        private void os18Control_PortOpen(object sender, bool isOk)
        {
            // Brings the log tab forward so identification messages are visible.
            if (tabControlMain.SelectedTab != tabPageLog)
            {
                tabControlMain.SelectedTab = tabPageLog;
            }
            // Identification runs only when connected and the quick hardware dialog is closed; a
            // new SysComm is created here and replaces any earlier one.
            if (formQHw == null && os18Control.IsConect)
            {
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.MoreThanHandler)
                {
                    log.Add(LogMode.Err, loc.Loc("LogW_HwFwOld"));
                    blinkFWbutton();
                }
                if (os18Control.VerInfo.CmpHdlVersion(os18Control.FwFileName) == VersionInfo.VerCmpStat.LessThanHandler)
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwFwNew"));
                }
                sysComm = new SysComm(os18Control);
                sysComm.CommGetSysProfil(new SysComm.CallBackEnd(callBackPortOpenEnd));
            }
        }

        /// <summary>
        /// Returns true when the last error code is 0. Codes 128 and up show the firmware
        /// compatibility message; codes 1 to 127 offer to clear the error by sending four commands
        /// in order without waiting for replies.
        /// </summary>
        private bool hwError()
        {
            if (sysComm.ErrorCode > 0)
            {
                log.Add(LogMode.Err, string.Format(loc.Loc("LogE_HwErrorCode"), sysComm.ErrorCode.ToString()));
                string mess;
                if (sysComm.ErrorCode >= 128)
                {
                    MessForm.Show(loc.Loc("Msg_FwCompErr"));
                }
                else
                {
                    mess = loc.Loc("Msg_HwErrorClrQ");
                    if (MessForm.Show(mess, "", true) == DialogResult.Yes)
                    {
                        os18Control.COMM.SendAsync("@C", null, null);
                        os18Control.COMM.SendAsync("T0", null, null);
                        os18Control.COMM.SendAsync("V", null, null);
                        os18Control.COMM.SendAsync("V", null, null);
                        log.Add(LogMode.Warn, loc.Loc("LogW_HwErrorClr"));
                    }
                }
                return false;
            }
            return true;

        }

        /// <summary>
        /// Returns whether the requested action may proceed. Requires a successful fetch and a
        /// SysProfil; then both system IDs of the current profile must pass testCurrentLimits and
        /// the hardware register version must lie within verMin..verMax. CmpProfil returns a bit
        /// mask: the low two bits must both be set for a normal match, and all six low bits for a
        /// full match.
        /// </summary>
        private bool identHelp(bool isOk, object temp, identMode ident)
        {
            SysProfil profil = temp as SysProfil;
            string mess;
            int copm;
            bool sys1ok;
            bool sys2ok;
            bool mute = false;

            if (isOk && profil != null)
            {
                if (ident == mainForm.identMode.OpenPort)
                {
                    log.Add(LogMode.Msg, string.Format(loc.Loc("LogM_HwIdent"),
                        string.Format("SN:{0}, CLID:{1},{2}", sysComm.SerialNumber.ToString("X8"),
                        sysComm.SysProf.SystemID1.ClientID.ToString(), sysComm.SysProf.SystemID2.ClientID.ToString())));
                }

                sys1ok = testCurrentLimits(SetupForm.CurrentSysProfil.SystemID1, '1');
                sys2ok = testCurrentLimits(SetupForm.CurrentSysProfil.SystemID2, '2');

                copm = SetupForm.CurrentSysProfil.CmpProfil(profil);
                if (sys1ok && sys2ok)
                {
                    if (sysComm.HwRegVer >= RegBaseClass.verMin && sysComm.HwRegVer <= RegBaseClass.verMax)
                    {
                        if ((copm & 0x0003) == 0x0003)
                        {
                            // A read proceeds on any match of the low two bits, even when the rest
                            // of the profile differs.
                            if (ident == mainForm.identMode.ReadReg)
                            {
                                mute = true;
                            }

                            if ((copm & 0x003F) != 0x003F)
                            {
                                log.Add(LogMode.Warn, loc.Loc("LogW_HwProfNoEq"));
                                if (ident == mainForm.identMode.WriteReg)
                                {
                                    mess = loc.Loc("MsgBox_HwProfNoEqQ");
                                    if (MessForm.Show(mess, null, true) == DialogResult.Yes)
                                    {
                                        mute = true;
                                    }
                                }
                            }
                            else
                            {
                                // On a full match at port open, the user file for the hardware's
                                // account A is loaded automatically.
                                if (ident == identMode.OpenPort)
                                {
                                    this.loadUser(sysComm.AccontA);
                                }
                                mute = true;
                            }
                        }
                        else if (profil.SystemID1.ClientID == 0 || profil.SystemID2.ClientID == 0)
                        {
                            if (ident == mainForm.identMode.WriteReg)
                            {
                                mute = true;
                            }
                            else
                            {
                                log.Add(LogMode.Warn, loc.Loc("LogW_HwNoFormat"));
                            }
                        }
                        else
                        {
                            // Client IDs differ: the error is logged and only a write may
                            // continue, after the user confirms.
                            log.Add(LogMode.Err, string.Format(loc.Loc("LogE_HwCLIDNoEq"),
                                profil.SystemID1.ClientID, profil.SystemID2.ClientID));
                            if (ident == mainForm.identMode.WriteReg)
                            {
                                mess = loc.Loc("MsgBox_HwProfNoEqQ");
                                if (MessForm.Show(mess, null, true) == DialogResult.Yes)
                                {
                                    mute = true;
                                }
                            }
                        }
                        // The connected icon is set whenever the version check passes, whatever
                        // the profile comparison says.
                        statModify(iconStat.Connect);
                    }
                    else
                    {
                        log.Add(LogMode.Err, loc.Loc("LogE_HwMoreFw"));
                    }
                }
                else
                {
                    log.Add(LogMode.Err, loc.Loc("LogE_HwProcBreak"));
                    statModify(iconStat.DisConnect);
                }
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_IdentErr"));
                statModify(iconStat.DisConnect);
            }

            // hwError always runs last, so its messages or clear dialog can follow the
            // identification messages; its return value is not used here.
            hwError();
            return mute;
        }

        private void callBackPortOpenEnd(bool isOk, object temp)
        {
            // At port open the identification result is not used; the buttons are re-enabled if
            // still connected.
            identHelp(isOk, temp, mainForm.identMode.OpenPort);
            enHwFunctions();
        }

        private void menuLogSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sDialog = new SaveFileDialog();
            // Saves to the standard log file first, then offers a copy in the user's documents
            // folder; runs under the same lock as the clear handler.
            lock (this)
            {
                rtBoxLog.SaveFile(SetsAppl.Log.LogFile);
                sDialog.FileName = "Log";
                sDialog.DefaultExt = "rtf";
                sDialog.Filter = "Rich Text (*.rtf)|*.rtf";
                sDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (sDialog.ShowDialog() == DialogResult.OK)
                {
                    rtBoxLog.SaveFile(sDialog.FileName);
                }
            }
        }

        private void menuLogClear_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                rtBoxLog.Clear();
                // The file is overwritten right after clearing, so the cleared log also stays
                // empty after a restart.
                rtBoxLog.SaveFile(SetsAppl.Log.LogFile);
            }
        }

        private void menuEditProfil_Click(object sender, EventArgs e)
        {
            SetupForm setupForm = new SetupForm();
            setupForm.ShowDialog();
            // Reloads the profiles with select_0 true; if no profile remains and the user cancels
            // FirstInfoForm, the form closes.
            inicProfil(true);
        }

        private void menuSetupComboBoxProfil_TextChanged(object sender, EventArgs e)
        {
            // Bound to SelectedIndexChanged; the selected item is cast to SysProfil, made current,
            // shown in the title and logged.
            SetupForm.SetCurrentSysProfil((SysProfil)this.menuSetupComboBoxProfil.SelectedItem);
            showTitle();
            log.Add(LogMode.Warn, string.Format(loc.Loc("LogW_ProfilLoad"), SetupForm.CurrentSysProfil));
        }

        private void menuSetupPref_Click(object sender, EventArgs e)
        {
            OptionForm optForm = new OptionForm(options);
            optForm.ShowDialog();
            // Takes optForm.Options whatever the dialog result, then saves at once, which exits
            // the application if the language changed.
            this.options = optForm.Options;
            optForm.Dispose();
            saveSettings();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }

        private void menuHelpWeb_Click(object sender, EventArgs e)
        {
            // Chooses between two web addresses by the culture set in inicCulture.
            if (Thread.CurrentThread.CurrentCulture.Name == "hu-HU")
            {
                Process.Start("http://hu.velberia.example/");
            }
            else
            {
                Process.Start("http://www.velberia.example/");
            }
        }

        private void menuHelpFolder_Click(object sender, EventArgs e)
        {
            // Tag holds the file path set by HelpSrc; items without a string Tag do nothing.
            string path = ((ToolStripMenuItem)sender).Tag as string;
            if (path != null)
            {
                try
                {
                    Process.Start(path);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void menuUpdate_Click(object sender, EventArgs e)
        {
            upgrade.HelpCheckForUpdates();
        }

        private void menuUserPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Constructing PrintAccClass is the whole print action; only printer errors are
                // caught.
                PrintAccClass printAcc = new PrintAccClass(userXml, printDialog);
            }
            catch (InvalidPrinterException exp)
            {
                MessForm.Show(exp.Message);
            }
            
        }

        /// <summary>
        /// Same first step as read and write: buttons are disabled and the system profile is
        /// fetched before callBackHwTLimit1 runs.
        /// </summary>
        private void menuHwTLimit_Click(object sender, EventArgs e)
        {
            disHwFunctions();
            if (os18Control.GetConectStatus(true))
            {
                sysComm.CommGetSysProfil(new SysComm.CallBackEnd(callBackHwTLimit1));
            }
            else
            {
                MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
            }
        }

        private void callBackHwTLimit1(bool isOk, object temp)
        {
            // Proceeds only when the profile was fetched and its client ID belongs to a known
            // profile; temp is passed through to the command reply.
            if (isOk && sysComm.IsSysGet && SetupForm.IsClientIDProfils(sysComm.SysProf.SystemID1.ClientID))
            {
                log.Add(LogMode.Msg, string.Format(loc.Loc("LogM_HwIdent"),
                    string.Format("SN:{0}, User:{1},{2}", sysComm.SerialNumber.ToString("X8"),
                    sysComm.AccontA.ToString(), sysComm.AccontB.ToString())));
                os18Control.COMM.SendAsync("L", new CallBackReturn(callBackHwTLimit2), temp);
            }
            else
            {
                // A client ID of 0 is reported as unformatted hardware; any other failure logs the
                // write-abort error.
                if (isOk && sysComm.IsSysGet && sysComm.SysProf.SystemID1.ClientID == 0)
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwNoFormat"));
                }
                else
                {
                    log.Add(LogMode.Err, loc.Loc("LogE_HwWriteAbort"));
                }
                enHwFunctions();
            }
        }

        private void callBackHwTLimit2(Result result)
        {
            if (result.Stat == ResultStat.OK)
            {
                log.Add(LogMode.Warn, loc.Loc("LogW_HwTLimitOk"));
            }
            else
            {
                log.Add(LogMode.Err, loc.Loc("LogE_HwWriteAbort"));
            }
            enHwFunctions();
        }

        private void menuHWClrProfil_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before touching the hardware; a No answer leaves the buttons
            // enabled.
            if (MessForm.Show(loc.Loc("MsgBoxQ_ClrProfil"), "", true) == DialogResult.Yes)
            {
                disHwFunctions();
                if (os18Control.GetConectStatus(true))
                {
                    sysComm.CommGetSysProfil(new SysComm.CallBackEnd(callBackClrProf));
                }
                else
                {
                    MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
                }
            }
        }

        private void callBackClrProf(bool isOk, object temp)
        {
            if (isOk && sysComm.IsSysGet && SetupForm.IsClientIDProfils(sysComm.SysProf.SystemID1.ClientID))
            {
                log.Add(LogMode.Msg, string.Format(loc.Loc("LogM_HwIdent"),
                    string.Format("SN:{0}, User:{1},{2}", sysComm.SerialNumber.ToString("X8"),
                    sysComm.AccontA.ToString(), sysComm.AccontB.ToString())));
                // Two clear commands are sent. Only the first carries a non-null temp, so
                // CallBackClr recognizes the second reply by its null temp and reports then.
                errCnt = 0;
                os18Control.COMM.SendAsync(@"+W850000", new CallBackReturn(CallBackClr), true);
                os18Control.COMM.SendAsync(@"+W900000", new CallBackReturn(CallBackClr), null);
            }
            else
            {
                if (isOk && sysComm.IsSysGet && sysComm.SysProf.SystemID1.ClientID == 0)
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwNoFormat"));
                }
                else
                {
                    log.Add(LogMode.Err, loc.Loc("LogE_HwWriteAbort"));
                }
                enHwFunctions();
            }
        }

        /// <summary>
        /// Counts each failed reply; on the reply with null temp it shows the connect-abort message
        /// if any reply failed, otherwise logs success. Example: first reply fails, second
        /// succeeds, errCnt is 1 and the message is shown.
        /// </summary>
        private void CallBackClr(Result res)
        {
            if (res.Stat != ResultStat.OK)
            {
                errCnt += 1;
            }
            if (res.temp == null)
            {
                if (errCnt > 0)
                {
                    MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
                }
                else
                {
                    log.Add(LogMode.Warn, loc.Loc("LogW_HwClrProfilOk"));
                }
                enHwFunctions();
            }
        }

        private void rtBoxLog_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Opens the clicked link text with the shell; failures are shown to the user.
                Process.Start(e.LinkText);
            }
            catch (Exception exp)
            {
                MessForm.Show(exp.Message);
            }
        }

        private void blinkFWbutton()
        {
            // A blink already running is not restarted. Ten ticks of the 200 ms timer last about
            // two seconds.
            if (!timerBlink.Enabled)
            {
                blinkCnt = 10;
                timerBlink.Enabled = true;
            }
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            // Counts down from 10: odd counts 9, 7, …, 1 hide the text, even counts show it, and
            // at 0 the timer stops with the text restored.
            blinkCnt -= 1;
            if ((blinkCnt & 1) == 1)
            {
                buttonFWpgm.Text = "";
            }
            else
            {
                buttonFWpgm.Text = "Firmware";
            }

            if (blinkCnt <= 0)
            {
                timerBlink.Enabled = false;
                buttonFWpgm.Text = "Firmware";
            }

        }

        /// <summary>
        /// Loads the account's file into userXml and takes its registers. A missing file logs,
        /// marks hardware out of sync and returns without the status dialog. Any other error marks
        /// data as bad but still shows the register status. Success and the general error both end
        /// with the hardware marked out of sync.
        /// </summary>
        private void loadUser(int accont)
        {
            try
            {
                userXml.Load(SetsAppl.XML.GetUserFileName(accont));
                log.Add(LogMode.Warn, loc.Loc("LogW_UserFileLoad"), accont.ToString("d4"));
                regs = userXml.Regs;
                statModify(iconStat.DataOk);
            }
            catch (FileNotFoundException)
            {
                log.Add(LogMode.Err, loc.Loc("LogE_UserFileNotFound"), accont.ToString("d4"));
                statModify(iconStat.HwErr);
                return;
            }
            catch (Exception)
            {
                log.Add(LogMode.Err, loc.Loc("LogE_UserFileNoLoad"), accont.ToString("d4"));
                statModify(iconStat.DataErr);
            }
            statModify(iconStat.HwErr);
            new RegUpdateStatus(regs, loc.Loc("Form_RegsPartialLoad"), true);
        }

        /// <summary>
        /// Stamps LastModify before saving so the file carries the save time; exceptions from
        /// userXml.Save are not caught here.
        /// </summary>
        private void saveUser()
        {
            this.userInfos.LastModify = DateTime.Now;
            userXml.Save(SetsAppl.XML.GetUserFileName(userInfos.Accont));
            log.Add(LogMode.Warn, loc.Loc("LogW_UserFileSave"), userInfos.Accont.ToString("d4"));
            regs = userXml.Regs;
            statModify(iconStat.DataOk);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Same action as Users > Modify.
            menuUsersModify_Click(null, null);
        }

        /// <summary>
        /// With no saved language, a picker is shown and its choice saved at once. Only
        /// CurrentCulture is set, which affects formatting and the culture check in menuHelpWeb.
        /// </summary>
        private void inicCulture(string cult)
        {
            if (cult.Length == 0)
            {
                InicLngForm inicLngForm = new InicLngForm();
                inicLngForm.ShowDialog();
                cult = inicLngForm.Lng;
                Properties.Settings.Default.Language = inicLngForm.Lng;
                Properties.Settings.Default.Save();
            }
            CultureInfo newCulture = new CultureInfo(cult);
            Thread.CurrentThread.CurrentCulture = newCulture;
        }

        /// <summary>
        /// Replaces designer texts with localized strings; the Firmware button, Debug menu and test
        /// items keep their designer texts.
        /// </summary>
        private void inicLoc()
        {
            buttonEdit.Text = loc.Loc("MButton_EditSave");
            buttonHwRead.Text = loc.Loc("MButton_HwRead");
            buttonHwWrite.Text = loc.Loc("MButton_HwWrite");
            buttonUsers.Text = loc.Loc("MButton_UsersLoad");
            menuUsers.Text = loc.Loc("Menu_User");
            menuUsersNew.Text = loc.Loc("Menu_User_New");
            menuUsersLoad.Text = loc.Loc("Menu_User_Load");
            menuUserDelete.Text = loc.Loc("Menu_User_Delete");
            menuUsersModify.Text = loc.Loc("Menu_User_Modify");
            menuUserPrint.Text = loc.Loc("Menu_User_Print");
            menuUsersImport.Text = loc.Loc("Menu_User_Import");
            menuHw.Text = loc.Loc("Menu_Hw");
            menuHwTLimit.Text = loc.Loc("Menu_Hw_TLimit");
            menuQHwMain.Text = loc.Loc("Menu_Hw_QSet");
            menuHWClrProfil.Text = loc.Loc("Menu_Hw_ClrProfil");
            menuTest.Text = loc.Loc("Menu_Test");
            menuSetup.Text = loc.Loc("Menu_Setup");
            menuSetupEditProfil.Text = loc.Loc("Menu_Setup_EditProfil");
            menuSetupPref.Text = loc.Loc("Menu_Setup_Pref");
            menuSetupEditEnable.Text = loc.Loc("Menu_Setup_EditEnable");
            menuLog.Text = loc.Loc("Menu_Log");
            menuLogSave.Text = loc.Loc("Menu_Log_Save");
            menuLogClear.Text = loc.Loc("Menu_Log_Clear");
            menuHelp.Text = loc.Loc("Menu_Help");
            menuHelpFolder.Text = loc.Loc("Menu_Help_Doc");
            menuHelpWeb.Text = loc.Loc("Menu_Help_Web");
            menuHelpAbout.Text = loc.Loc("Menu_Help_About");
            menuExit.Text = loc.Loc("Menu_Exit");
        }

        private void menuTestReadHw_Click(object sender, EventArgs e)
        {
            // Generates a system key and decodes it again; the result is not used. The TEST menu
            // is hidden in the designer.
            SystemID sid = new SystemID();
            string s0 = sid.GenerateSysKey();
            sid.DecodeSysKey(s0);
        }

        private void test3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Logs in with no stored password to get its encrypted form, then opens a second login
            // that checks against it.
            LoginForm login = new LoginForm(null);
            if (login.ShowDialog() == DialogResult.OK)
            {
                string s1 = login.Crypt;
                login = new LoginForm(s1);
                login.ShowDialog();
            }
        }

        private void test4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void test5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual command dialog owned by this form, using the same os18Control.
            FormManualTest formMan = new FormManualTest(os18Control);
            formMan.ShowDialog(this);
        }

        private void test6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void menuTestMode_Click(object sender, EventArgs e)
        {
        }

        private void menuTestWriteHw_Click(object sender, EventArgs e)
        {
            // Opens the profile editor without reloading the profile list afterwards, unlike
            // menuEditProfil_Click.
            SetupForm setupForm = new SetupForm();
            setupForm.ShowDialog();
            
        }

        private void menuDebugManual_Click(object sender, EventArgs e)
        {
            FormManualTest formMan = new FormManualTest(os18Control);
            formMan.ShowDialog();
        }

        private void menuDebugTrace_Click(object sender, EventArgs e)
        {
            os18Control.DBG.ShowTraceForm();
        }


        private void menuQHwMain_Click(object sender, EventArgs e)
        {
            // formQHw is set while the dialog is open so os18Control_PortOpen skips
            // identification; afterwards it is cleared and the port closed.
            formQHw = new FormHwActions(this);
            formQHw.ShowDialog();
            formQHw = null;
            os18Control.ClosePort();
        }
    }
}
