/*
 * Edits one test case and its variants in a dialog. On Load the form restores its layout, fills
 * lists, copies the item into the controls, shows or hides the editor panels and refreshes the
 * caption and button states. FillControlsToItem writes everything back and stores it; it runs on
 * OK and whenever a child control needs a stored test case first. The prerequisites, steps and
 * expected-results editors show the selected variant, falling back to the primary variant's text.
 * Edited variants are queued in _variantsToStore and stored right after the test case. The review
 * result captured while loading is passed to ReviewStoreHelper.HandleAfterStore when saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost ;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.BugTracker;
using SybeNix.Main.ExternalTools;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Main.TestUnitsAndCases.TestCases.Base ;
using SybeNix.Main.Reviews;

namespace SybeNix.Main.TestUnitsAndCases.TestCases
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Form für das Bearbeiten eines Testfalles
	/// </summary>
	public class TestCaseEditForm : BaseTestCaseEditForm
	{
		#region Fields

		/// <summary>
		/// Ursprünglicher Titel
		/// </summary>
		private string _initialTitle;

		/// <summary>
		/// Ergebnis von <see cref="ReviewStoreHelper.HandleBeforeStore"/>
		/// </summary>
		private ReviewBeforeStoreResult _beforeStoreResult;

		/// <summary>
		/// Ob mit dem Bug-Tracker gearbeitet wird
		/// </summary>
		private readonly bool _hasBugTracker;

		/// <summary>
		/// Ob beim letzten Laden der Variante <see cref="SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseVariantController.GetTextIntelligent" /> auf einen Fallback zurückgreifen musste <see cref="TestCaseVariant.PrerequisitesDescriptionRaw" />
		/// </summary>
		private bool _didUseFallbackOnGetPrerequisites;

		/// <summary>
		/// Ob beim letzten Laden der Variante <see cref="SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseVariantController.GetTextIntelligent" /> auf einen Fallback zurückgreifen musste <see cref="TestCaseVariant.ExpectedResultsDescriptionRaw" />
		/// </summary>
		private bool _didUseFallbackOnGetExpectedResults;

		/// <summary>
		/// Ob beim letzten Laden der Variante <see cref="SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseVariantController.GetTextIntelligent" /> auf einen Fallback zurückgreifen musste <see cref="TestCaseVariant.TestStepsDescriptionRaw" />
		/// </summary>
		private bool _didUseFallbackOnGetTestSteps;

		#endregion

		#region Construction

		/// <summary>
		/// Konstruktion
		/// </summary>
		internal TestCaseEditForm()
		{
			// Builds every child control; all wiring below depends on these instances existing.
			InitializeComponent();

			// Runtime wiring runs only outside designer mode, because it reads the current project
			// from MainHost.
			if (!DesignMode)
			{
				// Stretches the three text editors to the bottom of their parents before the
				// persisted split layout is restored in Load.
				adjustInputBoxesHeight();

				// These children work on the stored test case, so their handlers first write the
				// controls back and store an empty test case.
				attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
				attributesControl.BeforeNew += attributesControl_BeforeNew;
				variantsSelectControl.NeedStoreTestCase += variantsSelectControl_NeedStoreTestCase;

				// The three variant text editors all use test case text modules.
				prerequisitesDescriptionTextBox.Initialize(TextModuleCategory.TestCase);
				expectedResultsDescriptionTextBox.Initialize(TextModuleCategory.TestCase);
				testStepsDescriptionTextBox.Initialize(TextModuleCategory.TestCase);

				Project project = MainHost.Current.CurrentProject;

				// If reviews are disabled the review tab is removed here, and InitiallyFillLists
				// removes it again under the same condition.
				if (!project.Settings.ReviewSettings.EnableReview)
					testCaseEditTabControl.TabPages.Remove(reviewTabPage);

				// Bug tracker events are wired only when this check returns true, and
				// _hasBugTracker records it so FillItemToControls initializes
				// bugTrackerItemsControl only in that case.
				if (CheckHideBugTrackerOnlyTabPage(bugTrackerTabPage))
				{
					// ReSharper disable once PossibleNullReferenceException
					bugTrackerItemsControl.BeforeNew += bugTrackerItemsControl_BeforeNew;
					bugTrackerItemsControl.NeedUpdateItemCount += bugTrackerItemsControl_NeedUpdateItemCount;
					bugTrackerItemsControl.NeedUpdateItem += bugTrackerItemsControl_NeedUpdateItem;

					// Readonly, so the constructor is the only place this flag can be set.
					_hasBugTracker = true;
				}

				// The external tool tab exists only when the project allows calling external tools
				// during test runs; otherwise its store request is never wired.
				if (!project.Settings.EnableExternalToolCallingDuringTestRuns)
				{
					testCaseEditTabControl.TabPages.Remove(externalToolTabPage);
				}
				else
				{
					externalToolEditControl.NeedStoreTestCase += ExternalToolEditControl_NeedStoreTestCase;
				}
			}
		}

		/// <summary>
		/// Each editor's height becomes its parent's client height minus its top. For example, a
		/// client height of 300 and a top of 24 give a height of 276, so the editor fills down to
		/// the bottom edge.
		/// </summary>
		private void adjustInputBoxesHeight()
		{
			prerequisitesDescriptionTextBox.Height = prerequisitesDescriptionTextBox.Parent.ClientSize.Height - prerequisitesDescriptionTextBox.Top;
			testStepsDescriptionTextBox.Height = testStepsDescriptionTextBox.Parent.ClientSize.Height - testStepsDescriptionTextBox.Top;
			expectedResultsDescriptionTextBox.Height = expectedResultsDescriptionTextBox.Parent.ClientSize.Height - expectedResultsDescriptionTextBox.Top;
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Handler für das Event <see cref="ExternalToolEditControl.NeedStoreTestCase"/>
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void ExternalToolEditControl_NeedStoreTestCase(object sender, EventArgs e)
		{
			// Acts only while TestCase.IsEmpty; a test case that is not empty is left untouched by
			// this request.
			if (TestCase.IsEmpty)
			{
				FillControlsToItem();
				TestCase.StoreIfEmpty();
			}
		}

		/// <summary>
		/// Handler für das Event <see cref="MultipleBugTrackerItemControl.BeforeNew"/>
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void bugTrackerItemsControl_BeforeNew(object sender, EventArgs e)
		{
			// Writes the controls back and stores an empty test case before the bug tracker
			// control creates a new item for it.
			FillControlsToItem();
			TestCase.StoreIfEmpty();
		}

		/// <summary>
		/// Handler für das Event <see cref="MultipleBugTrackerItemControl.NeedUpdateItemCount"/>
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void bugTrackerItemsControl_NeedUpdateItemCount(object sender, EventArgs e)
		{
			// Puts the current item count into the tab caption through the BugTrackerCount
			// resource format.
			bugTrackerTabPage.Text = string.Format(Properties.Resources.BugTrackerCount, bugTrackerItemsControl.BugTrackerItemCount);
		}

		/// <summary>
		/// Handler für das Event <see cref="MultipleBugTrackerItemControl.NeedUpdateItem"/>
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void bugTrackerItemsControl_NeedUpdateItem(object sender, EventArgs e)
		{
			// Writing back also stores the test case, as FillControlsToItem calls TestCase.Store.
			FillControlsToItem();
		}

		#endregion

		/// <summary>
		/// Returns false so the base form does not set its global icon; the attributes keep the
		/// property out of the designer and its serialization.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override bool WantSetGlobalIcon { get { return false; } }

		/// <summary>
		/// Handler für variantsSelectControl.NeedStoreTestCase
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void variantsSelectControl_NeedStoreTestCase(object sender, EventArgs e)
		{
			// Same write-and-store step as the other children, run before the variant selector
			// needs a stored test case.
			FillControlsToItem();
			TestCase.StoreIfEmpty();
		}

		/// <summary>
		/// Handler für attachmentsControl.BeforeImport
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void attachmentsControl_BeforeImport(object sender, EventArgs e)
		{
			// Run before an attachment import so the attachment has a stored test case to belong
			// to.
			FillControlsToItem();
			TestCase.StoreIfEmpty();
		}

		/// <summary>
		/// Handler für <see cref="AttributesControl.BeforeNew"/>
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void attributesControl_BeforeNew(object sender, EventArgs e)
		{
			// Run before a new attribute is created for the test case.
			FillControlsToItem();
			TestCase.StoreIfEmpty();
		}

		/// <summary>
		/// Bestimmt, ob die Bearbeitungssteuerelement schreibbar sind
		/// </summary>
		/// <param name="obj">Das Objekt für das die Schreibbarkeit überprüft wird</param>
		/// <returns><c>true</c> wenn schreibbar, <c>false</c> sonst.</returns>
		public override bool ControlsAreWritable(DBObjectBase obj)
		{
			// Writable only when the form is not read-only and the base class also allows it.
			return !IsReadOnly && base.ControlsAreWritable(obj);
		}

		/// <summary>
		/// Passt alle Steuerelement an den aktuellen Zustand an, füllt die Listen neu, etc.
		/// </summary>
		public override void UpdateUI()
		{
			// The base update runs first, then the OK state is computed and copied to the child
			// controls.
			base.UpdateUI();

			// OK needs a writable test case and a title that is not blank after trimming; a title
			// of "   " disables it.
			buttonOK.Enabled = ControlsAreWritable(TestCase) && titleTextBox.Text.Trim().Length > 0;

			bool b;
			// The chained assignments give every listed edit, import, new and preset flag the same
			// value as buttonOK.Enabled; b is only a carrier for that value.
			attachmentsControl.AllowEdit = b = bugTrackerItemsControl.AllowEdit = buttonOK.Enabled;
			attachmentsControl.AllowImport = b;
			testCaseReviewControl.AllowEdit = buttonOK.Enabled;
			attributesControl.AllowNew = attributesControl.AllowEdit = b = buttonOK.Enabled;
			variantsSelectControl.AllowEdit = variantsSelectControl.AllowPreset = b = buttonOK.Enabled;
		}

		/// <summary>
		/// Füllt die Listen mit den zu verwendenden Objekten
		/// </summary>
		protected override void InitiallyFillLists()
		{
			// Creates a primary variant first if one is missing, so the variant selector
			// initialized at the end of this method always has one to show.
			base.InitiallyFillLists();

			ensurePrimaryVariant();

			// Keeps the designer caption, including its {TestCaseTitle} placeholder, before
			// updateTitle overwrites Text.
			_initialTitle = Text;

			Project project = MainHost.Current.CurrentProject;

			// Simple dialogs drop the tab holding tags and the description; FillControlsToItem
			// still reads both controls.
			if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
			{
				testCaseEditTabControl.TabPages.Remove(moreSettingsTabPage);
			}

			// Without variants the selector row is hidden and its space is given to the editor
			// split container.
			if (!project.Settings.UseTestVariants)
			{
				variantsSelectControl.Visible = false;
				promotedVariantAttributesGroupBox.Visible = false;
				variantsInfoPictureBox.Visible = false;

				// The gain is the distance from the selector's top to the container's top. With a
				// selector at 8 and a container at 56, the container moves up by 48 and grows by
				// 48.
				int heightGained = testCaseEditSplitContainer1.Top - variantsSelectControl.Top;
				testCaseEditSplitContainer1.Top -= heightGained;
				testCaseEditSplitContainer1.Height += heightGained;
			}

			// Duration controls follow the timer setting, unless the advanced-fields branch below
			// hides them anyway.
			estimatedDurationLabel.Visible = estimatedDurationControl.Visible = project.Settings.UseTestingTimer;
			if (!project.Settings.ShowTestCaseAdvancedFields)
			{
				estimatedDurationLabel.Visible = false;
				estimatedDurationControl.Visible = false;
				dependsUponLabel.Visible = false;
				dependsUponControl.Visible = false;

				// The loss is the height of the rows below the title. The group box shrinks by
				// that amount, the panels below move up by it, and the tasks panel grows to fill
				// the gap.
				int heightLost = estimatedDurationControl.Bottom - titleTextBox.Bottom;
				testCaseGroupBox.Height -= heightLost;
				promotedAttributesGroupBox.Top -= heightLost;
				tasksGroupBox.Top -= heightLost;
				tasksGroupBox.Height += heightLost;
			}
			else if (!project.Settings.UseTestingTimer)
			{
				// With advanced fields but no timer, the dependency row moves left into the title
				// columns, taking the place of the hidden duration controls.
				dependsUponLabel.Left = titleLabel.Left;
				dependsUponControl.Left = titleTextBox.Left;
			}

			// The base check decides whether the attributes tab stays visible.
			CheckHideAttributesTabPage(attributesTabPage);

			if (project.Settings.ReviewSettings.EnableReview)
			{
				// The review control is bound to the test case only when reviews are on; otherwise
				// its tab is removed.
				testCaseReviewControl.Initialize(TestCase);
			}
			else
			{
				testCaseEditTabControl.TabPages.Remove(reviewTabPage);
			}

			// When the information tab is kept, its grid shows the test case's properties;
			// otherwise the variant info icon is hidden as well.
			if (CheckHideInformationTabPage(informationTabPage))
			{
				BindInformationsToPropertyGrid(TestCase, extendedPropertyGridControl1);
			}
			else
			{
				variantsInfoPictureBox.Visible = false;
			}

			// External tool settings are loaded only for test cases that are not quick, matching
			// the condition FillControlsToItem uses when storing them.
			if (project.Settings.EnableExternalToolCallingDuringTestRuns && !TestCase.IsQuick)
			{
				externalToolEditControl.InitializeForTestCase(TestCase);
			}

			// Sets the initial variant selection, which fillVariantToControls reads later during
			// FillItemToControls.
			variantsSelectControl.Initialize(TestCase, VariantToSelect);
		}

		/// <summary>
		/// Tauscht die Werte aus den Steuerelementen in den aktuelle Objekt
		/// </summary>
		protected override void FillControlsToItem()
		{
			// If a ValidationException escapes from any step here, buttonOK_Click keeps the dialog
			// open.
			base.FillControlsToItem();

			promotedAttributesControl.ValidateControl();
			var project=MainHost.Current.CurrentProject;
			if (project.Settings.UseTestVariants)
			{
				promotedVariantAttributesControl.ValidateControl();
			}

			TestCase.Title = titleTextBox.Text;
			// Inline images are written to the test case's own inline image folder.
			TestCase.DescriptionRaw = descriptionControl.GetRawText(TestCase.HtmlEditorInlineImagesFolderPath.FullName, true, true);

			TestCase.EstimatedDuration = estimatedDurationControl.ValueTimeSpan;

			// Tags are parsed from the trimmed free text of the tags box.
			TagHelper.SetTags(tagsTextEdit.Text.Trim(), TestCase);

			// Queues the currently selected variant with its edited texts before the test case is
			// stored.
			fillControlsToVariant();

			if (project.Settings.ReviewSettings.EnableReview)
			{
				testCaseReviewControl.Store();
			}

			// The test case is stored before its queued variants, which are linked to it in the
			// loop below.
			TestCase.Store();

			// A HashSet, so a variant queued several times through selection changes is stored
			// once; clearing it keeps a later save from storing it again.
			foreach (var variant in _variantsToStore)
			{
				variant.TestCase = TestCase;
				variant.Store();
			}
			_variantsToStore.Clear();

			// Promoted attributes are stored after the test case; variant attributes are stored
			// only when variants are in use.
			promotedAttributesControl.Store();
			if (project.Settings.UseTestVariants)
			{
				promotedVariantAttributesControl.Store();
			}

			variantsSelectControl.FillControlsToItem();
			TestCase.DependsUponTestCaseIDs = dependsUponControl.DependentTestCaseIDs;

			if (project.Settings.EnableExternalToolCallingDuringTestRuns && !TestCase.IsQuick)
			{
				externalToolEditControl.Store();
			}

			// Uses the result that HandleBeforeStore produced when the item was loaded into the
			// controls.
			ReviewStoreHelper.HandleAfterStore(TestCase, _beforeStoreResult);
		}

		/// <summary>
		/// Tauscht die Werte aus dem aktuellen Objekt in die entsprechenden Steuerelemente
		/// </summary>
		protected override void FillItemToControls()
		{
			// A second ensurePrimaryVariant call here creates nothing when a primary variant
			// already exists.
			base.FillItemToControls();

			ensurePrimaryVariant();

			// One chained assignment enables or disables every editor from the same writability
			// check; UpdateUI recomputes buttonOK later.
			buttonOK.Enabled =
				tagsTextEdit.Enabled =
				attributesControl.Enabled =
				bugTrackerItemsControl.Enabled =
				attachmentsControl.Enabled =
				estimatedDurationControl.Enabled =
				testStepsDescriptionTextBox.Enabled =
				expectedResultsDescriptionTextBox.Enabled =
				prerequisitesDescriptionTextBox.Enabled =
				descriptionControl.Enabled =
				titleTextBox.Enabled = testSuitTextBox.Enabled = ControlsAreWritable(TestCase);

			// Shows the test unit's path in a text box that is read-only and skipped by Tab.
			testSuitTextBox.Text = TestCase.TestUnit.VisualPath;
			titleTextBox.Text = TestCase.Title;
			// Inline images load from the local folder, with the web server's base URL passed so
			// the editor can reference them by URL.
			descriptionControl.SetRawText(TestCase.DescriptionRaw,
				TestCase.HtmlEditorInlineImagesFolderPath.FullName,
				TestCase.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);

			estimatedDurationControl.ValueTimeSpan = TestCase.EstimatedDuration;

			// Loads the selected variant's texts, falling back to the primary variant where
			// needed.
			fillVariantToControls();

			tagsTextEdit.Text = TestCase.Tags.GetUserReadable();

			attachmentsControl.Initialize(TestCase);
			attributesControl.Initialize(TestCase, promotedAttributesControl, true);

			if (_hasBugTracker)
			{
				bugTrackerItemsControl.Initialize(TestCase);
			}

			// Hands the promoted attributes control the panels it may resize, with a context label
			// naming this form type.
			promotedAttributesControl.Initialize(promotedAttributesGroupBox, testCaseGroupBox, tasksGroupBox,
				contextObject: TestCase,
				additionalContexts: GetType().Name + @" – Testfall.");

			// Variant attributes are bound to whichever variant is selected right now.
			if (MainHost.Current.CurrentProject.Settings.UseTestVariants)
			{
				promotedVariantAttributesControl.Initialize(promotedVariantAttributesGroupBox, variantsSelectControl, testCaseEditSplitContainer1,
					contextObject: variantsSelectControl.SelectedTestCaseVariant,
					additionalContexts: GetType().Name + @" – Testfall-Variante.");
			}
			dependsUponControl.DependentTestCaseIDs = TestCase.DependsUponTestCaseIDs;

			// Captured at load time and consumed by HandleAfterStore at the end of
			// FillControlsToItem.
			_beforeStoreResult = ReviewStoreHelper.HandleBeforeStore(TestCase);

			// Quick test cases never show the external tool tab, whatever the project setting
			// says.
			if (TestCase.IsQuick)
			{
				testCaseEditTabControl.TabPages.Remove(externalToolTabPage);
			}
		}

		/// <summary>
		/// Stellt sicher, dass für den aktuellen Testfall eine primäre Testfallvariante gibt.
		/// </summary>
		private void ensurePrimaryVariant()
		{
			// Only a test case that is not empty and has no primary variant gets a new variant,
			// created through the project's TestCaseManager, linked to it and stored immediately.
			TestCase testCase = TestCase;
			if (!testCase.IsEmpty && testCase.PrimaryVariant == null)
			{
				TestCaseVariant primaryVariant = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();

				primaryVariant.TestCase = testCase;
				primaryVariant.Store();
			}
		}

		#region Form events

		/// <summary>
		/// Handler für das Load event.
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void testCaseEditForm_Load(object sender, EventArgs e)
		{
			// Order matters: restore the layout, fill the lists, load the item, collapse panels,
			// then set the caption and button states.
			if (!DesignMode)
			{
				// The form's saved state is restored first, then CenterToParent sets the position
				// relative to the parent.
				WinFormsPersistanceHelper.RestoreState(this);
				CenterToParent();

				WinFormsPersistanceHelper.RestoreState(testCaseEditSplitContainer1);
				WinFormsPersistanceHelper.RestoreState(testCaseEditSplitContainer2);

				InitiallyFillLists();
				FillItemToControls();

				showHideSplitterPanels();

				// Called directly with null arguments so the caption and UI state are set once
				// before the user types.
				titleTextBox_TextChanged(null, null);

				UpdateUI();
			}
		}

		/// <summary>
		/// Passt die Sichtbarkeit der Edit-Bereiche an
		/// </summary>
		private void showHideSplitterPanels()
		{
			// Reads the three input box visibility flags from the test case's project settings.
			Runtime.Code.BusinessLogic.Projects.Settings.ProjectSettings projectSettings = TestCase.Project.Settings;

			bool showPrerequisites = projectSettings.ShowTestCasePrerequisitesInputBox;
			bool showSteps = projectSettings.ShowTestCaseStepsInputBox;
			bool showExpectedResults = projectSettings.ShowTestCaseExpectedResultsInputBox;

			// With all three boxes off the whole split container is hidden and nothing else is
			// collapsed.
			if (!showPrerequisites && !showSteps && !showExpectedResults)
			{
				// Blendet die Eingabeboxen aus
				testCaseEditSplitContainer1.Visible = false;
				return;
			}

			if (!showPrerequisites)
			{
				// Blendet die Vorbedingungen aus
				testCaseEditSplitContainer1.Panel1Collapsed = true;
			}

			// Outer Panel2 holds the inner container, so when steps and results are both off it
			// collapses as one. With only prerequisites shown, this path returns here.
			if (!showSteps && !showExpectedResults)
			{
				testCaseEditSplitContainer1.Panel2Collapsed = true;
				return;
			}

			// From here at least one of steps or results is shown, so the inner container never
			// has both panels collapsed.
			if (!showSteps)
			{
				// Blendet die Schritte aus
				testCaseEditSplitContainer2.Panel1Collapsed = true;
			}

			if (!showExpectedResults)
			{
				// Blendet die Ergebnisse aus
				testCaseEditSplitContainer2.Panel2Collapsed = true;
			}
		}


		/// <summary>
		/// Handler für das FormClosing event.
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void testCaseEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the form's window state; the Load handler restores it next time.
			WinFormsPersistanceHelper.SaveState(this);
		}

		/// <summary>
		/// Handler für das Click event des OK-Buttons.
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// OK writes everything back and stores it before closing.
			try
			{
				FillControlsToItem();
				Close();
			}
			catch( ValidationException )
			{
				// Clearing DialogResult keeps the form open despite the OK button's designer
				// DialogResult; the exception is then rethrown to the caller.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		/// <summary>
		/// Handler für das TextChanged event.
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void titleTextBox_TextChanged(object sender, EventArgs e)
		{
			// The caption and the OK state both depend on the title text, so both are refreshed on
			// every keystroke.
			updateTitle();
			UpdateUI();
		}

		/// <summary>
		/// Passt den Fenstertitel an.
		/// </summary>
		private void updateTitle()
		{
			// For example, a caption of "Edit {TestCaseTitle}", title "Login" and ID 42 with IDs
			// shown gives "Edit 42 – Login"; an empty test case gets no ID prefix.
			string title = titleTextBox.Text.Trim();

			Project project = MainHost.Current.CurrentProject;

			if (!TestCase.IsEmpty && project.Settings.ShowTestCaseIDs)
			{
				title = TestCase.ID + @" – " + title;
			}

			Text = _initialTitle.Replace(@"{TestCaseTitle}", title);
		}

		/// <summary>
		/// Handler für das Click event des Cancel-Buttons.
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Closes without writing anything back; the designer gives this button
			// DialogResult.Cancel.
			Close();
		}

		#endregion

		/// <summary>
		/// Handler für variantsSelectControl.SelectedIndexChanging, speichert die Testfallvariante in variantsSelectControl.PreviouslySelectedTestCaseVariant
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void variantsSelectControl_SelectedIndexChanging(object sender, EventArgs e)
		{
			// Saves the editors into the outgoing variant before the selection moves away from it.
			fillControlsToVariant();
		}

		/// <summary>
		/// Handler für variantsSelectControl.SelectedIndexChanged, speichert die Testfallvariante in variantsSelectControl.SelectedTestCaseVariant
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void variantsSelectControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Loads the newly selected variant into the editors.
			fillVariantToControls();
		}

		/// <summary>
		/// Füllt variantsSelectControl.SelectedTestCaseVariant (bzw. fallbacks) in die Steuerelemente
		/// </summary>
		private void fillVariantToControls()
		{
			// With no selected variant the editors keep whatever they showed before.
			TestCaseVariant testCaseVariant = variantsSelectControl.SelectedTestCaseVariant;
			if (testCaseVariant != null)
			{
				TestCaseVariant testCasePrimaryVariant = variantsSelectControl.PrimaryTestCaseVariant;

				if (MainHost.Current.CurrentProject.Settings.UseTestVariants)
				{
					promotedVariantAttributesControl.ItemToEdit = testCaseVariant;
					promotedVariantAttributesControl.Fill();
				}

				// A variant counts as primary if it is flagged so or has the primary's ID; with no
				// primary variant, 0 is used as the ID to compare against.
				bool isPrimary = testCaseVariant.IsPrimary || testCaseVariant.ID == (testCasePrimaryVariant?.ID ?? 0);

				// GetTextIntelligent gets the variant's own text and the primary's text,
				// ignoreIsPrimary set to true for non-primary variants. It reports through the out
				// flag whether it fell back; the last SetRawText argument is true unless a
				// non-primary variant showed fallback text.
				prerequisitesDescriptionTextBox.SetRawText(
					TestCaseVariantController.GetTextIntelligent(testCaseVariant.PrerequisitesDescriptionRaw,
						testCasePrimaryVariant?.PrerequisitesDescriptionRaw, ignoreIsPrimary: !isPrimary, out _didUseFallbackOnGetPrerequisites),
					testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName, testCaseVariant.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
					true,
					isPrimary || !_didUseFallbackOnGetPrerequisites);
				expectedResultsDescriptionTextBox.SetRawText(
					TestCaseVariantController.GetTextIntelligent(testCaseVariant.ExpectedResultsDescriptionRaw, testCasePrimaryVariant?.ExpectedResultsDescriptionRaw,
						ignoreIsPrimary: !isPrimary, out _didUseFallbackOnGetExpectedResults),
					testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName, testCaseVariant.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()),
					true,
					isPrimary || !_didUseFallbackOnGetExpectedResults);
				testStepsDescriptionTextBox.SetRawText(
					TestCaseVariantController.GetTextIntelligent(testCaseVariant.TestStepsDescriptionRaw, testCasePrimaryVariant?.TestStepsDescriptionRaw,
						ignoreIsPrimary: !isPrimary, didUseFallback: out _didUseFallbackOnGetTestSteps), testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName,
					testCaseVariant.GetHtmlEditorInlineImagesFolderUrl(MainHost.Current.WebServer.GetFolderGetBaseUrl()), true,
					isPrimary || !_didUseFallbackOnGetTestSteps);
			}
		}

		/// <summary>
		/// Füllt die Steuerelemente in variantsSelectControl.SelectedTestCaseVariant bzw. TestCaseVariants bei Bedarf
		/// </summary>
		private void fillControlsToVariant()
		{
			// Mirror of fillVariantToControls: with no selected variant nothing is written or
			// queued.
			TestCaseVariant testCaseVariant = variantsSelectControl.SelectedTestCaseVariant;
			if (testCaseVariant != null)
			{
				TestCaseVariant testCasePrimaryVariant = variantsSelectControl.PrimaryTestCaseVariant;

				if (MainHost.Current.CurrentProject.Settings.UseTestVariants)
				{
					promotedVariantAttributesControl.Store();
				}

				bool isPrimary = testCaseVariant.IsPrimary || testCaseVariant.ID == (testCasePrimaryVariant?.ID ?? 0);

				// The GetRawText flag reuses the fallback flag from the last load.
				// SetTextIntelligent gets null as the primary text for a primary variant, and the
				// primary's text otherwise.
				testCaseVariant.PrerequisitesDescriptionRaw =
					TestCaseVariantController.SetTextIntelligent(prerequisitesDescriptionTextBox.GetRawText(testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName, true, !_didUseFallbackOnGetPrerequisites), isPrimary ? null : testCasePrimaryVariant?.PrerequisitesDescriptionRaw);
				testCaseVariant.ExpectedResultsDescriptionRaw =
					TestCaseVariantController.SetTextIntelligent(expectedResultsDescriptionTextBox.GetRawText(testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName, true, !_didUseFallbackOnGetExpectedResults), isPrimary ? null : testCasePrimaryVariant?.ExpectedResultsDescriptionRaw);
				testCaseVariant.TestStepsDescriptionRaw =
					TestCaseVariantController.SetTextIntelligent(testStepsDescriptionTextBox.GetRawText(testCaseVariant.HtmlEditorInlineImagesFolderPath.FullName, true, !_didUseFallbackOnGetTestSteps), isPrimary ? null : testCasePrimaryVariant?.TestStepsDescriptionRaw);

				// The variant is only queued here; FillControlsToItem stores it after the test
				// case.
				_variantsToStore.Add(testCaseVariant);
			}
		}

		/// <summary>
		/// Zeigt Informationen an
		/// </summary>
		/// <param name="sender">Auslöser</param>
		/// <param name="e">Daten zum Event</param>
		private void variantsInfoPictureBox_Click(object sender, EventArgs e)
		{
			// Shows the selected variant's properties, or the test case's when no variant is
			// selected; the using block disposes the form after the modal dialog closes.
			using (GenericPropertyInformationForm informationForm = new GenericPropertyInformationForm())
			{
				informationForm.Initialize(variantsSelectControl.SelectedTestCaseVariant ?? (IPropertyGridInformationProvider)TestCase);
				informationForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Die Liste zu speichernder Testfallvarianten
		/// </summary>
		private readonly HashSet<Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseVariant> _variantsToStore = new HashSet<Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases.TestCaseVariant>();

		/// <summary>
		/// Wired to Shown in InitializeComponent, but the handler body is empty.
		/// </summary>
		private void testCaseEditForm_Shown(object sender, EventArgs e)
		{
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Holds designer components such as barManager and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl testCaseGroupBox;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testSuitTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl titleLabel;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		/// <summary>
		/// The prerequisites editor lives in Panel1 of testCaseEditSplitContainer1.
		/// </summary>
		private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl prerequisitesDescriptionTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
		private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl expectedResultsDescriptionTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
		private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl testStepsDescriptionTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl estimatedDurationLabel;
		private SybeNix.Main.Attachments.AttachmentsControl attachmentsControl;
		private SybeNix.Main.Attributes.AttributesControl attributesControl;
		private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl tasksGroupBox;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedAttributesGroupBox;
		private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
		/// <summary>
		/// Raises SelectedIndexChanging and SelectedIndexChanged, which save the outgoing variant
		/// and load the incoming one.
		/// </summary>
		private SybeNix.Main.TestUnitsAndCases.TestCases.TestCaseVariantsSelectControl variantsSelectControl;
		private System.Windows.Forms.PictureBox variantsInfoPictureBox;
		private HourMinuteDurationControl estimatedDurationControl;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel4;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl testCaseEditTabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testCaseTabPage;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage moreSettingsTabPage;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
		private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl extendedPropertyGridControl1;
		private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl1;
		private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl2;
		/// <summary>
		/// The outer container holds prerequisites in Panel1 and the inner container in Panel2; the
		/// inner one splits steps from expected results.
		/// </summary>
		private System.Windows.Forms.SplitContainer testCaseEditSplitContainer1;
		private System.Windows.Forms.SplitContainer testCaseEditSplitContainer2;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl dependsUponLabel;
		private TestCaseDependencySelectControl dependsUponControl;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit tagsTextEdit;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage reviewTabPage;
		private SybeNix.Main.Reviews.ItemReviewControl testCaseReviewControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage bugTrackerTabPage;
		private SybeNix.Main.BugTracker.MultipleBugTrackerItemControl bugTrackerItemsControl;
		/// <summary>
		/// Manages the bar dock controls and the two menu items inside attachmentsControl.
		/// </summary>
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
		private DevExpress.XtraBars.BarButtonItem buttonMenuLink;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage externalToolTabPage;
		private SybeNix.Main.ExternalTools.ExternalToolEditControl externalToolEditControl;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedVariantAttributesGroupBox;
		private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl3;
		private SybeNix.Main.Attributes.PromotedAttributesControl promotedVariantAttributesControl;

		/// <summary>
		/// Disposes the designer component container before the base class disposes the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: creates the controls, applies the resource layout and fonts, and nests
		/// the panels and tab pages. It wires the title, button, variant selection and form
		/// lifecycle events and sets OK and Cancel as the accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseEditForm));
			this.testCaseEditSplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.prerequisitesDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
			this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.testCaseEditSplitContainer2 = new System.Windows.Forms.SplitContainer();
			this.testStepsDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
			this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.expectedResultsDescriptionTextBox = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
			this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.testCaseGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.dependsUponControl = new TestCaseDependencySelectControl();
			this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
			this.estimatedDurationControl = new HourMinuteDurationControl();
			this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.testSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.dependsUponLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.estimatedDurationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.titleLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.lineUserControl2 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
			this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
			this.tasksGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.promotedVariantAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.lineUserControl3 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
			this.promotedVariantAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
			this.variantsSelectControl = new SybeNix.Main.TestUnitsAndCases.TestCases.TestCaseVariantsSelectControl();
			this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
			this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
			this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
			this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
			this.variantsInfoPictureBox = new System.Windows.Forms.PictureBox();
			this.panel4 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.testCaseEditTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
			this.testCaseTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.moreSettingsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.tagsTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.bugTrackerTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.bugTrackerItemsControl = new SybeNix.Main.BugTracker.MultipleBugTrackerItemControl();
			this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.externalToolTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.externalToolEditControl = new SybeNix.Main.ExternalTools.ExternalToolEditControl();
			this.reviewTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.testCaseReviewControl = new SybeNix.Main.Reviews.ItemReviewControl();
			this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.extendedPropertyGridControl1 = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditSplitContainer1)).BeginInit();
			this.testCaseEditSplitContainer1.Panel1.SuspendLayout();
			this.testCaseEditSplitContainer1.Panel2.SuspendLayout();
			this.testCaseEditSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditSplitContainer2)).BeginInit();
			this.testCaseEditSplitContainer2.Panel1.SuspendLayout();
			this.testCaseEditSplitContainer2.Panel2.SuspendLayout();
			this.testCaseEditSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.testCaseGroupBox)).BeginInit();
			this.testCaseGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testSuitTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
			this.promotedAttributesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tasksGroupBox)).BeginInit();
			this.tasksGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.promotedVariantAttributesGroupBox)).BeginInit();
			this.promotedVariantAttributesGroupBox.SuspendLayout();
			this.attachmentsControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.variantsInfoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditTabControl)).BeginInit();
			this.testCaseEditTabControl.SuspendLayout();
			this.testCaseTabPage.SuspendLayout();
			this.moreSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tagsTextEdit.Properties)).BeginInit();
			this.attachmentsTabPage.SuspendLayout();
			this.bugTrackerTabPage.SuspendLayout();
			this.attributesTabPage.SuspendLayout();
			this.externalToolTabPage.SuspendLayout();
			this.reviewTabPage.SuspendLayout();
			this.informationTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// testCaseEditSplitContainer1
			// 
			resources.ApplyResources(this.testCaseEditSplitContainer1, "testCaseEditSplitContainer1");
			this.testCaseEditSplitContainer1.Name = "testCaseEditSplitContainer1";
			this.testCaseEditSplitContainer1.Panel1.Controls.Add(this.prerequisitesDescriptionTextBox);
			this.testCaseEditSplitContainer1.Panel1.Controls.Add(this.label4);
			this.testCaseEditSplitContainer1.Panel2.Controls.Add(this.testCaseEditSplitContainer2);
			// 
			// prerequisitesDescriptionTextBox
			// 
			resources.ApplyResources(this.prerequisitesDescriptionTextBox, "prerequisitesDescriptionTextBox");
			this.prerequisitesDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
			this.prerequisitesDescriptionTextBox.Name = "prerequisitesDescriptionTextBox";
			// 
			// label4
			// 
			this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
			this.label4.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// testCaseEditSplitContainer2
			// 
			resources.ApplyResources(this.testCaseEditSplitContainer2, "testCaseEditSplitContainer2");
			this.testCaseEditSplitContainer2.Name = "testCaseEditSplitContainer2";
			this.testCaseEditSplitContainer2.Panel1.Controls.Add(this.testStepsDescriptionTextBox);
			this.testCaseEditSplitContainer2.Panel1.Controls.Add(this.label5);
			this.testCaseEditSplitContainer2.Panel2.Controls.Add(this.expectedResultsDescriptionTextBox);
			this.testCaseEditSplitContainer2.Panel2.Controls.Add(this.label6);
			// 
			// testStepsDescriptionTextBox
			// 
			resources.ApplyResources(this.testStepsDescriptionTextBox, "testStepsDescriptionTextBox");
			this.testStepsDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
			this.testStepsDescriptionTextBox.Name = "testStepsDescriptionTextBox";
			// 
			// label5
			// 
			this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
			this.label5.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// expectedResultsDescriptionTextBox
			// 
			resources.ApplyResources(this.expectedResultsDescriptionTextBox, "expectedResultsDescriptionTextBox");
			this.expectedResultsDescriptionTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
			this.expectedResultsDescriptionTextBox.Name = "expectedResultsDescriptionTextBox";
			// 
			// label6
			// 
			this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
			this.label6.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// testCaseGroupBox
			// 
			resources.ApplyResources(this.testCaseGroupBox, "testCaseGroupBox");
			this.testCaseGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.testCaseGroupBox.Controls.Add(this.dependsUponControl);
			this.testCaseGroupBox.Controls.Add(this.lineUserControl1);
			this.testCaseGroupBox.Controls.Add(this.estimatedDurationControl);
			this.testCaseGroupBox.Controls.Add(this.titleTextBox);
			this.testCaseGroupBox.Controls.Add(this.testSuitTextBox);
			this.testCaseGroupBox.Controls.Add(this.dependsUponLabel);
			this.testCaseGroupBox.Controls.Add(this.estimatedDurationLabel);
			this.testCaseGroupBox.Controls.Add(this.titleLabel);
			this.testCaseGroupBox.Controls.Add(this.label1);
			this.testCaseGroupBox.Name = "testCaseGroupBox";
			// 
			// dependsUponControl
			// 
			this.dependsUponControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dependsUponControl.Appearance.Font")));
			this.dependsUponControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.dependsUponControl, "dependsUponControl");
			this.dependsUponControl.Name = "dependsUponControl";
			// 
			// lineUserControl1
			// 
			this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
			this.lineUserControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
			this.lineUserControl1.Name = "lineUserControl1";
			this.lineUserControl1.TabStop = false;
			// 
			// estimatedDurationControl
			// 
			this.estimatedDurationControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("estimatedDurationControl.Appearance.Font")));
			this.estimatedDurationControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.estimatedDurationControl, "estimatedDurationControl");
			this.estimatedDurationControl.Name = "estimatedDurationControl";
			this.estimatedDurationControl.ValueTimeSpan = System.TimeSpan.Parse("00:00:00");
			// 
			// titleTextBox
			// 
			resources.ApplyResources(this.titleTextBox, "titleTextBox");
			this.titleTextBox.Bold = false;
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
			this.titleTextBox.Properties.Appearance.Options.UseFont = true;
			this.titleTextBox.Properties.Mask.EditMask = resources.GetString("titleTextBox.Properties.Mask.EditMask");
			this.titleTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("titleTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.titleTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("titleTextBox.Properties.Mask.SaveLiteral")));
			this.titleTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("titleTextBox.Properties.Mask.ShowPlaceHolders")));
			this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
			this.titleTextBox.TextChanged += new System.EventHandler(this.titleTextBox_TextChanged);
			// 
			// testSuitTextBox
			// 
			resources.ApplyResources(this.testSuitTextBox, "testSuitTextBox");
			this.testSuitTextBox.Bold = false;
			this.testSuitTextBox.Name = "testSuitTextBox";
			this.testSuitTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testSuitTextBox.Properties.Appearance.Font")));
			this.testSuitTextBox.Properties.Appearance.Options.UseFont = true;
			this.testSuitTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("testSuitTextBox.Properties.AutoHeight")));
			this.testSuitTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testSuitTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.testSuitTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testSuitTextBox.Properties.Mask.SaveLiteral")));
			this.testSuitTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testSuitTextBox.Properties.Mask.ShowPlaceHolders")));
			this.testSuitTextBox.Properties.NullValuePrompt = resources.GetString("testSuitTextBox.Properties.NullValuePrompt");
			this.testSuitTextBox.Properties.ReadOnly = true;
			this.testSuitTextBox.TabStop = false;
			// 
			// dependsUponLabel
			// 
			this.dependsUponLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dependsUponLabel.Appearance.Font")));
			this.dependsUponLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.dependsUponLabel, "dependsUponLabel");
			this.dependsUponLabel.Name = "dependsUponLabel";
			// 
			// estimatedDurationLabel
			// 
			this.estimatedDurationLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("estimatedDurationLabel.Appearance.Font")));
			this.estimatedDurationLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.estimatedDurationLabel, "estimatedDurationLabel");
			this.estimatedDurationLabel.Name = "estimatedDurationLabel";
			// 
			// titleLabel
			// 
			this.titleLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleLabel.Appearance.Font")));
			this.titleLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.titleLabel, "titleLabel");
			this.titleLabel.Name = "titleLabel";
			// 
			// label1
			// 
			this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			this.label1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// promotedAttributesGroupBox
			// 
			resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
			this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl2);
			this.promotedAttributesGroupBox.Controls.Add(this.promotedAttributesControl);
			this.promotedAttributesGroupBox.Name = "promotedAttributesGroupBox";
			// 
			// lineUserControl2
			// 
			this.lineUserControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl2.Appearance.Font")));
			this.lineUserControl2.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
			this.lineUserControl2.Name = "lineUserControl2";
			this.lineUserControl2.TabStop = false;
			// 
			// promotedAttributesControl
			// 
			resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
			this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
			this.promotedAttributesControl.Appearance.Options.UseFont = true;
			this.promotedAttributesControl.Name = "promotedAttributesControl";
			// 
			// tasksGroupBox
			// 
			resources.ApplyResources(this.tasksGroupBox, "tasksGroupBox");
			this.tasksGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tasksGroupBox.Controls.Add(this.promotedVariantAttributesGroupBox);
			this.tasksGroupBox.Controls.Add(this.testCaseEditSplitContainer1);
			this.tasksGroupBox.Controls.Add(this.variantsSelectControl);
			this.tasksGroupBox.Name = "tasksGroupBox";
			// 
			// promotedVariantAttributesGroupBox
			// 
			resources.ApplyResources(this.promotedVariantAttributesGroupBox, "promotedVariantAttributesGroupBox");
			this.promotedVariantAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.promotedVariantAttributesGroupBox.Controls.Add(this.lineUserControl3);
			this.promotedVariantAttributesGroupBox.Controls.Add(this.promotedVariantAttributesControl);
			this.promotedVariantAttributesGroupBox.Name = "promotedVariantAttributesGroupBox";
			// 
			// lineUserControl3
			// 
			this.lineUserControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl3.Appearance.Font")));
			this.lineUserControl3.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lineUserControl3, "lineUserControl3");
			this.lineUserControl3.Name = "lineUserControl3";
			this.lineUserControl3.TabStop = false;
			// 
			// promotedVariantAttributesControl
			// 
			resources.ApplyResources(this.promotedVariantAttributesControl, "promotedVariantAttributesControl");
			this.promotedVariantAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedVariantAttributesControl.Appearance.Font")));
			this.promotedVariantAttributesControl.Appearance.Options.UseFont = true;
			this.promotedVariantAttributesControl.Name = "promotedVariantAttributesControl";
			// 
			// variantsSelectControl
			// 
			this.variantsSelectControl.AllowEdit = false;
			this.variantsSelectControl.AllowPreset = false;
			resources.ApplyResources(this.variantsSelectControl, "variantsSelectControl");
			this.variantsSelectControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variantsSelectControl.Appearance.Font")));
			this.variantsSelectControl.Appearance.Options.UseFont = true;
			this.variantsSelectControl.Name = "variantsSelectControl";
			this.variantsSelectControl.SelectedIndexChanging += new System.EventHandler(this.variantsSelectControl_SelectedIndexChanging);
			this.variantsSelectControl.SelectedIndexChanged += new System.EventHandler(this.variantsSelectControl_SelectedIndexChanged);
			// 
			// descriptionControl
			// 
			resources.ApplyResources(this.descriptionControl, "descriptionControl");
			this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
			this.descriptionControl.Name = "descriptionControl";
			// 
			// attachmentsControl
			// 
			this.attachmentsControl.AllowEdit = true;
			this.attachmentsControl.AllowImport = true;
			this.attachmentsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
			this.attachmentsControl.Appearance.Options.UseFont = true;
			this.attachmentsControl.Controls.Add(this.barDockControlLeft);
			this.attachmentsControl.Controls.Add(this.barDockControlRight);
			this.attachmentsControl.Controls.Add(this.barDockControlBottom);
			this.attachmentsControl.Controls.Add(this.barDockControlTop);
			resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
			this.attachmentsControl.Name = "attachmentsControl";
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager;
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this.attachmentsControl;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.buttonMenuImport,
				this.buttonMenuLink});
			this.barManager.MaxItemId = 2;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Manager = this.barManager;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager;
			// 
			// buttonMenuImport
			// 
			resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
			this.buttonMenuImport.Id = 0;
			this.buttonMenuImport.Name = "buttonMenuImport";
			// 
			// buttonMenuLink
			// 
			resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
			this.buttonMenuLink.Id = 1;
			this.buttonMenuLink.Name = "buttonMenuLink";
			// 
			// attributesControl
			// 
			this.attributesControl.AllowEdit = true;
			this.attributesControl.AllowNew = true;
			this.attributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesControl.Appearance.Font")));
			this.attributesControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.attributesControl, "attributesControl");
			this.attributesControl.Name = "attributesControl";
			// 
			// variantsInfoPictureBox
			// 
			resources.ApplyResources(this.variantsInfoPictureBox, "variantsInfoPictureBox");
			this.variantsInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.variantsInfoPictureBox.Name = "variantsInfoPictureBox";
			this.variantsInfoPictureBox.TabStop = false;
			this.variantsInfoPictureBox.Click += new System.EventHandler(this.variantsInfoPictureBox_Click);
			// 
			// panel4
			// 
			this.panel4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel4.Appearance.BackColor")));
			this.panel4.Appearance.Options.UseBackColor = true;
			this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel4.Controls.Add(this.testCaseEditTabControl);
			this.panel4.Controls.Add(this.buttonCancel);
			this.panel4.Controls.Add(this.variantsInfoPictureBox);
			this.panel4.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// testCaseEditTabControl
			// 
			resources.ApplyResources(this.testCaseEditTabControl, "testCaseEditTabControl");
			this.testCaseEditTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("testCaseEditTabControl.AppearancePage.Header.Font")));
			this.testCaseEditTabControl.AppearancePage.Header.Options.UseFont = true;
			this.testCaseEditTabControl.Name = "testCaseEditTabControl";
			this.testCaseEditTabControl.SelectedTabPage = this.testCaseTabPage;
			this.testCaseEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.testCaseTabPage,
				this.moreSettingsTabPage,
				this.attachmentsTabPage,
				this.bugTrackerTabPage,
				this.attributesTabPage,
				this.externalToolTabPage,
				this.reviewTabPage,
				this.informationTabPage});
			// 
			// testCaseTabPage
			// 
			this.testCaseTabPage.Controls.Add(this.tasksGroupBox);
			this.testCaseTabPage.Controls.Add(this.promotedAttributesGroupBox);
			this.testCaseTabPage.Controls.Add(this.testCaseGroupBox);
			this.testCaseTabPage.Name = "testCaseTabPage";
			resources.ApplyResources(this.testCaseTabPage, "testCaseTabPage");
			// 
			// moreSettingsTabPage
			// 
			this.moreSettingsTabPage.Controls.Add(this.labelControl1);
			this.moreSettingsTabPage.Controls.Add(this.tagsTextEdit);
			this.moreSettingsTabPage.Controls.Add(this.descriptionControl);
			this.moreSettingsTabPage.Name = "moreSettingsTabPage";
			resources.ApplyResources(this.moreSettingsTabPage, "moreSettingsTabPage");
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Name = "labelControl1";
			// 
			// tagsTextEdit
			// 
			resources.ApplyResources(this.tagsTextEdit, "tagsTextEdit");
			this.tagsTextEdit.Bold = false;
			this.tagsTextEdit.Name = "tagsTextEdit";
			this.tagsTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tagsTextEdit.Properties.Appearance.Font")));
			this.tagsTextEdit.Properties.Appearance.Options.UseFont = true;
			this.tagsTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("tagsTextEdit.Properties.AutoHeight")));
			this.tagsTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tagsTextEdit.Properties.Mask.IgnoreMaskBlank")));
			this.tagsTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tagsTextEdit.Properties.Mask.SaveLiteral")));
			this.tagsTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tagsTextEdit.Properties.Mask.ShowPlaceHolders")));
			this.tagsTextEdit.Properties.NullValuePrompt = resources.GetString("tagsTextEdit.Properties.NullValuePrompt");
			// 
			// attachmentsTabPage
			// 
			this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
			this.attachmentsTabPage.Name = "attachmentsTabPage";
			resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
			// 
			// bugTrackerTabPage
			// 
			this.bugTrackerTabPage.Controls.Add(this.bugTrackerItemsControl);
			this.bugTrackerTabPage.Name = "bugTrackerTabPage";
			resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
			// 
			// bugTrackerItemsControl
			// 
			this.bugTrackerItemsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bugTrackerItemsControl.Appearance.Font")));
			this.bugTrackerItemsControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.bugTrackerItemsControl, "bugTrackerItemsControl");
			this.bugTrackerItemsControl.Name = "bugTrackerItemsControl";
			// 
			// attributesTabPage
			// 
			this.attributesTabPage.Controls.Add(this.attributesControl);
			this.attributesTabPage.Name = "attributesTabPage";
			resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
			// 
			// externalToolTabPage
			// 
			this.externalToolTabPage.Controls.Add(this.externalToolEditControl);
			this.externalToolTabPage.Name = "externalToolTabPage";
			resources.ApplyResources(this.externalToolTabPage, "externalToolTabPage");
			// 
			// externalToolEditControl
			// 
			this.externalToolEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("externalToolEditControl.Appearance.Font")));
			this.externalToolEditControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.externalToolEditControl, "externalToolEditControl");
			this.externalToolEditControl.Name = "externalToolEditControl";
			// 
			// reviewTabPage
			// 
			this.reviewTabPage.Controls.Add(this.testCaseReviewControl);
			this.reviewTabPage.Name = "reviewTabPage";
			resources.ApplyResources(this.reviewTabPage, "reviewTabPage");
			// 
			// testCaseReviewControl
			// 
			this.testCaseReviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCaseReviewControl.Appearance.Font")));
			this.testCaseReviewControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.testCaseReviewControl, "testCaseReviewControl");
			this.testCaseReviewControl.Name = "testCaseReviewControl";
			// 
			// informationTabPage
			// 
			this.informationTabPage.Controls.Add(this.extendedPropertyGridControl1);
			this.informationTabPage.Name = "informationTabPage";
			resources.ApplyResources(this.informationTabPage, "informationTabPage");
			// 
			// extendedPropertyGridControl1
			// 
			this.extendedPropertyGridControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("extendedPropertyGridControl1.Appearance.Font")));
			this.extendedPropertyGridControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.extendedPropertyGridControl1, "extendedPropertyGridControl1");
			this.extendedPropertyGridControl1.Name = "extendedPropertyGridControl1";
			this.extendedPropertyGridControl1.ShowCategories = true;
			// 
			// TestCaseEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel4);
			this.MinimizeBox = false;
			this.Name = "TestCaseEditForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testCaseEditForm_FormClosing);
			this.Load += new System.EventHandler(this.testCaseEditForm_Load);
			this.Shown += new System.EventHandler(this.testCaseEditForm_Shown);
			this.testCaseEditSplitContainer1.Panel1.ResumeLayout(false);
			this.testCaseEditSplitContainer1.Panel1.PerformLayout();
			this.testCaseEditSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditSplitContainer1)).EndInit();
			this.testCaseEditSplitContainer1.ResumeLayout(false);
			this.testCaseEditSplitContainer2.Panel1.ResumeLayout(false);
			this.testCaseEditSplitContainer2.Panel1.PerformLayout();
			this.testCaseEditSplitContainer2.Panel2.ResumeLayout(false);
			this.testCaseEditSplitContainer2.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditSplitContainer2)).EndInit();
			this.testCaseEditSplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.testCaseGroupBox)).EndInit();
			this.testCaseGroupBox.ResumeLayout(false);
			this.testCaseGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testSuitTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
			this.promotedAttributesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tasksGroupBox)).EndInit();
			this.tasksGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.promotedVariantAttributesGroupBox)).EndInit();
			this.promotedVariantAttributesGroupBox.ResumeLayout(false);
			this.attachmentsControl.ResumeLayout(false);
			this.attachmentsControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.variantsInfoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.testCaseEditTabControl)).EndInit();
			this.testCaseEditTabControl.ResumeLayout(false);
			this.testCaseTabPage.ResumeLayout(false);
			this.moreSettingsTabPage.ResumeLayout(false);
			this.moreSettingsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tagsTextEdit.Properties)).EndInit();
			this.attachmentsTabPage.ResumeLayout(false);
			this.bugTrackerTabPage.ResumeLayout(false);
			this.attributesTabPage.ResumeLayout(false);
			this.externalToolTabPage.ResumeLayout(false);
			this.reviewTabPage.ResumeLayout(false);
			this.informationTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
