/*
 * Edits and stores the external tool call of one test case. Initialize must be called with the
 * test case before the form is shown. OK tells the editor to store, and the designer's OK result
 * then closes the dialog. Cancel closes without storing.
 */
using System;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.ExternalTools
{
    /// <summary>
    /// Edits the external tool call of a test case; OK stores it.
    /// </summary>
    public partial class ExternalToolEditForm : ExtendedFormBase
    {
        public ExternalToolEditForm()
        {
            InitializeComponent();
        }

        public void Initialize(TestCase testCase)
        {
            externalToolEditControl.InitializeForTestCase(testCase);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // The editor control decides whether its input allows OK.
            buttonOK.Enabled = externalToolEditControl.IsOKButtonValid;
        }

        private void externalToolEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                UpdateUI();
            }
        }

        private void externalToolEditForm_Shown(object sender, EventArgs e)
        {
            externalToolEditControl.NotifyFormShown();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Storing happens here, before the dialog closes, so the caller finds the test case
            // already saved.
            externalToolEditControl.Store();
        }
    }
}
