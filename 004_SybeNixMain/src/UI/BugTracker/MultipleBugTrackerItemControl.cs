/*
 * Shows the bug tracker items linked to one planned test case result in a read-only grid, and lets
 * the user create a bug, update the selected one or open its ticket, all through
 * Host.Current.BugTrackerModule. NotifyLoaded stores the result item, reloads Items from the
 * module and raises NeedUpdateItemCount. NotifyTestResultChanged records whether a bug should be
 * added automatically, and a later NotifyStored acts on that only when the grid is empty. UpdateUI
 * enables the buttons from AllowEdit, the item's writability and the grid selection, and grid
 * selection and focus events rerun it. Create and update both raise NeedUpdateItem before the
 * module reads the result item.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.App;
using SybeNix.Main.UI.BugTracker.Settings.PropertyGridProviderWrapper;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessObjectProperties.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessObjects.BugTracker.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Main.UI.Helper.Base;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

#endregion

namespace SybeNix.Main.UI.BugTracker
{
    /// <summary>
    /// Represents the Bug Tracker item of a executed test case. 
    /// </summary>
    public partial class MultipleBugTrackerItemControl : ExtendedUserControlBase, IMultipleBugTrackerItemControl
    {
        /// <summary>
        /// Set only through AllowEdit, and combined with the item's writability in UpdateUI.
        /// </summary>
        private bool _allowEdit;
        /// <summary>
        /// Null until Initialize, NotifyStored or NotifyLoaded assigns it; UpdateUI treats null as
        /// writable, but the new, update and open handlers dereference it.
        /// </summary>
        private PlannedTestCaseResultItem _plannedTestCaseResultItem;
        /// <summary>
        /// Written by NotifyTestResultChanged and read only by NotifyStored, so the result must be
        /// reported before the item is stored.
        /// </summary>
        private bool _wantAutomaticallyAddToBugTracker;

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
            // Refreshes the button states right away, so toggling edit mode takes effect without
            // another event.
            set
            {
                _allowEdit = value;
                UpdateUI();
            }
        }

        [Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DisplayBugTrackerItemCount
        {
            get
            {
                // Counts the rows of the grid view, formatted with the invariant culture so a
                // count of 12 is always "12".
                return bugsGridView.RowCount.ToString(CultureInfo.InvariantCulture);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
        public BugTrackerItemCollection Items
        {
            // Returns null while no data source is set; NotifyStored reads Items.Count, so Items
            // has to be assigned first, for example by NotifyLoaded.
            get { return (BugTrackerItemCollection)bugsGridControl.DataSource; }
            set { bugsGridControl.DataSource = value; }
        }

        public void Initialize(PlannedTestCaseResultItem elementToEdit)
        {
            // Only stores the item and refreshes buttons; the grid is filled by NotifyLoaded, not
            // here.
            _plannedTestCaseResultItem = elementToEdit;
            UpdateUI();
        }


        public event EventHandler NeedUpdateItem;
        public event EventHandler NeedUpdateItemCount;

        public override void UpdateUI()
        {
            base.UpdateUI();

            // With no result item yet, writability does not restrict the buttons and only
            // AllowEdit and the selection decide.
            bool controlsAreWritable = true;

            // control writable check:
            if (_plannedTestCaseResultItem != null)
            {
                controlsAreWritable = ControlsAreWritable(_plannedTestCaseResultItem);
            }

            buttonNewBug.Enabled = controlsAreWritable && AllowEdit;
            // Update and open need exactly one selected row, because getSelectedItem uses the
            // first one; with AllowEdit true, a writable item and two rows selected, only New is
            // enabled.
            buttonOpenBug.Enabled = buttonUpdateBug.Enabled = controlsAreWritable && AllowEdit && bugsGridView.SelectedRowsCount==1;
        }

        private void bugsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focus and selection change through separate events, so both refresh the buttons.
            UpdateUI();
        }

        private void bugsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void PlannedTestCaseBugTrackerItemsControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no result item or module is available.
            if (!DesignMode)
                UpdateUI();
        }

        public void NotifyTestResultChanged(TestResult result)
        {
            if (result == null)
            {
                // A null result clears the flag, so a later NotifyStored adds no bug.
                _wantAutomaticallyAddToBugTracker = false;
                return;
            }

            // The cast assumes the module returns a TestResultPropertyGridProvider for a
            // TestResult; any other provider type throws InvalidCastException.
            TestResultPropertyGridProvider dynamicSettings = (TestResultPropertyGridProvider)Host.Current.BugTrackerModule.GetPropertyGridProvider(result);
            
            _wantAutomaticallyAddToBugTracker = dynamicSettings.IsAddToBugTrackingCheckBoxCheckedByDefault;
        }

        public void NotifyStored(PlannedTestCaseResultItem plannedTestCaseResultItem)
        {
            _plannedTestCaseResultItem = plannedTestCaseResultItem;
            
            // A bug is added automatically only when the setting asked for it and the grid holds
            // no items yet, which keeps a second store from creating a duplicate.
            if (_wantAutomaticallyAddToBugTracker && Items.Count <= 0)
            {
                doHandleButtonNewBugClick();
            }
        }

        public void NotifyLoaded(PlannedTestCaseResultItem plannedTestCaseResultItem)
        {
            _plannedTestCaseResultItem = plannedTestCaseResultItem;

            // The grid is reloaded before the count event so handlers reading
            // DisplayBugTrackerItemCount see the new rows.
            fillItemToControls();

            invokeNeedUpdateItemCount();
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

        private void bugsGridControl_DoubleClick(object sender, EventArgs e)
        {
            // Mirrors the Open button's selection rule, but does not check AllowEdit or
            // writability.
            if (bugsGridView.SelectedRowsCount == 1)
                doHandleButtonOpenBugClick();
        }

        private void fillItemToControls()
        {
            // Replaces the whole data source with every bug tracker item the module reports for
            // the current result item.
            Items = (BugTrackerItemCollection)Host.Current.BugTrackerModule.GetDiscreteValue(DiscreteBugTrackerItem.All, _plannedTestCaseResultItem);
        }

        private void doHandleButtonNewBugClick()
        {
            // Raised before any settings or information are read from the result item.
            invokeNeedUpdateItem();

            using (EditBugTrackerItemForm f = new EditBugTrackerItemForm())
            {
                PlannedTestCaseResultItemPropertyGridProvider plannedTestCaseResultDynamicSettings = (PlannedTestCaseResultItemPropertyGridProvider)Host.Current.BugTrackerModule.GetPropertyGridProvider(_plannedTestCaseResultItem);
                ProjectPropertyGridProvider projectDynamicSettings = (ProjectPropertyGridProvider)Host.Current.BugTrackerModule.GetPropertyGridProvider(_plannedTestCaseResultItem.Project);
                string summary;
                string description;
                AttachmentCollection attachments;

                Host.Current.BugTrackerModule.ExtractInformation(_plannedTestCaseResultItem, out summary, out description, out attachments);
                Dictionary<string, string> advancedSettings = plannedTestCaseResultDynamicSettings.LookupBugTrackerAdvancedSettings();

                // The first argument is true here and false in the update path; the form is filled
                // even when it is not shown.
                f.SetAdvancedSettings(true, advancedSettings, plannedTestCaseResultDynamicSettings.LookupBugEnteringFieldInfos(), summary, description, attachments);

                // When the project setting turns the form off, the extracted summary, description
                // and attachments are sent unchanged; cancelling the dialog skips the add.
                bool doItReally = true;
                // depending on whether the form should be omitted or not
                if (projectDynamicSettings.BugTrackerUseFormToEnterBug)
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        advancedSettings = f.GetAdvancedSettings();
                        summary = f.GetSummary();
                        description = f.GetDescription();
                        attachments = f.GetAttachments();
                    }
                    else
                    {
                        doItReally = false;
                    }
                }

                if (doItReally)
                {
                    // add bug tracking item for planned test.
                    using (new Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursor(this, Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursorOption.ShortSleep))
                    {
                        // After adding, the grid is reloaded and the count event raised, so the
                        // new bug shows up at once.
                        Host.Current.BugTrackerModule.DoAddBugTrackerItem(_plannedTestCaseResultItem, summary, description, attachments, advancedSettings, WebServiceManager.Current.WebProxy);
                        fillItemToControls();
                        invokeNeedUpdateItemCount();
                    }
                }
            }
        }

        private void doHandleButtonUpdateBugClick()
        {
            invokeNeedUpdateItem();
            BugTrackerPropertyGridProviderBase plannedTestCaseResultDynamicSettings = Host.Current.BugTrackerModule.GetPropertyGridProvider(_plannedTestCaseResultItem);
            ProjectPropertyGridProvider projectDynamicSettings = (ProjectPropertyGridProvider)Host.Current.BugTrackerModule.GetPropertyGridProvider(_plannedTestCaseResultItem.Project);
            string summary;
            string description;
            AttachmentCollection attachments;

            // Summary is extracted here but DoUpdateBugTrackerItem receives only the description,
            // attachments are not passed, and the form's summary is not read back.
            Host.Current.BugTrackerModule.ExtractInformation(_plannedTestCaseResultItem, out summary, out description, out attachments);
            Dictionary<string, string> advancedSettings = plannedTestCaseResultDynamicSettings.LookupBugTrackerAdvancedSettings();

            bool doItReally = true;

            // depending on whether the form should be omitted or not
            if (projectDynamicSettings.BugTrackerUseFormToEnterBug)
            {
                // Unlike the add path, the form is created only when the project asks for it.
                using (EditBugTrackerItemForm f = new EditBugTrackerItemForm())
                {
                    f.SetAdvancedSettings(false, advancedSettings, plannedTestCaseResultDynamicSettings.LookupBugEnteringFieldInfos(), summary, description, attachments);
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        advancedSettings = f.GetAdvancedSettings();
                        description = f.GetDescription();
                        attachments = f.GetAttachments();
                    }
                    else
                    {
                        doItReally = false;
                    }
                }
            }

            if (doItReally)
            {
                // update the bugtracker item.
                using (new Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursor(this, Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursorOption.ShortSleep))
                {
                    // The grid is not reloaded and no count event is raised after an update.
                    Host.Current.BugTrackerModule.DoUpdateBugTrackerItem(getSelectedItem(),      description, advancedSettings, WebServiceManager.Current.WebProxy);
                }
            }
        }

        private void invokeNeedUpdateItemCount()
        {
            // Skips the call when nothing is subscribed.
            if (NeedUpdateItemCount != null)
                NeedUpdateItemCount(this, new EventArgs());            
        }

        public void invokeNeedUpdateItem()
        {
            if (NeedUpdateItem != null)
                NeedUpdateItem(this, new EventArgs());
            
        }

        private void doHandleButtonOpenBugClick()
        {
            // getSelectedItem needs at least one selected row; the buttons and double-click only
            // allow exactly one.
            BugTrackerItem item = getSelectedItem();

            string    url                       = Host.Current.BugTrackerModule.GetBugTicketUrl(item.IssueID, _plannedTestCaseResultItem);

            // An empty or null URL from the module leaves the call without effect.
            if (!String.IsNullOrEmpty(url))
            {
                Host.Current.ShellExecute(url);
            }
        }

        private BugTrackerItem getSelectedItem()
        {
            int[] selectedRows = bugsGridView.GetSelectedRows();

            // Selected rows are view row handles, which follow the grid's sort order, so each is
            // mapped to its index in Items; after sorting, the first row shown may be Items[3].
            int selectedRow = bugsGridView.ViewRowHandleToDataSourceIndex(selectedRows[0]);

            return Items[selectedRow];
        }

    }
}
