using System;
using System.Windows.Forms;

namespace Zendelia.Control
{
    /// <summary>
    /// One page of a Wizard; it fills the wizard when shown.
    /// </summary>
    public class WizardPage : Panel
    {
        private int currentIndexInPages = -1;

        public WizardPage()
        {
            Dock = DockStyle.Fill;
        }

        public WizardPageStyle Style { get; set; } = WizardPageStyle.Standard;

        // Called by WizardPagesCollection.AddRange.
        public void SetCurrentIndexInPages(int index)
        {
            currentIndexInPages = index;
        }
    }
}
