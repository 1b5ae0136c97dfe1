// Stand-in for DevComponents.DotNetBar.WizardPageCollection: the wizard's pages in order.
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard _owner;

        internal WizardPageCollection(Wizard owner)
        {
            _owner = owner;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (var page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            _owner.PageAdded(item);
        }
    }
}
