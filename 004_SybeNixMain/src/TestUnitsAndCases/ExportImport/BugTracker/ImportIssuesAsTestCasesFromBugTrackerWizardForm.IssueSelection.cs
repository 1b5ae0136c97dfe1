/*
 * Drives the issue selection and import steps of a wizard that turns bug tracker issues into test
 * cases. For the chosen tracker project it loads capabilities into the filter controls, fetches
 * issues by the checked filter kind and lists them as checked tree nodes, then builds an import
 * description from the checked issues and the association nodes and runs it on
 * progressBackgroundWorker. Dirty flags (mustRefillQueryList, mustRefillWorkItemList,
 * mustRefillBindingsLists, mustRefillProjectList) are set by event handlers and failed loads, and
 * cleared by successful refills. Wizard button handlers switch pages, start the import and react
 * to its completion, cancellation or error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;

using DevExpress.XtraBars;

using ExtendedControlsLibrary.Specialized.MessageBox;

using DevExpress.XtraEditors;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraWizard;

using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Modules;
using SybeNix.Main.Properties;
using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Wizard for importing bug tracker issues as test cases.
	/// </summary>
	public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm : ExtendedFormBase
	{
		#region mustRefill...

		/// <summary>
		/// Checks if mustRefillQueryList is to true and in this case refills the query list
		/// </summary>
		/// <returns>true on success, otherwise false</returns>
		bool checkRefillQueryList()
		{
			// The capabilities query only runs when flagged; otherwise the method reports success
			// without touching any control.
			if(mustRefillQueryList)
			{
                // _isDuringFill stays true for the whole refill and is cleared in the finally
                // block, even on the early returns below or an exception.
                _isDuringFill = true;
				try
				{
					Exception error = null;
					// The selected project is read here, before the worker runs, and the worker
					// delegate uses this captured value instead of reading the combo box.
					ZbtProject project = (ZbtProject)projectComboBox.SelectedItem;

					BackgroundWorkerLongProgressGuiParameters parms = new BackgroundWorkerLongProgressGuiParameters();
					// Any exception from the capabilities request is caught into error rather than
					// thrown, so failure is handled after the progress GUI finishes.
					parms.Worker = delegate(object sender, DoWorkEventArgs args)
					{
						try
						{
							Project pr = AppHost.MainHost.Current.CurrentProject;
							ProjectPropertyGridProvider propertyGridProvider = (ProjectPropertyGridProvider)AppHost.MainHost.Current.BugTrackerModule.GetPropertyGridProvider(pr);
							{
								// _capabilities is a field that the code below reads; if the
								// request throws, the assignment never happens and the field keeps
								// its previous value.
								_capabilities = propertyGridProvider.BugTrackerApi.GetCapabilities(new CapabilitiesInformation
								{
									ProjectID = project.Value,
									AdvancedSettings = propertyGridProvider.LookupBugTrackerAdvancedSettings(),
									WantIssueTypes = true,
									WantStoredQueries = true
								});
							}
						}
						catch(Exception ex)
						{
							error = ex;
						}
					};
					parms.Text = Properties.Resources.SR_ImportTfs_RetrieveQueryList;
					parms.CancellationMode = ProgressCancellationMode.NotCancelable;
					parms.OwnerForm = this;
					// The progress GUI is created and disposed at once; the check of error below
					// relies on the worker having run to completion within this block.
					using(new BackgroundWorkerLongProgressGui(parms))
					{}

					// continue?
					if(error == null)
					{
						// fill types
						filterKindTypeComboBox.Properties.Items.Clear();
						// Index 0 is always the "all types" entry with a null value;
						// generateFetchInfos treats any index <= 0 as no type filter.
						filterKindTypeComboBox.Properties.Items.Add(new IssueTypeWrapper(Resources.AllTypes, null));

						// Without issue types from the tracker, the combo keeps only the "all"
						// entry and is disabled.
						if(_capabilities.IssueTypes == null)
							filterKindTypeComboBox.Enabled = false;
						else
						{
							filterKindTypeComboBox.Enabled = true;
							foreach(ZbtListItem type in _capabilities.IssueTypes)
								filterKindTypeComboBox.Properties.Items.Add(new IssueTypeWrapper(type.Name, type.Value));
						}

						if (!string.IsNullOrEmpty(_capabilities.IssueTypesLabel))
						{
							// TrimEnd then append leaves exactly one trailing colon: "Category",
							// "Category:" and "Category::" all become "Category:", while the
							// column caption gets "Category".
							labelControl2.Text = _capabilities.IssueTypesLabel.TrimEnd(':') + ":";
							treeListColumnType.Caption = _capabilities.IssueTypesLabel.TrimEnd(':');
						}

						// fill queries
						filterKindStoredQueryComboBox.Properties.Items.Clear();
						// The leading empty entry with a null value stands for no stored query.
						filterKindStoredQueryComboBox.Properties.Items.Add(new StoredQueryWrapper(string.Empty, null));

						if(_capabilities.StoredQueries == null)
							filterKindStoredQueryComboBox.Enabled = false;
						else
						{
							// The enabled state set here is overwritten a few lines below by
							// CanGetIssuesByStoredQuery, so that flag decides the final state.
							filterKindStoredQueryComboBox.Enabled = true;
							foreach(ZbtListItem storedQuery in _capabilities.StoredQueries)
								filterKindStoredQueryComboBox.Properties.Items.Add(new StoredQueryWrapper(storedQuery.Name, storedQuery.Value));
						}

						// adjust kind ui
						filterKindManualQueryCheckEdit.Enabled = _capabilities.CanGetIssuesByFreeQuery;
						// Each filter kind's check box and its editor are enabled or disabled
						// together from the matching capability flag.
						filterKindManualQueryComboBox.Enabled = _capabilities.CanGetIssuesByFreeQuery;

						filterKindStoredQueryCheckEdit.Enabled = _capabilities.CanGetIssuesByStoredQuery;
						filterKindStoredQueryComboBox.Enabled = _capabilities.CanGetIssuesByStoredQuery;

						filterKindIDsCheckEdit.Enabled = _capabilities.CanGetIssuesByIDs;
						filterKindIDsTextEdit.Enabled = _capabilities.CanGetIssuesByIDs;

						filterKindTitleCheckEdit.Enabled = _capabilities.CanGetIssuesSearchString;
						filterKindTitleTextEdit.Enabled = _capabilities.CanGetIssuesSearchString;

						// Runs only after every combo has its new items, so whatever it selects
						// refers to the refilled lists.
						restoreQuerySelections();

						// reset flag
						mustRefillQueryList = false;

						// re-set implicit refills
						mustRefillWorkItemList = true;
						// New capabilities make the issue list and the binding lists stale, so
						// both are reloaded at their next check.
						mustRefillBindingsLists = true;

						// success
						return true;
					}
					else
					{
						// re-set flag so that we try again
						mustRefillQueryList = true;

						// re-set implicit refills
						mustRefillWorkItemList = true;
						// A failure leaves all three flags set, so the next call retries the whole
						// chain.
						mustRefillBindingsLists = true;

						// failed
						AppHost.MainHost.Current.NotifyAboutException(error);
						// The error is reported through the host; false tells the caller that the
						// query list was not refilled.
						return false;
					}
				}
				finally
				{
					_isDuringFill = false;
				}
			}
			else
				// success
				return true;
		}

		/// <summary>
		/// Checks if mustRefillWorkItemList is to true and in this case refills the issues list
		/// </summary>
		/// <returns>true on success, otherwise false</returns>
		bool checkRefillIssuesList()
		{
			// The fetch parameters are read from the controls before the worker starts, and the
			// delegate only uses this captured object.
			if(mustRefillWorkItemList)
			{
				// determine iteration info
				WorkItemFetchInfos fetchInfos = generateFetchInfos();

				// fetch
				Exception error = null;
				BackgroundWorkerLongProgressGuiParameters parms = new BackgroundWorkerLongProgressGuiParameters();
				// The worker fetches the issues, including attachments, and hands the array to
				// ProgressChanged through ReportProgress, so the tree list is filled in the
				// ProgressChanged delegate and not inside the worker.
				parms.Worker = delegate(object sender, DoWorkEventArgs e)
				{
					try
					{
						BackgroundWorkerLongProgress progress = (BackgroundWorkerLongProgress)sender;
						Project pr = AppHost.MainHost.Current.CurrentProject;
						BugTrackerApi.Common.Objects.ZbtIssue[] workItems = ((ProjectPropertyGridProvider)AppHost.MainHost.Current.BugTrackerModule.GetPropertyGridProvider(pr)).BugTrackerApi.GetIssuesForProject(new IssuesForProjectInformation
						{
							ProjectID = fetchInfos.Project.ValueAsInt,
							IssueIDs = fetchInfos.Identifiers,
							ManualQuery = fetchInfos.ManualQuery,
                            StoredQuery = fetchInfos.StoredQuery,
							IssueType = fetchInfos.Type,
							SearchText = fetchInfos.Title,
						    IncludeAttachments = true,
						}).Issues;
						// The percentage is unused (0); the user state carries the issue array.
						progress.ReportProgress(0, workItems);
					}
					catch(Exception ex)
					{
						error = ex;
					}
				};
				parms.ProgressChanged = delegate(object sender, ProgressChangedEventArgs e)
				{
					// retrieve items
					BugTrackerApi.Common.Objects.ZbtIssue[] workItems = (BugTrackerApi.Common.Objects.ZbtIssue[])e.UserState;
					// addIssuesToList clears the tree first, so each successful fetch replaces the
					// previous list.
					addIssuesToList(workItems);
				};
				parms.Text = Resources.RetrievingIssues;
				parms.CancellationMode = ProgressCancellationMode.NotCancelable;
				using(new BackgroundWorkerLongProgressGui(parms))
				{}
				// UpdateUI runs on both success and failure, before the flags are adjusted.
				UpdateUI();

				// continue?
				if(error == null)
				{
					// reset flag
					mustRefillWorkItemList = false;

					// success
					return true;
				}
				else
				{
					// re-set flag so that we try again
					mustRefillProjectList = true;

					// failed
					AppHost.MainHost.Current.NotifyAboutException(error);
					// On failure mustRefillWorkItemList is not cleared and mustRefillProjectList
					// is set as well, so the next checks reload both.
					return false;
				}
			}
			else
				// success
				return true;
		}

		/// <summary>
		/// Actually sets the list of work items.
		/// </summary>
		/// <param name="workItems">The work items to set.</param>
		void addIssuesToList(IEnumerable<BugTrackerApi.Common.Objects.ZbtIssue> workItems)
		{
			// Clearing first makes the tree show only the given issues; an empty sequence leaves
			// it empty.
			issuesTreeView.Nodes.Clear();
			foreach(BugTrackerApi.Common.Objects.ZbtIssue workItem in workItems)
				addIssueToList(workItem);
		}

		/// <summary>
		/// Appends a work item to the list of work items.
		/// </summary>
		/// <param name="workItem">The work item to append.</param>
		void addIssueToList(BugTrackerApi.Common.Objects.ZbtIssue workItem)
		{
			// Columns are ID, type, summary and state; the issue object itself is the node tag,
			// which getIssues and buttonIssueDetails_Click cast back to ZbtIssue.
			TreeListNode item = issuesTreeView.AppendNode(new object[] { workItem.GetIssueIDIntelligent(), workItem.Type, workItem.Summary, workItem.State }, null, workItem);
			// Every fetched issue starts checked, so by default all of them are imported.
			item.Checked = true;
		}

		/// <summary>
		/// Checks if mustRefillBindingsLists is to true and in this case refills the binding list sources
		/// </summary>
		/// <returns>Always true.</returns>
		bool checkRefillBindingListSources()
		{
			// Both branches return true; the flag only decides whether refillBindingListSources
			// runs.
			if(mustRefillBindingsLists)
			{
				// perform refill
				refillBindingListSources();

				// reset flag
				mustRefillBindingsLists = false;

				// success
				return true;
			}
			else
				// success
				return true;
		}

		/// <summary>
		/// Generates the view wrapper for fetching the work items.
		/// </summary>
		WorkItemFetchInfos generateFetchInfos()
		{
			// project and type
			WorkItemFetchInfos e = new WorkItemFetchInfos();
			e.Project = (ZbtProject)projectComboBox.SelectedItem;
			// Index 0 ("all types") or -1 (nothing selected) gives a null type filter; index 2
			// gives the Value of the second tracker type, since index 1 holds the first.
			e.Type = filterKindTypeComboBox.SelectedIndex <= 0 ? null : ((IssueTypeWrapper)filterKindTypeComboBox.SelectedItem).Value;

			// more specific content
			if(filterKindManualQueryCheckEdit.Checked)
			{
				// Filter kinds are tested in a fixed order (manual query, stored query, IDs,
				// title) and the first checked one wins; if none is checked, a plain Exception is
				// thrown.
				e.FetchType = WorkItemFetchType.ManualQuery;
				// The query text is the ToString of the selected combo item.
				e.ManualQuery = filterKindManualQueryComboBox.SelectedItem.ToString();
			}
			else if(filterKindStoredQueryCheckEdit.Checked)
			{
				e.FetchType = WorkItemFetchType.StoredQuery;
				// Selecting the leading empty entry yields a null stored query.
				e.StoredQuery = ((StoredQueryWrapper)filterKindStoredQueryComboBox.SelectedItem).Value;
			}
			else if(filterKindIDsCheckEdit.Checked)
			{
				e.FetchType = WorkItemFetchType.Identifiers;
				// The ID text is parsed by the shared helper of the TFS import wizard.
				e.Identifiers = ImportWorkItemsFromTfsWizardForm.GetNumbers(filterKindIDsTextEdit.Text);
			}
			else if(filterKindTitleCheckEdit.Checked)
			{
				e.FetchType = WorkItemFetchType.Title;
				// Surrounding whitespace is trimmed from the search text.
				e.Title = filterKindTitleTextEdit.Text.Trim();
			}
			else
				throw new Exception();

			// finally
			return e;
		}

		/// <summary>
		/// Sets the selected index of a combo box in an intelligent way.
		/// </summary>
		/// <param name="comboBox">The combo box.</param>
		/// <param name="index">The index to set may be narrowed to a valid value.</param>
		/// <param name="defaultIndexIfApplicable">The default index should set index not be applicable. It may be narrowed to a valid value.</param>
		static void intelligentSetCombBoxIndex(ComboBoxEdit comboBox, int index, int defaultIndexIfApplicable = -1)
		{
			// A null combo box is ignored.
			if(comboBox != null)
			{
				// -1 is accepted on purpose and clears the selection; with 3 items, index 5 falls
				// back to the default, and a default of 7 is also out of range, so the selection
				// becomes -1.
				if(index == -1 || (index >= 0 && index < comboBox.Properties.Items.Count))
					comboBox.SelectedIndex = index;
				else
				if(defaultIndexIfApplicable == -1 || (defaultIndexIfApplicable >= 0 && defaultIndexIfApplicable < comboBox.Properties.Items.Count))
					comboBox.SelectedIndex = defaultIndexIfApplicable;
				else
					comboBox.SelectedIndex = -1;
			}
		}
		#endregion

		#region GUI events
		/// <summary>
		/// Cancel button.
		/// </summary>
		void wizardControl_CancelClick(object sender, CancelEventArgs e)
		{
			// What Cancel does depends on the current page: confirm during import, close with OK
			// on success, close with Cancel elsewhere.
			if(wizardControl.SelectedPage == progressWizardPage)
			{
				// During the import the user must confirm; Yes stops the worker, No cancels the
				// cancel and resets DialogResult so the form stays open.
				if(MyMessageBox.Show(
					new MyMessageBoxInformation
					{
						Owner = this,
						Text = Resources.SR_ConfirmCancelCopying,
						Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
						Buttons = MessageBoxButtons.YesNo,
						Icon = MessageBoxIcon.Question,
						DefaultButton = MessageBoxDefaultButton.Button2,
					}) == DialogResult.Yes)
					checkStopBackgroundWorker();
				else
				{
					e.Cancel = true;
					DialogResult = DialogResult.None;
				}
			}
			else if(wizardControl.SelectedPage == successWizardPage)
			{
				// On the success page Cancel acts as a plain close that reports OK; e.Cancel is
				// set so the event is not treated as a cancel.
				e.Cancel = true;
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			// UpdateUI runs on every path, including after Close.
			UpdateUI();
		}

		/// <summary>
		/// Stops a running background worker.
		/// </summary>
		void checkStopBackgroundWorker()
		{
			// CancelAsync only requests a stop; the loop polls every 200 ms and pumps messages
			// with DoEvents so the worker's completion, which is delivered on the UI thread, can
			// be processed and IsBusy can turn false.
			if(progressBackgroundWorker.IsBusy)
			{
				progressBackgroundWorker.CancelAsync();
				while(progressBackgroundWorker.IsBusy)
				{
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Next button.
		/// </summary>
		void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			// Only Next on the destination page is taken over; Handled stops the wizard's own
			// navigation, and the progress page is shown before coreProcess starts the worker.
			if(e.Page == destinationWizardPage)
			{
				e.Handled = true;
				wizardControl.SelectedPage = progressWizardPage;
				coreProcess();
			}
		}

		/// <summary>
		/// Prev button.
		/// </summary>
		void wizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
		{
			// Prev on the error page jumps back to the destination page instead of the wizard's
			// default previous page.
			if(e.Page == errorOccurredWizardPage)
			{
				wizardControl.SelectedPage = destinationWizardPage;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Background worker import process.
		/// </summary>
		void progressBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; the Cancelable callback maps CancellationPending to
			// CancelMode. The result goes into _importerResult, read by RunWorkerCompleted, and
			// exceptions reach it as e.Error.
			BugTrackerImportIntoTestCasesInformation info = (BugTrackerImportIntoTestCasesInformation)e.Argument;
			BugTrackerImportIntoTestCasesImportController controller = new BugTrackerImportIntoTestCasesImportController(info.Project);
			_importerResult = controller.Import(info, new Ralvenor.VoyagerLibrary.Common.IO.Cancelable(state => ((BackgroundWorker)sender).CancellationPending ? Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Canceled : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.NotCanceled));
		}

		/// <summary>
		/// Progress changed.
		/// </summary>
		void progressBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A user state that is not a string, or is empty, hides the status label.
			string description = e.UserState as string;
			if(string.IsNullOrEmpty(description))
			{
				statusLabel.Visible = false;
				statusLabel.Text = string.Empty;
			}
			else
			{
				statusLabel.Visible = true;
				statusLabel.Text = description;
			}
		}

		/// <summary>
		/// Background worker completed.
		/// </summary>
		void progressBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An OperationCanceledException is treated like a cancellation, and the form closes
			// with Cancel.
			if(e.Cancelled || e.Error is OperationCanceledException)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if(e.Error != null)
			{

				// process failed
				_exception = e.Error;
				// _exception keeps the error for detailedErrorsButton_ItemClick.
				errorTextMemoEdit.Text = e.Error.Message;
				wizardControl.SelectedPage = errorOccurredWizardPage;
				UpdateUI();
			}
			else
			{
				// process succeeded
				if(_importerResult.ImportedIssuesCount > 0)
					labelSuccessCount.Text = string.Format(Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument, _importerResult.ImportedIssuesCount);
				else
					labelSuccessCount.Text = Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_process_ExcelDocument2;
				// The count text was chosen above: a formatted message for one or more imported
				// issues, a separate text for zero.
				wizardControl.SelectedPage = successWizardPage;
				UpdateUI();
			}
		}

		/// <summary>
		/// Starts the import process.
		/// </summary>
		void coreProcess()
		{
			// The import description is built from the controls on the UI thread; the worker only
			// receives it as its argument.
			BugTrackerImportIntoTestCasesInformation infos = buildInfos();
			progressBackgroundWorker.RunWorkerAsync(infos);
		}

		/// <summary>
		/// Builds the infos.
		/// </summary>
		BugTrackerImportIntoTestCasesInformation buildInfos()
		{
			// The tracker project name and ID both come from the selected project item; prefix and
			// suffix are trimmed.
			BugTrackerImportIntoTestCasesInformation info = new BugTrackerImportIntoTestCasesInformation
			{
				Project = AppHost.MainHost.Current.CurrentProject,
				BugTrackerProjectName = ((ZbtProject)projectComboBox.SelectedItem).Name,
				BugTrackerProjectID = ((ZbtProject)projectComboBox.SelectedItem).Value,
				ParentTestUnit = _parentTestUnit,
				Issues = getIssues(),
				TestCaseNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
				TestCaseNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
				Associations = getAssociations(),
				ImportAttachments = importAttachmentsCheckEdit.Checked
			};
			return info;
		}

		/// <summary>
		/// Gets the issues.
		/// </summary>
		BugTrackerApi.Common.Objects.ZbtIssue[] getIssues()
		{
			// Only checked nodes are imported; each tag is cast back to the issue stored by
			// addIssueToList.
			return issuesTreeView
				.CheckedNodes
				.Cast<TreeListNode>()
				.Select(item => (BugTrackerApi.Common.Objects.ZbtIssue)item.Tag)
				.ToArray();
		}

		/// <summary>
		/// Gets the associations.
		/// </summary>
		BugTrackerImportIntoTestCasesAssociationInformationCollection getAssociations()
		{
			// Every top-level association node is included, regardless of check state; each tag
			// must be an association information object.
			BugTrackerImportIntoTestCasesAssociationInformationCollection associations = new BugTrackerImportIntoTestCasesAssociationInformationCollection();
			associations.AddRange(
				associationsTreeView
					.Nodes
					.Cast<TreeListNode>()
					.Select(item => (BugTrackerImportIntoTestCasesAssociationInformation)item.Tag)
				);
			return associations;
		}

		/// <summary>
		/// Detailed errors button.
		/// </summary>
		void detailedErrorsButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Builds the trace text from _exception, which the failure branch of
			// RunWorkerCompleted sets.
			string detailedErrors = Ralvenor.VoyagerLibrary.Logging.Logger.MakeTraceMessage(_exception);
			using(TextBoxForm form = new TextBoxForm())
			{
				form.Initialize(detailedErrors, detailedErrorsButton.Caption);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Wizard shown event.
		/// </summary>
		void ImportIssuesAsTestCasesFromBugTrackerWizardForm_Shown(object sender, EventArgs e)
		{
			// The welcome page is initialized only once the form is shown.
			checkInitializeWizardPageBeforeDisplay(welcomeWizardPage);
		}

		#region details button
		void buttonIssueDetails_Click(object sender, EventArgs e)
		{
			// Takes the first selected node; a node must be selected for the tag to be read.
			BugTrackerApi.Common.Objects.ZbtIssue workItem = (BugTrackerApi.Common.Objects.ZbtIssue)issuesTreeView.SelectedNodes.FirstNode.Tag;
			using(ObjectInspectorForm form = new ObjectInspectorForm(Resources.IssueDetails, workItem))
				form.ShowDialog(this);
		}
		#endregion

		#region settings button
		void buttonConfigureBugTracker_Click(object sender, EventArgs e)
		{
			Project pr = AppHost.MainHost.Current.CurrentProject;
			((BugTrackerModule)AppHost.MainHost.Current.BugTrackerModule).Configure(this, pr);
			// The settings are stored after configuring, then the welcome page is marked
			// uninitialized and the project list flagged, so reinitializing reloads with the new
			// settings.
			pr.Settings.Store();
			markWizardPageBeforeDisplayPageAsUnitialized(welcomeWizardPage);
			mustRefillProjectList = true;
			initializeWizardPageBeforeDisplay(welcomeWizardPage);
			UpdateUI();
		}
		#endregion
		#endregion

		#region event handlers

		/// <summary>
		/// A new project makes the query list and issue list stale; UpdateUI runs before both flags
		/// are set.
		/// </summary>
		private void projectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
			mustRefillWorkItemList = true;
            mustRefillQueryList = true;
        }

		/// <summary>
		/// Changing which issues are checked makes the binding lists stale.
		/// </summary>
		private void issuesTreeView_AfterCheckNode(object sender, NodeEventArgs e)
		{
			mustRefillBindingsLists = true;
			UpdateUI();
		}

		#region buttons in the issues group

		/// <summary>
		/// Only top-level nodes are touched; addIssueToList appends every issue with a null parent,
		/// so this covers all of them.
		/// </summary>
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			// select all
			foreach(object item in issuesTreeView.Nodes)
				((TreeListNode)item).Checked = true;

			UpdateUI();
		}

		private void buttonSelectNone_Click(object sender, EventArgs e)
		{
			// select none
			foreach(object item in issuesTreeView.Nodes)
				((TreeListNode)item).Checked = false;

			UpdateUI();
		}

		/// <summary>
		/// Each node's check state is flipped independently.
		/// </summary>
		private void buttonInvertSelection_Click(object sender, EventArgs e)
		{
			// invert
			foreach(TreeListNode item in issuesTreeView.Nodes)
				item.Checked = !item.Checked;

			UpdateUI();
		}

		#endregion

		#region buttons in the destination group

		/// <summary>
		/// Prefix and suffix edits only refresh the UI; their values are read when buildInfos runs.
		/// </summary>
		private void testCasesNamePrefixTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void testCasesNameSuffixTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
		#endregion
		#endregion
	}
}
