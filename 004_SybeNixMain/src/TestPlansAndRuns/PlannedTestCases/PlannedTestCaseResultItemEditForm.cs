/*
 * Shows a planned test case result item in the embedded wizard edit control and writes edits back
 * on OK. Load restores the saved window state, fills the controls and then updates the buttons;
 * closing saves that state again. Set PlannedTestCaseResultItem, and IsReadOnly if needed, before
 * the form loads, because FillItemToControls reads the item without a null check.
 */
using System;
using System.ComponentModel;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases
{
    /// <summary>
    /// Edits one result item of a planned test case in the control the test wizard uses; OK
    /// stores it through that control unless the form is read-only.
    /// </summary>
    public partial class PlannedTestCaseResultItemEditForm : ExtendedFormBase
    {
        public PlannedTestCaseResultItemEditForm()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PlannedTestCaseResultItem PlannedTestCaseResultItem { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReadOnly { get; set; }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // The title falls back to the item's object type name when it has no variant.
            Text = PlannedTestCaseResultItem.PlannedTestCaseVariant?.TitleIntelligent ?? PlannedTestCaseResultItem.UserReadableObjectType;
            editControl.IsReadOnly = IsReadOnly;
            editControl.CoreLoad(PlannedTestCaseResultItem);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            buttonOK.Enabled = !IsReadOnly;
        }

        private void plannedTestCaseResultItemEditForm_Load(object sender, EventArgs e)
        {
            // The designer has no item to show, so loading stops here.
            if (DesignMode) return;
            RestoreState();
            FillItemToControls();
            UpdateUI();
        }

        private void plannedTestCaseResultItemEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            PersistState();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!IsReadOnly)
            {
                // The designer gives buttonOK DialogResult.OK, so the form closes with OK after
                // this store.
                editControl.CoreStore();
            }
        }
    }
}
