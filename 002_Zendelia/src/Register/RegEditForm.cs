/*
 * Shows a modal editor for an array of register objects and lets the user change them without
 * touching the caller's data until confirmed. The constructor clones every register into regsCopy
 * and puts one outlook bar button per copy, with the copy in its Tag; picking a button shows that
 * copy in the property grid. Pattern load, save, reset and factory-default actions all work on
 * regsCopy and update tempPatterrnTxt and the title. Only the OK button writes the copies back
 * into the caller's array and moves tempPatterrnTxt into patternTxt; Cancel drops every change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zendelia.Register
{
    /// <summary>
    /// RegEditForm Ablak
    /// </summary>
    public partial class RegEditForm : System.Windows.Forms.Form, Resource.ILocalize
    {
        /// <summary>
        /// regs is the caller's array, which is written back into on OK; regsCopy holds the
        /// per-element clones that all editing works on.
        /// </summary>
        private RegBaseClass[] regsCopy, regs;
        private string userTxt;
        /// <summary>
        /// patternTxt is the confirmed pattern name returned by PatternName; tempPatterrnTxt
        /// follows loads, saves and resets during the session and is copied into patternTxt only on
        /// OK.
        /// </summary>
        private string patternTxt, tempPatterrnTxt;
        private string patternPath="";

        Resource.LocalizeHelp localize = new Zendelia.Resource.LocalizeHelp("Rennovan");

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="regs"></param>
        /// <param name="userName"></param>
        /// <param name="pattName"></param>
        public RegEditForm(RegBaseClass[] regs, string userName, string pattName)
        {
            InitializeComponent();

            InicLoc();

            // Both names start out equal, so cancelling leaves PatternName at the value passed in.
            tempPatterrnTxt = patternTxt = pattName;
            userTxt = userName;
            printTitle();

            this.regs = regs;
            // The clone must be made before the buttons are built, because each button's Tag
            // points into regsCopy rather than into the caller's array.
            deepCopy(regs);

            outlookBar.Buttons.Clear();
            for (int i = 0; i < regsCopy.Length; i++)
            {
                outlookBar.Buttons.Add(regsCopy[i].Menu_Text, regsCopy[i].MenuBmp);
                outlookBar.Buttons[i].Tag = regsCopy[i];
            }

            // Expects regs to hold at least one entry, since the first button is selected without
            // a check.
            outlookBar.SelectedButton = outlookBar.Buttons[0];
            regPropertyGrid.SelectedObject = outlookBar.SelectedButton.Tag;
        }


        /// <summary>
        /// Minta könyvtár
        /// </summary>
        public string PatternPath 
        { 
            get { return this.patternPath; }
            set { this.patternPath = value; } 
        }
        /// <summary>
        /// Felhasználó
        /// </summary>
        public string UserName
        {
            get { return userTxt; }
        }
        /// <summary>
        /// Minta név
        /// </summary>
        public string PatternName
        {
            get { return patternTxt; }
        }
        /// <summary>
        /// képernyő címének beállítása
        /// </summary>
        private void printTitle()
        {
            // With userTxt "user1" and tempPatterrnTxt "set1", the title reads "user1 [set1] HW:"
            // followed by the static RegBaseClass.name.
            this.Text = String.Format("{0} [{1}] HW:{2}", userTxt, tempPatterrnTxt, RegBaseClass.name);
        }
        /// <summary>
        /// Regiszter klónozása
        /// </summary>
        /// <param name="regs"></param>
        private void deepCopy(RegBaseClass[] regs)
        {
            // Cloning the array gives a new array of the same length that still holds the original
            // elements; the loop then replaces each element with its own Clone, so edits do not
            // reach regs.
            regsCopy = (RegBaseClass[])regs.Clone();
            for (int c = 0; c < regs.Length; c++)
            {
                regsCopy[c] = (RegBaseClass)regs[c].Clone();
            }
        }

        private void outlookBar_Click(object sender, Zendelia.Control.OutlookBar.ButtonClickEventArgs e)
        {
            regPropertyGrid.SelectedObject = e.SelectedButton.Tag;
            // The edit-dialog button is enabled only when the chosen register has an EditForm, and
            // that form is kept in the button's Tag.
            if (((RegBaseClass)e.SelectedButton.Tag).EditForm != null)
            {
                tsButton_EditDialog.Enabled = true;
                tsButton_EditDialog.Tag = ((RegBaseClass)e.SelectedButton.Tag).EditForm;
            }
            else
            {
                tsButton_EditDialog.Enabled = false;
                tsButton_EditDialog.Tag = false;
            }

        }

        private void editForm_Load(object sender, EventArgs e)
        {

        }

        #region Lokalizáció
        [Browsable(false)]
        public Resource.LocalizeHelp Localize { get { return localize; } }

        private void InicLoc ()
        {
            line2.LabelText = localize.Loc("Label_Theme");
            line1.LabelText = localize.Loc("Label_Params");
            tsButton_Cancel.ToolTipText = localize.Loc("ToolTip_Cancel");
            tsButton_Ok.ToolTipText = localize.Loc("ToolTip_Ok");
            tsButton_ResetAll.ToolTipText = localize.Loc("ToolTip_ResetAll");
            tsButton_EditDialog.ToolTipText = localize.Loc("ToolTip_EditDialog");
            tsMenu_Patt_LoadAll.Text = localize.Loc("Menu_LoadAll");
            tsMenu_Patt_LoadRef.Text = localize.Loc("Menu_LoadRef");
            tsMenu_Patt_Save.Text = localize.Loc("Menu_Save");
            tsMenu_AbsDefault.Text = localize.Loc("Menu_AbsDefault");
            tsButton_Pattern.ToolTipText = localize.Loc("ToolTip_Pattern");
        }

#endregion
        private void tsButton_Ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < regs.Length; i++)
            {
                // Replaces the caller's elements with the edited clones, so the caller sees the
                // changes through the same array it passed in.
                regs[i] = regsCopy[i];
            }
            patternTxt = tempPatterrnTxt;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tsButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tsButton_ResetAll_Click(object sender, EventArgs e)
        {
            // Resets only the register on the selected button; the other registers keep their
            // edited values.
            RegBaseClass o = outlookBar.SelectedButton.Tag as RegBaseClass;

            if (o != null)
            {
                o.AllReset();
                regPropertyGrid.SelectedObject = o;
            }
        }
        private void tsButton_Pattern_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the split button runs the same path as the load-all menu
            // item.
            tsMenu_Patt_LoadAll_Click(null, null);
        }
        /// <summary>
        /// Minta beolvasása
        /// </summary>
        /// <param name="All"></param>
        private void loadPatternClick(bool All)
        {
            if (All) openFileDialogPattern.Title = localize.Loc("Form_LoadPattAll");
            else openFileDialogPattern.Title = localize.Loc("Form_LoadPattDef");
            openFileDialogPattern.InitialDirectory = patternPath;
            // The dialog opens on the current session pattern name in the last used pattern
            // folder.
            openFileDialogPattern.FileName = tempPatterrnTxt;
            if (openFileDialogPattern.ShowDialog() == DialogResult.OK)
            {
                // Loads into regsCopy in place, so the caller's registers stay unchanged unless OK
                // follows.
                loadPattern(regsCopy, openFileDialogPattern.FileName, All);

                RegBaseClass tmp = regPropertyGrid.SelectedObject as RegBaseClass;
                // Assigning the same object again makes the grid show the values that were just
                // changed in place.
                regPropertyGrid.SelectedObject = tmp;

                // For a chosen file "dir\set1.xpatt", patternPath becomes "dir" and the title
                // shows "set1".
                patternPath = System.IO.Path.GetDirectoryName(openFileDialogPattern.FileName);
                tempPatterrnTxt = System.IO.Path.GetFileNameWithoutExtension(openFileDialogPattern.FileName);
                printTitle();
            }
        }
        private void tsMenu_Patt_LoadAll_Click(object sender, EventArgs e)
        {
            loadPatternClick(true);
        }
        private void tsMenu_Patt_LoadRef_Click(object sender, EventArgs e)
        {
            loadPatternClick(false);
        }
        /// <summary>
        /// Minta mentése
        /// </summary>
        private void tsMenu_Patt_Save_Click(object sender, EventArgs e)
        {
            saveFileDialogPattern.Title = localize.Loc("Form_SavePatt"); ;
            saveFileDialogPattern.InitialDirectory = patternPath;
            if (saveFileDialogPattern.ShowDialog() == DialogResult.OK)
            {
                savePattern(regsCopy, saveFileDialogPattern.FileName);

                RegBaseClass tmp = regPropertyGrid.SelectedObject as RegBaseClass;
                regPropertyGrid.SelectedObject = tmp;

                patternPath = System.IO.Path.GetDirectoryName(saveFileDialogPattern.FileName);
                tempPatterrnTxt = System.IO.Path.GetFileNameWithoutExtension(saveFileDialogPattern.FileName);
                printTitle();
            }
        }
        private void tsMenu_AbsDefault_Click(object sender, EventArgs e)
        {
            // Restores factory defaults on every copy, not only on the selected one.
            foreach (RegBaseClass reg in regsCopy)
            {
                reg.AllRestoreAbsDef(true);
            }

            RegBaseClass tmp = regPropertyGrid.SelectedObject as RegBaseClass;
            regPropertyGrid.SelectedObject = tmp;

            // Clears the session pattern name, so the title shows empty brackets and OK then sets
            // PatternName to "".
            tempPatterrnTxt = "";
            printTitle();
        }
        public static void savePattern(RegBaseClass[] regs, string  fileName)
        {

            Zendelia.hide.XmlHelp xml = new Zendelia.hide.XmlHelp("Pattern");
            xml.Regs = regs;
            // A saved pattern always has both of these flags set to true, whatever the registers
            // hold.
            xml.RegFlagAllWrite = true;
            xml.RegFlagPreReset = true;
            xml.Save(fileName);

        }

        public static void loadPattern(RegBaseClass[] regs, string fileName, bool all)
        {
            Zendelia.hide.XmlHelp xml = new Zendelia.hide.XmlHelp("Pattern");
            xml.Regs = regs;
            // The flag from the menu choice is passed through: true from "load all values", false
            // from "load defaults".
            xml.RegFlagAllLoad = all;
            xml.Load(fileName); 
        }
    }
}
