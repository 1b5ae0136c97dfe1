/*
 * Drives a multi-page wizard that imports work items from a TFS connection into test cases under a
 * chosen parent test unit. Each page has a before-display step that fills its lists, guarded by
 * per-list refill flags, and an after-display step that restores saved selections. UpdateUI
 * decides which navigation buttons are enabled on the current page. The field-association page
 * builds source, destination and attribute lists from the first checked work item and the project,
 * then reloads saved associations from persisted XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomGroup;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ExtendedControlsLibrary.Skinning.CustomWizard;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.UI.TestUnitsAndCases.Tfs;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs
{
	public partial class ImportWorkItemsFromTfsWizardForm : ExtendedFormBase
	{
		/// <summary>
		/// Stays false until the first binding-list refill has run, so that first refill skips
		/// storing associations before restoring them.
		/// </summary>
		private bool _everRefilledBindingsLists;
		/// <summary>
		/// The four refill flags start true, so every list page fills its data the first time it is
		/// shown.
		/// </summary>
		private bool _mustRefillBindingsLists = true;
		private bool _mustRefillProjectList = true;
		private bool _mustRefillQueryList = true;
		private bool _mustRefillWorkItemList = true;
		private Exception _exception;
		private TfsImportResultInformation _importerResult;
		/// <summary>
		/// Pages already prepared after and before display; the mark helpers in the refill
		/// properties take a page back out of these stages.
		/// </summary>
		private readonly HashSet<BaseWizardPage> _inializedPagesAfterDisplay = new HashSet<BaseWizardPage>();
		private readonly HashSet<BaseWizardPage> _inializedPagesBeforeDisplay = new HashSet<BaseWizardPage>();
		private bool _isInsideFillAssociationOptionsFromList;
		/// <summary>
		/// Re-entrancy guard: restoreBindingLists calls refillBindingListSources, which calls
		/// restoreBindingLists, and this flag stops that loop after one level.
		/// </summary>
		private bool _isInsideRefillBindingListSources;
		/// <summary>
		/// Set by Initialize; when null or empty, the destination page shows the root label instead
		/// of a path.
		/// </summary>
		private TestUnit _parentTestUnit;

		private IContainer components;
		private NoHeaderWizardControl wizardControl;
		private WelcomeWizardPage welcomeWizardPage;
		private WizardPage selectWorkItemsWizardPage;
		private CompletionWizardPage successWizardPage;
		private MyLabelControl labelControl1;
		private PictureBox pictureBox2;
		private MyLabelControl labelSuccessCount;
		private WizardPage progressWizardPage;
		private WizardPage errorOccurredWizardPage;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlTop;
		private PictureBox pictureBox1;
		private MyDropDownButton optionsButton;
		private PopupMenu optionsPopupMenu;
		private BarButtonItem detailedErrorsButton;
		private BarButtonItem underylingExceptionButton;
		private BarManager barManager;
		private MyMemoEdit errorTextMemoEdit;
		private BackgroundWorker progressBackgroundWorker;
		private ExtendedTreeListControl workItemsTreeView;
		private TreeListColumn treeListColumnID;
		private MySimpleButton buttonInvertSelection;
		private MySimpleButton buttonSelectNone;
		private MySimpleButton buttonSelectAll;
		private WizardPage fieldAssociationsWizardPage;
		private WizardPage destinationWizardPage;
		private MyLabelControl labelControl5;
		private MyTextEdit parentTestSuitTextBox;
		private MyLabelControl labelControl7;
		private MyTextEdit testCasesNamePrefixTextBox;
		private MyLabelControl labelControl9;
		private MyLabelControl labelControl8;
		private MyTextEdit testCasesNameSuffixTextBox;
		private MyLabelControl labelControl10;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
		private MyGroupControl groupControl1;
		private MyPanelControl panelControl1;
		private MyGroupControl groupControl2;
		private MyXtraTabControl sourceTabControl;
		private MyXtraTabPage sourceFieldsTabPage;
		private MyXtraTabPage sourceMacrosTabPage;
		private MyXtraTabControl destinationTabControl;
		private MyXtraTabPage destinationFieldsTabPage;
		private MyXtraTabPage destinationAttributesTabPage;
		private MySimpleButton buttonConnect;
		private MySimpleButton buttonRemove;
		private ExtendedTreeListControl associationsTreeView;
		private TreeListColumn treeListColumnSource;
		private ImageCollection associationImageCollection;
		private MyXtraTabPage sourceTextTabPage;
		private MyPanelControl associationOptionsPanel;
		private MyCheckEdit associationsFormatHtmlMultiLineCheckBox;
		private MyCheckEdit associationsTrimWhiteSpacesCheckBox;
		private ExtendedTreeListControl sourceFieldsTreeView;
		private TreeListColumn treeListColumn5;
		private ExtendedTreeListControl sourceMacrosTreeView;
		private TreeListColumn treeListColumn6;
		private MyMemoEdit sourceTextTextEdit;
		private ExtendedTreeListControl destinationFieldsTreeView;
		private TreeListColumn treeListColumn4;
		private MyComboBoxEdit attributeTypeComboBox;
		private MyComboBoxEdit attributeNameComboBox;
		private MyLabelControl labelControl12;
		private MyLabelControl labelControl11;
		private WizardPage queryWizardPage;
		private WizardPage projectWizardPage;
		private MySimpleButton buttonConfigureTfs;
		private MyMemoEdit serverInfoTextBox;
		private MyLabelControl labelControl14;
		private MyTextEdit filterKindTitleTextEdit;
		private MyTextEdit filterKindIDsTextEdit;
		private MyComboBoxEdit filterKindTypeComboBox;
		private MyComboBoxEdit filterKindSavedQueryComboBox;
		private MyCheckEdit filterKindTitleCheckEdit;
		private MyCheckEdit filterKindIDsCheckEdit;
		private MyCheckEdit filterKindSavedQueryCheckEdit;
		private MyLabelControl labelControl2;
		private MyLabelControl labelControl3;
		private MyComboBoxEdit projectComboBox;
		private MyLabelControl labelControl13;
		private MyLabelControl labelControl15;
		private TreeListColumn treeListColumnType;
		private TreeListColumn treeListColumnTitle;
		private TreeListColumn treeListColumnState;
		private TreeListColumn treeListColumnDestination;
		private MarqueeProgressBarControl progressBarMarquee;
		private MyLabelControl statusLabel;
		private MySimpleButton buttonSetStandardAssociations;
		private MyPanelControl panelControl2;

		public ImportWorkItemsFromTfsWizardForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting true passes the project page to both mark helpers so its preparation runs again;
		/// setting false leaves the marks alone, so clearing the flag after a refill does not
		/// re-trigger it. The three properties below follow the same pattern for their pages.
		/// </summary>
		private bool mustRefillProjectList
		{
			get { return _mustRefillProjectList; }
			set
			{
				_mustRefillProjectList = value;
				if (value)
				{
					markWizardPageBeforeDisplayPageAsUnitialized(projectWizardPage);
					markWizardPageAfterDisplayPageAsUnitialized(projectWizardPage);
				}
			}
		}

		private bool mustRefillQueryList
		{
			get { return _mustRefillQueryList; }
			set
			{
				_mustRefillQueryList = value;
				if (value)
				{
					markWizardPageBeforeDisplayPageAsUnitialized(queryWizardPage);
					markWizardPageAfterDisplayPageAsUnitialized(queryWizardPage);
				}
			}
		}

		private bool mustRefillWorkItemList
		{
			get { return _mustRefillWorkItemList; }
			set
			{
				_mustRefillWorkItemList = value;
				if (value)
				{
					markWizardPageBeforeDisplayPageAsUnitialized(selectWorkItemsWizardPage);
					markWizardPageAfterDisplayPageAsUnitialized(selectWorkItemsWizardPage);
				}
			}
		}

		private bool mustRefillBindingsLists
		{
			get { return _mustRefillBindingsLists; }
			set
			{
				_mustRefillBindingsLists = value;
				if (value)
				{
					markWizardPageBeforeDisplayPageAsUnitialized(fieldAssociationsWizardPage);
					markWizardPageAfterDisplayPageAsUnitialized(fieldAssociationsWizardPage);
				}
			}
		}

		/// <summary>
		/// Must be called before the destination page is shown, since that page reads the stored
		/// parent's VisualPath.
		/// </summary>
		public void Initialize(TestUnit parentTestUnit)
		{
			_parentTestUnit = parentTestUnit;
		}

		/// <summary>
		/// Each page sets only the nullable flags it cares about; a flag left null leaves the
		/// page's existing AllowCancel, AllowNext or AllowBack unchanged. Pages whose buttons are
		/// set elsewhere fall through as "already handled", and any page not listed here throws.
		/// </summary>
		protected override void UpdateUI()
		{
			base.UpdateUI();

			bool? allowCancel = null;
			bool? allowNext = null;
			bool? allowBack = null;

			if (wizardControl.SelectedPage == welcomeWizardPage)
			{
				ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect();
                Project project = Host.Current.CurrentProject;
				// Next is possible only once the TFS plug-in reports a configuration for the
				// current project.
				allowNext = tfsConnect.IsConfigured(project);
				// The configure button is shown only to users holding the Developer or
				// ProjectManager role.
				buttonConfigureTfs.Visible = UserManager.UserHasRole(Host.Current.CurrentProject.Settings.CurrentUser, UserRole.Developer, UserRole.ProjectManager);
			}
			else if (wizardControl.SelectedPage == projectWizardPage)
				allowNext = projectComboBox.SelectedIndex >= 0;
			else if (wizardControl.SelectedPage == queryWizardPage)
			{
				// Each filter input is enabled only while its own check box is ticked; the title
				// box and the type combo share the title check box.
				filterKindSavedQueryComboBox.Enabled = filterKindSavedQueryCheckEdit.Checked;
				filterKindIDsTextEdit.Enabled = filterKindIDsCheckEdit.Checked;
				filterKindTypeComboBox.Enabled = filterKindTitleTextEdit.Enabled = filterKindTitleCheckEdit.Checked;
				// The first ticked filter kind, in this order, decides Next; if none is ticked,
				// allowNext stays null and AllowNext keeps its previous value.
				if (filterKindSavedQueryCheckEdit.Checked)
					allowNext = filterKindSavedQueryComboBox.SelectedIndex >= 0;
				else if (filterKindIDsCheckEdit.Checked)
					allowNext = getNumbers(filterKindIDsTextEdit.Text).Length > 0;
				else if (filterKindTitleCheckEdit.Checked)
					allowNext = !string.IsNullOrEmpty(filterKindTitleTextEdit.Text.Trim()) && filterKindTypeComboBox.SelectedIndex >= 0;
			}
			else if (wizardControl.SelectedPage == selectWorkItemsWizardPage)
				allowNext = workItemsTreeView.CheckedNodeCount > 0;
			else if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
			{
				// Connect needs exactly one source (a selected field, a selected macro or
				// non-blank literal text) and exactly one destination (a selected field, or a
				// non-blank attribute name not already used by an attribute association).
				buttonConnect.Enabled = (sourceTabControl.SelectedTabPage == sourceFieldsTabPage && sourceFieldsTreeView.Selection.Count == 1 ||
				                         sourceTabControl.SelectedTabPage == sourceMacrosTabPage && sourceMacrosTreeView.Selection.Count == 1 ||
				                         sourceTabControl.SelectedTabPage == sourceTextTabPage && sourceTextTextEdit.Text.Trim().Length > 0) &&
				                        (destinationTabControl.SelectedTabPage == destinationFieldsTabPage && destinationFieldsTreeView.Selection.Count == 1 ||
				                         destinationTabControl.SelectedTabPage == destinationAttributesTabPage && attributeNameComboBox.Text.Trim().Length > 0 &&
				                         canAddAttributeWithName(attributeNameComboBox.Text.Trim()));
				buttonRemove.Enabled = associationsTreeView.Selection.Count > 0;
				associationOptionsPanel.Visible = associationsTreeView.Selection.Count > 0;
				// At least one association must exist before moving on.
				allowNext = associationsTreeView.Nodes.Count > 0;
			}
			else if (wizardControl.SelectedPage == destinationWizardPage)
			{
				// already handled
			}
			else if (wizardControl.SelectedPage == progressWizardPage)
			{
				// During import Next stays off while Back stays on.
				allowNext = false;
				allowBack = true;
			}
			else if (wizardControl.SelectedPage == errorOccurredWizardPage || wizardControl.SelectedPage == successWizardPage)
			{
				// already handled
			}
			else
				throw new Exception();

			if (allowCancel != null)
				wizardControl.SelectedPage.AllowCancel = allowCancel.Value;
			if (allowNext != null)
				wizardControl.SelectedPage.AllowNext = allowNext.Value;
			if (allowBack != null)
				wizardControl.SelectedPage.AllowBack = allowBack.Value;
		}

		/// <summary>
		/// Splits on commas, drops empty pieces, trims each piece and keeps only values above zero,
		/// so "12, 0,,7" yields 12 and 7; null or empty text gives an empty array.
		/// </summary>
		private static int[] getNumbers(string text)
		{
			var result = new List<int>();
			if (!string.IsNullOrEmpty(text))
			{
				foreach (string tmp in text.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries))
				{
					int z = tmp.Trim().ToInt32();
					if (z > 0)
						result.Add(z);
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Prepares a page just before it is shown and returns whether it may be shown; the refill
		/// checks supply the value for the list pages, and every other page returns true.
		/// </summary>
		private bool initializeWizardPageBeforeDisplay(BaseWizardPage wizardPage)
		{
			bool result = true;

            // Fetched for every page but used only by the welcome page's configuration summary.
            ITfsConnect tfsConnect = Host.Current.PlugInManager.GetTfsConnect();

			if (wizardPage == welcomeWizardPage)
			{
			    Project project = Host.Current.CurrentProject;
				serverInfoTextBox.Text = tfsConnect.GetUserFriendlyConfigurationSummary(project);
			}
			else if (wizardPage == projectWizardPage)
			{
				result = checkRefillProjectList();
			}
			else if (wizardPage == queryWizardPage)
			{
				result = checkRefillQueryList();
			}
			else if (wizardPage == selectWorkItemsWizardPage)
			{
				result = checkRefillWorkItemList();
			}
			else if (wizardPage == fieldAssociationsWizardPage)
			{
				result = checkRefillBindingListSources();
			}
			else if (wizardPage == destinationWizardPage)
			{
				// Shows where the imported test cases will go: the root label when no parent test
				// unit was given, otherwise the parent's visual path.
				parentTestSuitTextBox.Text = _parentTestUnit.IsNullOrEmpty() ? Resources.SR_ImportTestCasesFromOtherProjectWizardForm_InitiallyFillLists_Root : _parentTestUnit.VisualPath;
			}
			else if (wizardPage == progressWizardPage || wizardPage == errorOccurredWizardPage || wizardPage == successWizardPage)
			{
				// already handled
			}
			else
				throw new Exception();

			return result;
		}

		/// <summary>
		/// Only the project page does work after display; all other known pages return at once, and
		/// an unknown page throws.
		/// </summary>
		private void initializeWizardPageAfterDisplay(BaseWizardPage wizardPage)
		{
			if (wizardPage == welcomeWizardPage)
			{
				return;
			}

			if (wizardPage == projectWizardPage)
			{
                // Restores the saved project index, falling back to the combo's current index, and
                // passes it to setValidSelectedIndex.
                int selectedProjectIndex = PersistanceHelper.RestoreValue("SelectedProjectIndex").ToInt32(projectComboBox.SelectedIndex);
                setValidSelectedIndex(projectComboBox, selectedProjectIndex);
				return;
			}

			if (wizardPage == queryWizardPage)
			{
				return;
			}

			if (wizardPage == selectWorkItemsWizardPage)
			{
				return;
			}

			if (wizardPage == fieldAssociationsWizardPage)
			{
				return;
			}

			if (wizardPage == destinationWizardPage)
			{
				return;
			}

			if (wizardPage == progressWizardPage)
			{
				return;
			}

			if (wizardPage == errorOccurredWizardPage)
			{
				return;
			}

			if (wizardPage == successWizardPage)
			{
				return;
			}

			throw new Exception();
		}

		/// <summary>
		/// Refills only while the flag is set and then clears it, so later visits keep the user's
		/// associations; it returns true in both branches.
		/// </summary>
		private bool checkRefillBindingListSources()
		{
			if (mustRefillBindingsLists)
			{
				refillBindingListSources();
				mustRefillBindingsLists = false;
				return true;
			}

			return true;
		}

		/// <summary>
		/// Called from inside refillBindingListSources, the guard makes the first call do nothing,
		/// so there it only reloads the persisted associations.
		/// </summary>
		private void restoreBindingLists()
		{
			refillBindingListSources();

			// Reads the associations saved under this key by storeBindingLists; a missing or empty
			// value adds nothing.
			string descCollString = PersistanceHelper.RestoreValue("ImportTestCasesFromTfsForm.AssociationsSerialized") as string;
			if (!string.IsNullOrEmpty(descCollString))
			{
				var collection = new TfsImportAssociationInformationCollection();
				collection.FromXml(descCollString.DeserializeFromString() as string);
				// Each saved association goes through checkAssociationValid before it is added as
				// a tree node.
				collection.ForEach(asso => addAssociationToAssociationsTreeList(checkAssociationValid(asso)));
			}
		}

		/// <summary>
		/// Writes only when the binding lists are not marked for refill, turning each association
		/// node's Tag into an XML collection and saving it as a serialized string under the same
		/// key that restoreBindingLists reads.
		/// </summary>
		private void storeBindingLists()
		{
			if (!mustRefillBindingsLists)
			{
				var collection = new TfsImportAssociationInformationCollection();
				foreach (TreeListNode node in associationsTreeView.Nodes)
				{
					var info = (TfsImportAssociationInformation) node.Tag;
					collection.Add(info);
				}

				PersistanceHelper.SaveValue("ImportTestCasesFromTfsForm.AssociationsSerialized", collection.ToXml().SerializeToString());
			}
		}

		/// <summary>
		/// Rebuilds every list on the association page from scratch: macros and work item fields as
		/// sources, enum field types and attributes as destinations, then the saved associations.
		/// </summary>
		private void refillBindingListSources()
		{
			if (!_isInsideRefillBindingListSources)
				try
				{
					_isInsideRefillBindingListSources = true;

					// All lists, the existing associations included, are cleared first so entries
					// from an earlier work item selection do not linger.
					sourceFieldsTreeView.Nodes.Clear();
					sourceMacrosTreeView.Nodes.Clear();
					destinationFieldsTreeView.Nodes.Clear();
					attributeNameComboBox.Properties.Items.Clear();
					attributeTypeComboBox.Properties.Items.Clear();
					associationsTreeView.Nodes.Clear();

                    // The importer for the current project supplies the macro names and extra
                    // destination attribute names.
                    var source = new TestCaseTfsImporter(Host.Current.CurrentProject);

				    // Fill source macros.

					List<string> macroNames = source.GetSourceMacroNames();
					foreach (string macroName in macroNames)
					{
						TreeListNode node = sourceMacrosTreeView.AppendNode(new object[] {macroName}, null, macroName);
						node.SelectImageIndex = node.ImageIndex = 5;
					}

				    // Fill source fields.

                    var importedWorkItem = (ITfsWorkItem)this.workItemsTreeView.CheckedNodes[0].Tag;
				    foreach (ITfsField field in importedWorkItem.Fields)
				    {
				        TreeListNode node = sourceFieldsTreeView.AppendNode(new object[] { field.Name }, null, field.Name);
				        node.SelectImageIndex = node.ImageIndex = 3;
				    }

				    // Fill destination fields.

					foreach (TfsImportDestinationFieldType fieldType in Enum.GetValues(typeof (TfsImportDestinationFieldType)))
						if (fieldType != TfsImportDestinationFieldType.None)
						{
							TreeListNode node = destinationFieldsTreeView.AppendNode(new object[] {fieldType.GetEnumDescription()}, null, fieldType);
							node.SelectImageIndex = node.ImageIndex = 2;
						}

					// All attribute style types are added as text/value pairs, and General is
					// preselected.
					foreach (AttributeStyleFieldType styleType in Enum.GetValues(typeof (AttributeStyleFieldType)))
					{
						int index = attributeTypeComboBox.Properties.Items.Add(new MyTuple<string, AttributeStyleFieldType>(styleType.GetEnumDescription(), styleType));
						if (styleType == AttributeStyleFieldType.General)
							attributeTypeComboBox.SelectedIndex = index;
					}

					// The HashSet merges the project's existing attribute names with the
					// importer's names, so a name present in both appears once (compared
					// case-sensitively).
					var attributeNames = new HashSet<string>(Host.Current.CurrentProject.AttributeManager.GetAllDistinctAttributeNames());
					attributeNames.UnionWith(source.GetDestinationAttributeNames());

					foreach (string attributeName in attributeNames)
						attributeNameComboBox.Properties.Items.Add(attributeName);

					// On every refill after the first, the store step runs before the restore
					// step.
					if (_everRefilledBindingsLists)
						storeBindingLists();
					_everRefilledBindingsLists = true;

					restoreBindingLists();
				}
				finally
				{
					// Cleared in finally so an exception while filling does not leave later
					// refills blocked.
					_isInsideRefillBindingListSources = false;
				}
		}

		/// <summary>
		/// Attribute associations are the nodes whose destination field type is None; their second
		/// column holds the attribute name, compared ignoring case, so "Priority" blocks a new
		/// "priority".
		/// </summary>
		private bool canAddAttributeWithName(string attributeName)
		{
			foreach (TreeListNode node in associationsTreeView.Nodes)
			{
				var info = (TfsImportAssociationInformation) node.Tag;
				if (info.DestinationFieldType == TfsImportDestinationFieldType.None && string.Compare(node[1] as string, attributeName, StringComparison.OrdinalIgnoreCase) == 0)
					return false;
			}
			return true;
		}
	}
}
