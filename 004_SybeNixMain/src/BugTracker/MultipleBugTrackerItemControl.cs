/*
 * Shows the bug tracker items linked to one record in a grid, and lets the user add, update, open,
 * link, refresh and remove them through MainHost.Current.BugTrackerModule. Initialize stores the
 * record and calls checkAndInitialize, which runs NotifyLoaded only once; NotifyLoaded fills
 * Items, refreshes the item count and recomputes the buttons. UpdateUI sets which buttons are
 * enabled and runs again after each selection, focus, load or visibility change. Adding and
 * updating go through a progress dialog that can't be cancelled. After an add or load, the count
 * goes to NeedUpdateItemCount subscribers or, if there are none, into the parent tab page's title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems;
using SybeNix.Main.BugTracker.Settings.PropertyGridProviderWrapper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.BugTrackerRuntime;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.BackendRuntime;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using BugTrackerPropertyGridProviderBase = SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider.BugTrackerPropertyGridProviderBase;

namespace SybeNix.Main.BugTracker
{
    public partial class MultipleBugTrackerItemControl : ExtendedUserControlBase, IMultipleBugTrackerItemControl
    {
        /// <summary>
        /// Together with the record being writable, this gates every button in UpdateUI.
        /// </summary>
        private bool _allowEdit;
        /// <summary>
        /// Set by NotifyTestResultChanged and read by NotifyStored, which starts the new-bug flow
        /// itself when this is true and the record has no items yet.
        /// </summary>
        private bool _wantAutomaticallyAddToBugTracker;
        private DBObjectBase _elementToEdit;
        /// <summary>
        /// The record whose items are listed. NotifyStored and NotifyLoaded replace it, and the
        /// module calls in the handlers all read it.
        /// </summary>
        private IBugTrackerAware _bugTrackerAware;

        public MultipleBugTrackerItemControl()
        {
            InitializeComponent();
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowEdit
        {
            get { return _allowEdit; }
            // Calls UpdateUI so the buttons reflect the new permission at once instead of at the
            // next selection change.
            set
            {
                _allowEdit = value;
                UpdateUI();
            }
        }

        public event EventHandler BeforeNew;

        private void OnBeforeNew(EventArgs args)
        {
            if (BeforeNew != null)
            {
                BeforeNew(this, args);
            }
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BugTrackerItemCount
        {
            // Counts rows shown by the grid view rather than Items.Count, so the tab title shows
            // what is on screen.
            get { return bugsGridView.RowCount; }
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BugTrackerItemCollection Items
        {
            // Null until the first load assigns a collection.
            get { return (BugTrackerItemCollection) bugsGridControl.DataSource; }
            set
            {
                // fillItemToControls is also called from inside the progress dialog's Worker
                // delegate, so the grid assignment is handed to AsyncInvoke rather than made
                // directly.
                this.AsyncInvoke(new Action(() => { bugsGridControl.DataSource = value; }));
            }
        }

        /// <summary>
        /// checkAndInitialize loads only on its first call, from here or from VisibleChanged,
        /// whichever comes first. Any later reload has to go through NotifyLoaded.
        /// </summary>
        public void Initialize(IBugTrackerAware bugTrackerAware)
        {
            _elementToEdit = (DBObjectBase) bugTrackerAware;
            _bugTrackerAware = bugTrackerAware;
            checkAndInitialize();
            UpdateUI();
        }

        public event EventHandler NeedUpdateItem;
        public event EventHandler NeedUpdateItemCount;

        public override void UpdateUI()
        {
            base.UpdateUI();
            // With no record yet, writability defaults to true, so only AllowEdit and the row
            // counts decide.
            bool areWritable = true;
            if (_bugTrackerAware != null)
            {
                areWritable = ControlsAreWritable(_bugTrackerAware as DBObjectBase);
            }

            // new
            buttonNewBug.Enabled = areWritable && AllowEdit;

            // open
            buttonOpenBug.Enabled = buttonUpdateBug.Enabled = (areWritable && AllowEdit
                                                               && bugsGridView.GetSelectedDataRowCount() == 1);
            // edit
            buttonUpdateStatus.Enabled = (areWritable && AllowEdit
                                          && bugsGridView.DataRowCount > 0);
            // Open and Update need exactly one selected data row, while Status and Remove need at
            // least one row. For example, with AllowEdit true, three rows and two selected, New,
            // Status and Remove are enabled but Open and Update are not.
            buttonRemove.Enabled = (areWritable && AllowEdit
                                    && bugsGridView.DataRowCount > 0);
            // Runs only when the single-selection condition held. Open stays enabled only if the
            // module gives a non-empty ticket URL for that item.
            if (buttonOpenBug.Enabled)
            {
                BugTrackerItem selitem = getSelectedItem();
                string url = MainHost.Current.BugTrackerModule.GetBugTicketUrl(selitem.IssueID, selitem.AlternativeIssueID, _bugTrackerAware);
                buttonOpenBug.Enabled = !string.IsNullOrEmpty(url);
            }
        }

        /// <summary>
        /// Button enablement depends on the selection, so focus and selection changes both
        /// recompute it.
        /// </summary>
        private void bugsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateUI();
        }

        private void bugsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void PlannedTestCaseBugTrackerItemsControl_Load(object sender, EventArgs e)
        {
            // At design time UpdateUI is skipped, since it reaches MainHost.Current.
            if (!DesignMode)
            {
                UpdateUI();
            }
        }

        public void NotifyTestResultChanged(TestResult result)
        {
            // A null result clears the flag, so a later NotifyStored won't auto-create a bug.
            if (result == null)
            {
                _wantAutomaticallyAddToBugTracker = false;
                return;
            }

            // The cast assumes the module returns a TestResultPropertyGridProvider for a
            // TestResult. The flag copies that provider's default for the add-to-bug-tracking
            // checkbox.
            var propGrid = (TestResultPropertyGridProvider) MainHost.Current.BugTrackerModule.GetPropertyGridProvider(result);
            _wantAutomaticallyAddToBugTracker = (propGrid.IsAddToBugTrackingCheckBoxCheckedByDefault);
        }

        public void NotifyStored(IBugTrackerAware bugTrackerAware)
        {
            // Runs the same flow as the New button, form included, but only when auto-add was
            // requested and the stored record has no items.
            _bugTrackerAware = bugTrackerAware;
            // no bug trackers
            if (_wantAutomaticallyAddToBugTracker && Items.Count <= 0)
            {
                doHandleButtonNewBugClick();
            }
        }
        /// <summary>
        /// Reloads the list, then refreshes the count and the buttons. Link, remove and the first
        /// initialization all reuse it.
        /// </summary>
        public void NotifyLoaded(IBugTrackerAware bugTrackerAware)
        {
            _bugTrackerAware = bugTrackerAware;
            fillItemToControls();
            invokeNeedUpdateItemCount();
            UpdateUI();
        }

        private void buttonNewBug_Click(object sender, EventArgs e)
        {
            doHandleButtonNewBugClick();
        }

        private void buttonUpdateBug_Click(object sender, EventArgs e)
        {
            doHandleButtonUpdateBugClick();
        }

        private void buttonOpenBug_Click(object sender, EventArgs e)
        {
            doHandleButtonOpenBugClick();
        }

        private void fillItemToControls()
        {
            // The collection comes from the module as a discrete value of the record.
            Items =
                (BugTrackerItemCollection)
                    MainHost.Current.BugTrackerModule.GetDiscreteValue(DiscreteBugTrackerItem.Collection, _bugTrackerAware);
        }

        private void doHandleButtonNewBugClick()
        {
            // NotifyStored, is raised before ExtractInformation so subscribers can update the
            // record before its summary, description and attachments are read.
            invokeNeedUpdateItem();

            // extract data
            using (var frm = new EditBugTrackerItemForm())
            {
                string summary;
                string description;
                BugTrackerPropertyGridProviderBase propertyGridProv = MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware);
                ProjectPropertyGridProvider proj = (ProjectPropertyGridProvider) MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware.Project);

                // extract
                AttachmentCollection atts;

                MainHost.Current.BugTrackerModule.ExtractInformation(_bugTrackerAware, out summary, out description, out atts);
                var adv = propertyGridProv.LookupBugTrackerAdvancedSettings();
                ConfigureBugEnteringFieldInfoCollection coll = propertyGridProv.LookupBugEnteringFieldInfos();
                // Passing true prepares the form for a new item, prefilled with the extracted
                // text, attachments, advanced settings and field infos.
                frm.SetAdvancedSettings(true, adv, coll, summary, description, atts);

                // Stays true when the project doesn't use the entry form, so the extracted values
                // are sent without asking. Cancelling the form is the only way to skip the add.
                var newBugAdded = true;

                if (proj.BugTrackerUseFormToEnterBug)
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // get stuff out
                        adv = frm.GetAdvancedSettings();
                        summary = frm.GetSummary();
                        description = frm.GetDescription();
                        atts = frm.GetAttachments();
                    }
                    else
                    {
                        newBugAdded = false;
                    }
                }
                if (newBugAdded)
                {
                    // Attachments are sent when the entry form was used or when
                    // BugTrackerUploadAttachmentsWithoutBugEnterForm is set. Otherwise an empty
                    // collection goes out.
                    var attachmentsToUpload = new AttachmentCollection();
                    if (proj.BugTrackerUseFormToEnterBug || proj.BugTrackerUploadAttachmentsWithoutBugEnterForm)
                    {
                        attachmentsToUpload = atts;
                    }
                    // The Worker adds the item and then reloads the list, so the grid includes the
                    // new entry.
                    var parameters = new BackgroundWorkerLongProgressGuiParameters
                    {
                        OwnerForm = this,
                        Worker = (sender, e) => { MainHost.Current.BugTrackerModule.DoAddBugTrackerItem(_bugTrackerAware, summary, description, attachmentsToUpload, adv);
                                           fillItemToControls(); },
                        CancellationMode = ProgressCancellationMode.NotCancelable,
                        Text = Resources.AddingIssue
                    };
                    // All the work is in Worker; the using block only scopes the progress object's
                    // lifetime.
                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {}
                    // Runs after the progress block, so the count reflects the reloaded list.
                    invokeNeedUpdateItemCount();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as adding, but sends the selected item to
        /// DoUpdateBugTrackerItem. The form's summary is never read back, only its description,
        /// attachments and settings. The list and count aren't reloaded afterwards.
        /// </summary>
        private void doHandleButtonUpdateBugClick()
        {
            BugTrackerItem selitem = getSelectedItem();
            if (selitem == null)
            {
                return;
            }

            invokeNeedUpdateItem();

            // need the bug summary and description
            string summary, description;
            BugTrackerPropertyGridProviderBase propertyGridProv = MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware);
            ProjectPropertyGridProvider proj = (ProjectPropertyGridProvider) MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_bugTrackerAware.Project);
            AttachmentCollection atts;
            MainHost.Current.BugTrackerModule.ExtractInformation(_bugTrackerAware, out summary, out description, out atts);
            var adv = propertyGridProv.LookupBugTrackerAdvancedSettings();

            var newBugAdded = true;
            if (proj.BugTrackerUseFormToEnterBug)
            {
                using (var frm = new EditBugTrackerItemForm())
                {
                    ConfigureBugEnteringFieldInfoCollection coll = propertyGridProv.LookupBugEnteringFieldInfos();

                    // Passing false prepares the form for an existing item instead of a new one.
                    frm.SetAdvancedSettings(false, adv, coll, summary, description, atts);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        adv = frm.GetAdvancedSettings();
                        description = frm.GetDescription();
                        atts = frm.GetAttachments();
                    }
                    else
                    {
                        newBugAdded = false;
                    }
                }
            }
            if (newBugAdded)
            {
                var attachmentsToUpload = new AttachmentCollection();
                // Same rule as adding: attachments go out only with the form or with
                // BugTrackerUploadAttachmentsWithoutBugEnterForm set, otherwise an empty
                // collection is sent.
                if (proj.BugTrackerUseFormToEnterBug || proj.BugTrackerUploadAttachmentsWithoutBugEnterForm)
                {
                    attachmentsToUpload = atts;
                }
                var parameters = new BackgroundWorkerLongProgressGuiParameters
                {
                    OwnerForm = this,
                    Worker = (sender, e) => { MainHost.Current.BugTrackerModule.DoUpdateBugTrackerItem(selitem, description, attachmentsToUpload, adv); },
                    CancellationMode = ProgressCancellationMode.NotCancelable,
                    Text = Resources.UpdatingIssue
                };
                using (new BackgroundWorkerLongProgressGui(parameters))
                {}
            }
        }

        private void invokeNeedUpdateItemCount()
        {

            // The handler is copied to a local so an unsubscribe between the null check and the
            // call can't leave it null.
            EventHandler needUpdateItemCountHandler = NeedUpdateItemCount;
            if (needUpdateItemCountHandler != null)
            {
                needUpdateItemCountHandler(this, new EventArgs());
            }
            else
            {
                // hack, but it works...
                Control parentTabItem = this.findParentTab();
                if (parentTabItem != null)
                {
                    // On the first call, checkAndInitialize reaches NotifyLoaded, which calls this
                    // method again. _initialized is already true by then, so the nesting stops
                    // after one level.
                    this.checkAndInitialize();
                    // For example, with three rows the tab text becomes the BugTrackerCount
                    // resource formatted with 3.
                    parentTabItem.Text = string.Format(Resources.BugTrackerCount, this.BugTrackerItemCount);
                }
            }
        }

        private Control findParentTab()
        {
            // Walks up the Parent chain and returns the nearest XtraTabPage, or null if there is
            // none.
            for (Control res = this.Parent; res != null; res = res.Parent)
            {
                XtraTabPage tp;
                if ((tp = res as XtraTabPage) != null)
                {
                    return tp;
                }
            }
            return null;
        }

        // this needs to be public
        public void invokeNeedUpdateItem()
        {
            // Copied to a local for the same reason as in invokeNeedUpdateItemCount.
            EventHandler needUpdateItemHandler = NeedUpdateItem;
            if (needUpdateItemHandler != null)
            {
                needUpdateItemHandler(this, new EventArgs());
            }
        }

        private void doHandleButtonOpenBugClick()
        {
            BugTrackerItem selitem = getSelectedItem();
            if (selitem == null)
            {
                return;
            }
            string url = MainHost.Current.BugTrackerModule.GetBugTicketUrl(selitem.IssueID, selitem.AlternativeIssueID, _bugTrackerAware);
            // With an empty URL nothing opens and no message is shown.
            if (!string.IsNullOrEmpty(url))
            {
                MainHost.Current.ShellExecute(url);
            }
        }

        private BugTrackerItem getSelectedItem()
        {
            int rowCount = bugsGridView.RowCount;
            if (rowCount <= 0)
            {
                return null;
            }
            // Only the first selected row is used, even when several are selected.
            int[] selRows = bugsGridView.GetSelectedRows();
            if (selRows == null || selRows.Length == 0)
            {
                return null;
            }
            // Converts the row handle to a data source index so Items matches the row even when
            // the grid is sorted. For example, the top visible row may be Items[2]. A negative or
            // out-of-range index yields null.
            int iSel = bugsGridView.ViewRowHandleToDataSourceIndex(selRows[0]);

            if (Items != null && iSel >= 0 && iSel < Items.Count)
            {
                return Items[iSel];
            }
            return null;
        }

        private void bugsGridView_DoubleClick(object sender, EventArgs e)
        {
            // Opens the ticket without checking AllowEdit or writability, unlike the Open button.
            doHandleButtonOpenBugClick();
        }

        private void MultipleBugTrackerItemControl_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control becomes visible, it makes sure the first load happened and
            // refreshes the buttons.
            if (!DesignMode && Visible)
            {
                checkAndInitialize();
                UpdateUI();
            }
        }

        /// <summary>
        /// Guards the one-time load done by checkAndInitialize.
        /// </summary>
        private bool _initialized = false;

        private void checkAndInitialize()
        {
            if (!_initialized)
            {
                // Set before NotifyLoaded so the reentrant call through invokeNeedUpdateItemCount
                // returns immediately.
                _initialized = true;
                NotifyLoaded(_bugTrackerAware);
            }
        }

        private void buttonLinkToExistingBug_Click(object sender, EventArgs e)
        {
            using (var frm = new BugTrackerImportLinkForm())
            {
                frm.Initialize(_bugTrackerAware);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The list is reloaded only when the link dialog ends with OK.
                    NotifyLoaded(_bugTrackerAware);
                    UpdateUI();
                }
            }
        }

        private void buttonUpdateStatus_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when the controller returns true, but the buttons are
            // recomputed either way.
            if (BugTrackerUIStatusController.RefreshStatusFromBugTracker(this, _bugTrackerAware))
            {
                fillItemToControls();
            }
            UpdateUI();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            BugTrackerItem selitem = getSelectedItem();
            if (selitem == null)
            {
                return;
            }
            // No is the default button, so pressing Enter cancels. The caption includes only the
            // major application version.
            if (
                MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.ConfirmDeleteBugTrackerItem,
                    Caption = String.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }.SetButtonText(DialogResult.Yes, Resources.SR_Remove)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // Deletes the selected item, then NotifyLoaded reloads the list, refreshes the
                // count and updates the buttons.
                selitem.Delete();
                NotifyLoaded(_bugTrackerAware);
            }
        }
    }
}
