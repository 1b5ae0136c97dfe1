// Stand-in for DevComponents.DotNetBar.WizardCancelPageChangeEventArgs and its handler: a page change that a handler may cancel.
namespace DevComponents.DotNetBar
{
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage) : base(oldPage, newPage)
        {
        }

        public bool Cancel { get; set; }
    }
}
