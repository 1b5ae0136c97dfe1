/*
 * Hosts the main left tree, a DevExpress tree list in which each node's Tag holds a
 * TreeItemHolderBase, and connects it to the rest of the application. On load it applies the
 * current user's project settings and saved tree filter, then fills the tree and updates the UI.
 * It then hooks the form's Closing event so the page selection is stored. UI commands from the
 * routing engine go to the first selected node's holder. Background code posts UpdateGui queue
 * items, which the Application.Idle handler applies to node state images. Selection changes are
 * reported to MainForm, and a right-click shows either the single holder's popup menu or a
 * combined menu for a multi-selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.UI.Main.LeftTree.TreeImages;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus.Others;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.Properties;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using DevExpress.XtraBars;
using SybeNix.Main.UI.Helper.Base;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;

namespace SybeNix.Main.UI.Main.LeftTree
{
    public class MainTreeControlNew : ExtendedUserControlBase, IUICommandRoutingTarget
    {
        private System.ComponentModel.IContainer components;
        private CoreMainTreeControlNew mainTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;

        /// <summary>
        /// These attributes keep the inner tree out of the property grid and out of
        /// designer-generated code, so the designer never serializes settings for it.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoreMainTreeControlNew TreeView
        {
            get { return mainTreeView; }
        }

        #region Constructors
        /// <summary>
        /// The routing registration and image lists are applied only outside design mode, so the
        /// designer never touches the engine or the image resources.
        /// </summary>
        public MainTreeControlNew()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                UICommandRoutingEngine.Current.AddTarget(this);
                this.mainTreeView.SelectImageList = TreeImageResourceHelper.GetMainImageList();
                this.mainTreeView.StateImageList = TreeImageResourceHelper.GetMainStateImageList();
            }
        }
        #endregion

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Only the first selected node is consulted, even in multi-select mode. If its holder is
        /// not a routing target, ContinueRouting lets the engine try its other targets.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            var selectedNodes = this.mainTreeView.SelectedNodes;

            if (selectedNodes.Count > 0 && selectedNodes[0].Tag is IUICommandRoutingTarget)
                return ((IUICommandRoutingTarget)selectedNodes[0].Tag).CheckCommandEnabled(ref isEnabled, command, args);
            else
                return UICommandResultInformation.ContinueRouting;
        }

        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            var selectedNodes = this.mainTreeView.SelectedNodes;
            if (selectedNodes.Count > 0 && selectedNodes[0].Tag is IUICommandRoutingTarget)
                return ((IUICommandRoutingTarget)selectedNodes[0].Tag).ExecuteCommand(command, args);
            else
                return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// The inner tree, not this wrapper, is reported as the control the engine observes,
        /// because it is the one that actually takes focus and input.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return this.mainTreeView; }
        }
        #endregion

        /// <summary>
        /// The options and the filter are applied before Fill, so the first population already uses
        /// them. With no current user, Fill still runs with the defaults from InitializeComponent.
        /// The Idle handler is attached on every call, whether or not a project is loaded.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            if (Host.Current.CurrentProject.IsLoaded)
            {
                User currentUser = Host.Current.CurrentProject.Settings.CurrentUser;
                if (!DBObjectBase.IsNullOrEmpty(currentUser))
                {
                    string treeFilterInformationObjectID = currentUser.ProjectSettings.TreeFilterInformationObjectID;
                    TreeFilterInformation tfi = Host.Current.CurrentProject.FilterManager.GetFilterByObjectID(treeFilterInformationObjectID);

                    this.mainTreeView.OptionsBehavior.DragNodes = currentUser.ProjectSettings.CanDragDropInMainTree;
                    this.mainTreeView.OptionsBehavior.KeepSelectedOnClick = true;

                    bool multiSelect = currentUser.ProjectSettings.CanMultiSelectInMainTree;
                    this.mainTreeView.OptionsSelection.MultiSelect = multiSelect;
                    // The focused frame is shown only with multi-select, because the focused row
                    // can then differ from the selected set.
                    this.mainTreeView.OptionsView.ShowFocusedFrame = multiSelect;
                    
                    if (multiSelect)
                    {
                        this.mainTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
                        this.mainTreeView.OptionsSelection.EnableAppearanceFocusedRow = true;
                    }

                    // tfi is null when the stored object ID matches no filter. In that case the
                    // tree is filled without setting a filter.
                    if (tfi != null)
                        this.mainTreeView.SetFilterInformation(tfi, false, false);
                }

                this.mainTreeView.Fill();
            }

            Application.Idle += new EventHandler(application_Idle);
        }

        /// <summary>
        /// Dequeues at most one UpdateGui item per Idle event and returns early when there is no
        /// project or queue manager.
        /// </summary>
        void application_Idle(object sender, EventArgs e)
        {
            var project = Host.Current.CurrentProject;
            if (project == null || project.InMemoryQueueManager == null)
                return;

            var item = project.InMemoryQueueManager.Dequeue(InMemoryQueueType.UpdateGui);
            if (item != null)
            {
                LogCentral.Current.LogInfo("[Queue] Found UpdateGui queue item.");

                string what = item.What;
                switch (what)
                {
                    case "StateImage":
                        {
                            // Locate maps the queued business object to its tree node and returns
                            // null when that object is not present in the tree. In that case the
                            // item is only logged and then dropped.
                            TreeListNode treeListNode = this.mainTreeView.TreeMapLocator.Locate(item.Item);
                            if (treeListNode == null)
                            {
                                LogCentral.Current.LogInfo("[Queue] NOT updating UpdateGui queue item, because not found in tree.");
                                break;
                            }

                            LogCentral.Current.LogInfo("[Queue] Updating UpdateGui queue item, found in tree.");

                            // The cast assumes every node Tag is a TreeItemHolderBase. Only
                            // holders whose item is ITestResultAware get their state image
                            // refreshed, and Synchronous mode completes the refresh before the
                            // handler returns.
                            TreeItemHolderBase holder = (TreeItemHolderBase)treeListNode.Tag;
                            ITestResultAware obj = holder.Item as ITestResultAware;
                            if (obj != null)
                            {
                                holder.UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.Synchronous);
                            }
                            break;
                        }
                    // Any What value other than "StateImage" raises an exception out of the Idle
                    // handler.
                    default:
                        throw new Exception(string.Format(Resources.MainTreeControlNew_application_Idle_Unexpected_queue_what_state___0___, item.What));
                }
            }
        }

        #region Mouse
        /// <summary>
        /// Right-clicking a node that is not selected makes it the only selection. The menu shown
        /// later in MouseUp then applies to that node and not to the previous selection.
        /// </summary>
        private void mainTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitInfo = this.mainTreeView.CalcHitInfo(e.Location);
                if (hitInfo != null && hitInfo.Node != null && !hitInfo.Node.Selected)
                {
                    this.mainTreeView.SelectOneNode(hitInfo.Node);
                }
            }
        }

        /// <summary>
        /// Double-click acts on the first selected node's holder. AllowExpandOnDblClick is false,
        /// so the holder alone decides what happens.
        /// </summary>
        private void mainTreeView_DoubleClick(object sender, EventArgs e)
        {
            var nodes = mainTreeView.SelectedNodes;
            TreeListNode singleNode = nodes.Count > 0 ? nodes[0] : null;

            // Do nothing when nothing is selected
            if (singleNode == null)
            {
                this.mainTreeView.ContextMenuStrip = null;
                return;
            }

            TreeItemHolderBase holder = (TreeItemHolderBase)singleNode.Tag;
            holder.HandleDoubleClick();
        }
        #endregion

        #region Loaded event
        /// <summary>
        /// Lists are filled before UpdateUI so that command states reflect the filled tree.
        /// </summary>
        private void mainTreeControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.InitiallyFillLists();

                this.UpdateUI();

                Form form = this.FindForm();
				if (form != null)
					form.Closing += new System.ComponentModel.CancelEventHandler(form_Closing);
            }
        }

        /// <summary>
        /// Stores the selection when the hosting form closes. RestoreCurrentSelectedPage is the
        /// counterpart used in RefreshAll.
        /// </summary>
        void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.mainTreeView.StoreCurrentPageSelection();
        }
        #endregion

        #region Handle events
        /// <summary>
        /// In single-select mode the focused node is the selection, so focus changes drive the
        /// notification. In multi-select mode SelectionChanged does this instead, so each change is
        /// reported once.
        /// </summary>
        private void mainTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.mainTreeView.OptionsSelection.MultiSelect)
                return;

            this.NotifySelectionChanged();
        }

        private void mainTreeView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.mainTreeView.OptionsSelection.MultiSelect)
                this.NotifySelectionChanged();
        }

        /// <summary>
        /// Passes MainForm the first selected holder, or null when nothing is selected, together
        /// with the tree's CurrentSelectedType. The cast requires the hosting form to be a
        /// MainForm. UpdateUI runs before and after, so command states match the selection both
        /// before and after the engine's update request.
        /// </summary>
        public void NotifySelectionChanged()
        {
            UpdateUI();

            Form form = this.FindForm();

            if (form != null)
            {
                var nodes = this.mainTreeView.SelectedNodes;
                TreeListNode singleNode = nodes.Count > 0 ? nodes[0] : null;

                ((MainForm)form).NotifyTreeSelectionChanged(singleNode == null ? null : (TreeItemHolderBase)singleNode.Tag, this.mainTreeView.CurrentSelectedType);
            }

            UICommandRoutingEngine.Current.NotifyNeedUpdateUI();

			this.UpdateUI();
        }

        /// <summary>
        /// Does nothing without a non-empty project. Otherwise it stores the selection, invalidates
        /// the data-querier cache, clears the application and persistent caches, and refills the
        /// tree under a wait cursor. The stored selection is restored after the cursor is released.
        /// </summary>
        public void RefreshAll()
        {
            Project project = Host.Current.CurrentProject;

            if (project != null && !project.IsEmpty)
            {
                this.mainTreeView.StoreCurrentPageSelection();

                using (new WaitCursor(this))
                {
                    project.DataQuerier.CacheManager.InvalidateData();
                    project.ApplicationCacheManager.ClearAll();
                    project.PersistentCacheManager.ClearAll();
                    this.mainTreeView.Fill();
                }

                this.mainTreeView.RestoreCurrentSelectedPage();
            }
        }

        #endregion

        /// <summary>
        /// A null node falls back to a full RefreshAll. Otherwise the holder refreshes its own
        /// node, the node is collapsed and its children are removed, and
        /// PopulateChildNodesWithDynamicPlaceholder rebuilds them. The threadPoolManager argument
        /// is not used here.
        /// </summary>
        public void RefreshNodeAndChildren(object threadPoolManager, TreeListNode node, ZetaAsync.AsynchronousMode asynchronous)
        {
            if (node == null)
            {
                this.RefreshAll();
                return;
            }

            TreeItemHolderBase tn = (TreeItemHolderBase)node.Tag;
            tn.UpdateToNode(asynchronous);

            node.Expanded = false;
            node.Nodes.Clear();
            tn.PopulateChildNodesWithDynamicPlaceholder();
        }

        /// <summary>
        /// The locator and the navigation list are cleared together with the nodes so that Locate
        /// cannot return removed nodes. The notification then tells MainForm that the selection is
        /// null.
        /// </summary>
        public void Clear()
        {
            this.mainTreeView.Nodes.Clear();
            this.mainTreeView.ClearNavigationList();
            this.mainTreeView.TreeMapLocator.Clear();
            this.NotifySelectionChanged();
        }

        private void mainTreeView_NeedUpdateUI(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Only a plain right-click with no modifier keys, while the tree is in its Regular state,
        /// opens a menu. Clicks on a node's row or cell first make that node the selection if it is
        /// not already selected.
        /// </summary>
        private void mainTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tree = (TreeList)sender;

            if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && tree.State == TreeListState.Regular)
            {
                Point position = tree.PointToClient(Control.MousePosition);
                TreeListHitInfo hitInfo = tree.CalcHitInfo(position);

                switch (hitInfo.HitInfoType)
                {
                    case HitInfoType.Cell:
                    case HitInfoType.Row:
                    case HitInfoType.RowIndicator:
                    case HitInfoType.PreviewCell:
                    case HitInfoType.PreviewRow:
                        if (hitInfo.Node != null)
                        {
                            this.UpdateUI();
                            if (!hitInfo.Node.Selected)
                            {
                                this.mainTreeView.SelectOneNode(hitInfo.Node);
                                this.UpdateUI();
                            }
                        }
                        break;
                    default:
                        break;
                }

                this.UpdateUI();


                var nodes = this.mainTreeView.SelectedNodes;
				// More than one selected node in multi-select mode builds a
				// MultipleHeterogeneousTreePopupMenu over all the selected holders. The holders'
				// UI is updated before the menu items are created.
				if (this.mainTreeView.OptionsSelection.MultiSelect && nodes.Count > 1)
				{
					if (this.mainTreeView.CurrentSelectedType == TreeSelectionType.TestResult)
					{
                        TreeItemHolderBaseCollection col = new TreeItemHolderBaseCollection();
						foreach (TreeListNode node in nodes)
							col.Add((TreeItemHolderBase)node.Tag);

						col.UpdateUI();

						var menu = new MultipleHeterogeneousTreePopupMenu(this.mainTreeView.BarManager, col);
						menu.CheckCreateMenuItems();
						menu.ShowPopup(Control.MousePosition);
					}
					else
					{
                        TreeItemHolderBaseCollection col = new TreeItemHolderBaseCollection();
						foreach (TreeListNode node in nodes)
							col.Add((TreeItemHolderBase)node.Tag);

						col.UpdateUI();

						var menu = new MultipleHeterogeneousTreePopupMenu(this.mainTreeView.BarManager, col);
						menu.CheckCreateMenuItems();
						menu.ShowPopup(Control.MousePosition);
					}
				}
				else
				{
					// With a single selection, or none, only the first node's holder menu is
					// shown. A node without a Tag shows nothing.
					TreeListNode singleNode = nodes.Count > 0 ? nodes[0] : null;

					// Do nothing when nothing is selected
					if (singleNode != null && singleNode.Tag != null)
					{
						TreeItemHolderBase holder = (TreeItemHolderBase)singleNode.Tag;
						holder.UpdateUI();
						holder.PopupMenu.ShowPopup(Control.MousePosition);
					}
				}
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires all of the tree's event handlers. The DragNodes value set here is later replaced
        /// by the user setting in InitiallyFillLists.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTreeView = new CoreMainTreeControlNew();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTreeView
            // 
            this.mainTreeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.mainTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTreeView.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mainTreeView.Location = new System.Drawing.Point(0, 6);
            this.mainTreeView.Name = "mainTreeView";
            this.mainTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.mainTreeView.OptionsBehavior.AllowIncrementalSearch = true;
            this.mainTreeView.OptionsBehavior.DragNodes = true;
            this.mainTreeView.OptionsBehavior.ImmediateEditor = false;
            this.mainTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mainTreeView.OptionsView.ShowColumns = false;
            this.mainTreeView.OptionsView.ShowFocusedFrame = false;
            this.mainTreeView.OptionsView.ShowHorzLines = false;
            this.mainTreeView.OptionsView.ShowIndentAsRowStyle = true;
            this.mainTreeView.OptionsView.ShowIndicator = false;
            this.mainTreeView.OptionsView.ShowVertLines = false;
            this.mainTreeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.mainTreeView.Size = new System.Drawing.Size(150, 138);
            this.mainTreeView.TabIndex = 0;
            this.mainTreeView.NeedUpdateUI += new System.EventHandler(this.mainTreeView_NeedUpdateUI);
            this.mainTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.mainTreeView_FocusedNodeChanged);
            this.mainTreeView.SelectionChanged += new System.EventHandler(this.mainTreeView_SelectionChanged);
            this.mainTreeView.DoubleClick += new System.EventHandler(this.mainTreeView_DoubleClick);
            this.mainTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainTreeView_MouseClick);
            this.mainTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainTreeView_MouseUp);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Name";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.MinWidth = 49;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 108;
            // 
            // MainTreeControlNew
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTreeView);
            this.Name = "MainTreeControlNew";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.Load += new System.EventHandler(this.mainTreeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
