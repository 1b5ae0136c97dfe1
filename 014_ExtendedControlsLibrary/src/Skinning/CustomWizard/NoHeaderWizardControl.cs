namespace ExtendedControlsLibrary.Skinning.CustomWizard
{
    /// <summary>
    /// The program's wizard; its pages bring their own titles, so the wizard shows no header.
    /// </summary>
    public class NoHeaderWizardControl : DevExpress.XtraWizard.WizardControl
    {
        public NoHeaderWizardControl()
        {
            ShowHeader = false;
        }
    }
}
