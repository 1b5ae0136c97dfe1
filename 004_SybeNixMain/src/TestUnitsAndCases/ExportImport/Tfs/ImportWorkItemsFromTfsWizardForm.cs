/*
 * Runs a wizard that pulls work items from a TFS server and passes them, with user-defined field
 * mappings, to TestCaseTfsImportController, which creates test cases under a parent test unit.
 * Each page is set up lazily: two sets record which pages have run their before-display and
 * after-display setup, and the mustRefill flags remove a page from both sets so its lists are
 * fetched again on the next visit. A stale list invalidates the pages after it: a new project
 * stales the queries, a changed filter stales the work items, and a changed check stales the
 * mappings. The TFS list calls run through BackgroundWorkerLongProgressGui, and the import runs on
 * progressBackgroundWorker and ends on the error page or the success page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using ExtendedControlsLibrary.Specialized.MessageBox;
using JetBrains.Annotations;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs {
    /// <summary>
    /// UpdateUI, initializeWizardPageBeforeDisplay, initializeWizardPageAfterDisplay and
    /// wizardControl_CustomizeCommandButtons each end in a throw for a page they do not list. A new
    /// wizard page must therefore be added to all four chains, or the first event on it raises an
    /// exception.
    /// </summary>
    public class ImportWorkItemsFromTfsWizardForm : ExtendedFormBase {
        /// <summary>
        /// Holds the exception from the last failed import run. It is kept after the error page is
        /// shown so that the detailed-errors and underlying-exception menu items can display it on
        /// demand.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Pages whose after-display setup has run. checkInitializeWizardPageAfterDisplay adds a
        /// page unconditionally, and the mustRefill setters remove it again so the setup reruns.
        /// </summary>
        private readonly HashSet<BaseWizardPage> _inializedPagesAfterDisplay = new HashSet<BaseWizardPage>();
        /// <summary>
        /// Pages whose before-display setup has succeeded. A page is added only when its setup
        /// returns true, so a failed TFS fetch is retried the next time the user navigates to that
        /// page.
        /// </summary>
        private readonly HashSet<BaseWizardPage> _inializedPagesBeforeDisplay = new HashSet<BaseWizardPage>();
        /// <summary>
        /// Written by the import on the worker thread in progressBackgroundWorker_DoWork. It is
        /// read only in progressBackgroundWorker_RunWorkerCompleted, after the worker has finished,
        /// to put the imported count on the success page.
        /// </summary>
        private TfsImportResultInformation _importerResult;
        /// <summary>
        /// Stays false until refillBindingListSources has run once. From the second run on, the
        /// current associations are stored before the lists are rebuilt and restored.
        /// </summary>
        private bool _everRefilledBindingsLists;
        /// <summary>
        /// Set while fillAssociationOptionsFromList loads the checkboxes from the selection. The
        /// CheckedChanged handlers then skip writing back, so loading a mixed selection does not
        /// overwrite the other associations.
        /// </summary>
        private bool _isInsideFillAssociationOptionsFromList;
        /// <summary>
        /// Re-entrancy guard: restoreBindingLists calls refillBindingListSources, and this flag
        /// turns that nested call into a no-op while the outer refill is running.
        /// </summary>
        private bool _isInsideRefillBindingListSources;
        /// <summary>
        /// All four backing flags start true, so each list is fetched the first time its page is
        /// reached.
        /// </summary>
        private bool _mustRefillBindingsLists = true;
        private bool _mustRefillProjectList = true;
        private bool _mustRefillQueryList = true;
        private bool _mustRefillWorkItemList = true;
        /// <summary>
        /// Set through Initialize. It may be null or empty; the destination page then shows an
        /// empty path, and buildInfos passes the value on unchanged.
        /// </summary>
        private SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit _parentTestUnit;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.WizardPage selectWorkItemsWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage successWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelSuccessCount;
        private DevExpress.XtraWizard.WizardPage progressWizardPage;
        private DevExpress.XtraWizard.WizardPage errorOccurredWizardPage;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton optionsButton;
        private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem detailedErrorsButton;
        private DevExpress.XtraBars.BarButtonItem underylingExceptionButton;
        private DevExpress.XtraBars.BarManager barManager;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        /// <summary>
        /// Runs the actual import. InitializeComponent enables progress reports and cancellation on
        /// it and wires its three events.
        /// </summary>
        private System.ComponentModel.BackgroundWorker progressBackgroundWorker;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl workItemsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonInvertSelection;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectNone;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectAll;
        private DevExpress.XtraWizard.WizardPage fieldAssociationsWizardPage;
        private DevExpress.XtraWizard.WizardPage destinationWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit parentTestSuitTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl7;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNamePrefixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit testCasesNameSuffixTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl groupControl2;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl sourceTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceFieldsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceMacrosTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl destinationTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationFieldsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage destinationAttributesTabPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConnect;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonRemove;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl associationsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSource;
        private DevExpress.Utils.ImageCollection associationImageCollection;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sourceTextTabPage;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl associationOptionsPanel;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsFormatHtmlMultiLineCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit associationsTrimWhiteSpacesCheckBox;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl sourceFieldsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl sourceMacrosTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit sourceTextTextEdit;
        private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl destinationFieldsTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeTypeComboBox;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit attributeNameComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl12;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
        private DevExpress.XtraWizard.WizardPage queryWizardPage;
        private DevExpress.XtraWizard.WizardPage projectWizardPage;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonConfigureTfs;
        private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit serverInfoTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl14;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit filterKindTitleTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit filterKindIDsTextEdit;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit filterKindTypeComboBox;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit filterKindSavedQueryComboBox;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindTitleCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindIDsCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit filterKindSavedQueryCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit projectComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnTitle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnState;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDestination;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarMarquee;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl statusLabel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSetStandardAssociations;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl2;

        /// <summary>
        /// Only builds the controls. The parent test unit is supplied separately through
        /// Initialize.
        /// </summary>
        public ImportWorkItemsFromTfsWizardForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Setting true also removes the project page from both initialized sets, so the next
        /// navigation to it fetches the list again and reapplies the saved selection. Setting false
        /// leaves the sets alone, because checkInitializeWizardPageBeforeDisplay adds the page
        /// itself once its setup succeeds.
        /// </summary>
        private bool mustRefillProjectList {
            get { return _mustRefillProjectList; }
            set {
                _mustRefillProjectList = value;
                if ( value ) {
                    markWizardPageBeforeDisplayPageAsUnitialized( projectWizardPage );
                    markWizardPageAfterDisplayPageAsUnitialized( projectWizardPage );
                }
            }
        }

        /// <summary>
        /// Works the same way for the query page. Setting true makes the next visit reload the
        /// stored queries and work item types for the selected project.
        /// </summary>
        private bool mustRefillQueryList {
            get { return _mustRefillQueryList; }
            set {
                _mustRefillQueryList = value;
                if ( value ) {
                    markWizardPageBeforeDisplayPageAsUnitialized( queryWizardPage );
                    markWizardPageAfterDisplayPageAsUnitialized( queryWizardPage );
                }
            }
        }

        /// <summary>
        /// Works the same way for the work item page. Every filter control's change handler sets
        /// this flag to true, so the items are fetched again with the new filter.
        /// </summary>
        private bool mustRefillWorkItemList {
            get { return _mustRefillWorkItemList; }
            set {
                _mustRefillWorkItemList = value;
                if ( value ) {
                    markWizardPageBeforeDisplayPageAsUnitialized( selectWorkItemsWizardPage );
                    markWizardPageAfterDisplayPageAsUnitialized( selectWorkItemsWizardPage );
                }
            }
        }

        /// <summary>
        /// Works the same way for the field-association page. Setting true makes the next visit
        /// rebuild the source, macro and destination lists and restore the stored associations.
        /// </summary>
        private bool mustRefillBindingsLists {
            get { return _mustRefillBindingsLists; }
            set {
                _mustRefillBindingsLists = value;
                if ( value ) {
                    markWizardPageBeforeDisplayPageAsUnitialized( fieldAssociationsWizardPage );
                    markWizardPageAfterDisplayPageAsUnitialized( fieldAssociationsWizardPage );
                }
            }
        }

        /// <summary>
        /// The value is read when the destination page is prepared and again by buildInfos, so it
        /// has to be set before the wizard reaches those points.
        /// </summary>
        public void Initialize( SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit parentTestUnit ) {
            _parentTestUnit = parentTestUnit;
        }

        #region MainFormBase

        #region Overrides of MainFormBase

        /// <summary>
        /// Recomputes the Next and Back permissions and the enabled state of controls for the
        /// selected page only. It is called from nearly every change handler, so it must stay cheap
        /// and free of side effects beyond the control states.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();

            // A null value means the branch for the selected page made no decision, and that
            // button keeps its current state. Only values set below are applied.
            bool? allowCancel = null;
            bool? allowNext = null;
            bool? allowBack = null;

            if ( wizardControl.SelectedPage == welcomeWizardPage ) {
                // Next is allowed only when the TFS connection is configured for the current
                // project.
                ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();
                SybeNix.Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;
                SybeNix.Runtime.Code.BusinessLogic.UserManagement.User user = MainHost.Current.CurrentProject.Settings.CurrentUser;
                allowNext = tfs.IsConfigured( project );
                var projectUserActionsController = new ProjectUserActionsController( project, user );
                // The configure button is shown only to users whose project actions controller
                // permits configuring TFS.
                buttonConfigureTfs.Visible = projectUserActionsController.CanConfigureTfs();
            } else if ( wizardControl.SelectedPage == projectWizardPage ) {
                // A project must be chosen. checkRefillProjectList preselects the only entry when
                // the server returns exactly one project.
                allowNext = projectComboBox.SelectedIndex >= 0;
            } else if ( wizardControl.SelectedPage == queryWizardPage ) {
                // The three radio-style check edits share one radio group, so at most one of them
                // is checked. Each one enables only its own inputs, and the title option enables
                // both the title text and the type combo.
                filterKindSavedQueryComboBox.Enabled = filterKindSavedQueryCheckEdit.Checked;
                filterKindIDsTextEdit.Enabled = filterKindIDsCheckEdit.Checked;
                filterKindTitleTextEdit.Enabled = filterKindTypeComboBox.Enabled = filterKindTitleCheckEdit.Checked;

                // When no filter option is checked, allowNext stays null and Next keeps whatever
                // state it had before.
                if ( filterKindSavedQueryCheckEdit.Checked ) {
                    allowNext = filterKindSavedQueryComboBox.SelectedIndex >= 0;
                } else if ( filterKindIDsCheckEdit.Checked ) {
                    // HasNumbers swallows the exception GetNumbers throws for dash chains. Typing
                    // "1-2-3" therefore just disables Next instead of raising an error.
                    allowNext = HasNumbers( filterKindIDsTextEdit.Text );
                } else if ( filterKindTitleCheckEdit.Checked ) {
                    // The title filter needs non-blank text and a selected type. Index 0 is the
                    // all-types entry added in checkRefillQueryList, so it counts as a valid
                    // choice.
                    allowNext = !string.IsNullOrEmpty( filterKindTitleTextEdit.Text.Trim() ) && filterKindTypeComboBox.SelectedIndex >= 0;
                }
            } else if ( wizardControl.SelectedPage == selectWorkItemsWizardPage ) {
                // Requiring at least one checked item also guarantees that
                // refillBindingListSources finds CheckedNodes[0] on the next page.
                allowNext = ( ( workItemsTreeView.CheckedNodeCount > 0 ) );
            } else if ( wizardControl.SelectedPage == fieldAssociationsWizardPage ) {
                // Connect needs exactly one source and exactly one destination. The source is a
                // single selected field or macro, or non-blank free text. The destination is a
                // single fixed field, or an attribute name that is not already mapped;
                // canAddAttributeWithName checks that name case-insensitively.
                buttonConnect.Enabled = (
                                           ( sourceTabControl.SelectedTabPage == sourceFieldsTabPage && sourceFieldsTreeView.Selection.Count == 1 )
                                           ||
                                           ( sourceTabControl.SelectedTabPage == sourceMacrosTabPage && sourceMacrosTreeView.Selection.Count == 1 )
                                           ||
                                           ( sourceTabControl.SelectedTabPage == sourceTextTabPage && sourceTextTextEdit.Text.Trim().Length > 0 )
                                       ) && (
                                                ( destinationTabControl.SelectedTabPage == destinationFieldsTabPage && destinationFieldsTreeView.Selection.Count == 1 )
                                                ||
                                                ( destinationTabControl.SelectedTabPage == destinationAttributesTabPage && attributeNameComboBox.Text.Trim().Length > 0 && canAddAttributeWithName( attributeNameComboBox.Text.Trim() ) )
                                            );

                // Removing associations and editing their options both need a selection. The
                // options panel edits every selected association at once.
                buttonRemove.Enabled = associationsTreeView.Selection.Count > 0;
                associationOptionsPanel.Visible = associationsTreeView.Selection.Count > 0;

                // At least one association is required before the wizard may leave this page.
                allowNext = ( ( associationsTreeView.Nodes.Count > 0 ) );
            } else if ( wizardControl.SelectedPage == destinationWizardPage ) {
            } else if ( wizardControl.SelectedPage == progressWizardPage ) {
                // While the import runs, Next stays disabled.
                // wizardControl_CustomizeCommandButtons hides all three navigation buttons on this
                // page anyway.
                allowNext = false;
                allowBack = true;
            } else if ( wizardControl.SelectedPage == errorOccurredWizardPage ) {
            } else if ( wizardControl.SelectedPage == successWizardPage ) {
            } else {
                // Any page not handled above ends here and raises an exception.
                throw new Exception();
            }

            if ( allowCancel.HasValue ) {
                wizardControl.SelectedPage.AllowCancel = allowCancel.Value;
            }

            if ( allowNext.HasValue ) {
                wizardControl.SelectedPage.AllowNext = allowNext.Value;
            }

            if ( allowBack.HasValue ) {
                wizardControl.SelectedPage.AllowBack = allowBack.Value;
            }
        }

        /// <summary>
        /// Whether the text gives at least one ID; text that GetNumbers refuses gives none.
        /// </summary>
        internal static bool HasNumbers( [CanBeNull]string text ) {
            try {
                return GetNumbers( text ).Length > 0;
            } catch ( Exception ) {
                return false;
            }
        }

        /// <summary>
        /// Expands the ID box text into ID strings from comma-separated entries, each either a
        /// single value or a two-part range. For example, "3,5-7" gives "3", "5", "6", "7". Single
        /// entries are passed on exactly as typed, so non-numeric text is only weeded out later,
        /// when generateFetchInfos converts each value and keeps those above zero.
        /// </summary>
        internal static string[] GetNumbers( [CanBeNull]string text ) {
            var result = new List<string>();

            // Null or empty text gives an empty array, which HasNumbers reports as having no IDs.
            if ( !string.IsNullOrEmpty( text ) ) {
                foreach ( string range in text.Split( new[] {
                                                                ","
                                                            }, StringSplitOptions.RemoveEmptyEntries ) ) {
                    // RemoveEmptyEntries also drops a leading or trailing dash. "-5" yields the
                    // single part "5", and ",," yields no entries at all.
                    string[] rangeParts = range.Split( new[] {
                                                                  "-"
                                                              }, StringSplitOptions.RemoveEmptyEntries );
                    // Three or more dash parts, as in "1-2-3", throw. HasNumbers, which UpdateUI
                    // calls on each edit of the ID box, treats the exception as invalid input.
                    if ( rangeParts.Length > 2 ) {
                        throw new Exception( Resources.NumberRanges );
                    }

                    // A single part is added untrimmed and unconverted.
                    if ( rangeParts.Length == 1 ) {
                        string id = rangeParts[0];
                        result.Add( id );
                    } else if ( rangeParts.Length == 2 ) {
                        // Both bounds go through ConvertHelper.ToInt32 before they are compared.
                        int id1 = ConvertHelper.ToInt32( rangeParts[0] );
                        int id2 = ConvertHelper.ToInt32( rangeParts[1] );
                        // A range is enumerated only when its start is non-zero and its end is
                        // larger. "5-7" gives 5, 6 and 7, inclusive. "7-5" or "4-4" fails the
                        // test, and the raw text of the entry is added instead.
                        if ( id1 != 0 && id2 > id1 ) {
                            for ( int id = id1; id <= id2; id++ ) {
                                result.Add( id.ToString( CultureInfo.InvariantCulture ) );
                            }
                        } else {
                            result.Add( range );
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Fills the page's lists before it is shown. It returns false when a TFS fetch fails;
        /// wizardControl_SelectedPageChanging then cancels the navigation, and the page is not
        /// marked initialized, so the next attempt runs the fetch again.
        /// </summary>
        private bool initializeWizardPageBeforeDisplay( BaseWizardPage wizardPage ) {
            bool result = true;

            ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();

            if ( wizardPage == welcomeWizardPage ) {
                SybeNix.Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;
                serverInfoTextBox.Text = tfs.GetUserFriendlyConfigurationSummary( project );
            } else if ( wizardPage == projectWizardPage ) {
                // The project, query and work item fetches each contact the server only when their
                // mustRefill flag is set.
                result = checkRefillProjectList();
            } else if ( wizardPage == queryWizardPage ) {
                result = checkRefillQueryList();
            } else if ( wizardPage == selectWorkItemsWizardPage ) {
                result = checkRefillWorkItemList();
            } else if ( wizardPage == fieldAssociationsWizardPage ) {
                result = checkRefillBindingListSources();
            } else if ( wizardPage == destinationWizardPage ) {
                // DBObjectBase.IsNullOrEmpty covers both a missing parent and an empty one, and
                // either case shows an empty path.
                parentTestSuitTextBox.Text = DBObjectBase.IsNullOrEmpty( _parentTestUnit ) ? string.Empty : _parentTestUnit.VisualPath;
            } else if ( wizardPage == progressWizardPage ) {
            } else if ( wizardPage == errorOccurredWizardPage ) {
            } else if ( wizardPage == successWizardPage ) {
            } else {
                throw new Exception();
            }

            return result;
        }
        /// <summary>
        /// Runs once per page after it becomes selected, which is after the before-display step has
        /// filled the project combo. This order gives the restored index items to select, and
        /// setValidSelectedIndex ignores an index past the end of the list.
        /// </summary>
        private void initializeWizardPageAfterDisplay( BaseWizardPage wizardPage ) {
            if ( wizardPage == welcomeWizardPage ) {
            } else if ( wizardPage == projectWizardPage ) {
                // The key matches the one written by PersistState, so the selected project is
                // remembered between openings of the form.
                setValidSelectedIndex( projectComboBox, ConvertHelper.ToInt32( PersistanceHelper.RestoreValue( "SelectedProjectIndex" ), projectComboBox.SelectedIndex ) );
            } else if ( wizardPage == queryWizardPage ) {
            } else if ( wizardPage == selectWorkItemsWizardPage ) {
            } else if ( wizardPage == fieldAssociationsWizardPage ) {
            } else if ( wizardPage == destinationWizardPage ) {
            } else if ( wizardPage == progressWizardPage ) {
            } else if ( wizardPage == errorOccurredWizardPage ) {
            } else if ( wizardPage == successWizardPage ) {
            } else {
                throw new Exception();
            }
        }
        /// <summary>
        /// Both branches return true, because rebuilding the mapping lists uses data already held
        /// in the form and has no failure result to report.
        /// </summary>
        private bool checkRefillBindingListSources() {
            if ( mustRefillBindingsLists ) {
                refillBindingListSources();
                mustRefillBindingsLists = false;
                return true;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Called at the end of refillBindingListSources. Its own call to refillBindingListSources
        /// is blocked by _isInsideRefillBindingListSources at that point, so the lists just built
        /// by the outer call are kept.
        /// </summary>
        private void restoreBindingLists() {
            refillBindingListSources();

            // The stored value is read back with the same two-layer encoding that
            // storeBindingLists wrote: XML text that was then serialized into a string.
            var serialized = PersistanceHelper.RestoreValue( "ImportTestCasesFromTfsForm.AssociationsSerialized" ) as string;
            if ( !string.IsNullOrEmpty( serialized ) ) {
                var associations = new TfsImportAssociationInformationCollection();
                associations.FromXml( StringHelper.DeserializeFromString( serialized, true ) as string );

                // checkAssociationValid turns a stored field mapping into null when that field is
                // not in the current source list. addAssociationToAssociationsTreeList then
                // refuses the null, so mappings for fields the first checked work item lacks are
                // dropped silently.
                associations.ForEach( asso => addAssociationToAssociationsTreeList( checkAssociationValid( asso ) ) );
            }

            // The free-text source box gets its stored text back. Its current trimmed text is
            // passed as the second argument to both the restore call and the conversion call.
            sourceTextTextEdit.Text = ConvertHelper.ToString( PersistanceHelper.RestoreValue( "ImportTestCasesFromTfsForm.sourceTextTextEdit.Text", sourceTextTextEdit.Text.Trim() ), sourceTextTextEdit.Text.Trim() );
        }

        /// <summary>
        /// Saves the association tree and the free-text source box only while
        /// mustRefillBindingsLists is false, that is, while the lists are current. Each association
        /// node's Tag holds its TfsImportAssociationInformation.
        /// </summary>
        private void storeBindingLists() {
            if ( !mustRefillBindingsLists ) {
                var associations = new TfsImportAssociationInformationCollection();
                foreach ( TreeListNode node in associationsTreeView.Nodes ) {
                    TfsImportAssociationInformation information = (TfsImportAssociationInformation)node.Tag;
                    associations.Add( information );
                }

                PersistanceHelper.SaveValue( "ImportTestCasesFromTfsForm.AssociationsSerialized", StringHelper.SerializeToString( associations.ToXml() ) );
                PersistanceHelper.SaveValue( "ImportTestCasesFromTfsForm.sourceTextTextEdit.Text", sourceTextTextEdit.Text.Trim() );
            }
        }

        /// <summary>
        /// Rebuilds every list on the mapping page. Its precondition is at least one checked work
        /// item, which UpdateUI enforces before this page is reached. The image indices follow the
        /// key names in associationImageCollection: 5 is macro, 3 is source-field and 2 is
        /// destination-field.
        /// </summary>
        private void refillBindingListSources() {
            // When called again while already running, as from restoreBindingLists, the method
            // does nothing.
            if ( !_isInsideRefillBindingListSources ) {
                _isInsideRefillBindingListSources = true;
                try {
                    sourceFieldsTreeView.Nodes.Clear();
                    sourceMacrosTreeView.Nodes.Clear();
                    destinationFieldsTreeView.Nodes.Clear();
                    attributeNameComboBox.Properties.Items.Clear();
                    attributeTypeComboBox.Properties.Items.Clear();
                    associationsTreeView.Nodes.Clear();

                    foreach ( string item in TestCaseTfsImportController.GetSourceMacroNames() ) {
                        int imageIndex;
                        TreeListNode node = sourceMacrosTreeView.AppendNode( new object[] {
                                                                                              item
                                                                                          }, null, item );
                        node.ImageIndex = imageIndex = 5;
                        node.SelectImageIndex = imageIndex;
                    }

                    // Source fields come from the first checked work item only. Fields that exist
                    // only on other checked items cannot be mapped here.
                    ITfsField[] fields = ( (ITfsWorkItem)workItemsTreeView.CheckedNodes[0].Tag ).Fields;
                    for ( int index = 0 ; index < fields.Length ; index++ ) {
                        ITfsField item = fields[index];

                        int imageIndex;

                        TreeListNode node = sourceFieldsTreeView.AppendNode( new object[] {
                                                                                              item.Name
                                                                                          }, null, item.Name );

                        imageIndex = node.ImageIndex = 3;
                        node.SelectImageIndex = imageIndex;
                    }

                    // Attribute is left out of the fixed destination list because attribute
                    // mappings are made on the attributes tab by name. Each node's Tag holds the
                    // enum value that buttonConnect_Click and addAssociationToAssociationsTreeList
                    // read back.
                    foreach ( TfsImportDestinationFieldType item in Enum.GetValues( typeof ( TfsImportDestinationFieldType ) ) ) {
                        if ( item != TfsImportDestinationFieldType.Attribute ) {
                            int imageIndex;
                            TreeListNode node = destinationFieldsTreeView.AppendNode( new object[] {
                                                                                                       StringHelper.GetEnumDescription( item, true )
                                                                                                   }, null, item );
                            node.ImageIndex = imageIndex = 2;
                            node.SelectImageIndex = imageIndex;
                        }
                    }

                    // Each combo item pairs the display text with its enum value, and
                    // buttonConnect_Click takes Item2 from the selected entry. Default is
                    // preselected so the attribute tab always has a type selected.
                    foreach ( AttributeStyleFieldType item in Enum.GetValues( typeof ( AttributeStyleFieldType ) ) ) {
                        int add = attributeTypeComboBox.Properties.Items.Add( new MyTuple<string, AttributeStyleFieldType>( StringHelper.GetEnumDescription( item, true ), item ) );
                        if ( item == AttributeStyleFieldType.Default ) {
                            attributeTypeComboBox.SelectedIndex = add;
                        }
                    }

                    // The HashSet merges the project's attribute names with the controller's
                    // names. Its default string comparer is case-sensitive, so "Owner" and "owner"
                    // both remain.
                    var attributeNames = new HashSet<string>( MainHost.Current.CurrentProject.AttributeManager.GetAllDistinctAttributeNames() );
                    attributeNames.UnionWith( TestCaseTfsImportController.GetDestinationAttributeNames() );
                    foreach ( string item in attributeNames ) {
                        attributeNameComboBox.Properties.Items.Add( item );
                    }

                    // Storing happens only from the second refill on and only after the lists were
                    // cleared above; the flag is set before restoring.
                    if ( _everRefilledBindingsLists ) {
                        storeBindingLists();
                    }
                    _everRefilledBindingsLists = true;

                    restoreBindingLists();
                } finally {
                    _isInsideRefillBindingListSources = false;
                }
            }
        }

        /// <summary>
        /// Column 1 of an attribute association holds its attribute name. The comparison ignores
        /// case, so an existing "Owner" mapping blocks a new "owner", and UpdateUI disables
        /// Connect.
        /// </summary>
        private bool canAddAttributeWithName( string attributeName ) {

            foreach ( TreeListNode node in associationsTreeView.Nodes ) {
                if ( ( (TfsImportAssociationInformation)node.Tag ).DestinationFieldType == TfsImportDestinationFieldType.Attribute && string.Compare(
                                                                                                                                                         node[1] as string,
                                                                                                                                                         attributeName, StringComparison.OrdinalIgnoreCase ) == 0 ) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fetches the team projects on the server only when the list is stale. Navigation to the
        /// project page proceeds only when this returns true.
        /// </summary>
        private bool checkRefillProjectList() {
            if ( mustRefillProjectList ) {
                // The previous index is captured before clearing, so the same position can be
                // reselected if the new list is long enough.
                int selectedIndex = projectComboBox.SelectedIndex;
                projectComboBox.Properties.Items.Clear();

                ITfsProject[] projects = null;
                Exception error = null;
                var parameters = new BackgroundWorkerLongProgressGuiParameters {
                    Worker = ( sender2, args2 ) => {
                        try {
                            ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();
                            projects = tfs.GetProjects();
                        } catch ( Exception ex ) {
                            error = ex;
                        }
                    },
                    Text = Resources.SR_ImportTfs_RetrieveProjectList,
                    CancellationMode = ProgressCancellationMode.NotCancelable,
                    OwnerForm = this
                };

                // The using block only creates and disposes the progress GUI. projects and error
                // are read directly after it, so this method counts on the fetch having finished
                // by the time the block ends.
                using ( new BackgroundWorkerLongProgressGui( parameters ) ) {
                }

                if ( error == null ) {
                    if ( projects != null ) {
                        foreach ( ITfsProject item in projects ) {
                            projectComboBox.Properties.Items.Add( item );
                        }
                    }

                    // intelligentSetCombBoxIndex keeps the previous index only if it is still in
                    // range; otherwise the selection becomes -1. A list with exactly one project
                    // then has that project selected.
                    intelligentSetCombBoxIndex( projectComboBox, selectedIndex );
                    if ( projectComboBox.Properties.Items.Count == 1 ) {
                        projectComboBox.SelectedIndex = 0;
                    }

                    // The project list is now current, but the data downstream may belong to
                    // another project, so the query, work item and mapping pages are all marked
                    // for refill.
                    mustRefillProjectList = false;

                    mustRefillQueryList = true;
                    mustRefillWorkItemList = true;
                    mustRefillBindingsLists = true;

                    return true;
                } else {
                    // The flag stays set so that the next visit retries. The false return makes
                    // wizardControl_SelectedPageChanging cancel the move to this page.
                    mustRefillProjectList = true;

                    MainHost.Current.NotifyAboutException( error );
                    return false;
                }
            } else {
                return true;
            }
        }

        /// <summary>
        /// Sets the index if it is -1 or in range. Otherwise it uses the fallback when that is -1
        /// or in range, and -1 if neither fits. Example with 3 items: index 5 and fallback 0 give
        /// 0; index 5 and fallback 7 give -1.
        /// </summary>
        private static void intelligentSetCombBoxIndex( ComboBoxEdit comboBox, int index, int defaultIndexIfApplicable = -1 ) {
            if ( comboBox != null ) {
                if ( index == -1 || ( index >= 0 && index < comboBox.Properties.Items.Count ) ) {
                    comboBox.SelectedIndex = index;
                } else {
                    if ( defaultIndexIfApplicable == -1 || ( defaultIndexIfApplicable >= 0 && defaultIndexIfApplicable < comboBox.Properties.Items.Count ) ) {
                        comboBox.SelectedIndex = defaultIndexIfApplicable;
                    } else {
                        comboBox.SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the stored queries and work item types of the selected project, using the same
        /// progress-GUI pattern as checkRefillProjectList.
        /// </summary>
        private bool checkRefillQueryList() {
            if ( mustRefillQueryList ) {
                ITfsStoredQuery[] storedQueries = null;
                ITfsWorkItemType[] workItemTypes = null;
                Exception error = null;
                // The project is read on the UI thread before the worker starts, and the worker
                // lambda only uses this captured value.
                ITfsProject project = (ITfsProject)projectComboBox.SelectedItem;
                var parameters = new BackgroundWorkerLongProgressGuiParameters {
                    Worker = ( sender2, args2 ) => {
                        try {
                            ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();
                            storedQueries = tfs.GetStoredQueries( project );
                            workItemTypes = tfs.GetWorkItemTypes( project );
                        } catch ( Exception ex ) {
                            error = ex;
                        }
                    },
                    Text = Resources.SR_ImportTfs_RetrieveQueryList,
                    CancellationMode = ProgressCancellationMode.NotCancelable,
                    OwnerForm = this
                };

                using ( new BackgroundWorkerLongProgressGui( parameters ) ) {
                }

                if ( error == null ) {
                    // The stored-query selection is kept by position when the new list still
                    // reaches that index.
                    int selectedIndex = filterKindSavedQueryComboBox.SelectedIndex;
                    filterKindSavedQueryComboBox.Properties.Items.Clear();
                    foreach ( ITfsStoredQuery item in storedQueries ) {
                        filterKindSavedQueryComboBox.Properties.Items.Add( item );
                    }

                    intelligentSetCombBoxIndex( filterKindSavedQueryComboBox, selectedIndex );

                    // Math.Max turns -1 into 0, so the all-types entry is what gets selected when
                    // nothing was chosen before. An index past the new list also falls back to 0;
                    // for example, old index 4 with three items gives 0.
                    selectedIndex = Math.Max( 0, filterKindTypeComboBox.SelectedIndex );
                    filterKindTypeComboBox.Properties.Items.Clear();
                    // This first entry is a plain string, not an ITfsWorkItemType.
                    // generateFetchInfos therefore treats index 0 as no type filter and casts only
                    // for indexes above 0.
                    filterKindTypeComboBox.Properties.Items.Add( Resources.SR_ImportTfs_AllWorkItemTypes );
                    foreach ( ITfsWorkItemType item in workItemTypes ) {
                        filterKindTypeComboBox.Properties.Items.Add( item );
                    }

                    intelligentSetCombBoxIndex( filterKindTypeComboBox, selectedIndex, 0 );

                    if ( filterKindTypeComboBox.Properties.Items.Count == 1 ) {
                        filterKindTypeComboBox.SelectedIndex = 0;
                    }

                    // Success stales only the pages after this one; the project list stays valid.
                    mustRefillQueryList = false;

                    mustRefillWorkItemList = true;
                    mustRefillBindingsLists = true;

                    return true;
                } else {
                    // On failure the later pages are invalidated as well, and the false return
                    // keeps the user off the query page.
                    mustRefillQueryList = true;

                    mustRefillWorkItemList = true;
                    mustRefillBindingsLists = true;

                    MainHost.Current.NotifyAboutException( error );
                    return false;
                }
            } else {
                return true;
            }
        }

        /// <summary>
        /// Copies the filter settings from the controls into a plain object on the UI thread. The
        /// worker in checkRefillWorkItemList then reads only this object and touches no controls.
        /// </summary>
        private WorkItemFetchInfos generateFetchInfos() {
            var fetchInfos = new WorkItemFetchInfos {
                Project = (ITfsProject)projectComboBox.SelectedItem
            };

            if ( filterKindSavedQueryCheckEdit.Checked ) {
                fetchInfos.FetchType = WorkItemFetchType.StoredQuery;
                fetchInfos.StoredQuery = (ITfsStoredQuery)filterKindSavedQueryComboBox.SelectedItem;
            } else if ( filterKindIDsCheckEdit.Checked ) {
                fetchInfos.FetchType = WorkItemFetchType.Identifiers;
                // The ID strings from GetNumbers are converted here, and only values above zero
                // are kept. Raw entries such as "7-5", which GetNumbers passes through unexpanded,
                // are filtered at this step.
                fetchInfos.Identifiers = GetNumbers( filterKindIDsTextEdit.Text ).Select( i => ConvertHelper.ToInt32( i ) ).Where( i => i > 0 ).ToArray();
            } else if ( filterKindTitleCheckEdit.Checked ) {
                fetchInfos.FetchType = WorkItemFetchType.Title;
                fetchInfos.Title = filterKindTitleTextEdit.Text.Trim();
                // Index 0 or below means all types and gives a null type. Only higher indexes hold
                // ITfsWorkItemType objects, so only they are cast.
                fetchInfos.Type = filterKindTypeComboBox.SelectedIndex <= 0 ? null : ( (ITfsWorkItemType)filterKindTypeComboBox.SelectedItem ).Name;
            } else {
                // Reached only when no filter option is checked.
                throw new Exception();
            }

            return fetchInfos;
        }

        /// <summary>
        /// Fetches the work items that match the filter and fills the selection tree. As with the
        /// other fetches, a false return cancels the page change.
        /// </summary>
        private bool checkRefillWorkItemList() {
            if ( mustRefillWorkItemList ) {
                // The snapshot is taken before the worker starts, so later edits to the filter
                // cannot change a fetch that is already running.
                WorkItemFetchInfos fi = generateFetchInfos();

                Exception error = null;
                var parameters = new BackgroundWorkerLongProgressGuiParameters {
                    Worker = ( sender, e ) => {
                        try {
                            var bw = (BackgroundWorkerLongProgress)sender;

                            ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();
                            ITfsWorkItem[] workItems;
                            switch ( fi.FetchType ) {
                                case WorkItemFetchType.StoredQuery:
                                    workItems = tfs.GetWorkItemsByStoredQuery( fi.Project, fi.StoredQuery );
                                    break;
                                case WorkItemFetchType.Identifiers:
                                    workItems = tfs.GetWorkItemsByIDs( fi.Project, fi.Identifiers );
                                    break;
                                case WorkItemFetchType.Title:
                                    workItems = tfs.GetWorkItemsByTitle( fi.Project, fi.Title, fi.Type );
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            // The fetched array travels as the UserState of a progress report with
                            // 0 percent. The tree is filled in the ProgressChanged handler, not
                            // inside the worker delegate.
                            bw.ReportProgress( 0, workItems );
                        } catch ( Exception ex ) {
                            error = ex;
                        }
                    },
                    ProgressChanged = ( sender, e ) => {
                        var workItems = (ITfsWorkItem[])e.UserState;
                        addWorkItemsToList( workItems );
                    },
                    Text = Resources.SR_ImportTfs_RetrieveWorkItemList,
                    CancellationMode = ProgressCancellationMode.NotCancelable
                };

                using ( new BackgroundWorkerLongProgressGui( parameters ) ) {
                }

                // Only a successful fetch clears the flag; after an error it stays true, and the
                // fetch runs again on the next visit.
                if ( error == null ) {
                    mustRefillWorkItemList = false;
                    return true;
                } else {
                    // On failure the project list is also marked stale. That removes the project
                    // page from both initialized sets, so going back to it fetches the projects
                    // again.
                    mustRefillProjectList = true;

                    MainHost.Current.NotifyAboutException( error );
                    return false;
                }
            } else {
                return true;
            }
        }

        /// <summary>
        /// Clearing first makes every fetch replace the previous result instead of adding to it.
        /// </summary>
        private void addWorkItemsToList( [NotNull, ItemNotNull]IEnumerable<ITfsWorkItem> workItems ) {
            workItemsTreeView.Nodes.Clear();

            foreach ( ITfsWorkItem item in workItems ) {
                addWorkItemToList( item );
            }
        }

        /// <summary>
        /// The node's columns are ID, type name, title and state. The Tag holds the ITfsWorkItem,
        /// which getWorkItems and refillBindingListSources read back.
        /// </summary>
        private void addWorkItemToList( [NotNull]ITfsWorkItem workItem ) {
            TreeListNode node = workItemsTreeView.AppendNode( new object[] {
                                                                               workItem.ID,
                                                                               workItem.Type.Name,
                                                                               workItem.Title,
                                                                               workItem.State,
                                                                           }, null, workItem );
            // New nodes start checked, so every fetched item is selected for import unless the
            // user unchecks it.
            node.Checked = true;
        }

        #endregion

        /// <summary>
        /// Saves the project position under the key that initializeWizardPageAfterDisplay reads, so
        /// the next opening of the form starts on the same project when the list is unchanged.
        /// </summary>
        protected override void PersistState() {
            base.PersistState();
            PersistanceHelper.SaveValue( "SelectedProjectIndex", projectComboBox.SelectedIndex );
        }

        /// <summary>
        /// Checks only the upper bound. For example, a saved index of 5 with three items leaves the
        /// current selection as it is.
        /// </summary>
        private static void setValidSelectedIndex( [NotNull]ComboBoxEdit myComboBoxEdit, int index ) {
            if ( index < myComboBoxEdit.Properties.Items.Count ) {
                myComboBoxEdit.SelectedIndex = index;
            }
        }

        /// <summary>
        /// UpdateUI runs after the state is restored and the lists are filled, so the welcome
        /// page's Next reflects the current TFS configuration.
        /// </summary>
        private void importWorkItemsFromTfsWizardForm_Load( object sender, EventArgs e ) {
            RestoreState();
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }

        /// <summary>
        /// While the import is running, closing through the window frame is refused. Any other
        /// close stops the worker first and then saves the selected project.
        /// </summary>
        private void importWorkItemsFromTfsWizardForm_FormClosing( object sender, FormClosingEventArgs e ) {
            if ( e.CloseReason == CloseReason.UserClosing && progressBackgroundWorker.IsBusy ) {
                e.Cancel = true;
            } else {
                // Waits for the worker to stop before the form's state is saved and the form goes
                // away.
                checkStopBackgroundWorker();
                PersistState();
            }
        }

        #region wizardControl

        /// <summary>
        /// Fires after the page has switched: runs the after-display setup once for the new page,
        /// then refreshes the button states.
        /// </summary>
        private void wizardControl_SelectedPageChanged( object sender, WizardPageChangedEventArgs e ) {
            checkInitializeWizardPageAfterDisplay( e.Page );
            UpdateUI();
        }

        /// <summary>
        /// Fires before the switch. A failed before-display setup, such as a TFS fetch error,
        /// cancels the navigation, and the user stays on the current page.
        /// </summary>
        private void wizardControl_SelectedPageChanging( object sender, WizardPageChangingEventArgs e ) {
            if ( !checkInitializeWizardPageBeforeDisplay( e.Page ) ) {
                e.Cancel = true;
            }

            UpdateUI();
        }

        /// <summary>
        /// Removing the page from the set makes checkInitializeWizardPageBeforeDisplay run its
        /// setup again at the next visit.
        /// </summary>
        private void markWizardPageBeforeDisplayPageAsUnitialized( BaseWizardPage wizardPage ) {
            _inializedPagesBeforeDisplay.Remove( wizardPage );
        }

        private void markWizardPageAfterDisplayPageAsUnitialized( BaseWizardPage wizardPage ) {
            _inializedPagesAfterDisplay.Remove( wizardPage );
        }

        /// <summary>
        /// The page is recorded only after its setup succeeds, so a failed fetch is retried on the
        /// next attempt, while a page that is already recorded returns true at once.
        /// </summary>
        private bool checkInitializeWizardPageBeforeDisplay( BaseWizardPage wizardPage ) {
            if ( !_inializedPagesBeforeDisplay.Contains( wizardPage ) ) {
                bool result = initializeWizardPageBeforeDisplay( wizardPage );
                if ( result ) {
                    {
                        _inializedPagesBeforeDisplay.Add( wizardPage );
                    }
                }

                return result;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Unlike the before-display step, the page is recorded even if its setup did nothing,
        /// because this setup cannot fail.
        /// </summary>
        private void checkInitializeWizardPageAfterDisplay( BaseWizardPage wizardPage ) {
            if ( !_inializedPagesAfterDisplay.Contains( wizardPage ) ) {
                initializeWizardPageAfterDisplay( wizardPage );
                _inializedPagesAfterDisplay.Add( wizardPage );
            }
        }

        /// <summary>
        /// Next on the destination page does not simply advance. It jumps to the progress page and
        /// starts the import, and Handled stops the default navigation.
        /// </summary>
        private void wizardControl_NextClick( object sender, WizardCommandButtonClickEventArgs e ) {
            if ( e.Page == destinationWizardPage ) {
                e.Handled = true;
                wizardControl.SelectedPage = progressWizardPage;
                process();
            }
        }

        /// <summary>
        /// Back from the error page skips the progress page and returns to the destination page, so
        /// the user can adjust settings and start the import again.
        /// </summary>
        private void wizardControl_PrevClick( object sender, WizardCommandButtonClickEventArgs e ) {
            if ( e.Page == errorOccurredWizardPage ) {
                wizardControl.SelectedPage = destinationWizardPage;
                e.Handled = true;
            }
        }

        #region query filter

        /// <summary>
        /// Each filter handler here refreshes the enabled controls and marks the work item list
        /// stale, so leaving the query page runs the fetch again with the changed filter.
        /// </summary>
        private void filterKindSavedQueryCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindIDsCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindTitleCheckEdit_CheckedChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindSavedQueryComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindIDsTextEdit_TextChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindTitleTextEdit_TextChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindTypeComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        #endregion

        #region selectWorkItems

        /// <summary>
        /// The source fields come from the first checked work item, so any change to the checks
        /// marks the mapping lists for a rebuild.
        /// </summary>
        private void workItemsTreeView_AfterCheckNode( object sender, NodeEventArgs e ) {
            mustRefillBindingsLists = true;
            UpdateUI();
        }

        /// <summary>
        /// These three buttons set Checked in code and then call UpdateUI; they do not set
        /// mustRefillBindingsLists themselves.
        /// </summary>
        private void buttonSelectAll_Click( object sender, EventArgs e ) {
            foreach ( TreeListNode node in workItemsTreeView.Nodes ) {
                node.Checked = true;
            }

            UpdateUI();
        }

        private void buttonSelectNone_Click( object sender, EventArgs e ) {
            foreach ( TreeListNode node in workItemsTreeView.Nodes ) {
                node.Checked = false;
            }

            UpdateUI();
        }

        private void buttonInvertSelection_Click( object sender, EventArgs e ) {
            foreach ( TreeListNode node in workItemsTreeView.Nodes ) {
                node.Checked = !node.Checked;
            }

            UpdateUI();
        }

        #endregion

        #region destination

        private void testCasesNamePrefixTextBox_EditValueChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        #endregion

        #region projects

        /// <summary>
        /// A different project makes the stored queries and work item types stale.
        /// </summary>
        private void projectComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            UpdateUI();
            mustRefillQueryList = true;
        }

        #endregion

        #region welcome

        /// <summary>
        /// After the TFS settings dialog closes, the server summary is rebuilt directly and the
        /// project list is marked stale. The welcome page stays out of the initialized set, so its
        /// setup runs again the next time the page is entered.
        /// </summary>
        private void buttonConfigureTfs_Click( object sender, EventArgs e ) {
            ITfsConnect tfs = MainHost.Current.PlugInManager.GetTfsConnect();
            SybeNix.Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;

            tfs.Configure( this, project );
            markWizardPageBeforeDisplayPageAsUnitialized( welcomeWizardPage );
            mustRefillProjectList = true;
            // The direct call refreshes serverInfoTextBox at once, because the welcome page is
            // already displayed.
            initializeWizardPageBeforeDisplay( welcomeWizardPage );
            UpdateUI();
        }

        /// <summary>
        /// Fills the server summary for the welcome page when the form first appears. The welcome
        /// page is then recorded as initialized.
        /// </summary>
        private void importWorkItemsFromTfsWizardForm_Shown( object sender, EventArgs e ) {
            checkInitializeWizardPageBeforeDisplay( welcomeWizardPage );
        }

        #endregion

        #region associations

        /// <summary>
        /// Builds one association from the active source tab and the active destination tab, six
        /// cases in all. UpdateUI enables this button only when exactly one source node and one
        /// destination node are selected, so Selection[0] exists.
        /// </summary>
        private void buttonConnect_Click( object sender, EventArgs e ) {
            if ( destinationTabControl.SelectedTabPage == destinationFieldsTabPage ) {
                if ( sourceTabControl.SelectedTabPage == sourceFieldsTabPage ) {
                    // The source name comes from column 0 of the selected node. The destination
                    // type comes from that node's Tag, which refillBindingListSources set to the
                    // enum value.
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
                        SourceFieldType = TfsImportSourceFieldType.Field,
                        DestinationFieldType = (TfsImportDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else if ( sourceTabControl.SelectedTabPage == sourceMacrosTabPage ) {
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
                        SourceFieldType = TfsImportSourceFieldType.Macro,
                        DestinationFieldType = (TfsImportDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else if ( sourceTabControl.SelectedTabPage == sourceTextTabPage ) {
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceTextTextEdit.Text.Trim(),
                        SourceFieldType = TfsImportSourceFieldType.Text,
                        DestinationFieldType = (TfsImportDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else {
                    throw new Exception();
                }
            } else if ( destinationTabControl.SelectedTabPage == destinationAttributesTabPage ) {
                if ( sourceTabControl.SelectedTabPage == sourceFieldsTabPage ) {
                    // An attribute destination also takes the style from the selected combo item's
                    // Item2 and the trimmed text of the name combo.
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
                        SourceFieldType = TfsImportSourceFieldType.Field,
                        DestinationFieldType = TfsImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ( (MyTuple<string, AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem ).Item2,
                        DestinationAttributeName = attributeNameComboBox.Text.Trim()
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else if ( sourceTabControl.SelectedTabPage == sourceMacrosTabPage ) {
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
                        SourceFieldType = TfsImportSourceFieldType.Macro,
                        DestinationFieldType = TfsImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ( (MyTuple<string, AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem ).Item2,
                        DestinationAttributeName = attributeNameComboBox.Text.Trim()
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else if ( sourceTabControl.SelectedTabPage == sourceTextTabPage ) {
                    var newInfo = new TfsImportAssociationInformation {
                        SourceFieldName = sourceTextTextEdit.Text.Trim(),
                        SourceFieldType = TfsImportSourceFieldType.Text,
                        DestinationFieldType = TfsImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ( (MyTuple<string, AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem ).Item2,
                        DestinationAttributeName = attributeNameComboBox.Text.Trim()
                    };

                    addAssociationToAssociationsTreeList( newInfo );
                } else {
                    throw new Exception();
                }
            } else {
                throw new Exception();
            }

            UpdateUI();
        }

        /// <summary>
        /// Returns the association when its source is still usable, and null otherwise. Macros and
        /// text always pass. A field passes only while its name, compared case-insensitively, is
        /// still in the source field list. Any other source type throws.
        /// </summary>
        private TfsImportAssociationInformation checkAssociationValid( [NotNull]TfsImportAssociationInformation information ) {
            switch ( information.SourceFieldType ) {
                case TfsImportSourceFieldType.Macro:
                    return information;
                case TfsImportSourceFieldType.Field:
                    foreach ( TreeListNode node in sourceFieldsTreeView.Nodes ) {
                        if ( string.Compare(
                                             node[0] as string,
                                             information.SourceFieldName, StringComparison.OrdinalIgnoreCase ) == 0 ) {
                            return information;
                        }
                    }
                    // A null result is refused by canAddAssociationToAssociationsTreeList, so the
                    // caller need not check for it.
                    return null;
                case TfsImportSourceFieldType.Text:
                    return information;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Adds the association node and removes the field nodes it uses, so one TFS field and one
        /// fixed destination can each be mapped only once through the lists. Macros and free text
        /// are never removed.
        /// </summary>
        private void addAssociationToAssociationsTreeList( [NotNull]TfsImportAssociationInformation information ) {
            if ( canAddAssociationToAssociationsTreeList( information ) ) {
                TreeListNode node = associationsTreeView.AppendNode( new object[] {
                                                                                      information.SourceFieldName,
                                                                                      information.DestinationFieldType == TfsImportDestinationFieldType.Attribute ? information.DestinationAttributeName : StringHelper.GetEnumDescription( information.DestinationFieldType, true )
                                                                                  }, null, information );
                // Index 0 is the associated-attribute image and index 1 the associated-field image
                // in associationImageCollection.
                node.SelectImageIndex = node.ImageIndex = information.DestinationFieldType == TfsImportDestinationFieldType.Attribute ? 0 : 1;


                // The destination node of a fixed field is taken out of the list.
                // buttonRemove_Click puts it back when the association is removed.
                if ( information.DestinationFieldType != TfsImportDestinationFieldType.Attribute ) {
                    foreach ( TreeListNode destinationNode in destinationFieldsTreeView.Nodes ) {
                        if ( (TfsImportDestinationFieldType)destinationNode.Tag == information.DestinationFieldType ) {
                            destinationFieldsTreeView.Nodes.Remove( destinationNode );
                            break;
                        }
                    }
                }

                // The field's source node is removed by a case-insensitive name match, so the same
                // field cannot be picked again until its association is removed.
                if ( information.SourceFieldType == TfsImportSourceFieldType.Field ) {
                    foreach ( TreeListNode sourceNode in sourceFieldsTreeView.Nodes ) {
                        if ( string.Compare(
                                             sourceNode[0] as string,
                                             information.SourceFieldName, StringComparison.OrdinalIgnoreCase ) == 0 ) {
                            sourceFieldsTreeView.Nodes.Remove( sourceNode );
                            break;
                        }
                    }
                }

                // Do not modify Macro-List, because they can be used many times
            }
        }

        /// <summary>
        /// A field is accepted only while its node is still in the list, a macro only when the
        /// controller knows its name, and text only when it is not blank. The destination type is
        /// then checked by checkDestinationCanAddAssociationToAssociationsTreeList.
        /// </summary>
        private bool canAddAssociationToAssociationsTreeList( [CanBeNull]TfsImportAssociationInformation information ) {
            if ( information == null ) {
                return false;
            }
            switch ( information.SourceFieldType ) {
                case TfsImportSourceFieldType.Field:
                    foreach ( TreeListNode sourceNode in sourceFieldsTreeView.Nodes ) {
                        if ( string.Compare(
                                             sourceNode[0] as string,
                                             information.SourceFieldName, StringComparison.OrdinalIgnoreCase ) == 0 ) {
                            return checkDestinationCanAddAssociationToAssociationsTreeList( information );
                        }
                    }
                    return false;

                case TfsImportSourceFieldType.Macro:
                    return TestCaseTfsImportController.GetSourceMacroNames().Contains( information.SourceFieldName ) && checkDestinationCanAddAssociationToAssociationsTreeList( information );
                case TfsImportSourceFieldType.Text:
                    return !string.IsNullOrEmpty( information.SourceFieldName ) && information.SourceFieldName.Trim().Length > 0 && checkDestinationCanAddAssociationToAssociationsTreeList( information );
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Every currently known destination type returns true. Any other enum value throws, so a
        /// new TfsImportDestinationFieldType member must be added to this switch.
        /// </summary>
        private static bool checkDestinationCanAddAssociationToAssociationsTreeList( [NotNull]TfsImportAssociationInformation information ) {
            switch ( information.DestinationFieldType ) {
                case TfsImportDestinationFieldType.Attribute:
                    // Destination Attribute is allowed many times
                    return true;
                case TfsImportDestinationFieldType.TestCaseName:
                case TfsImportDestinationFieldType.TestCaseEstimatedDuration:
                case TfsImportDestinationFieldType.TestCasePrerequisites:
                case TfsImportDestinationFieldType.TestCaseTestSteps:
                case TfsImportDestinationFieldType.TestCaseExpectedResults:
                case TfsImportDestinationFieldType.TestCaseDescription:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverses addAssociationToAssociationsTreeList for each selected association. The loop
        /// always takes Selection[0] because removing a node drops it from the selection; the loop
        /// ends when the selection is empty.
        /// </summary>
        private void buttonRemove_Click( object sender, EventArgs e ) {
            while ( associationsTreeView.Selection.Count > 0 ) {
                TreeListNode node = associationsTreeView.Selection[0];
                var information = (TfsImportAssociationInformation)node.Tag;

                // Revert Destinations Node list
                if ( information.DestinationFieldType != TfsImportDestinationFieldType.Attribute ) {
                    // The Tag is again the enum value, and image 2 is used, matching nodes created
                    // by refillBindingListSources.
                    TreeListNode destinationNode = destinationFieldsTreeView.AppendNode( new object[]{
                                                                                                       StringHelper.GetEnumDescription(information.DestinationFieldType, true)
                                                                                                   }, null, information.DestinationFieldType );
                    destinationNode.SelectImageIndex = destinationNode.ImageIndex = 2;
                }

                // Revert Sources Node list
                if ( information.SourceFieldType == TfsImportSourceFieldType.Field ) {
                    // The Tag is set to the field name, as in refillBindingListSources, so the
                    // restored node behaves the same as the original.
                    TreeListNode sourceNode = sourceFieldsTreeView.AppendNode( new object[]{
                                                                                              information.SourceFieldName
                                                                                          }, null, information.SourceFieldName );
                    sourceNode.SelectImageIndex = sourceNode.ImageIndex = 3;
                }

                associationsTreeView.Nodes.Remove( node );
            }

            UpdateUI();
        }

        /// <summary>
        /// A user click writes the new state to every selected association. Clicks caused by
        /// fillAssociationOptionsFromList are skipped through the flag.
        /// </summary>
        private void associationsTrimWhiteSpacesCheckBox_CheckedChanged( object sender, EventArgs e ) {
            if ( !_isInsideFillAssociationOptionsFromList ) {
                UpdateUI();
                fillAssociationOptionsToList();
            }
        }

        private void associationsFormatHtmlMultiLineCheckBox_CheckedChanged( object sender, EventArgs e ) {
            if ( !_isInsideFillAssociationOptionsFromList ) {
                UpdateUI();
                fillAssociationOptionsToList();
            }
        }

        private void associationsTreeView_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e ) {
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        private void associationsTreeView_SelectionChanged( object sender, EventArgs e ) {
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        #region sources

        private void sourceFieldsTreeView_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e ) {
            UpdateUI();
        }

        private void sourceFieldsTreeView_SelectionChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        private void sourceMacrosTreeView_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e ) {
            UpdateUI();
        }

        private void sourceMacrosTreeView_SelectionChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        private void destinationFieldsTreeView_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e ) {
            UpdateUI();
        }

        private void destinationFieldsTreeView_SelectionChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        #region destinations

        private void attributeNameComboBox_TextChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        private void attributeTypeComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        #endregion

        #endregion

        /// <summary>
        /// Writes both checkbox values to each selected association. These objects are the same
        /// ones getAssociations later hands to the import, so the options take effect there.
        /// </summary>
        private void fillAssociationOptionsToList() {
            foreach ( TreeListNode node in associationsTreeView.Selection ) {
                var information = (TfsImportAssociationInformation)node.Tag;

                information.WantTrim = associationsTrimWhiteSpacesCheckBox.Checked;
                information.WantConvertLineBreaksToHtml = associationsFormatHtmlMultiLineCheckBox.Checked;
            }
        }

        /// <summary>
        /// Loads the checkboxes from the selection. With no selection both boxes are cleared.
        /// Otherwise the first selected item decides, and any differing item turns a box
        /// indeterminate; for example, A with trim on and B with trim off leave the trim box
        /// indeterminate.
        /// </summary>
        private void fillAssociationOptionsFromList() {
            // The flag stops the CheckedChanged handlers from writing these programmatic changes
            // back, and finally clears it even on an exception.
            _isInsideFillAssociationOptionsFromList = true;
            try {
                if ( associationsTreeView.Selection.Count <= 0 ) {
                    associationsTrimWhiteSpacesCheckBox.Checked = false;
                    associationsFormatHtmlMultiLineCheckBox.Checked = false;
                } else {
                    if ( associationsTreeView.Selection.Count >= 1 ) {
                        var information = (TfsImportAssociationInformation)associationsTreeView.Selection[0].Tag;

                        associationsTrimWhiteSpacesCheckBox.Checked = information.WantTrim;
                        associationsFormatHtmlMultiLineCheckBox.Checked = information.WantConvertLineBreaksToHtml;

                        if ( associationsTreeView.Selection.Count > 1 ) {
                            for ( int i = 1 ; i < associationsTreeView.Selection.Count ; i++ ) {
                                information = (TfsImportAssociationInformation)associationsTreeView.Selection[i].Tag;

                                if ( associationsTrimWhiteSpacesCheckBox.CheckState != CheckState.Indeterminate && associationsTrimWhiteSpacesCheckBox.Checked != information.WantTrim ) {
                                    associationsTrimWhiteSpacesCheckBox.CheckState = CheckState.Indeterminate;
                                }

                                if ( associationsFormatHtmlMultiLineCheckBox.CheckState != CheckState.Indeterminate && associationsFormatHtmlMultiLineCheckBox.Checked != information.WantConvertLineBreaksToHtml ) {
                                    associationsFormatHtmlMultiLineCheckBox.CheckState = CheckState.Indeterminate;
                                }
                            }
                        }
                    }
                }
            } finally {
                _isInsideFillAssociationOptionsFromList = false;
            }
        }

        #endregion

        private void sourceTextTextEdit_EditValueChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        private void attributeNameComboBox_EditValueChanged( object sender, EventArgs e ) {
            UpdateUI();
        }

        private void sourceTabControl_SelectedPageChanged( object sender, DevExpress.XtraTab.TabPageChangedEventArgs e ) {
            UpdateUI();
        }

        private void destinationTabControl_SelectedPageChanged( object sender, DevExpress.XtraTab.TabPageChangedEventArgs e ) {
            UpdateUI();
        }

        #endregion

        #region Process

        /// <summary>
        /// Builds the import settings on the UI thread, then runs the import asynchronously;
        /// RunWorkerCompleted picks the error or success page when it ends.
        /// </summary>
        private void process() {
            TestCaseTfsImportInformation information = buildInfos();

            progressBackgroundWorker.RunWorkerAsync( information );
            UpdateUI();
        }

        /// <summary>
        /// Every value is read from the controls before the worker starts, and the prefix and
        /// suffix are trimmed. A project must be selected, because the cast is followed by .Name.
        /// </summary>
        [NotNull]
        private TestCaseTfsImportInformation buildInfos() {
            // The TFS project is passed by name only, taken from the ITfsProject selected in the
            // combo.
            return new TestCaseTfsImportInformation {
                SybeNixProject = MainHost.Current.CurrentProject,
                TfsProjectName = ( (ITfsProject)projectComboBox.SelectedItem ).Name,
                ParentTestUnit = _parentTestUnit,
                WorkItems = getWorkItems(),
                TestCaseNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
                TestCaseNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
                Associations = getAssociations()
            };
        }

        /// <summary>
        /// Only checked nodes are imported. Each node's Tag holds the ITfsWorkItem that
        /// addWorkItemToList stored there.
        /// </summary>
        [NotNull, ItemNotNull]
        private ITfsWorkItem[] getWorkItems() {
            return workItemsTreeView.CheckedNodes.Cast<TreeListNode>().Select( item => (ITfsWorkItem)item.Tag ).ToArray();
        }

        [NotNull, ItemNotNull]
        private TfsImportAssociationInformationCollection getAssociations() {
            var result = new TfsImportAssociationInformationCollection();
            result.AddRange( associationsTreeView.Nodes.Cast<TreeListNode>().Select( item => (TfsImportAssociationInformation)item.Tag ) );
            return result;
        }

        /// <summary>
        /// Runs on the worker thread, and its result is handed over through _importerResult rather
        /// than through e.Result.
        /// </summary>
        private void progressBackgroundWorker_DoWork( object sender, DoWorkEventArgs e ) {
            var importInformation = (TestCaseTfsImportInformation)e.Argument;
            var importer = new TestCaseTfsImportController( importInformation.SybeNixProject );
            // The Cancelable callback reports CancelByUser once CancelAsync has set
            // CancellationPending, which lets the controller stop the import early.
            _importerResult = importer.Import( new Cancelable( a => progressBackgroundWorker.CancellationPending ? CancelMode.CancelByUser : CancelMode.NoCancel ), importInformation );
        }

        /// <summary>
        /// A status message from the import updates the label; an empty or non-string state hides
        /// the label.
        /// </summary>
        private void progressBackgroundWorker_ProgressChanged( object sender, ProgressChangedEventArgs e ) {
            var message = e.UserState as string;
            if ( string.IsNullOrEmpty( message ) ) {
                statusLabel.Visible = false;
                statusLabel.Text = string.Empty;
            } else {
                statusLabel.Visible = true;
                statusLabel.Text = message;
            }
        }

        /// <summary>
        /// An import that was cancelled or threw OperationCanceledException closes the dialog with
        /// Cancel. Any other error goes to the error page, and success goes to the success page.
        /// </summary>
        private void progressBackgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e ) {
            if ( e.Cancelled || e.Error is OperationCanceledException ) {
                DialogResult = DialogResult.Cancel;
                Close();
            } else if ( e.Error != null ) {
                // The exception is kept for the detailed-errors and underlying-exception menu
                // items on the error page.
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedPage = errorOccurredWizardPage;
                UpdateUI();
            } else {
                wizardControl.SelectedPage = successWizardPage;

                // The label's text holds a {WorkItemCount} placeholder, which is replaced with the
                // count from the import result using the invariant culture.
                labelSuccessCount.Text = labelSuccessCount.Text.Replace( "{WorkItemCount}", _importerResult.ImportedWorkItemCount.ToString( CultureInfo.InvariantCulture ) );
                UpdateUI();
            }
        }

        #endregion

        /// <summary>
        /// On the progress page, cancel asks for confirmation and, on Yes, stops the worker; on No
        /// the cancel is undone. On the success page this button reads Close, so it ends the dialog
        /// with OK. On any other page it cancels and closes.
        /// </summary>
        private void wizardControl_CancelClick( object sender, CancelEventArgs e ) {
            if ( wizardControl.SelectedPage == progressWizardPage ) {
                if ( MyMessageBox.Show(
                                        new MyMessageBoxInformation {
                                            Owner = this,
                                            Text = Resources.SR_ImportTfs_ConfirmCancel,
                                            Caption = string.Format( "SybeNix Management {0}", AppVersionInfo.Version.Major ),
                                            Buttons = MessageBoxButtons.YesNo,
                                            Icon = MessageBoxIcon.Question,
                                            DefaultButton = MessageBoxDefaultButton.Button2
                                        } ) == DialogResult.Yes ) {
                    // The completion handler then closes the dialog, because the worker ends up
                    // cancelled.
                    checkStopBackgroundWorker();
                } else {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            } else if ( wizardControl.SelectedPage == successWizardPage ) {
                // e.Cancel suppresses the wizard's own cancel handling, and the dialog then closes
                // with OK.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
            } else {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Requests cancellation, then blocks until the worker has stopped, checking every 200 ms.
        /// </summary>
        private void checkStopBackgroundWorker() {
            if ( progressBackgroundWorker.IsBusy ) {
                progressBackgroundWorker.CancelAsync();

                // Application.DoEvents pumps the UI message queue, where the BackgroundWorker
                // delivers its completion. Without it, this loop on the UI thread would never see
                // IsBusy turn false.
                while ( progressBackgroundWorker.IsBusy ) {
                    Thread.Sleep( 200 );
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Shows the full trace of the stored import exception in a text window whose title is this
        /// menu item's caption.
        /// </summary>
        private void detailedErrorsButton_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            string text = Logger.MakeTraceMessage( _exception );

            using ( var form = new TextBoxForm() ) {
                form.Initialize( text, detailedErrorsButton.Caption );
                form.ShowDialog( this );
            }
        }

        /// <summary>
        /// Opens the stored exception object in an inspector window for detailed inspection.
        /// </summary>
        private void underylingExceptionButton_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            using ( var form = new ObjectInspectorForm( null, _exception ) ) {
                form.ShowDialog( this );
            }
        }

        /// <summary>
        /// Compares column 0 case-insensitively and flips the sign for descending order. For
        /// example, "beta" against "Alpha" gives a positive result, so "Alpha" comes first in
        /// ascending order and last in descending order.
        /// </summary>
        private static void sortAlphabetially( [NotNull]CompareNodeValuesEventArgs e ) {
            e.Result = string.Compare( e.Node1[0] as string, e.Node2[0] as string, StringComparison.OrdinalIgnoreCase ) * ( e.SortOrder == SortOrder.Ascending ? 1 : -1 );
        }

        private void sourceFieldsTreeView_CompareNodeValues( object sender, CompareNodeValuesEventArgs e ) {
            sortAlphabetially( e );
        }

        private void sourceMacrosTreeView_CompareNodeValues( object sender, CompareNodeValuesEventArgs e ) {
            sortAlphabetially( e );
        }

        private void destinationFieldsTreeView_CompareNodeValues( object sender, CompareNodeValuesEventArgs e ) {
            sortAlphabetially( e );
        }

        /// <summary>
        /// Forwards to the TextChanged handler. Both events are wired, so a single edit can run
        /// that handler twice.
        /// </summary>
        private void filterKindTitleTextEdit_EditValueChanged( object sender, EventArgs e ) {
            filterKindTitleTextEdit_TextChanged( sender, e );
        }

        /// <summary>
        /// Empties the association tree, then rebuilds the source and destination lists, so that
        /// every field node is available again before the standard associations are added. Any
        /// standard association that canAddAssociationToAssociationsTreeList refuses is skipped.
        /// </summary>
        private void buttonSetStandardAssociations_Click( object sender, EventArgs e ) {
            associationsTreeView.Nodes.Clear();
            refillBindingListSources();

            foreach ( TfsImportAssociationInformation asso in TestCaseTfsImportController.GetStandardAssociations() ) {
                addAssociationToAssociationsTreeList( asso );
            }
        }

        /// <summary>
        /// Finish is hidden on every page. The destination page's Next is relabelled to start the
        /// import, the progress page hides all three navigation buttons, and the success page shows
        /// only the cancel button, relabelled Close.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons( object sender, CustomizeCommandButtonsEventArgs e ) {
            e.FinishButton.Visible = false;
            if ( wizardControl.SelectedPage == welcomeWizardPage ) {
            } else if ( wizardControl.SelectedPage == projectWizardPage ) {
            } else if ( wizardControl.SelectedPage == queryWizardPage ) {
            } else if ( wizardControl.SelectedPage == selectWorkItemsWizardPage ) {
            } else if ( wizardControl.SelectedPage == fieldAssociationsWizardPage ) {
            } else if ( wizardControl.SelectedPage == destinationWizardPage ) {
                e.NextButton.Text = Resources.SR_Start;
            } else if ( wizardControl.SelectedPage == progressWizardPage ) {
                e.FinishButton.Visible = false;
                e.NextButton.Visible = false;
                e.PrevButton.Visible = false;
            } else if ( wizardControl.SelectedPage == errorOccurredWizardPage ) {
            } else if ( wizardControl.SelectedPage == successWizardPage ) {
                e.CancelButton.Visible = true;
                e.CancelButton.Text = Resources.SR_Close;

                e.PrevButton.Visible = false;
                e.NextButton.Visible = false;
            } else {
                throw new Exception();
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, popup menu and image
        /// collection, before the base class cleans up.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds all controls and wires every event handler. The order in Pages.AddRange sets the
        /// page sequence: welcome, project, query, work items, associations, destination, progress,
        /// error and success. The image key order in associationImageCollection fixes the indices
        /// used for the tree nodes.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager( typeof( ImportWorkItemsFromTfsWizardForm ) );
            wizardControl = new ExtendedControlsLibrary.Skinning.CustomWizard.NoHeaderWizardControl();
            welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            buttonConfigureTfs = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            serverInfoTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            barManager = new DevExpress.XtraBars.BarManager( components );
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            errorOccurredWizardPage = new DevExpress.XtraWizard.WizardPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            optionsButton = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
            optionsPopupMenu = new DevExpress.XtraBars.PopupMenu( components );
            detailedErrorsButton = new DevExpress.XtraBars.BarButtonItem();
            underylingExceptionButton = new DevExpress.XtraBars.BarButtonItem();
            errorTextMemoEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            selectWorkItemsWizardPage = new DevExpress.XtraWizard.WizardPage();
            labelControl15 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            workItemsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            buttonInvertSelection = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonSelectNone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonSelectAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            successWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            labelSuccessCount = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            progressWizardPage = new DevExpress.XtraWizard.WizardPage();
            progressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            statusLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            fieldAssociationsWizardPage = new DevExpress.XtraWizard.WizardPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            groupControl1 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            associationsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            treeListColumnSource = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnDestination = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            associationImageCollection = new DevExpress.Utils.ImageCollection( components );
            groupControl2 = new ExtendedControlsLibrary.Skinning.CustomGroup.MyGroupControl();
            associationOptionsPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            associationsFormatHtmlMultiLineCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            associationsTrimWhiteSpacesCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            sourceTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            sourceFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            sourceFieldsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            sourceMacrosTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            sourceMacrosTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            sourceTextTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            sourceTextTextEdit = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
            destinationTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            destinationFieldsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            destinationFieldsTreeView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            destinationAttributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            attributeTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            attributeNameComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            labelControl12 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl11 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            buttonSetStandardAssociations = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonConnect = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            labelControl10 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            destinationWizardPage = new DevExpress.XtraWizard.WizardPage();
            testCasesNameSuffixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            testCasesNamePrefixTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            parentTestSuitTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            labelControl9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            queryWizardPage = new DevExpress.XtraWizard.WizardPage();
            filterKindTitleTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            filterKindIDsTextEdit = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            filterKindTypeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            filterKindSavedQueryComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            filterKindTitleCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            filterKindIDsCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            filterKindSavedQueryCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            projectWizardPage = new DevExpress.XtraWizard.WizardPage();
            projectComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            labelControl13 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            progressBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            panelControl2 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            ( (System.ComponentModel.ISupportInitialize)wizardControl ).BeginInit();
            wizardControl.SuspendLayout();
            welcomeWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)serverInfoTextBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)barManager ).BeginInit();
            errorOccurredWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)pictureBox1 ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)optionsPopupMenu ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties ).BeginInit();
            selectWorkItemsWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)workItemsTreeView ).BeginInit();
            successWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)pictureBox2 ).BeginInit();
            progressWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties ).BeginInit();
            fieldAssociationsWizardPage.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)groupControl1 ).BeginInit();
            groupControl1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)associationsTreeView ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)associationImageCollection ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)groupControl2 ).BeginInit();
            groupControl2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)associationOptionsPanel ).BeginInit();
            associationOptionsPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)associationsFormatHtmlMultiLineCheckBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)associationsTrimWhiteSpacesCheckBox.Properties ).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)sourceTabControl ).BeginInit();
            sourceTabControl.SuspendLayout();
            sourceFieldsTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)sourceFieldsTreeView ).BeginInit();
            sourceMacrosTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)sourceMacrosTreeView ).BeginInit();
            sourceTextTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)sourceTextTextEdit.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)destinationTabControl ).BeginInit();
            destinationTabControl.SuspendLayout();
            destinationFieldsTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)destinationFieldsTreeView ).BeginInit();
            destinationAttributesTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)attributeTypeComboBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)attributeNameComboBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)panelControl1 ).BeginInit();
            panelControl1.SuspendLayout();
            destinationWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)testCasesNameSuffixTextBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)testCasesNamePrefixTextBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)parentTestSuitTextBox.Properties ).BeginInit();
            queryWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)filterKindTitleTextEdit.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindIDsTextEdit.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindTypeComboBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindSavedQueryComboBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindTitleCheckEdit.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindIDsCheckEdit.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindSavedQueryCheckEdit.Properties ).BeginInit();
            projectWizardPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)projectComboBox.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)panelControl2 ).BeginInit();
            panelControl2.SuspendLayout();
            SuspendLayout();
            // 
            // wizardControl
            // 
            wizardControl.AllowAutoScaling = DevExpress.Utils.DefaultBoolean.False;
            wizardControl.AllowTransitionAnimation = false;
            wizardControl.Controls.Add( welcomeWizardPage );
            wizardControl.Controls.Add( selectWorkItemsWizardPage );
            wizardControl.Controls.Add( successWizardPage );
            wizardControl.Controls.Add( progressWizardPage );
            wizardControl.Controls.Add( errorOccurredWizardPage );
            wizardControl.Controls.Add( fieldAssociationsWizardPage );
            wizardControl.Controls.Add( destinationWizardPage );
            wizardControl.Controls.Add( queryWizardPage );
            wizardControl.Controls.Add( projectWizardPage );
            resources.ApplyResources( wizardControl, "wizardControl" );
            wizardControl.Name = "wizardControl";
            wizardControl.Pages.AddRange( new DevExpress.XtraWizard.BaseWizardPage[] {
                                                                                         welcomeWizardPage,
                                                                                         projectWizardPage,
                                                                                         queryWizardPage,
                                                                                         selectWorkItemsWizardPage,
                                                                                         fieldAssociationsWizardPage,
                                                                                         destinationWizardPage,
                                                                                         progressWizardPage,
                                                                                         errorOccurredWizardPage,
                                                                                         successWizardPage
                                                                                     } );
            wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
            wizardControl.SelectedPageChanging += wizardControl_SelectedPageChanging;
            wizardControl.CancelClick += wizardControl_CancelClick;
            wizardControl.NextClick += wizardControl_NextClick;
            wizardControl.PrevClick += wizardControl_PrevClick;
            wizardControl.CustomizeCommandButtons += wizardControl_CustomizeCommandButtons;
            // 
            // welcomeWizardPage
            // 
            welcomeWizardPage.Controls.Add( buttonConfigureTfs );
            welcomeWizardPage.Controls.Add( serverInfoTextBox );
            welcomeWizardPage.Controls.Add( labelControl14 );
            welcomeWizardPage.Controls.Add( labelControl1 );
            welcomeWizardPage.Name = "welcomeWizardPage";
            resources.ApplyResources( welcomeWizardPage, "welcomeWizardPage" );
            // 
            // buttonConfigureTfs
            // 
            resources.ApplyResources( buttonConfigureTfs, "buttonConfigureTfs" );
            buttonConfigureTfs.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonConfigureTfs.Appearance.Font" );
            buttonConfigureTfs.Appearance.Options.UseFont = true;
            buttonConfigureTfs.Name = "buttonConfigureTfs";
            buttonConfigureTfs.WantDrawFocusRectangle = true;
            buttonConfigureTfs.Click += buttonConfigureTfs_Click;
            // 
            // serverInfoTextBox
            // 
            resources.ApplyResources( serverInfoTextBox, "serverInfoTextBox" );
            serverInfoTextBox.MenuManager = barManager;
            serverInfoTextBox.Name = "serverInfoTextBox";
            serverInfoTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "serverInfoTextBox.Properties.Appearance.Font" );
            serverInfoTextBox.Properties.Appearance.Options.UseFont = true;
            serverInfoTextBox.Properties.NullValuePrompt = resources.GetString( "serverInfoTextBox.Properties.NullValuePrompt" );
            serverInfoTextBox.Properties.ReadOnly = true;
            // 
            // barManager
            // 
            barManager.DockControls.Add( barDockControlTop );
            barManager.DockControls.Add( barDockControlBottom );
            barManager.DockControls.Add( barDockControlLeft );
            barManager.DockControls.Add( barDockControlRight );
            barManager.Form = errorOccurredWizardPage;
            barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
                                                                             detailedErrorsButton,
                                                                             underylingExceptionButton
                                                                         } );
            barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources( barDockControlTop, "barDockControlTop" );
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources( barDockControlBottom, "barDockControlBottom" );
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources( barDockControlLeft, "barDockControlLeft" );
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources( barDockControlRight, "barDockControlRight" );
            // 
            // errorOccurredWizardPage
            // 
            errorOccurredWizardPage.Controls.Add( pictureBox1 );
            errorOccurredWizardPage.Controls.Add( optionsButton );
            errorOccurredWizardPage.Controls.Add( errorTextMemoEdit );
            errorOccurredWizardPage.Controls.Add( barDockControlLeft );
            errorOccurredWizardPage.Controls.Add( barDockControlRight );
            errorOccurredWizardPage.Controls.Add( barDockControlBottom );
            errorOccurredWizardPage.Controls.Add( barDockControlTop );
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            resources.ApplyResources( errorOccurredWizardPage, "errorOccurredWizardPage" );
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( pictureBox1, "pictureBox1" );
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // optionsButton
            // 
            resources.ApplyResources( optionsButton, "optionsButton" );
            optionsButton.Appearance.Font = (System.Drawing.Font)resources.GetObject( "optionsButton.Appearance.Font" );
            optionsButton.Appearance.Options.UseFont = true;
            optionsButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            optionsButton.DropDownControl = optionsPopupMenu;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject( "optionsButton.Image" );
            optionsButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
            optionsButton.Name = "optionsButton";
            // 
            // optionsPopupMenu
            // 
            optionsPopupMenu.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
                                                                                                      new DevExpress.XtraBars.LinkPersistInfo( detailedErrorsButton ),
                                                                                                      new DevExpress.XtraBars.LinkPersistInfo( underylingExceptionButton )
                                                                                                  } );
            optionsPopupMenu.Manager = barManager;
            optionsPopupMenu.Name = "optionsPopupMenu";
            // 
            // detailedErrorsButton
            // 
            resources.ApplyResources( detailedErrorsButton, "detailedErrorsButton" );
            detailedErrorsButton.Id = 0;
            detailedErrorsButton.ImageIndex = 1;
            detailedErrorsButton.Name = "detailedErrorsButton";
            detailedErrorsButton.ItemClick += detailedErrorsButton_ItemClick;
            // 
            // underylingExceptionButton
            // 
            resources.ApplyResources( underylingExceptionButton, "underylingExceptionButton" );
            underylingExceptionButton.Id = 1;
            underylingExceptionButton.ImageIndex = 0;
            underylingExceptionButton.Name = "underylingExceptionButton";
            underylingExceptionButton.ItemClick += underylingExceptionButton_ItemClick;
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources( errorTextMemoEdit, "errorTextMemoEdit" );
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "errorTextMemoEdit.Properties.Appearance.Font" );
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString( "errorTextMemoEdit.Properties.NullValuePrompt" );
            // 
            // labelControl14
            // 
            resources.ApplyResources( labelControl14, "labelControl14" );
            labelControl14.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl14.Appearance.Font" );
            labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl14.Name = "labelControl14";
            // 
            // labelControl1
            // 
            resources.ApplyResources( labelControl1, "labelControl1" );
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl1.Appearance.Font" );
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl1.Name = "labelControl1";
            // 
            // selectWorkItemsWizardPage
            // 
            selectWorkItemsWizardPage.Controls.Add( labelControl15 );
            selectWorkItemsWizardPage.Controls.Add( workItemsTreeView );
            selectWorkItemsWizardPage.Controls.Add( buttonInvertSelection );
            selectWorkItemsWizardPage.Controls.Add( buttonSelectNone );
            selectWorkItemsWizardPage.Controls.Add( buttonSelectAll );
            selectWorkItemsWizardPage.Name = "selectWorkItemsWizardPage";
            resources.ApplyResources( selectWorkItemsWizardPage, "selectWorkItemsWizardPage" );
            // 
            // labelControl15
            // 
            labelControl15.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl15.Appearance.Font" );
            resources.ApplyResources( labelControl15, "labelControl15" );
            labelControl15.Name = "labelControl15";
            // 
            // workItemsTreeView
            // 
            resources.ApplyResources( workItemsTreeView, "workItemsTreeView" );
            workItemsTreeView.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)resources.GetObject( "workItemsTreeView.Appearance.HideSelectionRow.BackColor" );
            workItemsTreeView.Appearance.HideSelectionRow.BackColor2 = (System.Drawing.Color)resources.GetObject( "workItemsTreeView.Appearance.HideSelectionRow.BackColor2" );
            workItemsTreeView.Appearance.SelectedRow.BackColor = (System.Drawing.Color)resources.GetObject( "workItemsTreeView.Appearance.SelectedRow.BackColor" );
            workItemsTreeView.Appearance.SelectedRow.BackColor2 = (System.Drawing.Color)resources.GetObject( "workItemsTreeView.Appearance.SelectedRow.BackColor2" );
            workItemsTreeView.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                         treeListColumnID,
                                                                                                         treeListColumnType,
                                                                                                         treeListColumnTitle,
                                                                                                         treeListColumnState
                                                                                                     } );
            workItemsTreeView.Name = "workItemsTreeView";
            workItemsTreeView.OptionsBehavior.Editable = false;
            workItemsTreeView.OptionsBehavior.EnableFiltering = true;
            workItemsTreeView.OptionsBehavior.ResizeNodes = false;
            workItemsTreeView.OptionsMenu.EnableColumnMenu = false;
            workItemsTreeView.OptionsMenu.EnableFooterMenu = false;
            workItemsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            workItemsTreeView.OptionsSelection.MultiSelect = true;
            workItemsTreeView.OptionsView.ShowCheckBoxes = true;
            workItemsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            workItemsTreeView.OptionsView.ShowHorzLines = false;
            workItemsTreeView.OptionsView.ShowIndicator = false;
            workItemsTreeView.OptionsView.ShowRoot = false;
            workItemsTreeView.OptionsView.ShowVertLines = false;
            workItemsTreeView.AfterCheckNode += workItemsTreeView_AfterCheckNode;
            // 
            // treeListColumnID
            // 
            resources.ApplyResources( treeListColumnID, "treeListColumnID" );
            treeListColumnID.FieldName = "ID";
            treeListColumnID.Name = "treeListColumnID";
            treeListColumnID.OptionsColumn.AllowEdit = false;
            treeListColumnID.OptionsColumn.AllowMove = false;
            treeListColumnID.OptionsColumn.AllowSize = false;
            // 
            // treeListColumnType
            // 
            resources.ApplyResources( treeListColumnType, "treeListColumnType" );
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnType.OptionsColumn.AllowEdit = false;
            treeListColumnType.OptionsColumn.AllowMove = false;
            treeListColumnType.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumnTitle
            // 
            resources.ApplyResources( treeListColumnTitle, "treeListColumnTitle" );
            treeListColumnTitle.FieldName = "Title";
            treeListColumnTitle.Name = "treeListColumnTitle";
            // 
            // treeListColumnState
            // 
            resources.ApplyResources( treeListColumnState, "treeListColumnState" );
            treeListColumnState.FieldName = "State";
            treeListColumnState.Name = "treeListColumnState";
            treeListColumnState.OptionsColumn.AllowEdit = false;
            treeListColumnState.OptionsColumn.AllowMove = false;
            treeListColumnState.OptionsColumn.AllowSize = false;
            treeListColumnState.OptionsColumn.FixedWidth = true;
            // 
            // buttonInvertSelection
            // 
            resources.ApplyResources( buttonInvertSelection, "buttonInvertSelection" );
            buttonInvertSelection.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonInvertSelection.Appearance.Font" );
            buttonInvertSelection.Appearance.Options.UseFont = true;
            buttonInvertSelection.Name = "buttonInvertSelection";
            buttonInvertSelection.WantDrawFocusRectangle = true;
            buttonInvertSelection.Click += buttonInvertSelection_Click;
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources( buttonSelectNone, "buttonSelectNone" );
            buttonSelectNone.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonSelectNone.Appearance.Font" );
            buttonSelectNone.Appearance.Options.UseFont = true;
            buttonSelectNone.Name = "buttonSelectNone";
            buttonSelectNone.WantDrawFocusRectangle = true;
            buttonSelectNone.Click += buttonSelectNone_Click;
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources( buttonSelectAll, "buttonSelectAll" );
            buttonSelectAll.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonSelectAll.Appearance.Font" );
            buttonSelectAll.Appearance.Options.UseFont = true;
            buttonSelectAll.Name = "buttonSelectAll";
            buttonSelectAll.WantDrawFocusRectangle = true;
            buttonSelectAll.Click += buttonSelectAll_Click;
            // 
            // successWizardPage
            // 
            successWizardPage.Controls.Add( pictureBox2 );
            successWizardPage.Controls.Add( labelSuccessCount );
            successWizardPage.Name = "successWizardPage";
            resources.ApplyResources( successWizardPage, "successWizardPage" );
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( pictureBox2, "pictureBox2" );
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // labelSuccessCount
            // 
            resources.ApplyResources( labelSuccessCount, "labelSuccessCount" );
            labelSuccessCount.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelSuccessCount.Appearance.Font" );
            labelSuccessCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelSuccessCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelSuccessCount.Name = "labelSuccessCount";
            // 
            // progressWizardPage
            // 
            progressWizardPage.Controls.Add( progressBarMarquee );
            progressWizardPage.Controls.Add( statusLabel );
            progressWizardPage.Name = "progressWizardPage";
            resources.ApplyResources( progressWizardPage, "progressWizardPage" );
            // 
            // progressBarMarquee
            // 
            resources.ApplyResources( progressBarMarquee, "progressBarMarquee" );
            progressBarMarquee.Name = "progressBarMarquee";
            // 
            // statusLabel
            // 
            resources.ApplyResources( statusLabel, "statusLabel" );
            statusLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject( "statusLabel.Appearance.Font" );
            statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            statusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            statusLabel.Name = "statusLabel";
            // 
            // fieldAssociationsWizardPage
            // 
            fieldAssociationsWizardPage.Controls.Add( tableLayoutPanel1 );
            fieldAssociationsWizardPage.Controls.Add( labelControl10 );
            fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            resources.ApplyResources( fieldAssociationsWizardPage, "fieldAssociationsWizardPage" );
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources( tableLayoutPanel1, "tableLayoutPanel1" );
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.Controls.Add( tableLayoutPanel2, 2, 0 );
            tableLayoutPanel1.Controls.Add( tableLayoutPanel3, 0, 0 );
            tableLayoutPanel1.Controls.Add( panelControl1, 1, 0 );
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources( tableLayoutPanel2, "tableLayoutPanel2" );
            tableLayoutPanel2.Controls.Add( groupControl1, 0, 0 );
            tableLayoutPanel2.Controls.Add( groupControl2, 0, 1 );
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject( "groupControl1.Appearance.BackColor" );
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.Controls.Add( associationsTreeView );
            resources.ApplyResources( groupControl1, "groupControl1" );
            groupControl1.HasPadding = true;
            groupControl1.Name = "groupControl1";
            // 
            // associationsTreeView
            // 
            resources.ApplyResources( associationsTreeView, "associationsTreeView" );
            associationsTreeView.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)resources.GetObject( "associationsTreeView.Appearance.HideSelectionRow.BackColor" );
            associationsTreeView.Appearance.HideSelectionRow.BackColor2 = (System.Drawing.Color)resources.GetObject( "associationsTreeView.Appearance.HideSelectionRow.BackColor2" );
            associationsTreeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            associationsTreeView.Appearance.SelectedRow.BackColor = (System.Drawing.Color)resources.GetObject( "associationsTreeView.Appearance.SelectedRow.BackColor" );
            associationsTreeView.Appearance.SelectedRow.BackColor2 = (System.Drawing.Color)resources.GetObject( "associationsTreeView.Appearance.SelectedRow.BackColor2" );
            associationsTreeView.Appearance.SelectedRow.Options.UseBackColor = true;
            associationsTreeView.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                            treeListColumnSource,
                                                                                                            treeListColumnDestination
                                                                                                        } );
            associationsTreeView.Name = "associationsTreeView";
            associationsTreeView.OptionsBehavior.Editable = false;
            associationsTreeView.OptionsBehavior.ResizeNodes = false;
            associationsTreeView.OptionsMenu.EnableColumnMenu = false;
            associationsTreeView.OptionsMenu.EnableFooterMenu = false;
            associationsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            associationsTreeView.OptionsSelection.MultiSelect = true;
            associationsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            associationsTreeView.OptionsView.ShowHorzLines = false;
            associationsTreeView.OptionsView.ShowIndicator = false;
            associationsTreeView.OptionsView.ShowRoot = false;
            associationsTreeView.OptionsView.ShowVertLines = false;
            associationsTreeView.SelectImageList = associationImageCollection;
            associationsTreeView.FocusedNodeChanged += associationsTreeView_FocusedNodeChanged;
            associationsTreeView.SelectionChanged += associationsTreeView_SelectionChanged;
            // 
            // treeListColumnSource
            // 
            resources.ApplyResources( treeListColumnSource, "treeListColumnSource" );
            treeListColumnSource.FieldName = "Source";
            treeListColumnSource.Name = "treeListColumnSource";
            // 
            // treeListColumnDestination
            // 
            resources.ApplyResources( treeListColumnDestination, "treeListColumnDestination" );
            treeListColumnDestination.FieldName = "Destination";
            treeListColumnDestination.Name = "treeListColumnDestination";
            // 
            // associationImageCollection
            // 
            associationImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject( "associationImageCollection.ImageStream" );
            associationImageCollection.Images.SetKeyName( 0, "associated-attribute" );
            associationImageCollection.Images.SetKeyName( 1, "associated-field" );
            associationImageCollection.Images.SetKeyName( 2, "destination-field" );
            associationImageCollection.Images.SetKeyName( 3, "source-field" );
            associationImageCollection.Images.SetKeyName( 4, "bullet_ball_glass_yellow.png" );
            associationImageCollection.Images.SetKeyName( 5, "macro" );
            associationImageCollection.Images.SetKeyName( 6, "associated-text" );
            // 
            // groupControl2
            // 
            groupControl2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject( "groupControl2.Appearance.BackColor" );
            groupControl2.Appearance.Options.UseBackColor = true;
            groupControl2.Controls.Add( associationOptionsPanel );
            resources.ApplyResources( groupControl2, "groupControl2" );
            groupControl2.HasPadding = true;
            groupControl2.Name = "groupControl2";
            // 
            // associationOptionsPanel
            // 
            associationOptionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            associationOptionsPanel.Controls.Add( associationsFormatHtmlMultiLineCheckBox );
            associationOptionsPanel.Controls.Add( associationsTrimWhiteSpacesCheckBox );
            resources.ApplyResources( associationOptionsPanel, "associationOptionsPanel" );
            associationOptionsPanel.Name = "associationOptionsPanel";
            // 
            // associationsFormatHtmlMultiLineCheckBox
            // 
            resources.ApplyResources( associationsFormatHtmlMultiLineCheckBox, "associationsFormatHtmlMultiLineCheckBox" );
            associationsFormatHtmlMultiLineCheckBox.Name = "associationsFormatHtmlMultiLineCheckBox";
            associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Font" );
            associationsFormatHtmlMultiLineCheckBox.Properties.Appearance.Options.UseFont = true;
            associationsFormatHtmlMultiLineCheckBox.Properties.AutoWidth = true;
            associationsFormatHtmlMultiLineCheckBox.Properties.Caption = resources.GetString( "associationsFormatHtmlMultiLineCheckBox.Properties.Caption" );
            associationsFormatHtmlMultiLineCheckBox.CheckedChanged += associationsFormatHtmlMultiLineCheckBox_CheckedChanged;
            // 
            // associationsTrimWhiteSpacesCheckBox
            // 
            resources.ApplyResources( associationsTrimWhiteSpacesCheckBox, "associationsTrimWhiteSpacesCheckBox" );
            associationsTrimWhiteSpacesCheckBox.MenuManager = barManager;
            associationsTrimWhiteSpacesCheckBox.Name = "associationsTrimWhiteSpacesCheckBox";
            associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Font" );
            associationsTrimWhiteSpacesCheckBox.Properties.Appearance.Options.UseFont = true;
            associationsTrimWhiteSpacesCheckBox.Properties.AutoWidth = true;
            associationsTrimWhiteSpacesCheckBox.Properties.Caption = resources.GetString( "associationsTrimWhiteSpacesCheckBox.Properties.Caption" );
            associationsTrimWhiteSpacesCheckBox.CheckedChanged += associationsTrimWhiteSpacesCheckBox_CheckedChanged;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources( tableLayoutPanel3, "tableLayoutPanel3" );
            tableLayoutPanel3.Controls.Add( sourceTabControl, 0, 0 );
            tableLayoutPanel3.Controls.Add( destinationTabControl, 0, 1 );
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // sourceTabControl
            // 
            sourceTabControl.AppearancePage.Header.Font = (System.Drawing.Font)resources.GetObject( "sourceTabControl.AppearancePage.Header.Font" );
            sourceTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources( sourceTabControl, "sourceTabControl" );
            sourceTabControl.Name = "sourceTabControl";
            sourceTabControl.SelectedTabPage = sourceFieldsTabPage;
            sourceTabControl.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
                                                                                         sourceFieldsTabPage,
                                                                                         sourceMacrosTabPage,
                                                                                         sourceTextTabPage
                                                                                     } );
            sourceTabControl.SelectedPageChanged += sourceTabControl_SelectedPageChanged;
            // 
            // sourceFieldsTabPage
            // 
            sourceFieldsTabPage.Controls.Add( sourceFieldsTreeView );
            sourceFieldsTabPage.Name = "sourceFieldsTabPage";
            resources.ApplyResources( sourceFieldsTabPage, "sourceFieldsTabPage" );
            // 
            // sourceFieldsTreeView
            // 
            resources.ApplyResources( sourceFieldsTreeView, "sourceFieldsTreeView" );
            sourceFieldsTreeView.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                            treeListColumn5
                                                                                                        } );
            sourceFieldsTreeView.Name = "sourceFieldsTreeView";
            sourceFieldsTreeView.OptionsBehavior.Editable = false;
            sourceFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            sourceFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            sourceFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            sourceFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            sourceFieldsTreeView.OptionsView.ShowColumns = false;
            sourceFieldsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            sourceFieldsTreeView.OptionsView.ShowHorzLines = false;
            sourceFieldsTreeView.OptionsView.ShowIndicator = false;
            sourceFieldsTreeView.OptionsView.ShowRoot = false;
            sourceFieldsTreeView.OptionsView.ShowVertLines = false;
            sourceFieldsTreeView.SelectImageList = associationImageCollection;
            sourceFieldsTreeView.FocusedNodeChanged += sourceFieldsTreeView_FocusedNodeChanged;
            sourceFieldsTreeView.CompareNodeValues += sourceFieldsTreeView_CompareNodeValues;
            sourceFieldsTreeView.SelectionChanged += sourceFieldsTreeView_SelectionChanged;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources( treeListColumn5, "treeListColumn5" );
            treeListColumn5.FieldName = "Name";
            treeListColumn5.Name = "treeListColumn5";
            // 
            // sourceMacrosTabPage
            // 
            sourceMacrosTabPage.Controls.Add( sourceMacrosTreeView );
            sourceMacrosTabPage.Name = "sourceMacrosTabPage";
            resources.ApplyResources( sourceMacrosTabPage, "sourceMacrosTabPage" );
            // 
            // sourceMacrosTreeView
            // 
            resources.ApplyResources( sourceMacrosTreeView, "sourceMacrosTreeView" );
            sourceMacrosTreeView.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                            treeListColumn6
                                                                                                        } );
            sourceMacrosTreeView.Name = "sourceMacrosTreeView";
            sourceMacrosTreeView.OptionsBehavior.Editable = false;
            sourceMacrosTreeView.OptionsBehavior.ResizeNodes = false;
            sourceMacrosTreeView.OptionsMenu.EnableColumnMenu = false;
            sourceMacrosTreeView.OptionsMenu.EnableFooterMenu = false;
            sourceMacrosTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            sourceMacrosTreeView.OptionsView.ShowColumns = false;
            sourceMacrosTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            sourceMacrosTreeView.OptionsView.ShowHorzLines = false;
            sourceMacrosTreeView.OptionsView.ShowIndicator = false;
            sourceMacrosTreeView.OptionsView.ShowRoot = false;
            sourceMacrosTreeView.OptionsView.ShowVertLines = false;
            sourceMacrosTreeView.SelectImageList = associationImageCollection;
            sourceMacrosTreeView.FocusedNodeChanged += sourceMacrosTreeView_FocusedNodeChanged;
            sourceMacrosTreeView.CompareNodeValues += sourceMacrosTreeView_CompareNodeValues;
            sourceMacrosTreeView.SelectionChanged += sourceMacrosTreeView_SelectionChanged;
            // 
            // treeListColumn6
            // 
            resources.ApplyResources( treeListColumn6, "treeListColumn6" );
            treeListColumn6.FieldName = "Name";
            treeListColumn6.Name = "treeListColumn6";
            // 
            // sourceTextTabPage
            // 
            sourceTextTabPage.Controls.Add( sourceTextTextEdit );
            sourceTextTabPage.Name = "sourceTextTabPage";
            resources.ApplyResources( sourceTextTabPage, "sourceTextTabPage" );
            // 
            // sourceTextTextEdit
            // 
            resources.ApplyResources( sourceTextTextEdit, "sourceTextTextEdit" );
            sourceTextTextEdit.MenuManager = barManager;
            sourceTextTextEdit.Name = "sourceTextTextEdit";
            sourceTextTextEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "sourceTextTextEdit.Properties.Appearance.Font" );
            sourceTextTextEdit.Properties.Appearance.Options.UseFont = true;
            sourceTextTextEdit.Properties.HideSelection = false;
            sourceTextTextEdit.Properties.NullValuePrompt = resources.GetString( "sourceTextTextEdit.Properties.NullValuePrompt" );
            sourceTextTextEdit.EditValueChanged += sourceTextTextEdit_EditValueChanged;
            // 
            // destinationTabControl
            // 
            destinationTabControl.AppearancePage.Header.Font = (System.Drawing.Font)resources.GetObject( "destinationTabControl.AppearancePage.Header.Font" );
            destinationTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources( destinationTabControl, "destinationTabControl" );
            destinationTabControl.Name = "destinationTabControl";
            destinationTabControl.SelectedTabPage = destinationFieldsTabPage;
            destinationTabControl.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
                                                                                              destinationFieldsTabPage,
                                                                                              destinationAttributesTabPage
                                                                                          } );
            destinationTabControl.SelectedPageChanged += destinationTabControl_SelectedPageChanged;
            // 
            // destinationFieldsTabPage
            // 
            destinationFieldsTabPage.Controls.Add( destinationFieldsTreeView );
            destinationFieldsTabPage.Name = "destinationFieldsTabPage";
            resources.ApplyResources( destinationFieldsTabPage, "destinationFieldsTabPage" );
            // 
            // destinationFieldsTreeView
            // 
            resources.ApplyResources( destinationFieldsTreeView, "destinationFieldsTreeView" );
            destinationFieldsTreeView.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                                 treeListColumn4
                                                                                                             } );
            destinationFieldsTreeView.Name = "destinationFieldsTreeView";
            destinationFieldsTreeView.OptionsBehavior.Editable = false;
            destinationFieldsTreeView.OptionsBehavior.ResizeNodes = false;
            destinationFieldsTreeView.OptionsMenu.EnableColumnMenu = false;
            destinationFieldsTreeView.OptionsMenu.EnableFooterMenu = false;
            destinationFieldsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            destinationFieldsTreeView.OptionsView.ShowColumns = false;
            destinationFieldsTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            destinationFieldsTreeView.OptionsView.ShowHorzLines = false;
            destinationFieldsTreeView.OptionsView.ShowIndicator = false;
            destinationFieldsTreeView.OptionsView.ShowRoot = false;
            destinationFieldsTreeView.OptionsView.ShowVertLines = false;
            destinationFieldsTreeView.SelectImageList = associationImageCollection;
            destinationFieldsTreeView.FocusedNodeChanged += destinationFieldsTreeView_FocusedNodeChanged;
            destinationFieldsTreeView.CompareNodeValues += destinationFieldsTreeView_CompareNodeValues;
            destinationFieldsTreeView.SelectionChanged += destinationFieldsTreeView_SelectionChanged;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources( treeListColumn4, "treeListColumn4" );
            treeListColumn4.FieldName = "Name";
            treeListColumn4.Name = "treeListColumn4";
            // 
            // destinationAttributesTabPage
            // 
            destinationAttributesTabPage.Controls.Add( attributeTypeComboBox );
            destinationAttributesTabPage.Controls.Add( attributeNameComboBox );
            destinationAttributesTabPage.Controls.Add( labelControl12 );
            destinationAttributesTabPage.Controls.Add( labelControl11 );
            destinationAttributesTabPage.Name = "destinationAttributesTabPage";
            resources.ApplyResources( destinationAttributesTabPage, "destinationAttributesTabPage" );
            // 
            // attributeTypeComboBox
            // 
            resources.ApplyResources( attributeTypeComboBox, "attributeTypeComboBox" );
            attributeTypeComboBox.Name = "attributeTypeComboBox";
            attributeTypeComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "attributeTypeComboBox.Properties.Appearance.Font" );
            attributeTypeComboBox.Properties.Appearance.Options.UseFont = true;
            attributeTypeComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                      new DevExpress.XtraEditors.Controls.EditorButton( (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( "attributeTypeComboBox.Properties.Buttons" ) )
                                                                                                                  } );
            attributeTypeComboBox.Properties.DropDownRows = 20;
            attributeTypeComboBox.Properties.NullValuePrompt = resources.GetString( "attributeTypeComboBox.Properties.NullValuePrompt" );
            attributeTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            attributeTypeComboBox.SelectedIndexChanged += attributeTypeComboBox_SelectedIndexChanged;
            // 
            // attributeNameComboBox
            // 
            resources.ApplyResources( attributeNameComboBox, "attributeNameComboBox" );
            attributeNameComboBox.MenuManager = barManager;
            attributeNameComboBox.Name = "attributeNameComboBox";
            attributeNameComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "attributeNameComboBox.Properties.Appearance.Font" );
            attributeNameComboBox.Properties.Appearance.Options.UseFont = true;
            attributeNameComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                      new DevExpress.XtraEditors.Controls.EditorButton( (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( "attributeNameComboBox.Properties.Buttons" ) )
                                                                                                                  } );
            attributeNameComboBox.Properties.DropDownRows = 20;
            attributeNameComboBox.Properties.NullValuePrompt = resources.GetString( "attributeNameComboBox.Properties.NullValuePrompt" );
            attributeNameComboBox.EditValueChanged += attributeNameComboBox_EditValueChanged;
            attributeNameComboBox.TextChanged += attributeNameComboBox_TextChanged;
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl12.Appearance.Font" );
            resources.ApplyResources( labelControl12, "labelControl12" );
            labelControl12.Name = "labelControl12";
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl11.Appearance.Font" );
            resources.ApplyResources( labelControl11, "labelControl11" );
            labelControl11.Name = "labelControl11";
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject( "panelControl1.Appearance.BackColor" );
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add( buttonSetStandardAssociations );
            panelControl1.Controls.Add( buttonRemove );
            panelControl1.Controls.Add( buttonConnect );
            resources.ApplyResources( panelControl1, "panelControl1" );
            panelControl1.Name = "panelControl1";
            // 
            // buttonSetStandardAssociations
            // 
            resources.ApplyResources( buttonSetStandardAssociations, "buttonSetStandardAssociations" );
            buttonSetStandardAssociations.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonSetStandardAssociations.Appearance.Font" );
            buttonSetStandardAssociations.Appearance.Options.UseFont = true;
            buttonSetStandardAssociations.Name = "buttonSetStandardAssociations";
            buttonSetStandardAssociations.WantDrawFocusRectangle = true;
            buttonSetStandardAssociations.Click += buttonSetStandardAssociations_Click;
            // 
            // buttonRemove
            // 
            resources.ApplyResources( buttonRemove, "buttonRemove" );
            buttonRemove.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonRemove.Appearance.Font" );
            buttonRemove.Appearance.Options.UseFont = true;
            buttonRemove.Name = "buttonRemove";
            buttonRemove.WantDrawFocusRectangle = true;
            buttonRemove.Click += buttonRemove_Click;
            // 
            // buttonConnect
            // 
            resources.ApplyResources( buttonConnect, "buttonConnect" );
            buttonConnect.Appearance.Font = (System.Drawing.Font)resources.GetObject( "buttonConnect.Appearance.Font" );
            buttonConnect.Appearance.Options.UseFont = true;
            buttonConnect.Name = "buttonConnect";
            buttonConnect.WantDrawFocusRectangle = true;
            buttonConnect.Click += buttonConnect_Click;
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl10.Appearance.Font" );
            resources.ApplyResources( labelControl10, "labelControl10" );
            labelControl10.Name = "labelControl10";
            // 
            // destinationWizardPage
            // 
            destinationWizardPage.Controls.Add( testCasesNameSuffixTextBox );
            destinationWizardPage.Controls.Add( testCasesNamePrefixTextBox );
            destinationWizardPage.Controls.Add( parentTestSuitTextBox );
            destinationWizardPage.Controls.Add( labelControl9 );
            destinationWizardPage.Controls.Add( labelControl8 );
            destinationWizardPage.Controls.Add( labelControl7 );
            destinationWizardPage.Controls.Add( labelControl5 );
            destinationWizardPage.Name = "destinationWizardPage";
            resources.ApplyResources( destinationWizardPage, "destinationWizardPage" );
            // 
            // testCasesNameSuffixTextBox
            // 
            testCasesNameSuffixTextBox.Bold = false;
            resources.ApplyResources( testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox" );
            testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
            testCasesNameSuffixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "testCasesNameSuffixTextBox.Properties.Appearance.Font" );
            testCasesNameSuffixTextBox.Properties.Appearance.Options.UseFont = true;
            testCasesNameSuffixTextBox.Properties.NullValuePrompt = resources.GetString( "testCasesNameSuffixTextBox.Properties.NullValuePrompt" );
            // 
            // testCasesNamePrefixTextBox
            // 
            testCasesNamePrefixTextBox.Bold = false;
            resources.ApplyResources( testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox" );
            testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
            testCasesNamePrefixTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "testCasesNamePrefixTextBox.Properties.Appearance.Font" );
            testCasesNamePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            testCasesNamePrefixTextBox.Properties.NullValuePrompt = resources.GetString( "testCasesNamePrefixTextBox.Properties.NullValuePrompt" );
            testCasesNamePrefixTextBox.EditValueChanged += testCasesNamePrefixTextBox_EditValueChanged;
            // 
            // parentTestSuitTextBox
            // 
            resources.ApplyResources( parentTestSuitTextBox, "parentTestSuitTextBox" );
            parentTestSuitTextBox.Bold = false;
            parentTestSuitTextBox.Name = "parentTestSuitTextBox";
            parentTestSuitTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "parentTestSuitTextBox.Properties.Appearance.Font" );
            parentTestSuitTextBox.Properties.Appearance.Options.UseFont = true;
            parentTestSuitTextBox.Properties.NullValuePrompt = resources.GetString( "parentTestSuitTextBox.Properties.NullValuePrompt" );
            parentTestSuitTextBox.Properties.ReadOnly = true;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl9.Appearance.Font" );
            resources.ApplyResources( labelControl9, "labelControl9" );
            labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl8.Appearance.Font" );
            resources.ApplyResources( labelControl8, "labelControl8" );
            labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl7.Appearance.Font" );
            resources.ApplyResources( labelControl7, "labelControl7" );
            labelControl7.Name = "labelControl7";
            // 
            // labelControl5
            // 
            resources.ApplyResources( labelControl5, "labelControl5" );
            labelControl5.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl5.Appearance.Font" );
            labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl5.Name = "labelControl5";
            // 
            // queryWizardPage
            // 
            queryWizardPage.Controls.Add( filterKindTitleTextEdit );
            queryWizardPage.Controls.Add( filterKindIDsTextEdit );
            queryWizardPage.Controls.Add( filterKindTypeComboBox );
            queryWizardPage.Controls.Add( filterKindSavedQueryComboBox );
            queryWizardPage.Controls.Add( filterKindTitleCheckEdit );
            queryWizardPage.Controls.Add( filterKindIDsCheckEdit );
            queryWizardPage.Controls.Add( filterKindSavedQueryCheckEdit );
            queryWizardPage.Controls.Add( labelControl2 );
            queryWizardPage.Controls.Add( labelControl3 );
            queryWizardPage.Name = "queryWizardPage";
            resources.ApplyResources( queryWizardPage, "queryWizardPage" );
            // 
            // filterKindTitleTextEdit
            // 
            resources.ApplyResources( filterKindTitleTextEdit, "filterKindTitleTextEdit" );
            filterKindTitleTextEdit.Bold = false;
            filterKindTitleTextEdit.Name = "filterKindTitleTextEdit";
            filterKindTitleTextEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindTitleTextEdit.Properties.Appearance.Font" );
            filterKindTitleTextEdit.Properties.Appearance.Options.UseFont = true;
            filterKindTitleTextEdit.Properties.NullValuePrompt = resources.GetString( "filterKindTitleTextEdit.Properties.NullValuePrompt" );
            filterKindTitleTextEdit.EditValueChanged += filterKindTitleTextEdit_EditValueChanged;
            filterKindTitleTextEdit.TextChanged += filterKindTitleTextEdit_TextChanged;
            // 
            // filterKindIDsTextEdit
            // 
            resources.ApplyResources( filterKindIDsTextEdit, "filterKindIDsTextEdit" );
            filterKindIDsTextEdit.Bold = false;
            filterKindIDsTextEdit.Name = "filterKindIDsTextEdit";
            filterKindIDsTextEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindIDsTextEdit.Properties.Appearance.Font" );
            filterKindIDsTextEdit.Properties.Appearance.Options.UseFont = true;
            filterKindIDsTextEdit.Properties.NullValuePrompt = resources.GetString( "filterKindIDsTextEdit.Properties.NullValuePrompt" );
            filterKindIDsTextEdit.TextChanged += filterKindIDsTextEdit_TextChanged;
            // 
            // filterKindTypeComboBox
            // 
            resources.ApplyResources( filterKindTypeComboBox, "filterKindTypeComboBox" );
            filterKindTypeComboBox.Name = "filterKindTypeComboBox";
            filterKindTypeComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindTypeComboBox.Properties.Appearance.Font" );
            filterKindTypeComboBox.Properties.Appearance.Options.UseFont = true;
            filterKindTypeComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                       new DevExpress.XtraEditors.Controls.EditorButton( (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( "filterKindTypeComboBox.Properties.Buttons" ) )
                                                                                                                   } );
            filterKindTypeComboBox.Properties.DropDownRows = 20;
            filterKindTypeComboBox.Properties.NullValuePrompt = resources.GetString( "filterKindTypeComboBox.Properties.NullValuePrompt" );
            filterKindTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            filterKindTypeComboBox.SelectedIndexChanged += filterKindTypeComboBox_SelectedIndexChanged;
            // 
            // filterKindSavedQueryComboBox
            // 
            resources.ApplyResources( filterKindSavedQueryComboBox, "filterKindSavedQueryComboBox" );
            filterKindSavedQueryComboBox.Name = "filterKindSavedQueryComboBox";
            filterKindSavedQueryComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindSavedQueryComboBox.Properties.Appearance.Font" );
            filterKindSavedQueryComboBox.Properties.Appearance.Options.UseFont = true;
            filterKindSavedQueryComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                             new DevExpress.XtraEditors.Controls.EditorButton( (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( "filterKindSavedQueryComboBox.Properties.Buttons" ) )
                                                                                                                         } );
            filterKindSavedQueryComboBox.Properties.DropDownRows = 20;
            filterKindSavedQueryComboBox.Properties.NullValuePrompt = resources.GetString( "filterKindSavedQueryComboBox.Properties.NullValuePrompt" );
            filterKindSavedQueryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            filterKindSavedQueryComboBox.SelectedIndexChanged += filterKindSavedQueryComboBox_SelectedIndexChanged;
            // 
            // filterKindTitleCheckEdit
            // 
            resources.ApplyResources( filterKindTitleCheckEdit, "filterKindTitleCheckEdit" );
            filterKindTitleCheckEdit.Name = "filterKindTitleCheckEdit";
            filterKindTitleCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindTitleCheckEdit.Properties.Appearance.Font" );
            filterKindTitleCheckEdit.Properties.Appearance.Options.UseFont = true;
            filterKindTitleCheckEdit.Properties.AutoWidth = true;
            filterKindTitleCheckEdit.Properties.Caption = resources.GetString( "filterKindTitleCheckEdit.Properties.Caption" );
            filterKindTitleCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            filterKindTitleCheckEdit.Properties.RadioGroupIndex = 1;
            filterKindTitleCheckEdit.TabStop = false;
            filterKindTitleCheckEdit.CheckedChanged += filterKindTitleCheckEdit_CheckedChanged;
            // 
            // filterKindIDsCheckEdit
            // 
            resources.ApplyResources( filterKindIDsCheckEdit, "filterKindIDsCheckEdit" );
            filterKindIDsCheckEdit.Name = "filterKindIDsCheckEdit";
            filterKindIDsCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindIDsCheckEdit.Properties.Appearance.Font" );
            filterKindIDsCheckEdit.Properties.Appearance.Options.UseFont = true;
            filterKindIDsCheckEdit.Properties.AutoWidth = true;
            filterKindIDsCheckEdit.Properties.Caption = resources.GetString( "filterKindIDsCheckEdit.Properties.Caption" );
            filterKindIDsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            filterKindIDsCheckEdit.Properties.RadioGroupIndex = 1;
            filterKindIDsCheckEdit.TabStop = false;
            filterKindIDsCheckEdit.CheckedChanged += filterKindIDsCheckEdit_CheckedChanged;
            // 
            // filterKindSavedQueryCheckEdit
            // 
            resources.ApplyResources( filterKindSavedQueryCheckEdit, "filterKindSavedQueryCheckEdit" );
            filterKindSavedQueryCheckEdit.Name = "filterKindSavedQueryCheckEdit";
            filterKindSavedQueryCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "filterKindSavedQueryCheckEdit.Properties.Appearance.Font" );
            filterKindSavedQueryCheckEdit.Properties.Appearance.Options.UseFont = true;
            filterKindSavedQueryCheckEdit.Properties.AutoWidth = true;
            filterKindSavedQueryCheckEdit.Properties.Caption = resources.GetString( "filterKindSavedQueryCheckEdit.Properties.Caption" );
            filterKindSavedQueryCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            filterKindSavedQueryCheckEdit.Properties.RadioGroupIndex = 1;
            filterKindSavedQueryCheckEdit.CheckedChanged += filterKindSavedQueryCheckEdit_CheckedChanged;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl2.Appearance.Font" );
            resources.ApplyResources( labelControl2, "labelControl2" );
            labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl3.Appearance.Font" );
            resources.ApplyResources( labelControl3, "labelControl3" );
            labelControl3.Name = "labelControl3";
            // 
            // projectWizardPage
            // 
            projectWizardPage.Controls.Add( projectComboBox );
            projectWizardPage.Controls.Add( labelControl13 );
            projectWizardPage.Name = "projectWizardPage";
            resources.ApplyResources( projectWizardPage, "projectWizardPage" );
            // 
            // projectComboBox
            // 
            resources.ApplyResources( projectComboBox, "projectComboBox" );
            projectComboBox.Name = "projectComboBox";
            projectComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject( "projectComboBox.Properties.Appearance.Font" );
            projectComboBox.Properties.Appearance.Options.UseFont = true;
            projectComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                new DevExpress.XtraEditors.Controls.EditorButton( (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( "projectComboBox.Properties.Buttons" ) )
                                                                                                            } );
            projectComboBox.Properties.DropDownRows = 20;
            projectComboBox.Properties.NullValuePrompt = resources.GetString( "projectComboBox.Properties.NullValuePrompt" );
            projectComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            projectComboBox.SelectedIndexChanged += projectComboBox_SelectedIndexChanged;
            // 
            // labelControl13
            // 
            labelControl13.Appearance.Font = (System.Drawing.Font)resources.GetObject( "labelControl13.Appearance.Font" );
            resources.ApplyResources( labelControl13, "labelControl13" );
            labelControl13.Name = "labelControl13";
            // 
            // progressBackgroundWorker
            // 
            progressBackgroundWorker.WorkerReportsProgress = true;
            progressBackgroundWorker.WorkerSupportsCancellation = true;
            progressBackgroundWorker.DoWork += progressBackgroundWorker_DoWork;
            progressBackgroundWorker.ProgressChanged += progressBackgroundWorker_ProgressChanged;
            progressBackgroundWorker.RunWorkerCompleted += progressBackgroundWorker_RunWorkerCompleted;
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject( "panelControl2.Appearance.BackColor" );
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add( wizardControl );
            resources.ApplyResources( panelControl2, "panelControl2" );
            panelControl2.Name = "panelControl2";
            // 
            // ImportWorkItemsFromTfsWizardForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources( this, "$this" );
            Controls.Add( panelControl2 );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportWorkItemsFromTfsWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += importWorkItemsFromTfsWizardForm_FormClosing;
            Load += importWorkItemsFromTfsWizardForm_Load;
            Shown += importWorkItemsFromTfsWizardForm_Shown;
            ( (System.ComponentModel.ISupportInitialize)wizardControl ).EndInit();
            wizardControl.ResumeLayout( false );
            welcomeWizardPage.ResumeLayout( false );
            welcomeWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)serverInfoTextBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)barManager ).EndInit();
            errorOccurredWizardPage.ResumeLayout( false );
            errorOccurredWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)pictureBox1 ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)optionsPopupMenu ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)errorTextMemoEdit.Properties ).EndInit();
            selectWorkItemsWizardPage.ResumeLayout( false );
            selectWorkItemsWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)workItemsTreeView ).EndInit();
            successWizardPage.ResumeLayout( false );
            successWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)pictureBox2 ).EndInit();
            progressWizardPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)progressBarMarquee.Properties ).EndInit();
            fieldAssociationsWizardPage.ResumeLayout( false );
            fieldAssociationsWizardPage.PerformLayout();
            tableLayoutPanel1.ResumeLayout( false );
            tableLayoutPanel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)groupControl1 ).EndInit();
            groupControl1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)associationsTreeView ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)associationImageCollection ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)groupControl2 ).EndInit();
            groupControl2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)associationOptionsPanel ).EndInit();
            associationOptionsPanel.ResumeLayout( false );
            associationOptionsPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)associationsFormatHtmlMultiLineCheckBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)associationsTrimWhiteSpacesCheckBox.Properties ).EndInit();
            tableLayoutPanel3.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)sourceTabControl ).EndInit();
            sourceTabControl.ResumeLayout( false );
            sourceFieldsTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)sourceFieldsTreeView ).EndInit();
            sourceMacrosTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)sourceMacrosTreeView ).EndInit();
            sourceTextTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)sourceTextTextEdit.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)destinationTabControl ).EndInit();
            destinationTabControl.ResumeLayout( false );
            destinationFieldsTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)destinationFieldsTreeView ).EndInit();
            destinationAttributesTabPage.ResumeLayout( false );
            destinationAttributesTabPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)attributeTypeComboBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)attributeNameComboBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)panelControl1 ).EndInit();
            panelControl1.ResumeLayout( false );
            destinationWizardPage.ResumeLayout( false );
            destinationWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)testCasesNameSuffixTextBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)testCasesNamePrefixTextBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)parentTestSuitTextBox.Properties ).EndInit();
            queryWizardPage.ResumeLayout( false );
            queryWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)filterKindTitleTextEdit.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindIDsTextEdit.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindTypeComboBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindSavedQueryComboBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindTitleCheckEdit.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindIDsCheckEdit.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)filterKindSavedQueryCheckEdit.Properties ).EndInit();
            projectWizardPage.ResumeLayout( false );
            projectWizardPage.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)projectComboBox.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)panelControl2 ).EndInit();
            panelControl2.ResumeLayout( false );
            ResumeLayout( false );
        }

        #region WorkItemType enum

        /// <summary>
        /// Identifies which filter option on the query page was checked. checkRefillWorkItemList
        /// switches on it to pick the matching TFS call.
        /// </summary>
        private enum WorkItemFetchType {
            StoredQuery,
            Identifiers,
            Title
        }

        #endregion

        #region Nested type: WorkItemFetchInfos

        /// <summary>
        /// Holds a snapshot of the query page's filter, made by generateFetchInfos on the UI
        /// thread. The worker in checkRefillWorkItemList reads only the properties that match
        /// FetchType.
        /// </summary>
        private class WorkItemFetchInfos {
            public WorkItemFetchType FetchType {
                [UsedImplicitly]
                get;
                set;
            }

            public ITfsProject Project {
                [UsedImplicitly]
                get;
                set;
            }

            public ITfsStoredQuery StoredQuery {
                [UsedImplicitly]
                get;
                set;
            }

            public int[] Identifiers {
                [UsedImplicitly]
                get;
                set;
            }

            public string Title {
                [UsedImplicitly]
                get;
                set;
            }

            public string Type {
                [UsedImplicitly]
                get;
                set;
            }
        }

        #endregion
    }
}
