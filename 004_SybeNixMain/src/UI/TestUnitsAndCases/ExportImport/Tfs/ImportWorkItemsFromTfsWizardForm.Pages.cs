/*
 * Drives the pages of the TFS work item import wizard. It refills the project list, the stored
 * query and type lists and the work item list only when a dirty flag asks for it. Each refill runs
 * the connector calls inside a progress helper, keeps results and errors in captured locals, and
 * reads them only after the using block ends. A successful refill clears its own flag and marks
 * the lists below it dirty, in the order project, then queries, then work items, then bindings.
 * Two sets record which wizard pages are already initialized, before and after display. An
 * association editor maps source fields, macros or free text to fixed test case fields or to
 * attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services.Description;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.CustomControls.ReevoScript;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomForm;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Common.ObjectModel;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Tools.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Message;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.CaseTree;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.TestCases;
using SybeNix.Runtime.Code.BusinessObjects.TestUnits;
using SybeNix.Runtime.Code.Enumerations;
using SybeNix.Runtime.Code.PlugIns;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs
{
	public partial class ImportWorkItemsFromTfsWizardForm : ExtendedFormBase
	{
		#region Event implementation

		#region Indirectly Helper functions

		/// <summary>
		/// Returns true when no refill is pending or the refill worked. If the flag is set, the
		/// combo is cleared and refilled from the connector, the old selection is restored when it
		/// still fits, and a single project is auto-selected. On success the query, work item and
		/// bindings lists are marked dirty, because they depend on the project. On failure the flag
		/// stays set so the next call retries, the exception is reported, and false is returned.
		/// </summary>
		private bool checkRefillProjectList ()
		{
			if (mustRefillProjectList)
			{
				// Read before the items are cleared, so the previous position can be restored
				// after the refill.
				int formerSelectedIndex = projectComboBox.SelectedIndex;

				projectComboBox.Properties.Items.Clear ();

				ITfsProject [] projects = null;

				Exception error = null;

				// The work lambda only assigns the captured projects and error locals and catches
				// every exception itself. Reporting then happens after the using block, outside
				// the worker.
				using (new BackgroundWorkerLongProgressGui (Host.Current,
				                                            (sender2, args2) =>
				                                                {
					                                                try
					                                                {
						                                                ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect ();
						                                                projects = tfsConnect.GetProjects ();
					                                                }
					                                                catch (Exception ex)
					                                                {
						                                                error = ex;
					                                                }
				                                                },
				                                            Resources.SR_ImportTfs_RetrieveProjectList,
				                                            ProgressCancellationMode.NotCancelable,
				                                            this))
				{
				}

				if (error == null)
				{
					// A null project array leaves the combo empty but still counts as success.
					if (projects != null)
					{
						foreach (ITfsProject project in projects)
						{
							projectComboBox.Properties.Items.Add (project);
						}
					}

					// Wir versuchen, den nach Refilling ausgewählten Index, wenn er in der Liste vorhanden ist, beizubehalten ...
					intelligentSetCombBoxIndex (projectComboBox, formerSelectedIndex);

					// Example: the former index was -1 and exactly one project came back, so
					// project 0 is chosen automatically. With a former index of 3 and only 2
					// projects, intelligentSetCombBoxIndex falls back to -1, which leaves no
					// selection.
					if (projectComboBox.Properties.Items.Count == 1)
					{
						projectComboBox.SelectedIndex = 0;
					}

					mustRefillProjectList = false;

					// Every list fetched for the old project is stale now, so all three must
					// reload before their pages use them.
					mustRefillQueryList = true;
					mustRefillWorkItemList = true;
					mustRefillBindingsLists = true;

					return true;
				}

				// Kept dirty so a later page change or button click tries the fetch again.
				mustRefillProjectList = true;

				Host.Current.NotifyAboutException (error);
			}
			else
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Overload that falls back to -1, meaning no selection, when the index is out of range.
		/// </summary>
		private static void intelligentSetCombBoxIndex (MyComboBoxEdit comboBox, int index)
		{
			intelligentSetCombBoxIndex (comboBox, index, -1);
		}

		/// <summary>
		/// Uses index when it is -1 or a valid position. Otherwise it uses defaultIndexIfApplicable
		/// under the same rule, and else -1. Example: 5 items, index 7, default 0 gives 0. With
		/// default 9 instead it gives -1. A null combo is ignored.
		/// </summary>
		private static void intelligentSetCombBoxIndex (MyComboBoxEdit comboBox, int index, int defaultIndexIfApplicable)
		{
			if (comboBox != null)
			{
				if ((index == -1) || ((index >= 0) && (index < comboBox.Properties.Items.Count)))
				{
					comboBox.SelectedIndex = index;
				}
				else if ((defaultIndexIfApplicable == -1) ||
				         ((defaultIndexIfApplicable >= 0) && (defaultIndexIfApplicable < comboBox.Properties.Items.Count)))
				{
					comboBox.SelectedIndex = defaultIndexIfApplicable;
				}
				else
				{
					comboBox.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Same pattern as checkRefillProjectList, for the stored queries and work item types of
		/// the selected project. Both come from a single background run. The selected project is
		/// read on the UI thread before the worker starts, and a null selection is passed on to the
		/// connector as is.
		/// </summary>
		private bool checkRefillQueryList ()
		{
			int formerSelectedIndex;

			if (mustRefillQueryList)
			{
				ITfsStoredQuery [] storedQueries = null;
				ITfsWorkItemType [] workItemTypes = null;
				Exception error = null;

				ITfsProject project = (ITfsProject) projectComboBox.SelectedItem;

				using (new BackgroundWorkerLongProgressGui (Host.Current,
				                                            (sender2, args2) =>
				                                                {
					                                                try
					                                                {
						                                                ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect ();
						                                                storedQueries = tfsConnect.GetStoredQueries (project);
						                                                workItemTypes = tfsConnect.GetWorkItemTypes (project);
					                                                }
					                                                catch (Exception ex)
					                                                {
						                                                error = ex;
					                                                }
				                                                },
				                                            Resources.SR_ImportTfs_RetrieveQueryList,
				                                            ProgressCancellationMode.NotCancelable,
				                                            this))
				{
				}

				if (error == null)
				{
					formerSelectedIndex = filterKindSavedQueryComboBox.SelectedIndex;

					filterKindSavedQueryComboBox.Properties.Items.Clear ();

					foreach (ITfsStoredQuery storedQuery in storedQueries)
					{
						filterKindSavedQueryComboBox.Properties.Items.Add (storedQuery);
					}

					intelligentSetCombBoxIndex (filterKindSavedQueryComboBox, formerSelectedIndex);

					// Math.Max turns a missing selection (-1) into 0, the all types entry, so the
					// type filter never ends up empty after a refill.
					formerSelectedIndex = Math.Max (0, filterKindTypeComboBox.SelectedIndex);

					filterKindTypeComboBox.Properties.Items.Clear ();

					// Index 0 always holds this resource string rather than a work item type.
					// generateFetchInfos relies on that position to mean no type filter.
					filterKindTypeComboBox.Properties.Items.Add (Resources.SR_ImportTfs_AllWorkItemTypes);

					foreach (ITfsWorkItemType workItemType in workItemTypes)
					{
						filterKindTypeComboBox.Properties.Items.Add (workItemType);
					}

					// Example: before the refill entry 4 was chosen, but now only 3 entries exist.
					// The index is out of range, so the default 0 (all types) is used.
					intelligentSetCombBoxIndex (filterKindTypeComboBox, formerSelectedIndex, 0);

					// A count of 1 means only the all types entry exists because the project has
					// no work item types.
					if (filterKindTypeComboBox.Properties.Items.Count == 1)
					{
						filterKindTypeComboBox.SelectedIndex = 0;
					}

					mustRefillQueryList = false;

					mustRefillWorkItemList = true;
					mustRefillBindingsLists = true;

					return true;
				}

				// After a failure, the work item and bindings lists are also marked dirty, so they
				// are not kept from data of an earlier query list.
				mustRefillQueryList = true;
				mustRefillWorkItemList = true;
				mustRefillBindingsLists = true;

				Host.Current.NotifyAboutException (error);
			}
			else
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Turns the filter controls into fetch parameters. The check edits are tested in order,
		/// saved query first, then IDs, then title, and the first checked one wins. The ID text is
		/// parsed with getNumbers. The title is trimmed and the type name is null for the all types
		/// entry. If no kind is checked, a plain Exception is thrown.
		/// </summary>
		private WorkItemFetchInfos generateFetchInfos ()
		{
			WorkItemFetchInfos fetchInfos = new WorkItemFetchInfos {Project = (ITfsProject) projectComboBox.SelectedItem};

			if (filterKindSavedQueryCheckEdit.Checked)
			{
				fetchInfos.FetchType = WorkItemFetchType.StoredQuery;
				fetchInfos.StoredQuery = (ITfsStoredQuery) filterKindSavedQueryComboBox.SelectedItem;
			}
			else if (filterKindIDsCheckEdit.Checked)
			{
				fetchInfos.FetchType = WorkItemFetchType.Identifiers;
				fetchInfos.Identifiers = getNumbers (filterKindIDsTextEdit.Text);
			}
			else if (filterKindTitleCheckEdit.Checked)
			{
				fetchInfos.FetchType = WorkItemFetchType.Title;
				fetchInfos.Title = filterKindTitleTextEdit.Text.Trim ();
				// Entry 0 is the all types string, not an ITfsWorkItemType, so it must map to null
				// before the cast is tried.
				fetchInfos.Type = (filterKindTypeComboBox.SelectedIndex == 0 ?
				                   null : ((ITfsWorkItemType) filterKindTypeComboBox.SelectedItem).Name);
			}
			else
			{
				throw new Exception ();
			}

			return fetchInfos;
		}

		/// <summary>
		/// Fetches work items with the current filter when the flag is set and shows them in the
		/// tree. The work lambda selects the connector call by FetchType and hands the array over
		/// through ReportProgress. The second lambda, the progress handler, unpacks it and fills
		/// the tree. Returns true on success or when nothing was pending. On failure the work item
		/// flag stays set, the project list is also marked for refill, and the error is reported.
		/// </summary>
		private bool checkRefillWorkItemList ()
		{
			if (mustRefillWorkItemList)
			{
				// Built before the worker starts, because it reads the filter controls.
				WorkItemFetchInfos fi = generateFetchInfos ();

				Exception error = null;

				using (new BackgroundWorkerLongProgressGui (Host.Current,
				                                            (sender, e) =>
					                                            {
						                                            try
						                                            {
							                                            BackgroundWorkerLongProgress backgroundWorker = (BackgroundWorkerLongProgress) sender;

							                                            ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect ();

							                                            ITfsWorkItem [] workItems;

							                                            switch (fi.FetchType)
							                                            {
								                                            case WorkItemFetchType.StoredQuery:
									                                            workItems = tfsConnect.GetWorkItemsByStoredQuery (fi.Project,
									                                                                                               fi.StoredQuery);
									                                            break;
								                                            case WorkItemFetchType.Identifiers:
									                                            workItems = tfsConnect.GetWorkItemsByIDs (fi.Project,
									                                                                                      fi.Identifiers);
									                                            break;
								                                            case WorkItemFetchType.Title:
									                                            workItems = tfsConnect.GetWorkItemsByTitle (fi.Project,
									                                                                                        fi.Title,
									                                                                                        fi.Type);
									                                            break;
								                                            default:
									                                            // Unreachable with the values set by
									                                            // generateFetchInfos, which throws first for an
									                                            // unknown filter kind.
									                                            throw new ArgumentOutOfRangeException ();
							                                            }

							                                            // Percent 0 is a placeholder. The work item array
							                                            // travels as UserState, so the tree is filled in the
							                                            // progress handler and not inside this work lambda.
							                                            backgroundWorker.ReportProgress (0, workItems);
						                                            }
						                                            catch (Exception ex)
						                                            {
							                                            error = ex;
						                                            }
					                                            },
				                                            (sender, e) =>
					                                            {
						                                            ITfsWorkItem [] workItems = ((ITfsWorkItem []) e.UserState);
						                                            // Runs for each ReportProgress call. The work lambda
						                                            // makes only one, so the tree is filled exactly once
						                                            // per fetch.
						                                            addWorkItemsToList (workItems);
					                                            },
				                                            Resources.SR_ImportTfs_RetrieveWorkItemList,
				                                            ProgressCancellationMode.NotCancelable))
				{
				}

				if (error == null)
				{
					mustRefillWorkItemList = false;

					return true;
				}
				// Also makes the next check reload the project list, which in turn marks the
				// query, work item and bindings lists dirty again.
				mustRefillProjectList = true;
				Host.Current.NotifyAboutException (error);
			}
			else
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Clears the tree first, so each fetch replaces the previous result instead of adding to
		/// it.
		/// </summary>
		private void addWorkItemsToList (IEnumerable<ITfsWorkItem> workItems)
		{
			workItemsTreeView.Nodes.Clear ();

			foreach (ITfsWorkItem workItem in workItems)
			{
				addWorkItemToList (workItem);
			}
		}

		private void addWorkItemToList (ITfsWorkItem workItem)
		{
			// Columns are ID, type name, title and state, and the work item itself is the node
			// tag. Every node is checked, so every fetched item starts out selected for import.
			TreeListNode node = workItemsTreeView.AppendNode (new object [] {workItem.ID, workItem.Type.Name, workItem.Title, workItem.State}, null, workItem);

			node.Checked = true;
		}

		#endregion

		protected override void PersistState ()
		{
			base.PersistState ();

			// Keeps the project position under this key for RestoreState, which the Load handler
			// calls.
			PersistanceHelper.SaveValue ("SelectedProjectIndex", projectComboBox.SelectedIndex);
		}

		/// <summary>
		/// Ignores an index at or past the item count and leaves the current selection as is. There
		/// is no lower bound check, so -1 is applied and clears the selection.
		/// </summary>
		private static void setValidSelectedIndex (MyComboBoxEdit myComboBoxEdit, int index)
		{
			if (index < myComboBoxEdit.Properties.Items.Count)
			{
				myComboBoxEdit.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Order matters: saved state is restored before the lists are filled, then the controls
		/// get their values, and UpdateUI runs last against the complete state.
		/// </summary>
		private void importWorkItemsFromTfsWizardForm_Load (object sender, EventArgs e)
		{
			RestoreState ();
			CenterToParent ();

			InitiallyFillLists ();
			FillItemToControls ();

			UpdateUI ();
		}

		private void importWorkItemsFromTfsWizardForm_FormClosing (object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user is refused while the worker is busy. Other close
			// reasons stop the worker and save the state.
			if (e.CloseReason == CloseReason.UserClosing && progressBackgroundWorker.IsBusy)
			{
				e.Cancel = true;
			}
			else
			{
				checkStopBackgroundWorker ();

				PersistState ();
			}
		}

		#region Wizard control events

		private void wizardControl_SelectedPageChanged (object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			// Runs after the switch. It runs once per page until the page is marked uninitialized
			// again.
			checkInitializeWizardPageAfterDisplay (e.Page);

			UpdateUI ();
		}

		private void wizardControl_SelectedPageChanging (object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			// Cancels the switch when preparing the target page fails, for example when a TFS
			// fetch throws. The user then stays on the current page.
			if (! checkInitializeWizardPageBeforeDisplay (e.Page))
			{
				e.Cancel = true;
			}

			UpdateUI ();
		}

		/// <summary>
		/// Removing the page from the set makes the next checkInitializeWizardPageBeforeDisplay
		/// call prepare it again.
		/// </summary>
		private void markWizardPageBeforeDisplayPageAsUnitialized (DevExpress.XtraWizard.BaseWizardPage wizardPage)
		{
			_inializedPagesBeforeDisplay.Remove (wizardPage);
		}

		private void markWizardPageAfterDisplayPageAsUnitialized (DevExpress.XtraWizard.BaseWizardPage wizardPage)
		{
			_inializedPagesAfterDisplay.Remove (wizardPage);
		}

		/// <summary>
		/// Only a successful initialization is recorded. After a failure the page stays unmarked,
		/// so the next attempt to show it retries the work.
		/// </summary>
		private bool checkInitializeWizardPageBeforeDisplay (DevExpress.XtraWizard.BaseWizardPage wizardPage)
		{
			if (! _inializedPagesBeforeDisplay.Contains (wizardPage))
			{
				// sonst mark, job done

				bool success = initializeWizardPageBeforeDisplay (wizardPage);

				if (success)
				{
					_inializedPagesBeforeDisplay.Add (wizardPage);
				}

				return success;
			}
			// schon mark, nichts tun

			return true;
		}

		/// <summary>
		/// Unlike the before-display check, this marks the page whatever the initialization did,
		/// because it returns no result.
		/// </summary>
		private void checkInitializeWizardPageAfterDisplay (DevExpress.XtraWizard.BaseWizardPage wizardPage)
		{
			if (! _inializedPagesAfterDisplay.Contains (wizardPage))
			{
				// sonst mark, job done

				initializeWizardPageAfterDisplay (wizardPage);

				_inializedPagesAfterDisplay.Add (wizardPage);
			}
			// schon mark, nichts tun
		}

		private void wizardControl_NextClick (object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// Next on the destination page skips the default step. Handled suppresses the normal
			// navigation, the wizard jumps to the progress page, and the import starts.
			if (e.Page == this.destinationWizardPage)
			{
				e.Handled = true;
				this.wizardControl.SelectedPage = this.progressWizardPage;

				this.process ();
			}
		}

		private void wizardControl_PrevClick (object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// Going back from the error page returns to the destination page instead of the page
			// before it in the wizard order.
			if (e.Page == this.errorOccurredWizardPage)
			{
				this.wizardControl.SelectedPage = this.destinationWizardPage;
				e.Handled = true;
			}
		}

		#endregion

		#region Filter

		/// <summary>
		/// Switching the filter kind changes what generateFetchInfos produces, so the work item
		/// list must reload before it is shown next.
		/// </summary>
		private void filterKindSavedQueryCheckEdit_CheckedChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		private void filterKindIDsCheckEdit_CheckedChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		private void filterKindTitleCheckEdit_CheckedChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		/// <summary>
		/// The text and selection handlers below follow the same rule: any change to a filter value
		/// marks the work item list dirty.
		/// </summary>
		private void filterKindSavedQueryComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		private void filterKindIDsTextEdit_TextChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		private void filterKindTitleTextEdit_TextChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		private void filterKindTypeComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			UpdateUI ();
			mustRefillWorkItemList = true;
		}

		#endregion

		#region Scope

		/// <summary>
		/// The checked work items decide the bindings, so the bindings lists are marked for
		/// rebuild.
		/// </summary>
		private void workItemsTreeView_AfterCheckNode (object sender, NodeEventArgs e)
		{
			mustRefillBindingsLists = true;

			UpdateUI ();
		}

		private void buttonSelectAll_Click (object sender, EventArgs e)
		{
			// Walks only the top-level nodes, which are the only ones addWorkItemToList creates.
			foreach (TreeListNode node in this.workItemsTreeView.Nodes)
			{
				node.Checked = true;
			}
			UpdateUI ();
		}

		private void buttonSelectNone_Click (object sender, EventArgs e)
		{
			foreach (TreeListNode node in this.workItemsTreeView.Nodes)
			{
				node.Checked = false;
			}
			UpdateUI ();
		}

		private void buttonInvertSelection_Click (object sender, EventArgs e)
		{
			foreach (TreeListNode node in this.workItemsTreeView.Nodes)
			{
				node.Checked = ! node.Checked;
			}
			UpdateUI ();
		}

		#endregion

		#region Destination

		private void testCasesNamePrefixTextBox_EditValueChanged (object sender, EventArgs e)
		{
			UpdateUI ();
		}

		#endregion

		#region Bindings

		/// <summary>
		/// A new project invalidates its stored queries and types. Their refill then marks the work
		/// item and bindings lists dirty in turn.
		/// </summary>
		private void projectComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			UpdateUI ();

			mustRefillQueryList = true;
		}

		/// <summary>
		/// Lets the connector reconfigure the TFS access for the current project, then reloads the
		/// project list on the welcome page. The page is called directly, not through the check, so
		/// it is still unmarked afterwards and the next check prepares it again.
		/// </summary>
		private void buttonConfigureTfs_Click (object sender, EventArgs e)
		{
			ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect ();

			Project project = Host.Current.CurrentProject;

			tfsConnect.Configure (this, project);

			markWizardPageBeforeDisplayPageAsUnitialized (welcomeWizardPage);
			mustRefillProjectList = true;
			initializeWizardPageBeforeDisplay (welcomeWizardPage);
			UpdateUI ();
		}

		private void importWorkItemsFromTfsWizardForm_Shown (object sender, EventArgs e)
		{
			// Prepares the welcome page once the form is visible. The result is ignored here, and
			// a failed initialization leaves the page unmarked for a retry.
			checkInitializeWizardPageBeforeDisplay (welcomeWizardPage);
		}

		/// <summary>
		/// Builds one association from the active source tab (a TFS field, a macro or free text)
		/// and the active destination tab (a fixed test case field or an attribute). Field and
		/// macro values come from the first column of the first selected node. A fixed destination
		/// comes from the selected node's tag. An attribute takes its style from the tuple in the
		/// type combo and its name from the trimmed combo text. Each branch indexes Selection[0],
		/// so the matching trees need a selected node. An unknown tab throws.
		/// </summary>
		private void buttonConnect_Click (object sender, EventArgs e)
		{
			if (destinationTabControl.SelectedTabPage == destinationFieldsTabPage)
			{
				if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceFieldsTreeView.Selection[0][0] as string,
				                                              		SourceFieldType = TfsImportSourceFieldType.Field,
				                                              		DestinationFieldType = (TfsImportDestinationFieldType) destinationFieldsTreeView.Selection[0].Tag
					                                              	};
					addAssociationToAssociationsTreeList (association);
				}
				else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceMacrosTreeView.Selection[0][0] as string,
				                                              		SourceFieldType = TfsImportSourceFieldType.Macro,
				                                              		DestinationFieldType = (TfsImportDestinationFieldType) destinationFieldsTreeView.Selection[0].Tag
					                                              	};
					addAssociationToAssociationsTreeList (association);
				}
				else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceTextTextEdit.Text.Trim (),
				                                              		SourceFieldType = TfsImportSourceFieldType.Text,
				                                              		DestinationFieldType = (TfsImportDestinationFieldType) destinationFieldsTreeView.Selection[0].Tag
					                                              	};
					addAssociationToAssociationsTreeList (association);
				}
				else
				{
					throw new Exception ();
				}
			}
			else if (destinationTabControl.SelectedTabPage == destinationAttributesTabPage)
			{
				if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceFieldsTreeView.Selection[0][0] as string,
				                                              		SourceFieldType = TfsImportSourceFieldType.Field,
				                                              		DestinationFieldType = TfsImportDestinationFieldType.Attribute,
				                                              		DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType>) attributeTypeComboBox.SelectedItem).Item2,
				                                              		DestinationAttributeName = attributeNameComboBox.Text.Trim ()
																		};
					addAssociationToAssociationsTreeList (association);
				}
				else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceMacrosTreeView.Selection[0][0] as string,
				                                              		SourceFieldType = TfsImportSourceFieldType.Macro,
				                                              		DestinationFieldType = TfsImportDestinationFieldType.Attribute,
				                                              		DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType>) attributeTypeComboBox.SelectedItem).Item2,
				                                              		DestinationAttributeName = attributeNameComboBox.Text.Trim ()
																		};
					addAssociationToAssociationsTreeList (association);
				}
				else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
				{
					TfsImportAssociationInformation association = new TfsImportAssociationInformation
					                                              	{
				                                              		SourceFieldValue = sourceTextTextEdit.Text.Trim (),
				                                              		SourceFieldType = TfsImportSourceFieldType.Text,
				                                              		DestinationFieldType = TfsImportDestinationFieldType.Attribute,
				                                              		DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType>) attributeTypeComboBox.SelectedItem).Item2,
				                                              		DestinationAttributeName = attributeNameComboBox.Text.Trim ()
																		};
					addAssociationToAssociationsTreeList (association);
				}
				else
				{
					throw new Exception ();
				}
			}
			else
			{
				throw new Exception ();
			}

			UpdateUI ();
		}

		/// <summary>
		/// Returns the association unchanged or null. Macros and text always pass. A field passes
		/// only while a node with that name, compared without case, is still in the source field
		/// tree.
		/// </summary>
		private TfsImportAssociationInformation checkAssociationValid (TfsImportAssociationInformation information)
		{
			switch (information.SourceFieldType)
			{
				case TfsImportSourceFieldType.Macro:
					return information;
				case TfsImportSourceFieldType.Field:
					foreach (TreeListNode node in this.sourceFieldsTreeView.Nodes)
					{
						if (string.Compare (node[0] as string, information.SourceFieldValue, StringComparison.OrdinalIgnoreCase) == 0)
						{
							return information;
						}
					}
					return null;
				case TfsImportSourceFieldType.Text:
					return information;
				default:
					throw new Exception ();
			}
		}

		/// <summary>
		/// Adds the association when canAddAssociationToAssociationsTreeList allows it. It then
		/// removes the used fixed destination and the used source field from their trees, so each
		/// can be mapped only once. Attributes, macros and text stay available for more mappings.
		/// </summary>
		private void addAssociationToAssociationsTreeList (TfsImportAssociationInformation information)
		{
			if (canAddAssociationToAssociationsTreeList (information))
			{
				TreeListNode node =
					associationsTreeView.AppendNode (
						new object []
						{
							information.SourceFieldValue,
							information.DestinationFieldType == TfsImportDestinationFieldType.Attribute ?
							information.DestinationAttributeName :
							          StringHelper.GetEnumDescription (information.DestinationFieldType)
						}, null, information
						);
				// Image 0 marks an attribute mapping and image 1 marks a fixed test case field.
				node.SelectImageIndex = node.ImageIndex =
				                        information.DestinationFieldType == TfsImportDestinationFieldType.Attribute ? 0 : 1;

				if (information.DestinationFieldType != TfsImportDestinationFieldType.Attribute)
				{
					foreach (TreeListNode node2 in this.destinationFieldsTreeView.Nodes)
					{
						if ((TfsImportDestinationFieldType) node2.Tag == information.DestinationFieldType)
						{
							// The loop breaks right after the removal, so the enumeration does not
							// go on over the changed collection.
							destinationFieldsTreeView.Nodes.Remove (node2);

							break;
						}
					}
				}

				if (information.SourceFieldType == TfsImportSourceFieldType.Field)
				{
					foreach (TreeListNode node2 in this.sourceFieldsTreeView.Nodes)
					{
						// Example: mapping field title to TestCaseName removes title here. A
						// second try with title then fails in
						// canAddAssociationToAssociationsTreeList, because the field is no longer
						// in the tree.
						if (string.Compare (node2[0] as string, information.SourceFieldValue, StringComparison.OrdinalIgnoreCase) == 0)
						{
							sourceFieldsTreeView.Nodes.Remove (node2);

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Null is rejected. A field must still be listed in the source tree, compared without
		/// case. A macro must be among the importer's macro names, using an exact Contains. Text
		/// must contain something other than whitespace. Every accepted source then also passes the
		/// destination check.
		/// </summary>
		private bool canAddAssociationToAssociationsTreeList (TfsImportAssociationInformation information)
		{
			if (information == null)
				return false;

			TestCaseTfsImporter importer = new TestCaseTfsImporter (Host.Current.CurrentProject);	// inperformant, aber gut

			switch (information.SourceFieldType)
			{
				case TfsImportSourceFieldType.Field:
					foreach (TreeListNode node in this.sourceFieldsTreeView.Nodes)
					{
						if (string.Compare (node[0] as string, information.SourceFieldValue, StringComparison.OrdinalIgnoreCase) == 0)
						{
							return checkDestinationCanAddAssociationToAssociationsTreeList (information);
						}
					}
					return false;
				case TfsImportSourceFieldType.Macro:
					return importer.GetSourceMacroNames ().Contains (information.SourceFieldValue) && checkDestinationCanAddAssociationToAssociationsTreeList (information);
				case TfsImportSourceFieldType.Text:
					// Example: "  " passes IsNullOrEmpty but trims to length 0, so it is rejected.
					return (!string.IsNullOrEmpty (information.SourceFieldValue) && information.SourceFieldValue.Trim ().Length > 0) &&
					       checkDestinationCanAddAssociationToAssociationsTreeList (information);
				default:
					throw new ArgumentOutOfRangeException ();
			}
		}

		/// <summary>
		/// Accepts the attribute destination and the six listed test case fields. Any other enum
		/// value throws instead of returning false.
		/// </summary>
		private static bool checkDestinationCanAddAssociationToAssociationsTreeList (TfsImportAssociationInformation information)
		{
			switch (information.DestinationFieldType)
			{
				case TfsImportDestinationFieldType.Attribute:
					return true;
				case TfsImportDestinationFieldType.TestCaseName:
				case TfsImportDestinationFieldType.TestCaseEstimatedDuration:
				case TfsImportDestinationFieldType.TestCasePrerequisites:
				case TfsImportDestinationFieldType.TestCaseTestSteps:
				case TfsImportDestinationFieldType.TestCaseExpectedResults:
				case TfsImportDestinationFieldType.TestCaseDescription:
					return true;
				default:
					throw new ArgumentOutOfRangeException ();
			}
		}

		#endregion

		#endregion
	}
}
