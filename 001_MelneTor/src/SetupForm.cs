using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Zendelia;
using Zendelia.hide;
using Zendelia.Control;
using Zendelia.Resource;

namespace MelneTor
    {
    public partial class SetupForm : Form
        {
        public static readonly string profilFilename = SpecFolders.GetFullPathUserData("SysProfils.bin");
        /// <summary>
        /// Profile file in the program folder, passed to IsFileOldMove together with the per-user
        /// file on every load.
        /// </summary>
        public static readonly string OldprofilFilename = Application.StartupPath + @"\SysProfils.bin";
        /// <summary>
        /// Static, so the list and the current profile outlive the dialog and are shared by every
        /// instance.
        /// </summary>
        public static List<SysProfil> SysProfils = new List<SysProfil>();
        public static SysProfil CurrentSysProfil;

        bool editMode = false;

        /// <summary>
        /// Overwritten by the code buttons and by add, which uses only the values it has just
        /// parsed.
        /// </summary>
        Zendelia.hide.SystemID sysID1;
        Zendelia.hide.SystemID sysID2;

        private LocalizeHelp loc = new LocalizeHelp();

        /// <summary>
        /// Inicilaizálja a megjelenító formot
        /// </summary>
        public SetupForm()
            {
            InitializeComponent();
            inicLoc();
            }


        private void inicLoc()
            {
            this.Text = loc.Loc("Form_Profil");
            groupBoxProfil.Text = loc.Loc("Group_ProfilData");
            labelProfilName.Text = loc.Loc("Label_ProfilName");
            labelSysCode1.Text = loc.Loc("Label_SysCode1");
            labelSysCode2.Text = loc.Loc("Label_SysCode2");
            labelSysPath.Text = loc.Loc("Label_UserPath");

            buttonCancel.Text = loc.Loc("Button_Cancel");
            buttonOk.Text = loc.Loc("Button_Ok");

            }

        /// <summary>
        /// Ellenőrzi létezik-e egy profil a megadott ClientID-val
        /// </summary>
        /// <param name="clientID">keresendő ügyfélazánosítő</param>
        /// <returns>false-ha nem létezik profil a gt. ügyfélazonosítővak</returns>
        public static bool IsClientIDProfils(int clientID)
            {
            foreach (SysProfil item in SysProfils)
                {
                // Only the first system code is checked; an empty list returns false.
                if (item.SystemID1.ClientID == clientID)
                    return true;
                }
            return false;

            }

        /// <summary>
        /// Profilok mentése bin file-ba
        /// </summary>
        public static void SaveSysProfils()
            {
            if (File.Exists(profilFilename))
                {
                File.Delete(profilFilename);
                }
            IFormatter formatter = new BinaryFormatter();
            // The whole list is rewritten each time; FileShare.None keeps the file closed to
            // others until Close.
            Stream stream = new FileStream(profilFilename, FileMode.Create, FileAccess.Write, FileShare.None);
            // Everything reachable from SysProfils is written, so SystemID must stay serializable
            // and within the binder's allowed assemblies.
            try { formatter.Serialize(stream, SysProfils); }
            finally { stream.Close(); }
            }

        /// <summary>
        /// Profilok betöltése bin file-ból
        /// </summary>
        public static void LoadSysProfils()
            {
            if (SpecFolders.IsFileOldMove(OldprofilFilename, profilFilename))
                {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new ProfilBinder();
                Stream stream = new FileStream(profilFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
                // SysProfils is replaced by a new list, so CurrentSysProfil and other references
                // taken earlier no longer point into it; a file whose root is not a
                // List<SysProfil> throws InvalidCastException.
                try { SysProfils = (List<SysProfil>)formatter.Deserialize(stream); }
                finally { stream.Close(); }
                }
            else
                SysProfils.Clear();

            }

        /// <summary>
        /// Csak a profilfájlban várt típusok betöltését engedi
        /// </summary>
        private sealed class ProfilBinder : SerializationBinder
            {
            public override Type BindToType(string assemblyName, string typeName)
                {
                string asmName = new System.Reflection.AssemblyName(assemblyName).Name;
                // Only types from the assemblies of SysProfil and SystemID, and generic
                // collections from mscorlib, may be bound; any other type in the file stops the
                // load with a SerializationException.
                bool allowed = asmName == typeof(SysProfil).Assembly.GetName().Name
                    || asmName == typeof(SystemID).Assembly.GetName().Name
                    || (asmName == "mscorlib" && typeName.StartsWith("System.Collections.Generic.", StringComparison.Ordinal));
                if (!allowed)
                    throw new SerializationException("Unexpected type: " + typeName);
                // Passing true makes a type name that cannot be resolved throw instead of
                // returning null.
                return Type.GetType(typeName + ", " + assemblyName, true);
                }
            }

        /// <summary>
        /// Profilok betöltése a combobox-ba (ItemList)
        /// </summary>
        /// <param name="cbSysprofil"></param>    a feltöltendő combobox objektum
        /// <param name="selectFirst"></param>  true, ha legyen kiválasztva az első elem, false, ha minden elem 
        /// <returns></returns>true ha volt profil, false ha üresen maradt, és nincs is
        /// beszúrva
        public static bool FillComboBox(ComboBox cbSysprofil, bool selectFirst)
            {
            cbSysprofil.Items.Clear();
            cbSysprofil.Text = "";
            // Combo items are the profile objects in list order, so SelectedIndex doubles as a
            // SysProfils index and SelectedItem can be set to a profile reference.
            foreach (SysProfil item in SysProfils)
                {
                cbSysprofil.Items.Add(item);
                }
            if (cbSysprofil.Items.Count > 0)
                {
                if (selectFirst)
                    cbSysprofil.SelectedIndex = 0;
                return true;
                }
            return false;       // ha nincs egy elem sem
            }

        /// <summary>
        /// Az aktuális profil index beállítása
        /// </summary>
        /// <param name="index">az indexprofil száma</param>
        public static void SetCurrentSysProfil(int index)
            {
            // index must be 0..Count-1, or ArgumentOutOfRangeException is thrown.
            CurrentSysProfil = SysProfils[index];
            }

        /// <summary>
        /// Az aktuális profil beállítása
        /// </summary>
        /// <param name="item">az aktuális profil</param>
        public static void SetCurrentSysProfil(SysProfil item)
            {
            CurrentSysProfil = item;
            }

        /// <summary>
        /// A megadott indexű profil megjelenítése
        /// </summary>
        /// <param name="listItem">a profil index száma</param>
        private void showProfil(int listItem)
            {
            // Index -1 (nothing selected or empty list) leaves the fields as they are.
            if (listItem >= 0)
                {
                SysProfil currentItem = SysProfils[listItem];
                checkBoxDouble.Checked = currentItem.DoubleCode;
                textBoxSysCode1.Text = currentItem.SystemID1.SystemKey;
                textBoxSysCode2.Text = currentItem.SystemID2.SystemKey;
                numUserKey2.Value = currentItem.UserKey2;
                view2(checkBoxDouble.Checked);

                // UInt16 keys always fit the designer range 0..65535; setting Value raises
                // ValueChanged, which paints 0 red.
                numUserKey1.Value = currentItem.UserKey1;
                textBoxSysPath.Text = currentItem.SysPath;
                }

            }

        /// <summary>
        /// hozzáadja az űrlapon szereplő profilt a SysProfils listához
        /// </summary>
        /// <param name="name">a profil neve</param>
        /// <returns>a hozzáadott profil. hiba esetén null ételemmel tér vissza</returns>
        private SysProfil add(string name)
            {
            // Each failed check marks its own control and returns null; errors on controls checked
            // earlier have already been cleared.
            if (name.Length == 0)
                {
                errorProvider.SetError(comboBoxProfil, loc.Loc("Msg_InvalidName"));
                return null;
                }
            foreach (SysProfil item in SysProfils)
                {
                // Names are compared case-sensitively, so "A" and "a" count as different profiles.
                if (item.Name == name)
                    {
                    errorProvider.SetError(comboBoxProfil, loc.Loc("Msg_NameBusy"));
                    return null;
                    }
                }
            errorProvider.SetError(comboBoxProfil, "");       // Név következik
            sysID1 = new SystemID(textBoxSysCode1.Text);    // ID ellenőrzése
            if (!sysID1.IsOk)
                {
                errorProvider.SetError(textBoxSysCode1, loc.Loc("Msg_ErrCode"));
                return null;
                }
            errorProvider.SetError(textBoxSysCode1, "");       // ha ide eljutottunk akkor OK a SysID1, maradt a SysID2, UserKey1, UserKey2, SysPath
            if (checkBoxDouble.Checked)  // SysID 2 csak akkor kell, ha 2 normás a rendszer
                {
                sysID2 = new SystemID(textBoxSysCode2.Text);
                if (!sysID2.IsOk)
                    {
                    errorProvider.SetError(textBoxSysCode2, loc.Loc("Msg_ErrCode"));
                    return null;
                    }
                }
            // With the box unchecked, code 2 is not parsed, and any error left on it is cleared.
            errorProvider.SetError(textBoxSysCode2, "");       // ha ide eljutottunk akkor OK a SysID2
            if (!Directory.Exists(textBoxSysPath.Text))        // Elérési útvonal ellenőrzése
                {
                errorProvider.SetError(textBoxSysPath, loc.Loc("Msg_UnknownPath"));
                return null;
                }
            errorProvider.SetError(textBoxSysPath, "");
            // végül létahozzuk a profilt
            SysProfil newItem = new SysProfil(name);

            newItem.DoubleCode = checkBoxDouble.Checked;
            newItem.SystemID1 = sysID1;
            // The control's range 0..65535 fits UInt16, so the conversion cannot overflow; hex
            // FFFF gives 65535.
            newItem.UserKey1 = Convert.ToUInt16(numUserKey1.Value);
            if (checkBoxDouble.Checked)
                {
                newItem.SystemID2 = sysID2;
                newItem.UserKey2 = Convert.ToUInt16(numUserKey2.Value);
                }
            else
                {
                // A single-code profile repeats code 1 and key 1 in the second slots, so SystemID2
                // is set in every profile built here and CmpProfil can read it.
                newItem.SystemID2 = newItem.SystemID1;
                newItem.UserKey2 = newItem.UserKey1;
                }
            newItem.SysPath = textBoxSysPath.Text;
            // The profile lives only in memory until OK calls SaveSysProfils; Cancel rereads the
            // file and drops it.
            SysProfils.Add(newItem);
            return newItem;

            }

        /// <summary>
        /// Kétnormás rendszer, vagy 1normás rendszer form kezelése
        /// </summary>
        /// <param name="enable">true=kétnormás profil</param>
        private void view2(bool enable)
            {
            if (enable)
                {
                textBoxSysCode2.Enabled = true;
                numUserKey2.Enabled = true;
                labelSysCode2.Enabled = true;
                buttonSysCodeEnter2.Enabled = true;
                }
            else
                {
                textBoxSysCode2.Enabled = false;
                numUserKey2.Enabled = false;
                labelSysCode2.Enabled = false;
                buttonSysCodeEnter2.Enabled = false;
                }
            }
        /// <summary>
        /// Edit módba váltás
        /// </summary>
        private void setEditMode()
            {
            // The guard stops each further keystroke from clearing the fields typed so far.
            if (editMode == false)
                {
                buttonDel.Enabled = false;
                buttonAdd.Enabled = true;
                // OK stays disabled in edit mode, so a half-entered profile cannot be saved.
                buttonOk.Enabled = false;
                textBoxSysCode1.Text = "";
                textBoxSysCode1.ReadOnly = false;
                textBoxSysCode2.Text = "";
                textBoxSysCode2.ReadOnly = false;
                numUserKey1.ReadOnly = false;
                numUserKey1.Value = 0;
                numUserKey2.ReadOnly = false;
                numUserKey2.Value = 0;
                textBoxSysPath.ReadOnly = false;
                buttonSysPathBrowse.Enabled = true;
                checkBoxDouble.Checked = false;
                checkBoxDouble.Enabled = true;
                view2(false);
                editMode = true;
                }
            }
        /// <summary>
        /// Wiev módba váltás, és a formon szereplő hibajelzések törlése
        /// </summary>
        /// <param name="inic">true=formok bezárása,inicializálása</param>
        private void clrEditMode(bool inic)
            {
            // inic forces the view layout on load, when editMode is already false.
            if (editMode || inic)
                {
                buttonAdd.Enabled = false;
                buttonOk.Enabled = true;
                buttonDel.Enabled = true;

                textBoxSysCode1.ReadOnly = true;
                textBoxSysCode2.ReadOnly = true;
                numUserKey1.ReadOnly = true;
                numUserKey2.ReadOnly = true;
                textBoxSysPath.ReadOnly = true;
                buttonSysPathBrowse.Enabled = false;
                checkBoxDouble.Enabled = false;
                errorProvider.Clear();
                editMode = false;
                }
            }

        #region ------------------ EVENT HANDLES ----------------
        /// <summary>
        /// A comboBox index változása esetén felírjuk az adataimat
        /// </summary>
        private void comboBoxProfil_SelectedIndexChanged(object sender, EventArgs e)
            {
            showProfil(comboBoxProfil.SelectedIndex);
            clrEditMode(false);
            }

        /// <summary>
        /// ha egy karaktert beirnak a cbProfilba, akkor edit módba váltunk
        /// </summary>
        private void comboBoxProfil_KeyPress(object sender, KeyPressEventArgs e)
            {
            // KeyPress comes before the key reaches Text, so in an empty box the first keystroke
            // does not yet switch to edit mode.
            if (comboBoxProfil.Text.Trim().Length > 0)
                setEditMode();
            }

        /// <summary>
        /// új profil hozzáadása
        /// ------------------------------------------
        /// final (OK) event
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
            {
            string name = comboBoxProfil.Text.Trim();
            SysProfil addedItem = add(name);
            if (addedItem == null)
                {
                System.Media.SystemSounds.Asterisk.Play();        // hang alap alapján play
                return;
                }
            FillComboBox(comboBoxProfil, false);
            // Selecting the new item raises SelectedIndexChanged, which shows its data.
            comboBoxProfil.SelectedItem = addedItem;
            clrEditMode(false);
            }


        /// <summary>
        /// Törlés az SysProfils-ból az aktuális profilt
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
            {
            if (comboBoxProfil.SelectedIndex >= 0)
                SysProfils.RemoveAt(comboBoxProfil.SelectedIndex);
            clrEditMode(false);
            FillComboBox(comboBoxProfil, true);
            }

        /// <summary>
        /// SysCod1 objektum betöltestése a beirt sys code alapján
        /// </summary>
        private void buttonSysCodeEnter1_Click(object sender, EventArgs e)
            {
            sysID1 = new SystemID(textBoxSysCode1.Text);
            MessForm.Show(sysID1.ToString(), labelSysCode1.Text);
            }

        /// <summary>
        /// SysCode2 objektum betöltése a beirt sys code alapján
        /// </summary>
        private void buttonSysCodeEnter2_Click(object sender, EventArgs e)
            {
            sysID2 = new SystemID(textBoxSysCode2.Text);
            MessForm.Show(sysID2.ToString(), labelSysCode2.Text);
            }

        /// <summary>
        /// UserCode változás esetén a hibás (0) érték jelzése
        /// </summary>
        private void numUserKey1_ValueChanged(object sender, EventArgs e)
            {
            if (numUserKey1.Value == 0)
                {
                numUserKey1.ForeColor = Color.Red;
                }
            else
                {
                numUserKey1.ForeColor = SystemColors.WindowText;

                }
            }

        private void numUserKey2_ValueChanged(object sender, EventArgs e)
            {
            if (numUserKey2.Value == 0)
                {
                numUserKey2.ForeColor = Color.Red;
                }
            else
                {
                numUserKey2.ForeColor = SystemColors.WindowText;

                }
            }

        /// <summary>
        /// Catalog keresése
        /// </summary>
        private void buttonSysPathBrowse_Click(object sender, EventArgs e)
            {
            folderBrowserDialog.SelectedPath = textBoxSysPath.Text;
            folderBrowserDialog.ShowDialog();
            // On cancel SelectedPath keeps the preset text, so the box keeps its value.
            textBoxSysPath.Text = folderBrowserDialog.SelectedPath;
            }

        /// <summary>
        /// Elfogadja a módosított/új profil beállításokat
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
            {
            SaveSysProfils();
            }

        /// <summary>
        /// Űrlap megnyitása-> profilok, adatok betöltése
        /// </summary>
        private void SetupForm_Load(object sender, EventArgs e)
            {
            clrEditMode(true);
            // Buttons are set to the view layout before loading; selecting the first profile
            // already shows it, and with no profiles showProfil gets -1 and does nothing.
            LoadSysProfils();
            FillComboBox(comboBoxProfil, true);
            showProfil(comboBoxProfil.SelectedIndex);
            }

        /// <summary>
        /// ürlap bezárása-> profilok, adatok visszatöltése
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
            {
            // Rereading the file discards adds and deletions made since the last save.
            LoadSysProfils();
            }

        /// <summary>
        /// Ha rákattintottak a 2 normás műszerre-> view2(ablakok mutatása)
        /// </summary>
        private void checkBoxDouble_CheckedChanged(object sender, EventArgs e)
            {
            view2(checkBoxDouble.Checked);
            }

        #endregion


        }

    #region Profil kiter
    /// <summary>
    /// Vezérlőjel profil
    /// </summary>
    [Serializable()]       // akkor szerzrializálható az objektum, ha ennek a file-elején ezt belehúzzuk
    public class SysProfil
        {
        /// <summary>
        /// BinaryFormatter writes these fields by name and type, so renaming, retyping or removing
        /// one makes files saved earlier fail to load.
        /// </summary>
        string name;
        string sysPath;         // fájlok riportolásához szükséges alapkönyvtár

        bool doubleCode;
        SystemID sysID1;
        SystemID sysID2;
        UInt16 userKey1;
        UInt16 userKey2;
        public SysProfil(string name)
            {
            // Name has no setter, so a profile is renamed only by adding a new one.
            this.name = name;
            }
        public string Name
            {
            get { return name; }
            }
        public string SysPath
            {
            get { return sysPath; }
            set { sysPath = value; }
            }
        public bool DoubleCode
            {
            get { return doubleCode; }
            set { doubleCode = value; }
            }
        public SystemID SystemID1
            {
            get { return sysID1; }
            set { sysID1 = value; }
            }
        public SystemID SystemID2
            {
            get { return sysID2; }
            set { sysID2 = value; }
            }
        public UInt16 UserKey1
            {
            get { return userKey1; }
            set { userKey1 = value; }
            }
        public UInt16 UserKey2
            {
            get { return userKey2; }
            set { userKey2 = value; }
            }

        public override string ToString()
            {
            // The combo shows this text for each profile item.
            return name;
            }

        /// <summary>
        /// Ellenőrzni azt hogy a 4 bit-el összehasonlított azonosító megegyezik-e
        /// 0x0f-al egyenként vizsgáljuk hogy egy profil melyik része egyezik meg
        /// pl.  0x3-> azt jelenti hogy az 1 normás azonosító a 2 normás is, ezért a vissza
        /// térési értékben jelezzük hogy melyik rész egyezik meg 1-, 2.norma
        /// </summary>
        /// <param name="cmpProf">összehasonlítandó profil</param>
        /// <returns>bitre lebontva vissza térnü, hogy melyik SZEMÉLYAZONOSITŐ-HOZ TARTOZÓ ELEM KEZDFEM MEG A SYSTEMID(ICD ADATBÁZISBAN) </returns>
        public int CmpProfil(SysProfil cmpProf)
            {
            // Bits: 0x01 and 0x04 are equal ClientIDs of code 1 and 2, 0x02 and 0x08 are Compare
            // results of code 1 and 2, 0x10 and 0x20 are equal user keys. Identical profiles give
            // 0x3F.
            int rVal = 0;
            if (sysID1.ClientID == cmpProf.sysID1.ClientID)
                rVal |= 0x0001;
            if (sysID1.Compare(cmpProf.sysID1))
                rVal |= 0x0002;

            if (UserKey1 == cmpProf.userKey1)
                rVal |= 0x0010;
            // 2.-os SystemID vizsgálat a gyorsaság érdekében éssz nélkül nem kell mást nem hasonlítunk ott 
            if (sysID2.ClientID == cmpProf.sysID2.ClientID)
                rVal |= 0x0004;
            if (sysID2.Compare(cmpProf.sysID2))
                rVal |= 0x0008;

            if (UserKey2 == cmpProf.userKey2)
                rVal |= 0x0020;

            // When cmpProf has ClientID 0 in its first code, bits 0x01 and 0x02 are cleared, so
            // 0x3F becomes 0x3C.
            if ((cmpProf.sysID1.ClientID==0)&&(cmpProf.sysID1.ClientID==0))
                {
                rVal &= ~0x0003;
                }
            return rVal;
            }
        }
    #endregion
    }
