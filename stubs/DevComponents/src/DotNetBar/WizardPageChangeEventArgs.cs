// Stand-in for DevComponents.DotNetBar.WizardPageChangeEventArgs and its handler: the page left and the page shown.
using System;

namespace DevComponents.DotNetBar
{
    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage oldPage, WizardPage newPage)
        {
            OldPage = oldPage;
            NewPage = newPage;
        }

        public WizardPage OldPage { get; }
        public WizardPage NewPage { get; }
    }
}
