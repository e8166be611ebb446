/*
 * Shows a dialog that lets the user pick an account slot from a table paged in blocks of 500, and
 * returns the slot and its mode. The constructor fills the table, moves to the page that holds the
 * start slot and shows that slot's details. Hovering refreshes the labels for the slot under the
 * mouse. A left click records the slot and its mode and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace MelneTor
{
    public partial class AccontTablForm : Form
    {
        #region Var

        private Zendelia.hide.XmlHelp xml = new Zendelia.hide.XmlHelp(SetsAppl.XML.UserRootName);
        private UserInfo userInfo = new UserInfo("", "");
        private int[] list;
        /// <summary>
        /// Both selection fields stay -1 until a left click, so callers should read them only after
        /// DialogResult.OK.
        /// </summary>
        private int selItem = -1;
        private int selItemMode = -1;
        private int oldItem;

        private Zendelia.Resource.LocalizeHelp loc = new Zendelia.Resource.LocalizeHelp();

        #endregion

        public AccontTablForm(int[] list, int start)
        {
            InitializeComponent();

            this.Text = loc.Loc("Msg_AccontSelect");

            freeTable.Items = list;
            this.list = list;           
            oldItem = start;
            // Rounds down to the start of a page, e.g. 1234 / 500 = 2, times 500 gives 1000, and
            // the label then reads "- 1499".
            start = start / 500 * 500;
            numStart.Value = start;
            showRange();

            // Must run before showUser, because mode 1 loads the user file into userInfo through
            // this helper.
            xml.Items = new Zendelia.hide.IXmlStore[] { userInfo };
            freeTable.SelectItem = oldItem;
            showUser(oldItem);          
        }

        public int SelectedItem
        {
            get
            {
                return selItem;
            }
        }

        public int SelectedItemMode
        {
            get
            {
                return selItemMode;
            }
        }

        #region Show

        private void showRange()
        {
            labelStartStop.Text = "- " + (numStart.Value + 500 - 1).ToString();
            freeTable.ShowStartItem = (int)numStart.Value;
        }

        private void showUser(int accont)
        {
            labelSelect.Text = accont.ToString("d4");
            // The list value picks the text: 0 is free, 1 reads the name from the user file, 2 is
            // not free, and any other value is denied.
            int mod = list[accont];
            switch (mod)
            {
                case 0:
                    labelName.Text = string.Format("<{0}>", loc.Loc("Msg_AccontFree"));
                    break;
                case 1:
                    try
                    {
                        xml.Load(SetsAppl.XML.GetUserFileName(accont));
                        labelName.Text = userInfo.UserName;
                    }
                    catch
                    {
                        labelName.Text = "file error!";
                    }
                    break;
                case 2:
                    labelName.Text = string.Format("<{0}>", loc.Loc("Msg_AccontNotFree"));
                    break;
                default:
                    labelName.Text = string.Format("<{0}>", loc.Loc("Msg_AccontDenied"));
                    break;
            }
        }

        #endregion

        private void numStart_ValueChanged(object sender, EventArgs e)
        {
            showRange();
        }

        private void freeTable_MouseMove(object sender, MouseEventArgs e)
        {
            showUser(freeTable.SelectItem);
        }

        private void freeTable_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void AccontTablForm_Load(object sender, EventArgs e)
        {

        }

        private void freeTable_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {             
                selItem = freeTable.SelectItem;
                selItemMode = list[selItem];
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
