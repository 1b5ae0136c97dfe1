/*
 * A WinForms user control that shows a test plan's planned test units as a tree of checkable
 * nodes, lets the user check, uncheck or invert them, and hands back the checked items as a
 * separate tree. Setting TestPlan rebuilds the tree right away and checks every node; otherwise
 * the tree is filled lazily, on the first SelectedItems access or from InitiallyFillLists when
 * AutoInitialize is on. Every change to the check states, from the buttons, from a rebuild or from
 * AfterCheckNode, ends by raising CheckChanged, and most UI events call UpdateUI to refresh the
 * buttons' enabled state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomButton;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;

namespace SybeNix.Main.UI.TestPlansAndRuns.PlannedTestUnits
{
    public class PlannedTestUnitSelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Created once, on the first populate outside design mode, and shared by the context of
        /// every tree item holder built afterwards.
        /// </summary>
        private BarManager _barManager;
        /// <summary>
        /// Read by populateRoot, which dereferences it, so any populate before a plan is assigned
        /// throws.
        /// </summary>
        private TestPlan _testPlan;
        /// <summary>
        /// Set by populateRoot after the nodes are added; ensureTreeFilled uses it to avoid
        /// rebuilding, and nothing here resets it.
        /// </summary>
        private bool _treeFilled;

        private IContainer components;
        private MySimpleButton buttonSelectInvert;
        private MySimpleButton buttonSelectNone;
        private MySimpleButton buttonSelectAll;
        private ExtendedTreeListControl testSuitsTreeView;
        private TreeListColumn treeListColumn1;
        private MySimpleButton buttonExpandAll;
        private MySimpleButton buttonCollapseAll;

        public PlannedTestUnitSelectControl()
        {
            InitializeComponent();

            // These defaults are only read when populateRoot builds its holder context, so
            // changing them later has no effect until the next rebuild.
            DisplayPlannedTestCases = true;
            DisplayPlannedTestCaseVariants = true;

            if (!DesignMode)
            {
                testSuitsTreeView.SelectImageList = UI.Main.LeftTree.TreeImages.TreeImageResourceHelper.GetMainImageList();
            }
        }

        /// <summary>
        /// Gets/Sets the TestPlan of which all PlannedTestUnits are displayed.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestPlan TestPlan
        {
            get { return _testPlan; }
            set
            {
                // The tree is rebuilt at once, which clears it, checks every node and raises
                // CheckChanged; a null value throws inside populateRoot.
                _testPlan = value;
                populateRoot();
            }
        }

        /// <summary>
        /// Gets/Sets whether PlannedTestCases should appear in the tree.
        /// </summary>
        [DefaultValue(true)]
        public bool DisplayPlannedTestCases { get; set; }

        /// <summary>
        /// Gets/Sets whether PlannedTestCaseVariants should appear in the tree.
        /// </summary>
        [DefaultValue(true)]
        public bool DisplayPlannedTestCaseVariants { get; set; }

        /// <summary>
        /// Number of checked items in the tree.
        /// </summary>
        public int CheckCount
        {
            get
            {
                return testSuitsTreeView.CheckedNodeCount;
            }
        }

        /// <summary>
        /// Number of checked PlannedTestCases in the select control.
        /// </summary>
        public int CheckTestCasesCount
        {
            get
            {
                // Walks every node in the tree, so the cost grows with the node count; only
                // checked nodes whose tag is a PlannedTestCaseTreeItemHolder count.
                int count = 0;
                testSuitsTreeView.NodesIterator.DoOperation(n =>
                {
                    if (n.Checked && n.Tag is PlannedTestCaseTreeItemHolder) count++;
                });
                return count;
            }
        }

        /// <summary>
        /// Gets or sets selected items.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Ralvenor.VoyagerLibrary.Common.Collections.ITree<PlannedTestUnitOrCaseOrVariantHolder> SelectedItems
        {
            get
            {
                if (DesignMode) return null;

                // Filling here means a first read returns every node, because populateRoot checks
                // them all.
                ensureTreeFilled();

                var tree = Ralvenor.VoyagerLibrary.Common.Collections.NodeTree<PlannedTestUnitOrCaseOrVariantHolder>.NewTree();
                // Starts the recursion at the tree's roots with no destination parent, so checked
                // top-level nodes become roots of the result.
                fetchSelectedItems(tree, null, testSuitsTreeView, null);
                return tree;
            }
            set
            {
                if (DesignMode) return;

                ensureTreeFilled();

                // Every node is first unchecked and then checked again if its tag holds an item of
                // the given tree. The value must not be null.
                testSuitsTreeView.NodesIterator.DoOperation(n =>
                {
                    n.Checked = false;
                    // Each node is compared against every item of the given tree, so the work is
                    // nodes times items; a match uses Equals on the holder's Item and the node's
                    // data value.
                    foreach (var item in value.All.Nodes)
                    {
                        if (n.Tag is TreeItemHolderBase holder && Equals(holder.Item, item.Data.Value))
                        {
                            n.Checked = true;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// In the checking code, when a PlannedTestCase is checked,
        /// its parent node is also checked. When a PlannedTestUnit is unchecked,
        /// its direct PlannedTestCases are also unchecked.
        /// </summary>
        [DefaultValue(false)]
        public bool MustHaveParentTestSuitForTestCase { get; set; }

        /// <summary>
        /// Gets/Sets whether the control initializes itself automatically when its parent form is opened.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoInitialize { get; set; }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Without AutoInitialize the tree stays empty until TestPlan is set or SelectedItems
            // is read.
            if (AutoInitialize)
            {
                ensureTreeFilled();
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            var total = testSuitsTreeView.TotalNodeCount;
            var selected = testSuitsTreeView.CheckedNodeCount;

            // For example, with 5 nodes of which 5 are checked, Select All is disabled while
            // Select None and Invert stay enabled; with no nodes, all three are disabled.
            buttonSelectAll.Enabled = (total > 0) && (selected < total);
            buttonSelectNone.Enabled = (total > 0) && (selected > 0);
            buttonSelectInvert.Enabled = (total > 0);
        }

        private void ensureTreeFilled()
        {
            if (_treeFilled) return;
            populateRoot();
        }

        private void populateRoot()
        {
            // Clearing first keeps a repeated TestPlan assignment from adding the roots a second
            // time.
            Clear();

            if (!DesignMode && _barManager == null)
            {
                // FindForm returns null if the control is not yet on a form, in which case the
                // manager has no form set.
                _barManager = new BarManager() { Form = FindForm() };
            }

            // The context carries the display flags to every holder created below.
            var tithCtx = new TreeItemHolderContext(_barManager)
                { DisplayTestCases = DisplayPlannedTestCases, DisplayTestCaseVariants = DisplayPlannedTestCaseVariants };

            var plannedSuits = _testPlan.TemplateRootPlannedTestUnits;
            // Only the plan's template root units become top-level nodes; their children come from
            // each holder's AddToTreeView.
            foreach (var suit in plannedSuits)
            {
                var node = new PlannedTestUnitTreeItemHolder(tithCtx)
                    { Item = suit };
                node.AddToTreeView(testSuitsTreeView);
            }

            // The first root is selected and expanded before ExpandAll opens the rest of the tree.
            if (testSuitsTreeView.Nodes.Count > 0)
            {
                var root = testSuitsTreeView.Nodes[0];
                testSuitsTreeView.SelectOneNode(root);
                root.Expanded = true;
            }
            _treeFilled = true;

            testSuitsTreeView.ExpandAll();
            // A fresh fill always starts with every node checked, and listeners are told so
            // through CheckChanged.
            setAllCheckState(CheckState.Checked);

            notifyCheckChanged();
        }

        public void Clear()
        {
            // Only the nodes are removed; _treeFilled keeps its value, so ensureTreeFilled will
            // not refill after a Clear.
            testSuitsTreeView.Nodes.Clear();
        }

        private void setAllCheckState(CheckState checkState)
        {
            // Only CheckState.Checked maps to true; any other state, Indeterminate included,
            // unchecks.
            testSuitsTreeView.NodesIterator.DoOperation(n => n.Checked = (checkState == CheckState.Checked));
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // The wait cursor disables the form's controls while every node is changed;
            // CheckChanged is raised after the using block, once they are enabled again.
            using (new WaitCursor(this, WaitCursorOption.EnableAndDisableAllControlsInSameForm))
            {
                setAllCheckState(CheckState.Checked);
                UpdateUI();
            }

            notifyCheckChanged();
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.EnableAndDisableAllControlsInSameForm))
            {
                setAllCheckState(CheckState.Unchecked);
                UpdateUI();
            }

            notifyCheckChanged();
        }

        /// <summary>
        /// Running count kept by AfterCheckNode, clamped so it never drops below zero.
        /// </summary>
        private int _checkCount;
        /// <summary>
        /// Guard so that check changes made while cascading do not start a second cascade if they
        /// raise AfterCheckNode again.
        /// </summary>
        private bool _insideTraverseAfterCheck;

        private void testSuitsTreeView_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Checked)
            {
                _checkCount++;
            }
            else
            {
                _checkCount--;
                _checkCount = Math.Max(0, _checkCount);
            }

            // Nested calls still adjust _checkCount and raise CheckChanged but skip the cascade
            // below.
            if (!_insideTraverseAfterCheck)
            {
                _insideTraverseAfterCheck = true;
                try
                {
                    // The node's new state is pushed onto the nodes under it through the iterator.
                    testSuitsTreeView.NodesIterator.DoLocalOperation(n => n.Checked = e.Node.Checked, e.Node.Nodes);

                    if (MustHaveParentTestSuitForTestCase)
                    {
                        if (e.Node.Checked)
                        {
                            if (e.Node.Tag is PlannedTestCaseTreeItemHolder)
                            {
                                // A checked test case forces its parent unit to be checked as
                                // well.
                                e.Node.ParentNode.Checked = true;
                            }
                        }
                        else
                        {
                            if (e.Node.Tag is PlannedTestUnitTreeItemHolder)
                            {
                                // Only direct children that are test cases are unchecked; deeper
                                // nodes are not visited by this loop.
                                foreach (TreeListNode childNode in e.Node.Nodes)
                                {
                                    if (childNode.Checked)
                                    {
                                        if (childNode.Tag is PlannedTestCaseTreeItemHolder)
                                        {
                                            childNode.Checked = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The finally block resets the guard even if the cascade throws, so later
                    // checks still cascade.
                    _insideTraverseAfterCheck = false;
                }
            }

            notifyCheckChanged();
            UpdateUI();
        }

        /// <summary>
        /// Occurs whenever a check or uncheck happens in the tree.
        /// </summary>
        public event EventHandler CheckChanged;

        private void notifyCheckChanged()
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null invocation.
            var handler = CheckChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies checked nodes into destination while keeping their relative nesting, one level of
        /// recursion per tree level. An unchecked node adds nothing, but its descendants are still
        /// visited and attach to the nearest checked ancestor: for A checked, B under A unchecked
        /// and C under B checked, the result is A with C as its child. Placeholder nodes for
        /// dynamic children that are not yet loaded are skipped, and a checked node's tag must be a
        /// TreeItemHolderBase or the cast throws.
        /// </summary>
        private static void fetchSelectedItems(
            Ralvenor.VoyagerLibrary.Common.Collections.ITree<PlannedTestUnitOrCaseOrVariantHolder> destination, INode<PlannedTestUnitOrCaseOrVariantHolder> parentDestinationNode,
            ExtendedTreeListControl source, TreeListNode parentSourceNode)
        {
            TreeListNodes nodes = (parentSourceNode == null) ? source.Nodes : parentSourceNode.Nodes;
            foreach (TreeListNode sourceNode in nodes)
            {
                if (source.IsDynamicChildPlaceholderNode(sourceNode)) continue;

                INode<PlannedTestUnitOrCaseOrVariantHolder> destinationNode;
                if (sourceNode.Checked)
                {
                    var holder = new PlannedTestUnitOrCaseOrVariantHolder(
                                                        ((TreeItemHolderBase)sourceNode.Tag).Item);
                    destinationNode = (parentDestinationNode == null) ? destination.AddChild(holder)
                                                                      : parentDestinationNode.AddChild(holder);
                }
                else
                {
                    destinationNode = parentDestinationNode;
                }

                fetchSelectedItems(destination, destinationNode,
                                               source, sourceNode);
            }
        }

        private void testSuitSelectControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Lists are filled before their items are copied to the controls and before the
                // buttons are refreshed.
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();

                var form = FindForm();
                // The Shown and FormClosing handlers are attached only if the control is already
                // on a form when it loads.
                if (form != null)
                {
                    form.Shown += new EventHandler(form_Shown);
                    form.FormClosing += testSuitSelectControl_FormClosing;
                }
            }
        }

        private void form_Shown(object sender, EventArgs e)
        {
            // Refreshes the buttons once the form is visible and the tree has its final node
            // counts.
            UpdateUI();
        }

        private void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tv = (TreeList)sender;
            // Only a plain right click on a tree that is not in an edit or drag state is handled.
            if ((e.Button == MouseButtons.Right) && (ModifierKeys == Keys.None) && (tv.State == TreeListState.Regular))
            {
                Point pt = tv.PointToClient(Control.MousePosition);
                TreeListHitInfo info = tv.CalcHitInfo(pt);
                if ((info.HitInfoType == HitInfoType.Cell) ||
                    (info.HitInfoType == HitInfoType.SelectImage) ||
                    (info.HitInfoType == HitInfoType.Row) ||
                    (info.HitInfoType == HitInfoType.StateImage) ||
                    (info.HitInfoType == HitInfoType.Button))
                {
                    if (info.Node != null)
                    {
                        // The clicked node becomes the only selection, so anything acting on the
                        // selection targets it.
                        testSuitsTreeView.SelectOneNode(info.Node);
                    }
                }

                // The buttons are refreshed even when the click hit no node.
                UpdateUI();
            }
        }

        void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonSelectInvert_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.EnableAndDisableAllControlsInSameForm))
            {
                // Each node is flipped on its own, so a checked parent with unchecked children
                // ends unchecked with checked children.
                testSuitsTreeView.NodesIterator.DoOperation(n => n.Checked = !n.Checked);
                UpdateUI();
            }

            notifyCheckChanged();
        }

        private void testSuitsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void testSuitsTreeView_ExpandDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
        {
            // The node's tag must be a TreeItemHolderBase; the holder itself loads the children
            // that replace the placeholder.
            TreeItemHolderBase tith = (TreeItemHolderBase)e.Node.Tag;
            tith.RefreshDynamicChildren();
        }

        private void buttonExpandAll_Click(object sender, EventArgs e)
        {
            // Expanding or collapsing changes no check states, so CheckChanged is not raised.
            testSuitsTreeView.ExpandAll();
        }

        private void buttonCollapseAll_Click(object sender, EventArgs e)
        {
            testSuitsTreeView.CollapseAll();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the buttons and the tree, applies their localized resources, and wires the click
        /// handlers and the tree's check, focus, selection, mouse and dynamic-children events to
        /// the handlers above; the single column shows the bound item's Name field.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PlannedTestUnitSelectControl));
            buttonSelectInvert = new MySimpleButton();
            buttonSelectNone = new MySimpleButton();
            buttonSelectAll = new MySimpleButton();
            testSuitsTreeView = new ExtendedTreeListControl();
            treeListColumn1 = new TreeListColumn();
            buttonExpandAll = new MySimpleButton();
            buttonCollapseAll = new MySimpleButton();
            ((ISupportInitialize)testSuitsTreeView).BeginInit();
            SuspendLayout();

            resources.ApplyResources(buttonSelectInvert, "buttonSelectInvert");
            buttonSelectInvert.Appearance.Font = (Font)resources.GetObject("buttonSelectInvert.Appearance.Font");
            buttonSelectInvert.Appearance.Options.UseFont = true;
            buttonSelectInvert.Name = "buttonSelectInvert";
            buttonSelectInvert.WantDrawFocusRectangle = true;
            buttonSelectInvert.Click += buttonSelectInvert_Click;

            resources.ApplyResources(buttonSelectNone, "buttonSelectNone");
            buttonSelectNone.Appearance.Font = (Font)resources.GetObject("buttonSelectNone.Appearance.Font");
            buttonSelectNone.Appearance.Options.UseFont = true;
            buttonSelectNone.Name = "buttonSelectNone";
            buttonSelectNone.WantDrawFocusRectangle = true;
            buttonSelectNone.Click += buttonSelectNone_Click;

            resources.ApplyResources(buttonSelectAll, "buttonSelectAll");
            buttonSelectAll.Appearance.Font = (Font)resources.GetObject("buttonSelectAll.Appearance.Font");
            buttonSelectAll.Appearance.Options.UseFont = true;
            buttonSelectAll.Name = "buttonSelectAll";
            buttonSelectAll.WantDrawFocusRectangle = true;
            buttonSelectAll.Click += buttonSelectAll_Click;

            resources.ApplyResources(testSuitsTreeView, "testSuitsTreeView");
            testSuitsTreeView.Columns.AddRange(new TreeListColumn[] { treeListColumn1 });
            testSuitsTreeView.Name = "testSuitsTreeView";
            testSuitsTreeView.OptionsBehavior.Editable = false;
            testSuitsTreeView.OptionsBehavior.ResizeNodes = false;
            testSuitsTreeView.OptionsMenu.EnableColumnMenu = false;
            testSuitsTreeView.OptionsMenu.EnableFooterMenu = false;
            testSuitsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            testSuitsTreeView.OptionsView.ShowCheckBoxes = true;
            testSuitsTreeView.OptionsView.ShowColumns = false;
            testSuitsTreeView.OptionsView.ShowFocusedFrame = false;
            testSuitsTreeView.OptionsView.ShowHorzLines = false;
            testSuitsTreeView.OptionsView.ShowIndicator = false;
            testSuitsTreeView.OptionsView.ShowVertLines = false;
            testSuitsTreeView.NeedUpdateUI += testSuitsTreeView_NeedUpdateUI;
            testSuitsTreeView.RefreshDynamicChildren += testSuitsTreeView_ExpandDynamicChildren;
            testSuitsTreeView.AfterCheckNode += testSuitsTreeView_AfterCheckNode;
            testSuitsTreeView.FocusedNodeChanged += testSuitsTreeView_FocusedNodeChanged;
            testSuitsTreeView.SelectionChanged += testSuitsTreeView_SelectionChanged;
            testSuitsTreeView.MouseUp += treeView_MouseUp;

            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "Name";
            treeListColumn1.Name = "treeListColumn1";

            resources.ApplyResources(buttonExpandAll, "buttonExpandAll");
            buttonExpandAll.Appearance.Font = (Font)resources.GetObject("buttonExpandAll.Appearance.Font");
            buttonExpandAll.Appearance.Options.UseFont = true;
            buttonExpandAll.Name = "buttonExpandAll";
            buttonExpandAll.WantDrawFocusRectangle = true;
            buttonExpandAll.Click += buttonExpandAll_Click;

            resources.ApplyResources(buttonCollapseAll, "buttonCollapseAll");
            buttonCollapseAll.Appearance.Font = (Font)resources.GetObject("buttonCollapseAll.Appearance.Font");
            buttonCollapseAll.Appearance.Options.UseFont = true;
            buttonCollapseAll.Name = "buttonCollapseAll";
            buttonCollapseAll.WantDrawFocusRectangle = true;
            buttonCollapseAll.Click += buttonCollapseAll_Click;

            Appearance.BackColor = (Color)resources.GetObject("PlannedTestUnitSelectControl.Appearance.BackColor");
            Appearance.Font = (Font)resources.GetObject("PlannedTestUnitSelectControl.Appearance.Font");
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(testSuitsTreeView);
            Controls.Add(buttonCollapseAll);
            Controls.Add(buttonExpandAll);
            Controls.Add(buttonSelectInvert);
            Controls.Add(buttonSelectNone);
            Controls.Add(buttonSelectAll);
            Name = "PlannedTestUnitSelectControl";
            Load += testSuitSelectControl_Load;
            ((ISupportInitialize)testSuitsTreeView).EndInit();
            ResumeLayout(false);
        }
    }
}
