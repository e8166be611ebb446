using System;
using System.Windows.Forms;

namespace Zendelia.Control
{
    /// <summary>
    /// Holds its pages and shows only the selected one.
    /// </summary>
    public class Wizard : UserControl
    {
        private WizardPagesCollection pages;
        private int selectedIndex = -1;

        public Wizard()
        {
            pages = new WizardPagesCollection(this);
        }

        public WizardPagesCollection Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// Index of the shown page in Pages, -1 for none.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                WizardPage page = value >= 0 ? pages[value] : null;
                if (page != null && !Controls.Contains(page))
                {
                    Controls.Add(page);
                }
                // Pages removed from the collection stay hidden.
                foreach (System.Windows.Forms.Control c in Controls)
                {
                    if (c is WizardPage)
                    {
                        c.Visible = c == page;
                    }
                }
            }
        }
    }
}
