// Stand-in for DevExpress XtraTreeList: a tree list over TreeView; each node shows the text of the visible columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList {
    public class TreeList : TreeView, ISupportInitialize {
        int nextId;
        int initializing;
        bool syncing;
        TreeListNode focusedNode;
        object selectImageList, stateImageList;

        public TreeList() {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this, true);
            NodesIterator = new TreeListNodesIterator(this);
            HideSelection = false;
            FullRowSelect = true;
            ShowLines = false;
            ViewInfo = CreateViewInfo();
            OptionsView.Changed += (s, e) => { if (initializing == 0) ApplyOptions(); };
        }

        internal TreeNodeCollection ViewRoots => base.Nodes;

        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public TreeListViewInfo ViewInfo { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// TreeLineStyle, ShowButtonMode and BorderStyle are only stored in this stub and never
        /// change how the tree looks, unlike DevExpress.
        /// </summary>
        public LineStyle TreeLineStyle { get; set; }
        public int TreeLevelWidth { get => Indent; set => Indent = Math.Max(1, value); }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        /// <summary>
        /// State is always Regular in this stub, unlike DevExpress, which reports states such as
        /// editing or node dragging.
        /// </summary>
        public TreeListState State => TreeListState.Regular;
        public BorderStyles BorderStyle { get; set; }
        public TreeListColumn FocusedColumn { get; set; }
        /// <summary>
        /// DataSource is only stored in this stub and never read, while DevExpress builds the nodes
        /// from the bound data.
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>An ImageList or an ImageCollection for the node images.</summary>
        public object SelectImageList {
            get => selectImageList;
            set { selectImageList = value; ImageList = ToImageList(value); }
        }

        public object StateImageList {
            get => stateImageList;
            set { stateImageList = value; base.StateImageList = ToImageList(value); }
        }

        static ImageList ToImageList(object images) => images as ImageList ?? (images as ImageCollection)?.ToImageList();

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public new event EventHandler SelectionChanged;
        public event NodeEventHandler AfterCheckNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event CellValueChangedEventHandler CellValueChanged;

        protected virtual TreeListViewInfo CreateViewInfo() => new TreeListViewInfo(this);
        protected virtual void OnLoaded() { }

        /// <summary>May stop a node from opening or closing; true lets it change.</summary>
        protected virtual bool OnBeforeChangeExpanded(TreeListNode node, bool newVal) {
            if (newVal) {
                var e = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, e);
                return e.CanExpand;
            }
            var c = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, c);
            return c.CanCollapse;
        }

        public void BeginInit() => initializing++;

        public void EndInit() {
            if (initializing > 0) initializing--;
            ApplyOptions();
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            ApplyOptions();
            OnLoaded();
        }

        void ApplyOptions() {
            if (CheckBoxes != OptionsView.ShowCheckBoxes) CheckBoxes = OptionsView.ShowCheckBoxes;
            ShowRootLines = OptionsView.ShowRoot;
            ShowPlusMinus = OptionsView.ShowButtons;
            if (Appearance.SelectedRow.Options.UseFont) Font = Appearance.SelectedRow.Font;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);

        /// <summary>Adds a node under the parent (or as a root); nodeData holds the values of the columns in order.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) {
            var owner = parentNode?.Nodes ?? Nodes;
            var node = new TreeListNode(nextId++, owner) { Tag = tag };
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValue(i, values[i]);
            owner.Add(node);
            return node;
        }

        internal void OnNodeAdded(TreeListNode node) => UpdateNodeText(node);

        internal void OnNodeRemoved(TreeListNode node) {
            Selection.Remove(node);
            if (focusedNode == node || (focusedNode != null && IsChildOf(focusedNode, node))) FocusedNode = null;
        }

        static bool IsChildOf(TreeListNode node, TreeListNode ancestor) {
            for (var p = node.ParentNode; p != null; p = p.ParentNode) if (p == ancestor) return true;
            return false;
        }

        IEnumerable<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        internal string GetDisplayText(TreeListNode node, TreeListColumn column) {
            var e = new GetNodeDisplayValueEventArgs(node, column, node.GetValue(column));
            GetNodeDisplayValue?.Invoke(this, e);
            return column.ColumnEdit?.GetDisplayText(e.Value) ?? column.Format.GetDisplayText(e.Value);
        }

        internal void UpdateNodeText(TreeListNode node) {
            var cols = VisibleColumns.ToList();
            if (cols.Count == 0 && Columns.Count > 0) cols.Add(Columns[0]);
            node.ViewNode.Text = string.Join("    ", cols.Select(c => GetDisplayText(node, c)).Where(t => t.Length > 0));
            // NodeCellStyle is raised once per node, for the first shown column, and only its font
            // and fore colour are applied; DevExpress raises it for every cell and uses the whole
            // appearance.
            if (NodeCellStyle != null && cols.Count > 0) {
                var e = new GetCustomNodeCellStyleEventArgs(node, cols[0], new AppearanceObject());
                NodeCellStyle(this, e);
                if (e.Appearance.Options.UseFont) node.ViewNode.NodeFont = e.Appearance.GetFont(Font);
                if (e.Appearance.Options.UseForeColor) node.ViewNode.ForeColor = e.Appearance.ForeColor;
            }
        }

        /// <summary>Shows the current values and order of all nodes again.</summary>
        public void RefreshDataSource() {
            foreach (var n in NodesIterator.All()) UpdateNodeText(n);
            SortIfNeeded();
        }

        public void LayoutChanged() => RefreshDataSource();
        /// <summary>
        /// BestFitColumns does nothing in this stub, unlike DevExpress, which resizes the columns
        /// to fit their content.
        /// </summary>
        public void BestFitColumns() { }
        public void BestFitColumns(bool applyAutoWidth) => BestFitColumns();

        public new void EndUpdate() {
            base.EndUpdate();
            SortIfNeeded();
        }

        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();

        public void DeleteNode(TreeListNode node) => node?.Owner.Remove(node);

        public TreeListNode FindNodeByID(int id) => NodesIterator.All().FirstOrDefault(n => n.Id == id);

        /// <summary>Moves a node (with its children) under another node, or to the roots when that is null.</summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode) => MoveNode(sourceNode, destinationNode, false);

        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode, bool modifySource) {
            if (sourceNode == null || sourceNode == destinationNode || (destinationNode != null && IsChildOf(destinationNode, sourceNode))) return false;
            var focused = focusedNode == sourceNode;
            syncing = true;
            sourceNode.Owner.Remove(sourceNode);
            (destinationNode?.Nodes ?? Nodes).Add(sourceNode);
            syncing = false;
            if (focused) FocusedNode = sourceNode;
            return true;
        }

        public void SetNodeIndex(TreeListNode node, int index) {
            var owner = node.Owner;
            var focused = focusedNode == node;
            syncing = true;
            owner.Remove(node);
            owner.Insert(Math.Max(0, Math.Min(index, owner.Count)), node);
            syncing = false;
            if (focused) FocusedNode = node;
        }

        public int GetNodeIndex(TreeListNode node) => node?.Index ?? -1;

        public void MakeNodeVisible(TreeListNode node) => node?.ViewNode.EnsureVisible();


        public TreeListNode FocusedNode {
            get => focusedNode;
            set {
                if (focusedNode == value) return;
                var old = focusedNode;
                focusedNode = value;
                syncing = true;
                SelectedNode = value?.ViewNode;
                syncing = false;
                if (!Selection.Contains(value) || Selection.Count > 1) Selection.Set(value);
                else ShowSelection();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }


        internal void OnSelectionChanged() {
            ShowSelection();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Colours the selected nodes other than the focused one, which the tree view shows itself.</summary>
        void ShowSelection() {
            foreach (var n in NodesIterator.All()) {
                var sel = Selection.Contains(n) && n != focusedNode;
                n.ViewNode.BackColor = sel ? SystemColors.Highlight : Color.Empty;
                if (sel || n.ViewNode.ForeColor == SystemColors.HighlightText) n.ViewNode.ForeColor = sel ? SystemColors.HighlightText : Color.Empty;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point point) {
            var info = new TreeListHitInfo();
            var hit = HitTest(point);
            info.Node = hit.Node?.Tag as TreeListNode;
            switch (hit.Location) {
                case TreeViewHitTestLocations.Label: info.HitInfoType = HitInfoType.Cell; break;
                case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
                case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
                case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
                case TreeViewHitTestLocations.Indent: info.HitInfoType = HitInfoType.RowIndent; break;
                case TreeViewHitTestLocations.RightOfLabel: info.HitInfoType = HitInfoType.Row; break;
                default: info.HitInfoType = info.Node != null ? HitInfoType.Row : HitInfoType.Empty; break;
            }
            // Column is always the first visible column in this stub, not the column under the
            // point as in DevExpress.
            info.Column = Columns.FirstOrDefault(c => c.Visible);
            return info;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
            base.OnBeforeExpand(e);
            if (e.Node.Tag is TreeListNode n && !OnBeforeChangeExpanded(n, true)) e.Cancel = true;
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e) {
            base.OnBeforeCollapse(e);
            if (e.Node.Tag is TreeListNode n && !OnBeforeChangeExpanded(n, false)) e.Cancel = true;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); if (e.Node.Tag is TreeListNode n) AfterExpand?.Invoke(this, new NodeEventArgs(n)); }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); if (e.Node.Tag is TreeListNode n) AfterCollapse?.Invoke(this, new NodeEventArgs(n)); }
        /// <summary>AfterCheckNode is raised, as in DevExpress, only for a check changed by the user (mouse or keyboard), not for Checked set in code.</summary>
        protected override void OnAfterCheck(TreeViewEventArgs e) { base.OnAfterCheck(e); if (e.Action != TreeViewAction.Unknown && e.Node.Tag is TreeListNode n) AfterCheckNode?.Invoke(this, new NodeEventArgs(n)); }

        protected override void OnAfterSelect(TreeViewEventArgs e) {
            base.OnAfterSelect(e);
            if (syncing) return;
            var node = e.Node?.Tag as TreeListNode;
            if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0 && node != null) {
                var old = focusedNode;
                focusedNode = node;
                Selection.AddRemove(node);
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            }
            else FocusedNode = node;
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && HitTest(e.Location).Node is TreeNode tn && tn.Tag is TreeListNode n && !Selection.Contains(n)) FocusedNode = n;
            base.OnMouseDown(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e) {
            base.OnItemDrag(e);
            if (OptionsDragAndDrop.DragNodesMode != DragNodesMode.None || OptionsBehavior.DragNodes)
                DoDragDrop(e.Item is TreeNode tn && tn.Tag is TreeListNode n ? n : e.Item, DragDropEffects.Move | DragDropEffects.Copy);
        }

        /// <summary>
        /// In this stub sorting happens only through RefreshDataSource, LayoutChanged and
        /// EndUpdate, while DevExpress sorts again by itself when a column's sort order changes.
        /// </summary>
        void SortIfNeeded() {
            if (!Columns.Any(c => c.SortOrder != SortOrder.None)) return;
            TreeViewNodeSorter = new NodeComparer(this);
            TreeViewNodeSorter = null;
            Sorted = false;
        }

        internal int CompareNodes(TreeListNode a, TreeListNode b) {
            // In this stub only the first sort column decides, and ties are not broken by later
            // sort columns as in DevExpress. Values are compared as text, ignoring case, so 10
            // sorts before 9.
            var column = Columns.Where(c => c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex).FirstOrDefault();
            if (column == null) return a.Index.CompareTo(b.Index);
            var e = new CompareNodeValuesEventArgs(a, b, a.GetValue(column), b.GetValue(column), column, column.SortOrder);
            if (column.SortMode == ColumnSortMode.Custom && CompareNodeValues != null) CompareNodeValues(this, e);
            else e.Result = string.Compare(Convert.ToString(e.NodeValue1), Convert.ToString(e.NodeValue2), StringComparison.CurrentCultureIgnoreCase);
            return column.SortOrder == SortOrder.Descending ? -e.Result : e.Result;
        }

        internal int RaiseCalcNodeDragImageIndex(TreeListNode node, int result) {
            var e = new CalcNodeDragImageIndexEventArgs(node, result);
            CalcNodeDragImageIndex?.Invoke(this, e);
            return e.Result;
        }

        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));

        class NodeComparer : IComparer {
            readonly TreeList owner;
            public NodeComparer(TreeList owner) { this.owner = owner; }
            public int Compare(object x, object y) => (x as TreeNode)?.Tag is TreeListNode a && (y as TreeNode)?.Tag is TreeListNode b ? owner.CompareNodes(a, b) : 0;
        }
    }
}
