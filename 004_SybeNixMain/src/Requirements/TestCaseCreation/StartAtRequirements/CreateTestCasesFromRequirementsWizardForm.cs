/*
 * Runs a two-page wizard that creates test cases from a requirement chapter or document into a
 * chosen test unit. Initialize must run before the form loads, because Load fills the source box
 * and Next state from the stored chapter and document. The browse button sets the destination test
 * unit. UpdateUI enables Next only once both the destination and a source are known. Next on the
 * settings page hands everything to TestCaseFromRequirementsCreatorController, then shows the
 * counts it returns on the completion page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements
{
	/// <summary>
	/// Creates a test case for a requirement chapter and each chapter below it (or for all chapters
	/// of a document) in a test unit the user picks, then tells how many were created.
	/// </summary>
	public partial class CreateTestCasesFromRequirementsWizardForm : ExtendedFormBase
	{
		private ReqChapter _reqChapter;
		private ReqDocument _reqDocument;
		private TestUnit _destination;
		private readonly string _resultFormat;

		public CreateTestCasesFromRequirementsWizardForm()
		{
			InitializeComponent();
			_resultFormat = resultLabel.Text;
		}

		/// <summary>
		/// The first test case created; null before the creation ran or when it created none.
		/// </summary>
		public TestCase FirstTestCase { get; private set; }

		/// <summary>
		/// Without a chapter, all chapters of the document are taken.
		/// </summary>
		public void Initialize(ReqChapter reqChapter, ReqDocument reqDocument)
		{
			_reqChapter = reqChapter;
			_reqDocument = reqDocument;
		}

		public override void UpdateUI()
		{
			base.UpdateUI();
			// Next needs a destination plus either a chapter or a document; with only a document,
			// every chapter of it is used.
			settingsWizardPage.AllowNext = _destination != null && (_reqChapter != null || _reqDocument != null);
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			// The cast lets ?? join the two types, so the chapter's path wins over the document's;
			// with neither set the box is left empty.
			sourceTextBox.Text = ((ReqObjectBase)_reqChapter ?? _reqDocument)?.VisualPath;
		}

		private void CreateTestCasesFromRequirementsWizardForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			// Restores layout first, then fills lists and controls, and calls UpdateUI last so the
			// Next state matches the filled fields.
			WinFormsPersistanceHelper.RestoreState(this);
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void CreateTestCasesFromRequirementsWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void buttonBrowseDestination_Click(object sender, EventArgs e)
		{
			using (var form = new TestUnitSelectionForm())
			{
				form.DisplayTestCases = false;
				form.DisplayTestCaseVariants = false;
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					// Takes the first selected entry that has a test unit; if there is none, the
					// earlier destination stays.
					var testUnit = form.SelectedItems.All.Values.Select(v => v.TestUnit).FirstOrDefault(u => u != null);
					if (testUnit != null)
					{
						_destination = testUnit;
						destinationTextBox.Text = testUnit.VisualPath;
					}
				}
			}

			// Runs even when the dialog was cancelled, which only recomputes the unchanged Next
			// state.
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
				// On the completion page there is nothing to go back to, so Prev and Cancel are
				// hidden.
				e.PrevButton.Visible = false;
				e.CancelButton.Visible = false;
			}
		}

		private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			if (e.Page != settingsWizardPage)
				return;

			e.Handled = true;
			TestCaseFromRequirementsCreatorResult result;
			using (new WaitCursor(this))
			{
				result = new TestCaseFromRequirementsCreatorController(AppHost.MainHost.Current.CurrentProject, null).Create(
					new TestCaseFromRequirementsCreatorInformation
					{
						Destination = _destination,
						ReqDocument = _reqDocument,
						ReqChapter = _reqChapter,
						KeepTreeStructure = keepTreeStructureCheckEdit.Checked,
					});
			}

			// Lets the caller reach the first created test case after the dialog closes.
			FirstTestCase = result.FirstTestCase;
			resultLabel.Text = string.Format(_resultFormat, result.SuccessCount, result.FailedCount);
			wizardControl.SelectedPage = completionWizardPage;
		}
	}
}
