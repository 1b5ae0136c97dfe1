/*
 * Handles the main ribbon form's Tools-area commands, the tree filter drop-down, the
 * recent-projects menu and the update-available notice. Most handlers open a modal dialog owned by
 * the form and dispose it afterwards. The attribute-style, test-variant and quick-style editors
 * keep a project lock while they are open, then refresh the UI and mark the command-routing state
 * dirty. The filter drop-down is built the first time it opens and reused afterwards, and
 * clearFilterDropDownMenu forces a rebuild. Update results that arrive before a project is loaded
 * are stored in _postPonedUpdateAvailableResult until handleUpdateAvailable runs; it also keeps
 * _updateResult for the update button.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Dialogs;
using SybeNix.Main.CheckUpdate;
using SybeNix.Main.Code.App;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Code.Execution;
using SybeNix.Main.Code.Localization;
using SybeNix.Main.Definitions;
using SybeNix.Main.UI.Attributes;
using SybeNix.Main.UI.Common;
using SybeNix.Main.UI.ConectionManagement.ServerGroup;
using SybeNix.Main.UI.ConectionManagement.SqlInstance;
using SybeNix.Main.UI.Connections.ServerGroup;
using SybeNix.Main.UI.Connections.SqlInstance;
using SybeNix.Main.UI.Dashboard;
using SybeNix.Main.UI.EMail;
using SybeNix.Main.UI.Execution.Base;
using SybeNix.Main.UI.Execution.QuickRun;
using SybeNix.Main.UI.Execution.QuickRun.TestExecutionControl;
using SybeNix.Main.UI.Execution.Reports;
using SybeNix.Main.UI.Execution.Results.Table;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Lookup;
using SybeNix.Main.UI.Main.MainFormNew;
using SybeNix.Main.UI.Project.CleanUp;
using SybeNix.Main.UI.Project.Copying;
using SybeNix.Main.UI.Project.Import;
using SybeNix.Main.UI.Project.Info;
using SybeNix.Main.UI.Project.Load;
using SybeNix.Main.UI.Project.Moving;
using SybeNix.Main.UI.Project.New;
using SybeNix.Main.UI.Reports;
using SybeNix.Main.UI.Reports.QuickReportNew;
using SybeNix.Main.UI.Reports.TestSummaryNew;
using SybeNix.Main.UI.Reports.UnitUndefinedCodesNew;
using SybeNix.Main.UI.TestCases.Report;
using SybeNix.Main.UI.TestUnits.Report;
using SybeNix.Main.UI.TestUnitsAndCases.InlineEditor;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.TestUnitsAndCases.TestVariants;
using SybeNix.Main.UI.Tools;
using SybeNix.Main.UI.Tree;
using SybeNix.Main.UI.TreeFilter;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.Settings;
using SybeNix.Runtime.Code.BusinessObjects.TestConfiguration;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Main.Code.Log;
using System.Linq;

#pragma warning disable 618



namespace SybeNix.Main.UI.Main
{
    public partial class MainForm : RibbonFormBase, IUICommandRoutingTarget
    {
        #region ToolsClicks

        private void showStartupCenterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            this.doShowStartupCenter();
        }

        private void showCachingStatisticsToolStripMenuItem_Click(Object sender, ItemClickEventArgs e)
        {
            LiveStatisticsForm.ShowTheForm();
        }

        private void licensingToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            this.showLicenseDialog();
        }

        private void showLicenseDialog()
        {
            using (var licenseForm = new LicenseForm())
            {
                // Only OK marks the routing state dirty; a cancelled license dialog leaves command
                // states untouched.
                if (licenseForm.ShowDialog(this) == DialogResult.OK)
                {
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }



		private void attributeStylesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The lock on the attribute manager is held for as long as the dialog is open. With
			// nested using blocks the form is disposed before the lock guard is released.
			using (LockGuard lockGuard = Host.Current.CurrentProject.LockManager.Lock(Host.Current.CurrentProject.AttributeManager))
			using (var form = new AttributeStylesForm())
			{
				form.ShowDialog(this);
				// UpdateUI and NotifyStateDirty run whatever the dialog returned, and still inside
				// the lock.
				this.UpdateUI();
                UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		private void testvariantsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Same pattern as the attribute styles editor, with the test variant manager as the
			// locked object.
			using (LockGuard lockGuard = Host.Current.CurrentProject.LockManager.Lock(Host.Current.CurrentProject.TestVariantManager))
			using (var form = new TestVariantsForm())
			{
				form.ShowDialog(this);
				this.UpdateUI();
                UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

        private void moveAProjectFromSQLServerToVistaDBToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // No lock is taken and nothing is refreshed after this wizard closes.
            using (var form = new NewMoveProjectFromToSqlServerWizardForm())
            {
                form.ShowDialog(this);
            }
        }

        private void findToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (SearchForm form = new SearchForm())
            {
                // Only the first selected tree object seeds the search; an empty selection gives
                // null.
                Runtime.Code.BusinessObjects.Base.DBObjectBaseCollection currCollection = this.MainTree.TreeView.CurrentSelectedObjects;
                Runtime.Code.BusinessObjects.Base.DBObjectBase currSelection = currCollection.Count <= 0 ? null : currCollection[0];

                // The as cast turns a selected object that is not an IHierarchy into null, so the
                // form gets no starting point.
                form.CurrentlySelectedObjectInTree = currSelection as SybeNix.Runtime.Code.BusinessLogic.Hierarchy.IHierarchy;

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Navigation happens only when the dialog returns OK and actually chose a
                    // target.
                    if (form.ObjectToGoTo != null)
                    {
                        this.MainTree.TreeView.SelectOneObjectIntelligent(form.ObjectToGoTo, null);
                    }
                }
            }
        }

        private void myPersonalProjectSettingsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            using (var uForm = new UserProjectSettingsForm())
            {
                // The dialog is pre-filled from the current user's project settings.
                uForm.Fill(Host.Current.CurrentProject.Settings.CurrentUser);
                if (uForm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK, clicking the refresh item from code runs the same handler as the user
                    // clicking it.
                    this.refreshAllToolStripMenuItem.PerformClick();
                }
            }
        }

        #endregion

        #region Filters

        private void clearFilterDropDownMenu()
        {
            // The first link is permanent and every later link is removed. For example, with four
            // links, index 1 is removed three times, leaving one.
            while (this.filterToolStripDropDownButton.ItemLinks.Count > 1)
            {
                this.filterToolStripDropDownButton.ItemLinks.RemoveAt(1);
            }

            // The caption is reset because the active filter may have changed while the items were
            // rebuilt.
            this.updateFilterLabel();
        }

        private void updateFilterLabel()
        {
            var currentFilter = MainTree.TreeView.FilterInformation;
            if (currentFilter == null)
            {
                // Both cases use the same format resource, filled with either the "none" text or
                // the active filter's name.
                this.filterToolStripDropDownButton.Caption = string.Format(Properties.Resources.SR_MainForm_updateFilterLabel_Filter, Properties.Resources.SR_MainForm_updateFilterLabel_None);
            }
            else
            {
                this.filterToolStripDropDownButton.Caption = string.Format(Properties.Resources.SR_MainForm_updateFilterLabel_Filter, currentFilter.FilterName);
            }
        }

        private void filterToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
        {
            // The list is built only while the first link stands alone, meaning the first opening
            // or the first opening after clearFilterDropDownMenu. Later openings only refresh the
            // check marks below.
            if (this.filterToolStripDropDownButton.ItemLinks.Count == 1)
            {
                var allFilters = Host.Current.CurrentProject.FilterManager.AllTreeFilter;

                if (allFilters.Count <= 0)
                {
                    // The placeholder is disabled and has no Tag, so the check-mark loops below
                    // skip it.
                    var noObjectsButton = new BarCheckItem { Caption = Properties.Resources.SR_MainForm_filterToolStripDropDownButtonDropDownOpening_NoFilterAvailable, Enabled = false, Visibility = BarItemVisibility.Always };
                    this.filterToolStripDropDownButton.ItemLinks.Add(noObjectsButton).BeginGroup = true;
                }
                else
                {
                    // runCount only serves to put a group separator before the first filter item.
                    int runCount = 0;

                    foreach (TreeFilterInformation information in allFilters)
                    {
                        var newMenuItem = new BarCheckItem { Caption = information.FilterName, Tag = information, Enabled = true, Visibility = BarItemVisibility.Always };
                        newMenuItem.ItemClick += (s, a) =>
                            {
                                // The filter is read back from the clicked item's Tag rather than
                                // from the loop variable.
                                var currInformation = (TreeFilterInformation)a.Item.Tag;
                                using (new WaitCursor(this))
                                {
                                    // The fill and persist flags are both true, as with
                                    // removeTreeFilter(true, true) from the menu.
                                    this.MainTree.TreeView.SetFilterInformation(currInformation, true, true);
                                    this.updateFilterLabel();
                                }
                                
                            };

                        var barItemLink = this.filterToolStripDropDownButton.ItemLinks.Add(newMenuItem);

                        if (runCount == 0)
                        {
                            barItemLink.BeginGroup = true;
                        }
                        runCount++;
                    }
                }
            }

            // Check marks are synced on every opening, because the filter can change elsewhere,
            // for example through removeTreeFilter.
            var currentFilterInformation = MainTree.TreeView.FilterInformation;

            if (currentFilterInformation == null)
            {
                // With no active filter, the remove item is disabled and every filter item is
                // unchecked.
                this.removeFilterToolStripMenuItem.Enabled = false;

                foreach (BarItemLink link in this.filterToolStripDropDownButton.ItemLinks)
                {
                    // Only links whose Tag is a TreeFilterInformation are filter items; the first
                    // link and the placeholder are skipped.
                    var information = link.Item.Tag as TreeFilterInformation;
                    if (information != null)
                    {
                        var currentChooseItem = (BarCheckItem)link.Item;
                        currentChooseItem.Checked = false;
                    }
                }
            }
            else
            {
                this.removeFilterToolStripMenuItem.Enabled = true;

                foreach (BarItemLink link in this.filterToolStripDropDownButton.ItemLinks)
                {
                    var information = link.Item.Tag as TreeFilterInformation;
                    if (information != null)
                    {
                        var currentChooseItem = (BarCheckItem)link.Item;
                        // Items match on ObjectID with an ordinal case-insensitive comparison, so
                        // "abc" and "ABC" count as the same filter.
                        currentChooseItem.Checked = string.Compare(information.ObjectID, currentFilterInformation.ObjectID, StringComparison.OrdinalIgnoreCase) == 0;
                    }
                }
            }
        }

        private void removeFilterToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            this.removeTreeFilter(true, true);
        }

        /// <summary>
        /// Passes null to the tree to drop the filter; fill and persist go through unchanged, and
        /// the caption follows.
        /// </summary>
        private void removeTreeFilter(bool fill, bool persist)
        {
            MainTree.TreeView.SetFilterInformation(null, fill, persist);
            this.updateFilterLabel();
        }
        #endregion

        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // initializeUserToolsMenu runs on every opening of the Tools menu, always with false.
            this.initializeUserToolsMenu(false);
        }

        #region remote support

        private void remoteSupportToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // The remote support action is dispatched by command name through the host.
            Host.Current.ExecuteOnlineCommand("CmdRemoteSupport");
        }

        #endregion

        #region  Application Menu

        private void ribbon_ApplicationButtonDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the ribbon application button closes the main form.
            this.Close();
        }
        #endregion


		#region invite webAccess users

		private void inviteWebAccessUsersButton_ItemClick(object sender, ItemClickEventArgs e)
        {

            // The wizard opens only when the e-mail check, owned by this form, returns true.
            if (EMailConfigurationController.CheckCanUseEMail(this))
            {

                using (var form = new GenerateWebAccessNotificationWizardForm())
                {
                    form.ShowDialog(this);
                }
            }
		}

		#endregion



		#region report designer

		private void buttonStartReportDesigner_ItemClick(object sender, ItemClickEventArgs e)
		{
            // The designer executable is looked for in the folder of the entry assembly.
            string myPath = Assembly.GetEntryAssembly().Location;
            myPath = System.IO.Path.GetDirectoryName(myPath);
            myPath = PathHelper.Combine(myPath, "sybenix-reportdesigner.exe");

            if (System.IO.File.Exists(myPath))
            {
                ShellExecuteInformation info = new ShellExecuteInformation();
                info.FileName = myPath;
                if (Host.Current.CurrentProject.IsLoaded)
                {
                    // The project's base folder is passed in quotes as p="..." only when a project
                    // is loaded; otherwise the designer starts with no arguments.
                    info.Arguments = String.Format("p=\"{0}\"", Host.Current.CurrentProject.BaseFolderPathFlat);
                }
                info.Execute();
            }
            else
            {
                // When the executable is missing, nothing is started and an error box is shown
                // instead.
                MyMessageBox.Show(new MyMessageBoxInformation()
                    {
                        Owner = this,
                        Text = Properties.Resources.MainForm_buttonStartReportDesigner_ItemClick_Cannot_start_the_Report_Designer_because_the_application_was_not_found_,
                        Caption = "SybeNix Management",
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Error
                    });
            }
		}

		#endregion

		#region send e-mail

		private void SendEMailButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same e-mail gate as the web-access invitation wizard.
            if (EMailConfigurationController.CheckCanUseEMail(this))
            {
                using (var form = new SendEMailForm())
                {
                    form.ShowDialog(this);
                }
            }
		}

		#endregion

		#region test case review list

		private void openTestCaseReviewListDialogButton_ItemClick(object sender, ItemClickEventArgs e)
		{
            User user = Host.Current.CurrentProject.Settings.CurrentUser;
            // Without a current user the review list is not shown at all.
            if (user != null)
            {
                using (TestCasesToReviewListForm form = new TestCasesToReviewListForm())
                {
                    form.ShowDialog(this);
                }

                // The test-cases button is refreshed after the dialog closes, since reviews done
                // in it can change what it shows.
                this.UpdateButtonShownTestCases();
            }
        }

		#endregion



		#region MRU
		private void openProjectsDropDownItem_GetItemData(object sender, EventArgs e)
        {
            // Exact equality means only Shift alone or Control alone reveals the clear button;
            // Shift+Control together does not. It also requires at least one recent entry.
            this.buttonClearMruList.SetVisible(((Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control) && (Host.Current.MruController.GetCount() > 0)));
        }

        private void buttonClearMruList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing goes through the MRU menu object rather than the controller directly.
            this._mruMenu.Clear();
        }
        #endregion

		private void buttonQuickStyles_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Same lock-then-refresh pattern as the other style editors, with the quick style
			// manager locked.
			using (LockGuard lockGuard = Host.Current.CurrentProject.LockManager.Lock(Host.Current.CurrentProject.QuickManager))
			using (var form = new QuickStylesForm())
			{
				form.ShowDialog(this);
				this.UpdateUI();
                UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

        public void NotifyUpdateAvailable(UpdatePresentCheckResult result)
        {
            Project currentProject = Host.Current.CurrentProject;
            // Without a loaded project the result is kept for later. A second early call replaces
            // the first, so only the latest result survives.
            if ((currentProject != null) && currentProject.IsLoaded)
            {
                handleUpdateAvailable(result);
            }
            else
            {
                _postPonedUpdateAvailableResult = result;
            }
        }

        private void handleUpdateAvailable(UpdatePresentCheckResult result)
        {
            // The postponed result is cleared first, so it is never handled twice. This happens
            // even when the result is null or the user may not see it.
            _postPonedUpdateAvailableResult = null;

            if (result != null)
            {
                Project currentProject = Host.Current.CurrentProject;
                if ((currentProject != null) && currentProject.IsLoaded)
                {
                    // The notice is shown when user management is off or the current user is an
                    // administrator. Otherwise the result is dropped and _updateResult keeps its
                    // previous value.
                    if (currentProject.Settings.IsUserManagementDisabled || ((currentProject.Settings.CurrentUser != null) && UserManager.UserHasRole(currentProject.Settings.CurrentUser, UserRole.Administrator)))
                    {
                        this.updateAvailablePageGroup.Visible = true;
                        this._updateResult = result;
                    }
                }
            }
        }

        private void buttonUpdateAvailable_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The stored result from handleUpdateAvailable is handed to the update checker, with
            // false as its second argument.
            ProgramUpdateChecker.Current.HandleUpdatePresentManualClick(this._updateResult, false);
        }

        private void buttonCopyProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The copy wizard is modal and nothing is refreshed when it closes.
            using (var form = new CopyProjectWizardForm())
            {
                form.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form
            // cleans up.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
