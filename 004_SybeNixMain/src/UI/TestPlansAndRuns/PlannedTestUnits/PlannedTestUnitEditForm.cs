/*
 * Edit dialog for a planned test unit. On load it restores the saved window state and centers
 * itself, then fills the lists, copies the unit's values into the controls and refreshes the UI,
 * in that order. OK copies the edited description back into the unit, and closing saves the window
 * state.
 */
using System;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestUnits
{
    public partial class PlannedTestUnitEditForm : ExtendedFormBase
    {
        public PlannedTestUnitEditForm()
        {
            InitializeComponent();
        }

        public PlannedTestUnit PlannedTestUnit
        {
            get { return _plannedTestUnit; }
            set { _plannedTestUnit = value; }
        }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Returns false for every object, so FillItemToControls disables the title, description
        /// and OK button, and UpdateUI keeps OK disabled and the title read-only.
        /// </summary>
        public override bool ControlsAreWritable(DBObjectBase obj)
        {
            return false;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Only the description is written back; the title text is not copied into the unit.
            _plannedTestUnit.Description =
                descriptionControl.GetDocumentText(
                    _plannedTestUnit.HtmlEditorInlineImagesFolderPath.FullName, true);
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The property grid is bound only when CheckHideInformationTabPage returns true.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(_plannedTestUnit, propertyGrid);
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            /* Gucken, ob die Controls schreibbar sind */
            bool ctrlsEnabled = ControlsAreWritable(_plannedTestUnit);

            /* Standard-Eigenschaften */
            titleTextBox.Enabled = descriptionControl.Enabled = buttonOK.Enabled = ctrlsEnabled;

            /* Die Werte hereinkopieren */
            parentTextBox.Text = _plannedTestUnit.VisualParentPath;
            titleTextBox.Text = _plannedTestUnit.TestUnitTitle;
            descriptionControl.SetDocumentText(_plannedTestUnit.Description,
                                               _plannedTestUnit.HtmlEditorInlineImagesFolderPath.FullName, true);
        }

        protected override void UpdateUI()
        {
            base.UpdateUI();
            // OK needs a form that is not read-only, a writable unit and a title with non-blank
            // text; a title of "  " trims to length 0 and disables it.
            buttonOK.Enabled = !IsReadOnly && ControlsAreWritable(_plannedTestUnit) &&
                               titleTextBox.Text.Trim().Length > 0;
            // The title becomes read-only whenever OK is disabled.
            titleTextBox.Properties.ReadOnly = !buttonOK.Enabled;
        }

        private void plannedtestSuitEditForm_Load(object sender, EventArgs e)
        {
            // UpdateUI must run after FillItemToControls because it reads the title text that
            // FillItemToControls sets.
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();

            /* Lists auffüllen */
            InitiallyFillLists();

            /* Derzeitige Daten einfüllen */
            FillItemToControls();

            /* Update the UI */
            UpdateUI();
        }

        private void plannedtestSuitEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has DialogResult OK, so the form closes after this copy.
            FillControlsToItem();
        }
    }
}
