/*
 * Keeps a wizard's ordered list of pages and keeps the owning wizard's selected page in step with
 * it. Each page added or inserted becomes the selected one, and removing the selected page moves
 * the selection to the page that takes its place, or to the new last page.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Zendelia.Control
{
    public class WizardPagesCollection : CollectionBase
    {
        private Wizard owner;

        /// <summary>
        /// The owner is the wizard whose SelectedIndex the insert and remove hooks below update.
        /// </summary>
        internal WizardPagesCollection(Wizard owner)
        {
            this.owner = owner;
        }

        public WizardPage this[int index]
        {
            get { return (WizardPage)this.List[index]; }
            set { this.List[index] = value; }
        }

        public int Add(WizardPage value)
        {
            int index = this.List.Add(value);
            return index;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
            {
                Add(page);
                // Add appends, so Count - 1 is the new page's position: the third page added to an
                // empty collection records 2.
                page.SetCurrentIndexInPages(this.Count - 1);
            }
        }

        public int IndexOf(WizardPage value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, WizardPage value)
        {
            List.Insert(index, value);
        }

        public void Remove(WizardPage value)
        {
            List.Remove(value);
        }

        public bool Contains(WizardPage value)
        {
            return List.Contains(value);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            owner.SelectedIndex = index;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);

            // With three pages and index 2 selected, removing page 2 leaves two pages, so the
            // selection moves to 1. Removing the only page sets it to -1.
            if (owner.SelectedIndex == index)
            {
                if (index < InnerList.Count)
                {
                    owner.SelectedIndex = index;
                }
                else
                {
                    owner.SelectedIndex = InnerList.Count - 1;
                }
            }
        }
    }
}
