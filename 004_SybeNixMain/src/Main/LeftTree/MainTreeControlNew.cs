using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Others;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Filtering;
using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.RuntimeBase.Code.App;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Navigation tree host. UI commands, keyboard shortcuts and context menus go to the holder in
    /// the first selected node's Tag.
    /// </summary>
    public class MainTreeControlNew : ExtendedUserControlBase, IUICommandRoutingTarget
    {
        private IContainer components;

        private CoreMainTreeControlNew mainTreeView;

        private TreeListColumn treeListColumn1;

        public MainTreeControlNew()
        {
            InitializeComponent();
            // In the designer, routing registration and the image lists are skipped.
            if (DesignMode)
            {
                return;
            }
            // Registers this control so that command checks and executions are routed through it.
            UICommandRoutingEngine.Current.AddTarget(this);
            mainTreeView.SelectImageList = TreeImageResourceHelper.GetMainImageList();
            mainTreeView.StateImageList = TreeImageResourceHelper.GetMainStateImageList();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The selected item gets the key first. Base processing runs only if the item returns
            // false.
            return HandleKeyboardShortcuts(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        private bool HandleKeyboardShortcuts(Keys keys)
        {
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            // Only the first selected node is asked. An empty selection, or a Tag that is not a
            // TreeItemHolderBase, returns false.
            return selectedNodes.Count > 0 && selectedNodes[0].Tag is TreeItemHolderBase && ((TreeItemHolderBase)selectedNodes[0].Tag).HandleKeyboardShortcut(keys);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoreMainTreeControlNew TreeView
        {
            get
            {
                return mainTreeView;
            }
        }

        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            // Only the first selected node decides. Otherwise ContinueRouting lets other targets
            // answer.
            if (selectedNodes.Count > 0 && selectedNodes[0].Tag is IUICommandRoutingTarget)
            {
                return ((IUICommandRoutingTarget)selectedNodes[0].Tag).CheckCommandEnabled(ref isEnabled, command, args);
            }
            return UICommandResultInformation.ContinueRouting;
        }

        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            if (selectedNodes.Count > 0 && selectedNodes[0].Tag is IUICommandRoutingTarget)
            {
                // Besides the selected item, this command also goes to the first root node that
                // holds a WorkbookTreeItemHolder. That call's result is ignored; only the selected
                // item's result is returned.
                if (command == AppCommandTypes.RefreshReviewDisplay)
                {
                    (mainTreeView.Nodes.FirstOrDefault((TreeListNode x) => x.Tag is WorkbookTreeItemHolder)?.Tag as IUICommandRoutingTarget)?.ExecuteCommand(command, args);
                }
                return ((IUICommandRoutingTarget)selectedNodes[0].Tag).ExecuteCommand(command, args);
            }
            return UICommandResultInformation.ContinueRouting;
        }

        Control IUICommandRoutingTarget.ObservableControl
        {
            get
            {
                return mainTreeView;
            }
        }

        /// <summary>
        /// User settings and the filter are applied before Fill, so the first fill already uses
        /// them. Without a current user, the designer defaults stay: single-node drag, no
        /// multi-select. The Idle handler is attached even when no project is loaded.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            if (MainHost.Current.CurrentProject.IsLoaded)
            {
                if (!DBObjectBase.IsNullOrEmpty(MainHost.Current.CurrentProject.Settings.CurrentUser))
                {
                    UserProjectSettings projectSettings = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings;
                    string treeFilterObjectID = projectSettings.TreeFilterInformationObjectID;
                    TreeFilterInformation filterByObjectID = MainHost.Current.CurrentProject.FilterManager.GetFilterByObjectID(treeFilterObjectID);
                    bool canMultiSelectInMainTree = projectSettings.CanMultiSelectInMainTree;
                    // Drag off gives None. Drag on with multi-select gives Multiple. Drag on
                    // without multi-select gives Single.
                    mainTreeView.OptionsDragAndDrop.DragNodesMode = ((!projectSettings.CanDragDropInMainTree) ? DevExpress.XtraTreeList.DragNodesMode.None : (canMultiSelectInMainTree ? DevExpress.XtraTreeList.DragNodesMode.Multiple : DevExpress.XtraTreeList.DragNodesMode.Single));
                    mainTreeView.OptionsBehavior.KeepSelectedOnClick = true;
                    mainTreeView.OptionsSelection.MultiSelect = canMultiSelectInMainTree;
                    mainTreeView.OptionsView.FocusRectStyle = (canMultiSelectInMainTree ? DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus : DevExpress.XtraTreeList.DrawFocusRectStyle.None);
                    // There is no else branch. With multi-select off, the designer appearance
                    // values stay in effect.
                    if (canMultiSelectInMainTree)
                    {
                        mainTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
                        mainTreeView.OptionsSelection.EnableAppearanceFocusedRow = true;
                    }
                    // When no filter is found for the stored ID, the tree is filled unfiltered.
                    if (filterByObjectID != null)
                    {
                        mainTreeView.SetFilterInformation(filterByObjectID, false, false);
                    }
                }
                mainTreeView.Fill();
                // The object is requested only after Fill, so its node can be searched in the
                // filled tree.
                SybeNixCommandLineInfo commandLineInfo = new SybeNixCommandLineInfo(MainHost.Current);
                UriSchemaActionObjectInfo objectViaUrlInfo = commandLineInfo.GetObjectViaUrlInfo();
                // The URL is read first and cleared afterwards, so the request is taken from the
                // command line only here.
                commandLineInfo.ClearUrl();
                handleIpcObjectCall(objectViaUrlInfo);
            }
            Application.Idle += application_Idle;
        }

        /// <summary>
        /// Selects the requested object, or its nearest parent in the tree, and brings the form to
        /// the front. A null request does nothing. A message names the URL when no node is found.
        /// This runs at startup and for queued incoming objects.
        /// </summary>
        private void handleIpcObjectCall(UriSchemaActionObjectInfo obj)
        {
          if(obj != null)
            {
                Project currentProject = MainHost.Current.CurrentProject;
                var dbo = currentProject.LoadDynamicDBObject(obj.ObjectID, obj.ObjectType);
                MyTreeListNodeList myTreeListNodeList = TreeView.SelectOneObjectOrParentIntelligent(dbo, null);
                // Activation happens before the message box, even when nothing was found.
                ActivationHelper.Activate(FindForm());
                if (myTreeListNodeList.Count <= 0)
                {
                    ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = string.Format(global::SybeNix.Main.Properties.Resources.ElementToSelectNotFound, obj.Url),
                        Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Exclamation
                    });
                }
            }
        }

        /// <summary>
        /// Each idle event takes at most one UpdateGui item and one HandleIncomingObject item.
        /// Longer queues drain over successive idle events.
        /// </summary>
        private void application_Idle(object sender, EventArgs e)
        {
            Project currentProject = MainHost.Current.CurrentProject;
            if (((currentProject != null) ? currentProject.InMemoryQueueManager : null) != null)
            {
                InMemoryQueueItem inMemoryQueueItem = currentProject.InMemoryQueueManager.Dequeue(InMemoryQueueType.UpdateGui);
                if (inMemoryQueueItem != null)
                {
                    LogCentral.Current.LogInfo("[Queue] Found UpdateGui queue item.");
                    if (inMemoryQueueItem.What == "StateImage")
                    {
                        // The "as" cast yields null for items that are not DBObjectBase. The
                        // locator only knows nodes reported to it, so such items and objects
                        // without a node are only logged.
                        TreeListNode treeListNode = mainTreeView.TreeMapLocator.Locate(inMemoryQueueItem.Item as DBObjectBase);
                        if (treeListNode == null)
                        {
                            LogCentral.Current.LogInfo("[Queue] NOT updating UpdateGui queue item, because not found in tree.");
                        }
                        else
                        {
                            LogCentral.Current.LogInfo("[Queue] Updating UpdateGui queue item, found in tree.");
                            TreeItemHolderBase treeItemHolderBase2 = (TreeItemHolderBase)treeListNode.Tag;
                            // Only items that are ITestResultAware get their state image
                            // refreshed. This runs synchronously on the UI thread inside the idle
                            // handler.
                            if (treeItemHolderBase2.Item is ITestResultAware)
                            {
                                treeItemHolderBase2.UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.Synchronous);
                            }
                        }
                    }
                    else
                    {
                        // Any other UpdateGui kind is put back into the queue rather than dropped.
                        currentProject.InMemoryQueueManager.Enqueue(InMemoryQueueType.UpdateGui, inMemoryQueueItem, true);
                    }
                }
                var incomingItem = currentProject.InMemoryQueueManager.Dequeue(InMemoryQueueType.HandleIncomingObject);
                if (incomingItem != null)
                {
                    // The direct cast expects a UriSchemaActionObjectInfo. A null Tag reaches
                    // handleIpcObjectCall and is ignored there.
                    UriSchemaActionObjectInfo obj = (UriSchemaActionObjectInfo)incomingItem.Tag;
                    handleIpcObjectCall(obj);
                }
            }
        }
        /// <summary>
        /// A right click on an unselected node makes it the only selection, so menus and commands
        /// act on the clicked node. A right click inside an existing selection keeps that
        /// selection.
        /// </summary>
        private void mainTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListNode node = mainTreeView.CalcHitInfo(e.Location)?.Node;
                if (node != null && !node.Selected)
                {
                    mainTreeView.SelectOneNode(node);
                }
            }
        }

        private void mainTreeView_DoubleClick(object sender, EventArgs e)
        {
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            TreeListNode treeListNode = ((selectedNodes.Count <= 0) ? null : selectedNodes[0]);
            if (treeListNode == null)
            {
                mainTreeView.ContextMenuStrip = null;
                return;
            }
            // Every node is expected to hold a TreeItemHolderBase. The double click is passed to
            // it, not used for expanding.
            TreeItemHolderBase treeItemHolderBase = (TreeItemHolderBase)treeListNode.Tag;
            treeItemHolderBase.HandleDoubleClick();
        }

        private void mainTreeControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                ((MyUserControl)this).InitiallyFillLists();

                UpdateUI();
                
                // FindForm returns null when the control is not yet on a form. The selection is
                // then not stored on closing.
                var form = FindForm();
                if(form != null)
                    form.Closing += form_Closing;
            }
        }

        void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mainTreeView.StoreCurrentPageSelection();
        }

        /// <summary>
        /// Exactly one of these two handlers notifies, depending on the multi-select mode, so each
        /// change is reported once.
        /// </summary>
        private void mainTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (!mainTreeView.OptionsSelection.MultiSelect)
            {
                NotifySelectionChanged();
            }
        }

        private void mainTreeView_SelectionChanged(object sender, EventArgs e)
        {
            if (mainTreeView.OptionsSelection.MultiSelect)
            {
                NotifySelectionChanged();
            }
        }

        /// <summary>
        /// The form gets the first selected holder, or null when nothing is selected. The direct
        /// cast to MainForm throws when this control sits on another form type. UpdateUI runs both
        /// before and after the listeners.
        /// </summary>
        public void NotifySelectionChanged()
        {
            UpdateUI();
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            TreeListNode treeListNode = ((selectedNodes.Count <= 0) ? null : selectedNodes[0]);
            MainForm mainForm = (MainForm)FindForm();
            mainForm?.NotifyTreeSelectionChanged((TreeItemHolderBase)treeListNode?.Tag, mainTreeView.CurrentSelectedType);
            if (treeListNode != null)
            {
                ((TreeItemHolderBase)treeListNode.Tag).NotifySelected();
            }
            UICommandRoutingEngine.Current.NotifyNeedUpdateUI();
            UpdateUI();
        }

        /// <summary>
        /// Stores the selection, clears all three caches, collects garbage and refills. The
        /// selection is restored after the wait cursor ends. Nothing happens without a project or
        /// with an empty one.
        /// </summary>
        public void RefreshAll()
        {
            Project currentProject = MainHost.Current.CurrentProject;
            if (currentProject != null && !currentProject.IsEmpty)
            {
                mainTreeView.StoreCurrentPageSelection();
                using (new WaitCursor(this))
                {
                    // Caches are cleared before Fill so the refill does not reuse stale data.
                    currentProject.DataQuerier.CacheManager.InvalidateData();
                    currentProject.ApplicationCacheManager.ClearAll();
                    currentProject.PersistentCacheManager.ClearAll();
                    GCHelper.FullCollect(true);
                    mainTreeView.Fill();
                }
                mainTreeView.RestoreCurrentSelectedPage();
            }
        }

        /// <summary>
        /// A null node refreshes the whole tree. Otherwise the node is collapsed and its children
        /// are replaced by a placeholder.
        /// </summary>
        public void RefreshNodeAndChildren(TreeListNode node, AsynchronousMode asynchronous = AsynchronousMode.Asynchronous)
        {
            if (node == null)
            {
                RefreshAll();
                return;
            }
            TreeItemHolderBase treeItemHolderBase = (TreeItemHolderBase)node.Tag;
            treeItemHolderBase.UpdateToNode(asynchronous);
            node.Expanded = false;
            try
            {
                // An ArgumentException while rebuilding is only logged. The node may then stay
                // collapsed without children.
                node.Nodes.Clear();
                treeItemHolderBase.PopulateChildNodesWithDynamicPlaceholder();
            }
            catch (ArgumentException ex)
            {
                LogCentral.Current.LogWarn("Ignoring error while RefreshNodeAndChildren.", ex);
            }
        }

        /// <summary>
        /// The nodes, the navigation list and the locator map are cleared together, so Locate does
        /// not return removed nodes. Listeners are then told that nothing is selected.
        /// </summary>
        public void Clear()
        {
            mainTreeView.Nodes.Clear();
            mainTreeView.ClearNavigationList();
            mainTreeView.TreeMapLocator.Clear();
            NotifySelectionChanged();
        }

        private void mainTreeView_NeedUpdateUI(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void mainTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            ExtendedTreeListControl extendedTreeListControl = (ExtendedTreeListControl)sender;
            // Only a plain right click counts, with no modifier keys and the tree in its regular
            // state. The hit test uses the current mouse position.
            if (e.Button != MouseButtons.Right || Control.ModifierKeys != Keys.None || extendedTreeListControl.State != TreeListState.Regular)
            {
                return;
            }
            Point pt = extendedTreeListControl.PointToClient(Control.MousePosition);
            TreeListHitInfo treeListHitInfo = extendedTreeListControl.CalcHitInfo(pt);
            switch (treeListHitInfo.HitInfoType)
            {
                case HitInfoType.Cell:
                case HitInfoType.Row:
                case HitInfoType.RowIndicator:
                case HitInfoType.RowPreview:
                case HitInfoType.RowFooter:
                    if (treeListHitInfo.Node != null)
                    {
                        UpdateUI();
                        if (!treeListHitInfo.Node.Selected)
                        {
                            mainTreeView.SelectOneNode(treeListHitInfo.Node);
                            UpdateUI();
                        }
                    }
                    break;
            }
            UpdateUI();
            MyTreeListNodeList selectedNodes = mainTreeView.SelectedNodes;
            // More than one selected node with multi-select on gives a menu over all their
            // holders. For example, three nodes give a collection of three.
            if (mainTreeView.OptionsSelection.MultiSelect && selectedNodes.Count > 1)
            {
                if (mainTreeView.CurrentSelectedType == TreeSelectionType.MultipleDifferent)
                {
                    TreeItemHolderBaseCollection treeItemHolderBaseCollection2 = new TreeItemHolderBaseCollection();
                    foreach (TreeListNode item2 in selectedNodes)
                    {
                        treeItemHolderBaseCollection2.Add((TreeItemHolderBase)item2.Tag);
                    }
                    treeItemHolderBaseCollection2.UpdateUI();
                    MultipleHeterogeneousTreePopupMenu multipleHeterogeneousTreePopupMenu2 = new MultipleHeterogeneousTreePopupMenu(mainTreeView.BarManager, treeItemHolderBaseCollection2);
                    multipleHeterogeneousTreePopupMenu2.CheckCreateMenuItems();
                    multipleHeterogeneousTreePopupMenu2.ShowPopup(Cursor.Position);
                }
                else
                {
                    TreeItemHolderBaseCollection treeItemHolderBaseCollection3 = new TreeItemHolderBaseCollection();
                    foreach (TreeListNode item3 in selectedNodes)
                    {
                        treeItemHolderBaseCollection3.Add((TreeItemHolderBase)item3.Tag);
                    }
                    treeItemHolderBaseCollection3.UpdateUI();
                    MultipleHeterogeneousTreePopupMenu multipleHeterogeneousTreePopupMenu3 = new MultipleHeterogeneousTreePopupMenu(mainTreeView.BarManager, treeItemHolderBaseCollection3);
                    multipleHeterogeneousTreePopupMenu3.CheckCreateMenuItems();
                    multipleHeterogeneousTreePopupMenu3.ShowPopup(Cursor.Position);
                }
            }
            else
            {
                // With one selected node or none, the first node's own popup menu is shown when
                // its Tag is set.
                TreeListNode treeListNode = ((selectedNodes.Count <= 0) ? null : selectedNodes[0]);
                object obj = ((treeListNode != null) ? treeListNode.Tag : null);
                if (obj != null)
                {
                    TreeItemHolderBase treeItemHolderBase = (TreeItemHolderBase)obj;
                    treeItemHolderBase.UpdateUI();
                    treeItemHolderBase.PopupMenu.ShowPopup(Cursor.Position);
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
        /// Double-click expanding is off, since DoubleClick is passed to the selected holder. The
        /// single-node drag mode here is replaced in InitiallyFillLists when a current user exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTreeView = new SybeNix.Main.Main.LeftTree.CoreMainTreeControlNew();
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
            this.mainTreeView.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.mainTreeView.OptionsBehavior.ImmediateEditor = false;
            this.mainTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mainTreeView.OptionsView.ShowColumns = false;
            this.mainTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.mainTreeView.OptionsView.ShowHorzLines = false;
            this.mainTreeView.OptionsView.ShowIndentAsRowStyle = true;
            this.mainTreeView.OptionsView.ShowIndicator = false;
            this.mainTreeView.OptionsView.ShowVertLines = false;
            this.mainTreeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedCell;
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.mainTreeView);
            this.Name = "MainTreeControlNew";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.Load += new System.EventHandler(this.mainTreeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
