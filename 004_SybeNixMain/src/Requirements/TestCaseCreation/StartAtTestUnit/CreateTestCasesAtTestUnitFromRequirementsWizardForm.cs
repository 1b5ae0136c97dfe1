using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit
{
	/// <summary>
	/// Creates test cases in the given test unit for the requirement chapters the user checks,
	/// then tells how many were created.
	/// </summary>
	public partial class CreateTestCasesAtTestUnitFromRequirementsWizardForm : ExtendedFormBase
	{
		private TestUnit _testUnit;
		private readonly string _resultFormat;

		public CreateTestCasesAtTestUnitFromRequirementsWizardForm()
		{
			InitializeComponent();
			_resultFormat = resultLabel.Text;
		}

		/// <summary>
		/// The first test case created; null before the creation ran or when it created none.
		/// </summary>
		public TestCase FirstTestCase { get; private set; }

		public void Initialize(TestUnit testUnit)
		{
			_testUnit = testUnit;
		}

		public override void UpdateUI()
		{
			base.UpdateUI();
			settingsWizardPage.AllowNext = _testUnit != null && reqChapterSelectControl.CheckCount > 0;
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			destinationTextBox.Text = _testUnit?.VisualPath;
		}

		private void CreateTestCasesAtTestUnitFromRequirementsWizardForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			WinFormsPersistanceHelper.RestoreState(this);
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void CreateTestCasesAtTestUnitFromRequirementsWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void reqChapterSelectControl_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			if (wizardControl.SelectedPage == settingsWizardPage)
			{
				e.NextButton.Text = Properties.Resources.SR_Start;
			}
			else
			{
				e.PrevButton.Visible = false;
				e.CancelButton.Visible = false;
			}
		}

		/// <summary>
		/// A checked chapter is taken with everything below it, so of the checked chapters only
		/// those without a checked parent chapter are handed over.
		/// </summary>
		private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (e.Page != settingsWizardPage)
				return;

			e.Handled = true;
			TestCasesAtTestUnitFromRequirementsCreatorResult result;
			using (new WaitCursor(this))
			{
				var topChapters = reqChapterSelectControl.SelectedItems.All
					.Where(n => n.Data.ReqChapter != null && n.Parent?.Data?.ReqChapter == null)
					.Select(n => n.Data.ReqChapter)
					.ToArray();

				result = new TestCasesAtTestUnitFromRequirementsCreatorController(AppHost.MainHost.Current.CurrentProject, null).Create(
					new TestCasesAtTestUnitFromRequirementsCreatorInformation
					{
						Destination = _testUnit,
						ReqChapters = topChapters,
						KeepTreeStructure = keepTreeStructureCheckEdit.Checked,
					});
			}

			FirstTestCase = result.FirstTestCase;
			resultLabel.Text = string.Format(_resultFormat, result.SuccessCount, result.FailedCount);
			wizardControl.SelectedPage = completionWizardPage;
		}
	}
}
