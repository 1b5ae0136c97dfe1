using System;
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.TestPlansAndRuns.TestPlans
{
    /// <summary>
    /// Copies a package (a test container kept as a template) under a new name into a chosen
    /// container, with its plans and their planned test cases but without test runs; the copy is
    /// an ordinary container, the package stays as it is.
    /// </summary>
    public partial class CopyPackageWizardForm : ExtendedFormBase
    {
        private TestContainer _package;

        public CopyPackageWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The destination container chosen, null for the top level.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBObjectBase ParentItem => testContainerSelectControl.SelectedItem;

        public void Initialize(TestContainer package)
        {
            _package = package;
            testContainerSelectControl.ShowProjectRootNode = true;
            testContainerSelectControl.Initialize(package, TestContainerTypes.IncludeAnySubType,
                TestContainerSelectControl.TestPlanHandling.HideTestPlans, TestContainerSelectControl.SelectionHandling.SingleSelect);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            newElementNameTextBox.Text = string.Format(Resources.CopyNewTestContainerOrTestPlanWizardForm_FillItemToControls__0___Copy_,
                _package.TitleIntelligent);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            buttonOK.Enabled = newElementNameTextBox.Text.Trim().Length > 0 && testContainerSelectControl.CheckCount == 1;
        }

        private void copyPackageWizardForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            RestoreState();
            CenterToParent();
            FillItemToControls();
            UpdateUI();
        }

        private void copyPackageWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DesignMode) PersistState();
        }

        private void control_Changed(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var parent = ParentItem as TestContainer;
            var name = newElementNameTextBox.Text.Trim();
            var parameters = new BackgroundWorkerLongProgressGuiParameters
            {
                Text = Text,
                CancellationMode = ProgressCancellationMode.NotCancelable,
                Worker = delegate
                {
                    var copy = TestContainerCloneController.CopyNew(_package.Project, _package, parent, new TestContainerCopyOptions
                    {
                        NewElementName = name,
                        CopyPlannedTestUnitsAndTestCases = true,
                        CopyPermissions = true,
                        CopyTestRuns = false
                    });
                    copy.IsPackage = false;
                    copy.Store();
                    TestContainerController.PropagateTestPackageFlagToChildTestContainers(copy);
                }
            };
            using (new BackgroundWorkerLongProgressGui(parameters))
            {
            }

            DialogResult = DialogResult.OK;
        }
    }
}
