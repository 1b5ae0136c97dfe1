/*
 * Base for popup menus attached to a left-tree item holder. It exposes the Owner holder, decides
 * whether move up and move down apply, deletes the owner's item behind a confirmation and a
 * progress dialog, and fills an optional reporting submenu. Before each popup the reporting
 * submenu is built, once per menu instance, and the owner's UI state is refreshed. Subclasses
 * supply the submenu and the report information, and CheckGetReportInfo caches the latter so it is
 * created at most once.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Workbook;
using SybeNix.Main.Properties;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation;
using SybeNix.Main.Reporting.TreeItemPopupMenusInformation.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.UserOperation;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus
{
    public abstract class TreeItemHolderBasePopupMenu : CodeBuildPopupMenu
    {
        #region Properties

        /// <summary>
        /// Without an owner, Owner stays null: the move properties then return false and UpdateUI
        /// does nothing.
        /// </summary>
        protected TreeItemHolderBasePopupMenu(BarManager manager) : base(manager)
        {
        }

        protected TreeItemHolderBasePopupMenu(BarManager manager, TreeItemHolderBase owner)
            : base(manager)
        {
            Owner = owner;
        }

        public TreeItemHolderBase Owner { get; }

        /// <summary>
        /// True only when the node has a parent, its next sibling carries a Tag of the same runtime
        /// type as this node's Tag, and the user action controller for the current project and user
        /// allows moving down. For example, a test case followed by a test unit sibling gives false
        /// without asking the controller.
        /// </summary>
        internal bool IsMoveDownEnabled
        {
            get
            {
                if (Owner?.ConnectedNode?.ParentNode == null)
                {
                    return false;
                }

                if (Owner.ConnectedNode.NextNode?.Tag == null ||
                    Owner.ConnectedNode.NextNode.Tag.GetType() != Owner.ConnectedNode.Tag.GetType())
                {
                    return false;
                }

                var uac = new BusinessLogicUserActionControllerBase(AppHost.MainHost.Current.CurrentProject,
                    AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser);
                return uac.CanMoveItemDown(Owner.Item);
            }
        }

        /// <summary>
        /// Mirror of IsMoveDownEnabled, using the previous sibling and CanMoveItemUp.
        /// </summary>
        internal bool IsMoveUpEnabled
        {
            get
            {
                if (Owner?.ConnectedNode?.ParentNode == null)
                {
                    return false;
                }

                if (Owner.ConnectedNode.PrevNode?.Tag == null ||
                    Owner.ConnectedNode.PrevNode.Tag.GetType() != Owner.ConnectedNode.Tag.GetType())
                {
                    return false;
                }

                var uac = new BusinessLogicUserActionControllerBase(AppHost.MainHost.Current.CurrentProject,
                    AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser);
                return uac.CanMoveItemUp(Owner.Item);
            }
        }

        /// <summary>
        /// Both default to null; with a null submenu, checkAddExtendedReportingMenu adds nothing.
        /// </summary>
        protected virtual BarSubItem ExtendedReportingMenuItem => null;

        protected virtual ReportingTreeItemPopupMenusInformationBase ReportInfo => null;

        #endregion

        /// <summary>
        /// Returns the main form, which serves as owner of message boxes and progress dialogs.
        /// </summary>
        public Control GetSomeControl()
        {
            return AppHost.MainHost.Current.MainForm;
        }

        protected delegate ReportingTreeItemPopupMenusInformationBase CreateReportInfo();

        /// <summary>
        /// Creates the report info on the first call and returns the cached instance afterwards,
        /// ignoring the factory passed to later calls.
        /// </summary>
        protected ReportingTreeItemPopupMenusInformationBase CheckGetReportInfo(CreateReportInfo createReportInfo)
        {
            return _reportInfo ?? (_reportInfo = createReportInfo());
        }

        #region DeleteItem

        protected void DeleteItem()
        {
            DeleteItem(true);
        }

        public void DeleteItem(bool confirm)
        {
            var item = Owner.Item;
            // The project lock on the item is held for the whole operation: the confirmation
            // dialog, the deletion and the UI refresh.
            using (item.Project.LockManager.Lock(item))
            {
                var di = item.GetDeleteQueryInfos();
                // The confirmation defaults to the second button, relabelled as cancel, and any
                // answer other than Yes returns without deleting.
                if (confirm)
                {
                    var mmbi = new MyMessageBoxInformation();
                    mmbi.Owner = GetSomeControl();
                    mmbi.Text = getDeleteText(di);
                    mmbi.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
                    mmbi.Buttons = MessageBoxButtons.YesNo;
                    mmbi.Icon = MessageBoxIcon.Question;
                    mmbi.DefaultButton = MessageBoxDefaultButton.Button2;
                    mmbi.SetButtonText(DialogResult.Yes, getDeleteButtonCaption(di));
                    mmbi.SetButtonText(DialogResult.No, Resources.SR_Cancel);

                    if (MyMessageBox.Show(mmbi) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // Deletion runs through a non-cancelable progress GUI shown only after the default
                // delay; the worker removes and deletes the owner.
                var blpgi = new BackgroundWorkerLongProgressGuiParameters();
                blpgi.CancellationMode = ProgressCancellationMode.NotCancelable;
                blpgi.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                blpgi.OwnerForm = GetSomeControl();
                blpgi.WaitCursorOption = Ralvenor.VoyagerLibrary.WinForms.Common.WaitCursorOption.Selected;
                blpgi.Worker = (sender, e) => { Owner?.RemoveAndDelete(); };
                blpgi.Text = Resources.SR_DeletingElement;

                using (new BackgroundWorkerLongProgressGui(blpgi))
                {
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// Uses the item's own question when it is non-empty and otherwise the generic text; each
        /// ampersand is doubled so it shows literally instead of marking an access key.
        /// </summary>
        private static string getDeleteText(DeleteQueryInfos di)
        {
            if (!string.IsNullOrEmpty(di?.QuestionToUser))
            {
                return di.QuestionToUser.Replace("&", "&&");
            }

            return Resources.SR_TreeItemHolderBaseContextMenuStrip_DeleteItem_DeleteTheSelectedItem;
        }

        /// <summary>
        /// Same fallback and ampersand doubling, applied to the Yes button caption.
        /// </summary>
        private static string getDeleteButtonCaption(DeleteQueryInfos di)
        {
            if (!string.IsNullOrEmpty(di?.DeleteButtonCaption))
            {
                return di.DeleteButtonCaption.Replace("&", "&&");
            }

            return Resources.SR_Delete;
        }

        #endregion

        #region OnBeforePopup

        /// <summary>
        /// Builds the reporting submenu on the first popup and refreshes the owner's UI state on
        /// every popup.
        /// </summary>
        protected override void OnBeforePopup(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBeforePopup(e);
            checkAddExtendedReportingMenu();
            UpdateUI();
        }

        #endregion

        private void checkAddExtendedReportingMenu()
        {
            // The flag is set before any work, so the submenu is handled once per menu even when
            // it is absent or has no entries. With entries, existing links are cleared and one
            // button is added per entry; with none, the submenu is disabled.
            if (!_reportingMenuProcessed)
            {
                _reportingMenuProcessed = true;
                var tsiReporting = ExtendedReportingMenuItem;
                if (tsiReporting != null)
                {
                    var rtpmi = ReportInfo;
                    if (rtpmi != null && rtpmi.MenuEntries.Count > 0)
                    {
                        tsiReporting.ClearLinks();
                        foreach (var rtpmiRe in rtpmi.MenuEntries)
                        {
                            tsiReporting.AddItem(CreateButton(rtpmiRe.MenuText, rtpmiRe.MenuImage, rtpmiRe.Handler,
                                out var dontCare));
                        }
                    }
                    else
                    {
                        tsiReporting.Enabled = false;
                    }
                }
            }
        }

        private ReportingTreeItemPopupMenusInformationBase _reportInfo;
        private bool _reportingMenuProcessed;

        /// <summary>
        /// Reentrancy guard: a nested call made while Owner.UpdateUI runs returns at once, and
        /// finally resets the flag even if the owner throws.
        /// </summary>
        internal virtual void UpdateUI()
        {
            if (!_insideUpdateUI)
            {
                _insideUpdateUI = true;
                try
                {
                    Owner?.UpdateUI();
                }
                finally
                {
                    _insideUpdateUI = false;
                }
            }
        }

        private bool _insideUpdateUI = false;
    }
}
