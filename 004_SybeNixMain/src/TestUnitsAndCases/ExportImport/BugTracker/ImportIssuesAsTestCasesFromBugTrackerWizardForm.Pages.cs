/*
 * Saves and restores the wizard's filter, naming and field-association choices through
 * PersistanceHelper, under keys made of the form name, the control name and the property name, for
 * example "ImportIssuesAsTestCasesFromBugTrackerWizardForm.filterKindTitleTextEdit.Text". It
 * rebuilds the field-mapping lists from the first checked issue, and it reacts to wizard page
 * changes, loading the bug tracker's project list on a background worker. The must* flags decide
 * which of this work runs again when a page is shown. _isInsideRefillBindingListSources and
 * _everRefilledBindingsLists tie the refill, store and restore of associations together. A refill
 * first clears every mapping list and then ends by calling restoreBindingLists to fill the
 * associations back in.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm : ExtendedFormBase
	{
		#region WINDOW STATE MANAGMENT
		/// <summary>
		/// Writes the current filter choices: the filter kind index, the three query texts and the
		/// title text, then each filter kind's checkbox state. Every key follows the
		/// form.control.property pattern, so renaming a control changes its key and old saved
		/// values are no longer found.
		/// </summary>
		private void storeQuerySelections()
		{
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTypeComboBox) + "." + nameof(filterKindTypeComboBox.SelectedIndex), filterKindTypeComboBox.SelectedIndex);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindStoredQueryComboBox) + "." + nameof(filterKindStoredQueryComboBox.Text), filterKindStoredQueryComboBox.Text);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindManualQueryComboBox) + "." + nameof(filterKindManualQueryComboBox.Text), filterKindManualQueryComboBox.Text);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindIDsTextEdit) + "." + nameof(filterKindIDsTextEdit.Text), filterKindIDsTextEdit.Text);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTitleTextEdit) + "." + nameof(filterKindTitleTextEdit.Text), filterKindTitleTextEdit.Text);

			// Each free-text editor first adds its current text to its history list and then saves
			// that list, so the text just used appears in the dropdown the next time.
			filterKindManualQueryComboBox.AddHistoryItem();
			filterKindTitleTextEdit.AddHistoryItem();
			filterKindIDsTextEdit.AddHistoryItem();
			filterKindManualQueryComboBox.SaveHistory();
			filterKindTitleTextEdit.SaveHistory();
			filterKindIDsTextEdit.SaveHistory();

			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindManualQueryCheckEdit) + "." + nameof(filterKindManualQueryCheckEdit.Checked), filterKindManualQueryCheckEdit.Checked);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindStoredQueryCheckEdit) + "." + nameof(filterKindStoredQueryCheckEdit.Checked), filterKindStoredQueryCheckEdit.Checked);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindIDsCheckEdit) + "." + nameof(filterKindIDsCheckEdit.Checked), filterKindIDsCheckEdit.Checked);
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTitleCheckEdit) + "." + nameof(filterKindTitleCheckEdit.Checked), filterKindTitleCheckEdit.Checked);
		}
		/// <summary>
		/// Mirror of storeQuerySelections. For each value, the control's current value is passed as
		/// the fallback to both the lookup and the conversion, so any key that is absent leaves
		/// that control as it was.
		/// </summary>
		private void restoreQuerySelections()
		{
			filterKindTypeComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTypeComboBox) + "." + nameof(filterKindTypeComboBox.SelectedIndex), filterKindTypeComboBox.SelectedIndex),
				filterKindTypeComboBox.SelectedIndex);
			// A stored index of -1, or no stored index on a fresh combo, would leave no filter
			// kind chosen. When the combo has items, the first one is selected instead.
			if ((filterKindTypeComboBox.SelectedIndex < 0) &&
				(filterKindTypeComboBox.Properties.Items.Count > 0))
			{
				filterKindTypeComboBox.SelectedIndex = 0;
			}

			filterKindStoredQueryComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindStoredQueryComboBox) + "." + nameof(filterKindStoredQueryComboBox.SelectedIndex), filterKindStoredQueryComboBox.SelectedIndex),
				filterKindStoredQueryComboBox.SelectedIndex);
			filterKindManualQueryComboBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindManualQueryComboBox) + "." + nameof(filterKindManualQueryComboBox.Text), filterKindManualQueryComboBox.Text.Trim()),
				filterKindManualQueryComboBox.Text.Trim());
			filterKindIDsTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindIDsTextEdit) + "." + nameof(filterKindIDsTextEdit.Text), filterKindIDsTextEdit.Text.Trim()),
				filterKindIDsTextEdit.Text.Trim());
			filterKindTitleTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTitleTextEdit) + "." + nameof(filterKindTitleTextEdit.Text), filterKindTitleTextEdit.Text.Trim()),
				filterKindTitleTextEdit.Text.Trim());

			// History is loaded after the text values are assigned. Each editor therefore gets
			// both its last text and its dropdown entries.
			filterKindManualQueryComboBox.LoadHistory();
			filterKindTitleTextEdit.LoadHistory();
			filterKindIDsTextEdit.LoadHistory();

			filterKindManualQueryCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindManualQueryCheckEdit) + "." + nameof(filterKindManualQueryCheckEdit.Checked), filterKindManualQueryCheckEdit.Checked),
				filterKindManualQueryCheckEdit.Checked);
			filterKindStoredQueryCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindStoredQueryCheckEdit) + "." + nameof(filterKindStoredQueryCheckEdit.Checked), filterKindStoredQueryCheckEdit.Checked),
				filterKindStoredQueryCheckEdit.Checked);
			filterKindIDsCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindIDsCheckEdit) + "." + nameof(filterKindIDsCheckEdit.Checked), filterKindIDsCheckEdit.Checked),
				filterKindIDsCheckEdit.Checked);
			filterKindTitleCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(filterKindTitleCheckEdit) + "." + nameof(filterKindTitleCheckEdit.Checked), filterKindTitleCheckEdit.Checked),
				filterKindTitleCheckEdit.Checked);
		}
		/// <summary>
		/// Prefix and suffix are trimmed before saving, so leading or trailing spaces typed by the
		/// user are never kept.
		/// </summary>
		private void storePrefixSuffix()
		{
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(testCasesNamePrefixTextBox) + "." + nameof(testCasesNamePrefixTextBox.Text), testCasesNamePrefixTextBox.Text.Trim());
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(testCasesNameSuffixTextBox) + "." + nameof(testCasesNameSuffixTextBox.Text), testCasesNameSuffixTextBox.Text.Trim());
			PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(importAttachmentsCheckEdit) + "." + nameof(importAttachmentsCheckEdit.Checked), importAttachmentsCheckEdit.Checked);
		}

		/// <summary>
		/// Counterpart of storePrefixSuffix, which uses the same three keys. Each control's current
		/// value serves as the fallback.
		/// </summary>
		private void restorePrefixSuffix()
		{
			testCasesNamePrefixTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(testCasesNamePrefixTextBox) + "." + nameof(testCasesNamePrefixTextBox.Text), testCasesNamePrefixTextBox.Text.Trim()),
				testCasesNamePrefixTextBox.Text.Trim());
			testCasesNameSuffixTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(testCasesNameSuffixTextBox) + "." + nameof(testCasesNameSuffixTextBox.Text), testCasesNameSuffixTextBox.Text.Trim()),
				testCasesNameSuffixTextBox.Text.Trim());
			importAttachmentsCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(importAttachmentsCheckEdit) + "." + nameof(importAttachmentsCheckEdit.Checked), importAttachmentsCheckEdit.Checked),
				importAttachmentsCheckEdit.Checked);
		}

		/// <summary>
		/// Rebuilds the mapping lists and then adds back the saved associations and the source
		/// text. The call to refillBindingListSources does nothing when it is made from inside a
		/// refill, because the reentrancy flag is already set there.
		/// </summary>
		private void restoreBindingLists()
		{
			refillBindingListSources();
			string serializedAssociationData = PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + "AssociationsSerialized") as string;
			if (!String.IsNullOrEmpty(serializedAssociationData))
			{
				BugTrackerImportIntoTestCasesAssociationInformationCollection collection = new BugTrackerImportIntoTestCasesAssociationInformationCollection();
				// The saved value is a serialized string that wraps XML. It is turned back into a
				// string first and then parsed by FromXml. Each entry goes through
				// checkAssociationValid before it is added to the associations tree.
				collection.FromXml(StringHelper.DeserializeFromString(serializedAssociationData, true) as string);
				collection.ForEach((asso) =>
				{
					addAssociationToAssociationsTreeList(checkAssociationValid(asso));
				});
			}
			sourceTextTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(sourceTextTextEdit) + "." + nameof(sourceTextTextEdit.Text), sourceTextTextEdit.Text.Trim()),
				sourceTextTextEdit.Text.Trim());
		}

		/// <summary>
		/// Collects the association object held in each top-level node's Tag and saves them as
		/// serialized XML, together with the trimmed source text. Nothing is written while
		/// _mustRefillBindingsLists is set.
		/// </summary>
		private void storeBindingLists()
		{
			if (!_mustRefillBindingsLists)
			{
				BugTrackerImportIntoTestCasesAssociationInformationCollection collection = new BugTrackerImportIntoTestCasesAssociationInformationCollection();
				foreach (TreeListNode node in associationsTreeView.Nodes)
				{
					// This direct cast throws if a node's Tag holds anything other than an
					// association object.
					BugTrackerImportIntoTestCasesAssociationInformation asso = (BugTrackerImportIntoTestCasesAssociationInformation)(node.Tag);
					collection.Add(asso);
				}

				PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + "AssociationsSerialized", StringHelper.SerializeToString(collection.ToXml()));
				PersistanceHelper.SaveValue(nameof(ImportIssuesAsTestCasesFromBugTrackerWizardForm) + "." + nameof(sourceTextTextEdit) + "." + nameof(sourceTextTextEdit.Text), sourceTextTextEdit.Text.Trim());
			}
		}

		/// <summary>
		/// Clears and refills every list used to map issue data onto test cases: source fields,
		/// macros, destinations, quick-style fields, group field, attribute names and types, and
		/// associations. The flag prevents reentry, because this method ends by calling
		/// restoreBindingLists, which calls back into this method.
		/// </summary>
		private void refillBindingListSources()
		{
			if (!_isInsideRefillBindingListSources)
			{
				_isInsideRefillBindingListSources = true;
				try
				{
					sourceFieldsTreeView.Nodes.Clear();
					sourceMacrosTreeView.Nodes.Clear();
					destinationFieldsTreeView.Nodes.Clear();
					quickStyleFieldTreeListControl.Nodes.Clear();
					quickGroupFieldComboBox.Properties.Items.Clear();
					attributeNameComboBox.Properties.Items.Clear();
					attributeTypeComboBox.Properties.Items.Clear();
					associationsTreeView.Nodes.Clear();

					foreach (String name in BugTrackerImportIntoTestCasesImportController.GetSourceMacroNames())
					{
						sourceMacrosTreeView.AppendNode(new object[] { name }, null, name);
					}

					// Precondition: at least one issue must be checked in issuesTreeView.
					// Otherwise CheckedNodes[0] throws. Only the first checked issue supplies the
					// custom field names.
					ZbtIssue issue = (ZbtIssue)(issuesTreeView.CheckedNodes[0].Tag);
					List<String> fields = new List<string>();
					fields.Add("Issue-" + ReflectionHelper.GetPropertyName(() => issue.IssueID));
					fields.Add("Issue-" + ReflectionHelper.GetPropertyName(() => issue.Summary));
					fields.Add("Issue-" + ReflectionHelper.GetPropertyName(() => issue.Description));
					// additionalFields points to the same list as fields, not a copy. After
					// AddRange, the loop therefore covers the three "Issue-" entries and also
					// every custom field name of the issue.
					List<String> additionalFields = fields;
					fields.AddRange(issue.Fields.Select(field => field.Name));

					foreach (String fieldName in additionalFields)
					{
						sourceFieldsTreeView.AppendNode(new object[] { fieldName }, null, fieldName);
						int index = quickGroupFieldComboBox.Properties.Items.Add(fieldName);
						// The group field defaults to the last name containing the whole word "ID"
						// or the issue-ID entry, because later matches overwrite SelectedIndex.
						// Example: with "Issue-IssueID", "Issue-Summary" and "Parent ID", index 2
						// ("Parent ID") ends up selected. A name like "IssueID" alone does not
						// match \bID\b, since "e" and "I" have no word boundary between them.
						if ((Regex.IsMatch(fieldName, @"\bID\b")) ||
							Regex.IsMatch(fieldName, @"\bIssue-" + ReflectionHelper.GetPropertyName(() => issue.IssueID) + @"\b"))
						{
							quickGroupFieldComboBox.SelectedIndex = index;
						}
					}

					// Quick is not offered as a destination. Each node's tag holds the
					// enum value itself.
					foreach (BugTrackerImportIntoTestCasesDestinationFieldType value in Enum.GetValues(typeof(BugTrackerImportIntoTestCasesDestinationFieldType)))
					{
						if (value != BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
						{
							destinationFieldsTreeView.AppendNode(new object[] { value.GetEnumDescription(true) }, null, value);
						}
					}

					// Uses the parent test unit's effective default quick style when there is one,
					// and the current project's otherwise. When the result is null, the
					// quick-style field list stays empty.
					QuickStyle quickStyle = _parentTestUnit == null ? MainHost.Current.CurrentProject.EffectiveDefaultQuickStyleForNewTestCases : _parentTestUnit.EffectiveDefaultQuickStyleForNewTestCases;

					if (quickStyle != null)
					{
						// Only fields whose main type is Field are listed. Each node's Tag holds
						// the QuickStyleField object, not just its name.
						foreach (QuickStyleField field in quickStyle.Fields.Where(f => f.FieldMainType == QuickStyleFieldMainType.Field))
						{
							quickStyleFieldTreeListControl.AppendNode(new object[] { field.Name }, null, field);
						}
					}


					// Each item pairs the display description with the enum value. Note is
					// preselected.
					foreach (AttributeStyleFieldType value in Enum.GetValues(typeof(AttributeStyleFieldType)))
					{
						int index = attributeTypeComboBox.Properties.Items.Add(new MyTuple<String, AttributeStyleFieldType>(value.GetEnumDescription(true),
							value));
						if (value == AttributeStyleFieldType.Note)
						{
							attributeTypeComboBox.SelectedIndex = index;
						}
					}
					// The HashSet merges the project's attribute names with the controller's
					// destination names, and a name found in both appears once. HashSet
					// enumeration order is not sorted.
					HashSet<String> names = new HashSet<String>(MainHost.Current.CurrentProject.AttributeManager.GetAllDistinctAttributeNames());
					names.UnionWith(BugTrackerImportIntoTestCasesImportController.GetDestinationAttributeNames());
					foreach (String attributeName in names)
					{
						attributeNameComboBox.Properties.Items.Add(attributeName);
					}
					// The first refill skips the store step. Every later refill saves through
					// storeBindingLists and then reads back through restoreBindingLists.
					if (_everRefilledBindingsLists)
					{
						storeBindingLists();
					}
					_everRefilledBindingsLists = true;
					restoreBindingLists();
				}
				finally
				{
					// Runs even if the refill throws. Without it, the reentrancy flag would stay
					// set and every later refill would silently do nothing.
					_isInsideRefillBindingListSources = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// Fires after the page has switched. The new page is initialised first and only then is
		/// UpdateUI called, so UpdateUI sees the prepared controls.
		/// </summary>
		private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			checkInitializeWizardPageAfterDisplay(e.Page);
			UpdateUI();
		}

		/// <summary>
		/// A false result from the before-display check cancels the page change, and the wizard
		/// stays on the current page.
		/// </summary>
		private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			if (!checkInitializeWizardPageBeforeDisplay(e.Page))
			{
				e.Cancel = true;
			}
		}

		#region INIT CURRENT PAGE
		/// <summary>
		/// Shows the bug tracker configuration summary for the current project and always returns
		/// true. The cast throws if the module returns a provider of another type.
		/// </summary>
		private bool checkRefillWelcomePage()
		{
			Project project = MainHost.Current.CurrentProject;
			ProjectPropertyGridProvider provider = (ProjectPropertyGridProvider)MainHost.Current.BugTrackerModule.GetPropertyGridProvider(project);
			serverInfoTextBox.Text = provider.GetUserFriendlyConfigurationSummary();
			return true;
		}

		/// <summary>
		/// Runs the prefix and suffix restore at most once, while mustRestorePrefixSuffix is set.
		/// It returns true only on the call that actually restored.
		/// </summary>
		private bool checkRestorePrefixSuffix()
		{
			if (mustRestorePrefixSuffix)
			{
				restorePrefixSuffix();
				mustRestorePrefixSuffix = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fetches the bug tracker's project list only while mustRefillProjectList is set.
		/// Otherwise it returns true without contacting the server.
		/// </summary>
		private bool checkRefillProjectList()
		{
			if (mustRefillProjectList)
			{
				// The previous selection index is taken before the items are cleared, so
				// intelligentSetCombBoxIndex can work with it after the reload.
				int selectedIndex = projectComboBox.SelectedIndex;
				projectComboBox.Properties.Items.Clear();

				ZbtProject[] projects = null;
				Exception error = null;
				BackgroundWorkerLongProgressGuiParameters param = new BackgroundWorkerLongProgressGuiParameters();
				// Runs on the background worker. Any exception is stored in error instead of being
				// thrown, and the UI thread checks it after the progress dialog.
				param.Worker = ((sender2, args2) =>
				{
					try
					{
						Project project = MainHost.Current.CurrentProject;
						ProjectPropertyGridProvider provider = (ProjectPropertyGridProvider)MainHost.Current.BugTrackerModule.GetPropertyGridProvider(project);
						projects = provider.BugTrackerApi.GetProjects(new ProjectsInformation
						{
							AdvancedSettings = provider.LookupBugTrackerAdvancedSettings()
						}).Infos;
					}
					catch (Exception ex)
					{
						error = ex;
					}
				});
				param.Text = Resources.RetrievingProjectList;
				param.CancellationMode = ProgressCancellationMode.NotCancelable;
				param.OwnerForm = this;
				// The empty using block holds the progress GUI for the worker's run. projects and
				// error, captured by the lambda, are read only after the block ends.
				using (new BackgroundWorkerLongProgressGui(param))
				{ }

				if (error == null)
				{
					// A null project array is still treated as success. The combo then stays
					// empty.
					if (projects != null)
					{
						foreach (ZbtProject project in projects)
						{
							projectComboBox.Properties.Items.Add(project);
						}
					}
					// The earlier index is applied first, and the saved project selection from
					// restoreProjectSelection is applied after it. When there is exactly one
					// project, it is selected in any case.
					intelligentSetCombBoxIndex(projectComboBox, selectedIndex, -1);
					restoreProjectSelection();
					if (projectComboBox.Properties.Items.Count == 1)
					{
						projectComboBox.SelectedIndex = 0;
					}
					// A new project list invalidates the queries, work items and bindings, so the
					// pages that depend on them reload.
					mustRefillProjectList = false;
					mustRefillQueryList = true;
					mustRefillWorkItemList = true;
					mustRefillBindingsLists = true;
					return true;
				}
				// On failure the flag stays set, so the next visit retries the fetch. The error is
				// reported, and false is returned so the caller can refuse the page.
				mustRefillProjectList = true;
				MainHost.Current.NotifyAboutException(error);
				return false;
			}
			return true;
		}

		#endregion
	}
}
