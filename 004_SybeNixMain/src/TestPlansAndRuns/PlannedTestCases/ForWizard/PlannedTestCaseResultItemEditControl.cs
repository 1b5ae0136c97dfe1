/*
 * Edits one planned test case result item in a wizard, with a tabbed editor on the left and a
 * rendered HTML summary on the right. CoreLoad reloads the item, keeps or replaces the inner
 * editor depending on whether the test case is quick, then fills the tabs and renders the preview.
 * CoreStore copies the inner editor's values into the item, stores it with or without
 * modify-user/date stamping, and then notifies the bug tracker control and the editor. Most
 * field-level work goes to the inner editor through IPlannedTestCaseResultItemEditControl
 * notifications, while this control handles tab visibility, read-only state, the lock overlay and
 * the saved splitter position. CoreStore and the attachment and bug tracker handlers dereference
 * PlannedTestCaseResultItem, so it must already be set, as CoreLoad does.
 */
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Skinning;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.BugTracker;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.ExtendedWebBrowser;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.RuntimeWindowsMain.Code.UI;
using CustomLabelEdit = ExtendedControlsLibrary.Skinning.CustomLabelEdit;

namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard
{
    public partial class PlannedTestCaseResultItemEditControl
        : ExtendedUserControlBase, IRenderScopeContextProvider
    {
        #region instance variables and constructor

        /// <summary>
        /// True while the splitter position is restored on load, so the SplitterMoved events raised
        /// by that restore are not saved straight back.
        /// </summary>
        private bool _ignoreSplitterMove;
        /// <summary>
        /// Backing field for IsReadOnly. InitiallyFillLists also reads it to reapply edit
        /// permission after it reinitializes the bug tracker control.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Overlay label that replaces the tab control while the item is locked by someone else. A
        /// non-null value is what IsLockedByOther reports.
        /// </summary>
        private CustomLabelEdit.MyLabelControl _lockedLabel;
        /// <summary>
        /// Form name plus a dot, added to the key under which the splitter state is saved and
        /// restored, so each hosting form keeps its own position. It stays null if no form is found
        /// at load.
        /// </summary>
        private string _storagePrefix;
        /// <summary>
        /// Inner editor hosted on the test case tab, in either its quick or its full variant. It is
        /// null until the first CoreLoad.
        /// </summary>
        private IPlannedTestCaseResultItemEditControl _editControl;

        public PlannedTestCaseResultItemEditControl()
        {
            InitializeComponent();

            // Event wiring and project-settings lookups are skipped at design time, so the
            // designer does not touch MainHost.
            if(!DesignMode)
            {
                attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
                attachmentsControl.NeedUpdateAttachmentCount += attachmentsControl_NeedUpdateAttachmentCount;
                attachmentsControl.AllowImport = true;
                attachmentsControl.AllowEdit = true;

                bugTrackerItemsControl.NeedUpdateItemCount += bugTrackerItemsControl_NeedUpdateItemCount;
                bugTrackerItemsControl.NeedUpdateItem += bugTrackerItemsControl_NeedUpdateItem;

                // This helper decides whether the information tab stays. InitiallyFillLists binds
                // the property grid only if the tab is still present.
                ExtendedFormBase.CheckHideInformationTabPage(informationTabPage);

                // The promoted attributes tab is removed unless the project asks for a separate
                // tab. When the tab is kept, a configured name replaces the designer caption only
                // if that name is non-empty.
                if(!MainHost.Current.CurrentProject.Settings.ShowTestRunPromotedAttributesOnSeparateTab)
                {
                    mainTabControl.TabPages.Remove(promotedAttributesTabPage);
                }
                else
                {
                    string name = MainHost.Current.CurrentProject.Settings.TestRunPromotedAttributesSeparateTabName;
                    if(!string.IsNullOrEmpty(name))
                    {
                        promotedAttributesTabPage.Text = name;
                    }
                }

                testCaseHtmlControl.ShowBorder = true;
            }
        }

        #endregion

        #region instance properties

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowPreview
        {
            get
            {
                // The preview is Panel2, so showing the preview means Panel2 is not collapsed.
                return !plannedTestCaseResultItemSplitContainer.Panel2Collapsed;
            }
            set
            {
                plannedTestCaseResultItemSplitContainer.Panel2Collapsed = !value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                // Acts only on an actual change and pushes the new state to the attachments, the
                // inner editor (if one exists) and the bug tracker control.
                if(_isReadOnly != value)
                {
                    _isReadOnly = value;

                    attachmentsControl.AllowEdit = !value;
                    attachmentsControl.AllowImport = !value;
                    _editControl?.NotifyReadOnlyChanged();
                    bugTrackerItemsControl.AllowEdit = !value;
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal MultipleBugTrackerItemControl BugTrackerItemsControl
        {
            get
            {
                return bugTrackerItemsControl;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsLockedByOther
        {
            get
            {
                return _lockedLabel != null;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AttachmentsControl AttachmentsControl
        {
            get
            {
                return attachmentsControl;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal PlannedTestCaseResultItem PlannedTestCaseResultItem
        {
            get;
            set;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        object[] IRenderScopeContextProvider.SelectedObjectTypes
        {
            get
            {
                return new object[]
                {
                    TreeSelectionType.PlannedTestCase
                };
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects
        {
            get
            {
                // Render scope for the summary template: the current item's planned test case
                // variant, matching the PlannedTestCase type declared in SelectedObjectTypes.
                // loadTestCasePage passes this control to QuickRender as the provider.
                DBObjectBaseCollection result = new DBObjectBaseCollection();
                result.Add(PlannedTestCaseResultItem.PlannedTestCaseVariant);
                return result;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool EverSetBugTrackerVisibility
        {
            // Becomes true after the first InitiallyFillLists, so the removal of the bug tracker
            // tab for a missing or disabled module is only attempted on the first load.
            get;
            set;
        }

        #endregion

        #region event handlers

        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            // Copies the editor's pending values into the item before the import. If the item
            // reports IsEmpty, StoreIfEmpty is called first, so the import runs against the item
            // with the current edits.
            fillControlsToItem();

            if(PlannedTestCaseResultItem.IsEmpty)
            {
                PlannedTestCaseResultItem.StoreIfEmpty();
            }
        }

        private void attachmentsControl_NeedUpdateAttachmentCount(object sender, EventArgs e)
        {
        }

        private void bugTrackerItemsControl_NeedUpdateItemCount(object sender, EventArgs e)
        {
            // The tab caption shows the current bug count through the resource format string.
            bugTrackerTabPage.Text = string.Format(Resources.BugTrackerCount, bugTrackerItemsControl.BugTrackerItemCount);
        }

        private void bugTrackerItemsControl_NeedUpdateItem(object sender, EventArgs e)
        {
            // The bug tracker control asks for an up-to-date item, so the editor's values are
            // copied into it.
            fillControlsToItem();
        }

        #endregion

        #region custom code

        internal void CoreLoad(PlannedTestCaseResultItem plannedTestCaseResultItem)
        {
            // Redrawing is paused for the whole load. Caches are cleared and the item is reloaded
            // before it is assigned, so everything below sees fresh data.
            using(new ControlRedrawPauser(this))
            {
                plannedTestCaseResultItem.ClearRelatedDatabaseCaches();
                plannedTestCaseResultItem.Reload();
                PlannedTestCaseResultItem = plannedTestCaseResultItem;

                // The editor must exist before InitiallyFillLists and FillItemToControls, because
                // both forward to _editControl. NotifyCoreLoad comes last, after everything has
                // been filled.
                ensureTestCaseControls();

                InitiallyFillLists();
                FillItemToControls();
                _editControl?.NotifyCoreLoad();
            }
        }

        private void ensureTestCaseControls()
        {
            // Example: the previous item used the full editor and the new test case is quick, so
            // IsQuick differs and the editor is swapped. An editor of the same kind is reused.
            bool shouldBeQuick = PlannedTestCaseResultItem.PlannedTestCaseVariant.PlannedTestCase.IsQuick;

            if(_editControl == null)
            {
                addEditControl(shouldBeQuick);
            }
            else
            {
                if(shouldBeQuick != _editControl.IsQuick)
                {
                    removeEditControl();
                    addEditControl(shouldBeQuick);
                }
            }
        }

        private void removeEditControl()
        {
            if(_editControl != null)
            {
                // The editor is told before it leaves the tab page. _editControl is left set, and
                // ensureTestCaseControls replaces it right away through addEditControl.
                _editControl?.NotifyBeforeRemove();

                if(_editControl?.Self != null)
                {
                    testCaseTabPage.Controls.Remove(_editControl?.Self);
                }
            }
        }

        private void addEditControl(bool isQuick)
        {
            if(isQuick)
            {
                // Only the full editor receives a reference to the separate promoted attributes
                // control.
                _editControl = new PlannedTestCaseResultItemCoreQuickEditControl();
            }
            else
            {
                _editControl = new PlannedTestCaseResultItemCoreEditControl()
                {
                    OtherPromotedAttributesControl = promotedAttributesControl
                };
            }

            // The editor fills the test case tab. NotifyCreated runs last, after the editor is
            // docked and added, and hands it this host.
            _editControl.Self.Dock = DockStyle.Fill;
            testCaseTabPage.Controls.Add(_editControl.Self);
            _editControl.NotifyCreated(this);
        }

        internal void SetLockedByOther(string message)
        {
            if(_lockedLabel == null)
            {
                // The label takes the tab control's bounds in the same parent and is anchored on
                // all sides, so it keeps covering the area of the hidden tab control when resized.
                // Later calls only change its text.
                _lockedLabel = new CustomLabelEdit.MyLabelControl()
                {
                    Text = message,
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Left = mainTabControl.Left,
                    Top = mainTabControl.Top,
                    Width = mainTabControl.Width,
                    Height = mainTabControl.Height,
                    AutoSizeMode = LabelAutoSizeMode.None,
                    Padding = new Padding(20)
                };
                _lockedLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                _lockedLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                _lockedLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                _lockedLabel.Appearance.Options.UseTextOptions = true;

                mainTabControl.Parent.Controls.Add(_lockedLabel);
                mainTabControl.Visible = false;
            }
            else
            {
                _lockedLabel.Text = message;
            }
        }

        internal void SetUnlockedByOther()
        {
            if(_lockedLabel != null)
            {
                // Removing, disposing and nulling the label makes IsLockedByOther false again and
                // shows the tabs. Nothing happens if the item was not locked.
                mainTabControl.Parent.Controls.Remove(_lockedLabel);
                _lockedLabel.Dispose();
                _lockedLabel = null;
                mainTabControl.Visible = true;
            }
        }

        internal void CoreStore()
        {
            var project = MainHost.Current.CurrentProject;
            // Logged before fillControlsToItem, so this entry records the description as it was
            // before the editor's values were applied.
            Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(
                "[WIZSTORE] About to store test result item with " +
                $"ID '{PlannedTestCaseResultItem.ID}' and OLD description '{PlannedTestCaseResultItem.Description}' for user '{project.Settings.CurrentUser?.SamName}'.");

            fillControlsToItem();

            // When the setting is off, stamping is always true. When it is on, stamping is true
            // only for the quick editor or a changed result. Example: setting on, full editor,
            // result unchanged gives false, so Store receives options with SetModifyUserAndDate
            // false. Otherwise Store receives null.
            bool modificationDateStamping = project.Settings.TestRunStoreOnlyWhenTestResultChanged ?
                                            _editControl?.IsQuick == true || _editControl?.TestResultChanged == true :
                                            true;

            // The testing user is reassigned to the current user only when the result itself
            // changed.
            if(_editControl?.TestResultChanged == true)
            {
                PlannedTestCaseResultItem.TestingUser = project.Settings.CurrentUser;
            }

            PlannedTestCaseResultItem.Store(!modificationDateStamping ? new DBObjectStoreOptions() { SetModifyUserAndDate = false} : null);
            Ralvenor.VoyagerLibrary.Logging.LogCentral.Current.LogInfo(
                "[WIZSTORE] Stored test result item with " +
                $"ID '{PlannedTestCaseResultItem.ID}' and NEW description '{PlannedTestCaseResultItem.Description}' for user '{project.Settings.CurrentUser?.SamName}'.");

            // This uses the same module check as FillItemToControls, so the bug tracker control is
            // notified only when it was loaded for multiple bugs.
            if(MainHost.Current.BugTrackerModule != null &&
               MainHost.Current.BugTrackerModule.IsEnabled &&
               MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase)
            {
                bugTrackerItemsControl.NotifyStored(PlannedTestCaseResultItem);
            }

            // The editor is notified only after the item has been stored.
            _editControl?.NotifyStore();
        }

        public override void FillItemToControls()
        {
            // The base fill runs first, then the editor, attachments and bug tracker. The preview
            // is re-rendered last, so every load refreshes the HTML.
            base.FillItemToControls();

            _editControl?.NotifyFillItemToControls();
            attachmentsControl.Initialize(PlannedTestCaseResultItem);

            if(MainHost.Current.BugTrackerModule != null &&
               MainHost.Current.BugTrackerModule.IsEnabled &&
               MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase)
            {
                bugTrackerItemsControl.NotifyLoaded(this.PlannedTestCaseResultItem);
            }

            loadTestCasePage();
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            _editControl?.NotifyInitiallyFillLists();

            // On the first call only, the bug tracker tab is removed when the module is missing or
            // disabled.
            if (!EverSetBugTrackerVisibility)
            {
                if(MainHost.Current.BugTrackerModule == null ||
                   !MainHost.Current.BugTrackerModule.IsEnabled)
                {
                    mainTabControl.TabPages.Remove(bugTrackerTabPage);
                }
            }

            if(MainHost.Current.BugTrackerModule != null &&
               MainHost.Current.BugTrackerModule.IsEnabled)
            {
                // When the module is enabled but does not allow multiple bugs, the tab is removed
                // on every call. Otherwise the control is reinitialized and gets its edit
                // permission back from _isReadOnly.
                if(MainHost.Current.BugTrackerModule.AllowMultipleBugsPerTestCase)
                {
                    bugTrackerItemsControl.Initialize(PlannedTestCaseResultItem);
                    bugTrackerItemsControl.AllowEdit = !_isReadOnly;
                }
                else
                {
                    mainTabControl.TabPages.Remove(bugTrackerTabPage);
                }
            }

            EverSetBugTrackerVisibility = true;

            // Binds only if the constructor's check kept the information tab.
            if(mainTabControl.TabPages.Contains(informationTabPage))
            {
                ExtendedFormBase.BindInformationsToPropertyGrid(PlannedTestCaseResultItem, propertyGrid);
            }
        }

        void fillControlsToItem()
        {
            _editControl?.NotifyFillControlsToItem();
        }

        private void loadTestCasePage()
        {
            using(new WaitCursor(this))
            {
                // Renders the compact summary template with this control as render scope and
                // writes it to a temp file. For example, for ID 42 the file is named
                // "rtd-42-<number>.html", with a fresh GUID hash as the number, so repeated loads
                // get distinct files. The browser then navigates to that file.
                var templateRenderFile = MainHost.Current.MakeTemplateFilePath(@"plannedtestcase\compact-summary.html");
                var renderedHtml = RenderInterpreter.QuickRender(MainHost.Current.CurrentProject, templateRenderFile, this, MainHost.Current);
                var tempFile = MainHost.Current.WriteTemplateTempFile(renderedHtml, $"rtd-{PlannedTestCaseResultItem.ID}-{Math.Abs(Guid.NewGuid().GetHashCode())}.html");
                this.testCaseHtmlControl.WebBrowser.SafeNavigateToFile(tempFile.FullName);
            }
        }

        private void plannedTestCaseResultItemEditControl_Load(object sender, EventArgs e)
        {
            if(!DesignMode)
            {
                // The prefix comes from the hosting form's name, so different forms store separate
                // splitter positions.
                var form = FindForm();
                if(form != null)
                {
                    _storagePrefix = form.Name + ".";
                }
                _ignoreSplitterMove = true;
                // Percentage restore is disabled for the splitter. The guard flag around this call
                // suppresses saving while the position is restored.
                ExtendedFormBase.RestoreState(plannedTestCaseResultItemSplitContainer, new Ralvenor.VoyagerLibrary.WinForms.Persistance.RestoreInformation()
                {
                    AdditionalPrefix = _storagePrefix,
                    AllowSplitterPercentageRestore = false,
                });
                _ignoreSplitterMove = false;
            }
        }

        private void plannedTestCaseResultItemSplitContainer_SplitterMoved(object sender, EventArgs e)
        {
            if(!DesignMode)
            {
                // Only splitter moves made outside the load-time restore are persisted.
                if(!_ignoreSplitterMove)
                {
                    saveSplitterPosition();
                }
            }
        }

        private void saveSplitterPosition()
        {
            ExtendedFormBase.SaveState(plannedTestCaseResultItemSplitContainer, new Ralvenor.VoyagerLibrary.WinForms.Persistance.SaveInformation()
            {
                AdditionalPrefix = _storagePrefix
            });
        }

        public void Clear()
        {
            // Clears the editor and blanks the preview. PlannedTestCaseResultItem itself stays
            // set.
            _editControl?.NotifyClear();
            testCaseHtmlControl.WebBrowser.SafeNavigateToBlankPage();
        }

        public bool HasTestResultSelected
        {
            get
            {
                // False until an inner editor has been created by CoreLoad.
                return _editControl != null && _editControl.HasTestResultSelected;
            }
        }

        private void promotedAttributesControl_Hidden(object sender, EventArgs e)
        {
            // When the promoted attributes control reports itself hidden, its tab is removed as
            // well.
            mainTabControl.TabPages.Remove(promotedAttributesTabPage);
        }

        #endregion
    }
}
