/*
 * Edits one external tool template in a dialog. The caller must call Initialize before showing the
 * form, because Load fills the editor from that template. OK copies the editor's values back into
 * the same object, and the designer's OK result then closes the dialog.
 */
using System;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;

namespace SybeNix.Main.ExternalTools
{
    /// <summary>
    /// Edits an external tool template; OK copies the editor's values into it, storing is the
    /// caller's.
    /// </summary>
    public partial class CannedExternalToolEditForm : ExtendedFormBase
    {
        public CannedExternalToolEditForm()
        {
            InitializeComponent();
        }

        public void Initialize(CannedExternalToolCall cannedExternalToolCall)
        {
            cannedExternalToolEditControl.Initialize(cannedExternalToolCall);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // The editor control decides whether its input is complete enough to allow OK.
            buttonOK.Enabled = cannedExternalToolEditControl.IsOKButtonValid;
        }

        private void cannedExternalToolEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Copying into the controls comes before UpdateUI, so the OK state reflects the
                // loaded values.
                cannedExternalToolEditControl.FillItemToControls();
                UpdateUI();
            }
        }

        private void cannedExternalToolEditForm_Shown(object sender, EventArgs e)
        {
            cannedExternalToolEditControl.NotifyFormShown();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This runs before the dialog closes with OK, so the caller sees the edited values as
            // soon as ShowDialog returns.
            cannedExternalToolEditControl.FillControlsToItem();
        }
    }
}
