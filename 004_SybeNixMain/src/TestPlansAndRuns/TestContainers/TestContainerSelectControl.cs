/*
 * A WinForms user control that lists test containers, and optionally test plans, as a checkbox
 * tree so a caller can pick one or several of them. Initialize stores an excluded container, a
 * type mask, the plan mode and the selection mode, then rebuilds the tree; with AutoInitialize
 * set, InitiallyFillLists fills it on first load instead. The same filter (excluded ID, type mask,
 * plan mode) is applied to root items in populateRoot and in tih_WantAddItem, which handles each
 * holder's WantAddItem event. In single-select mode the check, focus and selection events all go
 * through ensureOneChecked. Callers read SelectedItem for the first selected node or
 * GetSelectedItems for every checked node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using ExtendedControlsLibrary.Skinning.CustomButton;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.TestPlansAndRuns.TestContainers
{
    public class TestContainerSelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Created in populateRoot on the first non-design rebuild, bound to the parent form, and
        /// reused by every later rebuild through the holder context.
        /// </summary>
        private DevExpress.XtraBars.BarManager _barManager;

        /// <summary>
        /// Compared by ID only; null means no container is excluded.
        /// </summary>
        private TestContainer _ignoreTestContainer;
        /// <summary>
        /// Flags mask: a container passes when its type shares at least one bit with this mask.
        /// </summary>
        private TestContainerTypes _allowedPackageTypes = TestContainerTypes.TestContainer;

        /// <summary>
        /// Re-entrancy guard: unchecking nodes inside ensureOneChecked can raise AfterCheckNode,
        /// which would call ensureOneChecked again.
        /// </summary>
        private bool _insideOneChecked;

        private SelectionHandling _selectionHandling;

        public bool ShowProjectRootNode { get; set; }

        private TestPlanHandling _testPlanHandling;
        /// <summary>
        /// Set at the end of populateRoot so that ensureTreeFilled rebuilds only when no fill has
        /// happened yet.
        /// </summary>
        private bool _treeFilled = false;

        private IContainer components;
        private ExtendedTreeListControl testContainersTreeView;
        private TreeListColumn treeListColumn1;
        private MySimpleButton buttonExpandAll;
        private MySimpleButton buttonCollapseAll;
        private MySimpleButton buttonSelectAll;
        private MySimpleButton buttonSelectNone;

        public TestContainerSelectControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                testContainersTreeView.SelectImageList =
                    SybeNix.Main.Main.LeftTree.TreeImages.TreeImageResourceHelper.GetMainImageList();
            }
        }

        /// <summary>
        /// Counts checked nodes, which can differ from the selected nodes that SelectedItem reads.
        /// </summary>
        public int CheckCount
        {
            get
            {
                return testContainersTreeView.CheckedNodeCount;
            }
        }

        /// <summary>
        /// Hidden from the designer and returns null in design mode. It fills the tree on first
        /// access, then returns the Item of the first selected node's holder. The result is null
        /// when nothing is selected or the node's Tag is not a TreeItemHolderBase.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DBObjectBase SelectedItem
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }

                ensureTreeFilled();

                var selectedNodes = testContainersTreeView.SelectedNodes;
                var selectedNode = selectedNodes.Count <= 0 ? null : selectedNodes[0];

                var selectedNodeTag = selectedNode?.Tag;

                var testContainerTreeItemHolder = selectedNodeTag as TreeItemHolderBase;

                var selectedContainer = testContainerTreeItemHolder?.Item;

                return selectedContainer;
            }
        }

        [DefaultValue(false)]
        public bool AutoInitialize { get; set; }

        /// <summary>
        /// The fields are stored before populateRoot because both populateRoot and tih_WantAddItem
        /// read them. The tree is rebuilt even if it was already filled, and the Select All/None
        /// buttons are shown only for MultiSelect.
        /// </summary>
        public void Initialize(TestContainer ignoreTestContainer, TestContainerTypes allowedPackageTypes,
            TestPlanHandling testPlanHandling, SelectionHandling selectionHandling)
        {
            _ignoreTestContainer = ignoreTestContainer;
            _allowedPackageTypes = allowedPackageTypes;
            _testPlanHandling = testPlanHandling;
            _selectionHandling = selectionHandling;

            populateRoot();

            buttonSelectAll.Visible = _selectionHandling == SelectionHandling.MultiSelect;
            buttonSelectNone.Visible = _selectionHandling == SelectionHandling.MultiSelect;

            updateSelectAllNoneUI();
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // We need these
            if (AutoInitialize)
            {
                // Without AutoInitialize the tree stays empty until Initialize runs or
                // SelectedItem is read.
                ensureTreeFilled();
            }
        }

        private void ensureTreeFilled()
        {
            if (!_treeFilled)
            {
                populateRoot();
            }
        }

        /// <summary>
        /// Clears the tree, then builds one shared context that turns off popups, double-click and
        /// automatic children. With ShowProjectRootNode a single project root is added. Otherwise
        /// each allowed container becomes a root, followed by the test plans if they are shown.
        /// Every holder gets the WantAddItem filter.
        /// </summary>
        private void populateRoot()
        {
            Clear();

            // FindForm returns null while the control has no parent form, in which case the bar
            // manager is created with no Form.
            if (!DesignMode && _barManager == null)
            {
                _barManager = new DevExpress.XtraBars.BarManager
                {
                    Form = FindForm()
                };
            }

            var treeItemHolderContext = new TreeItemHolderContext(_barManager)
                                            {
                                                AllowPopupMenus = false,
                                                AllowDoubleClick = false,
                                                DisplayTestContainerChildren = false,
                                                DisplayTestPlanChildren = false
                                            };

            if (ShowProjectRootNode)
            {
                // A bit strange, but easier to read
                var rootTreeItemHolder = new TestPlanRootTreeItemHolder(treeItemHolderContext);
                rootTreeItemHolder.WantAddItem += tih_WantAddItem;
                rootTreeItemHolder.AddToTreeViewAsRoot(testContainersTreeView);
                // In this branch the exclusion and type rules are not applied at root level; they
                // act only through the WantAddItem handler.
                testContainersTreeView.SelectOneNode(testContainersTreeView.Nodes[0]);
            }
            else
            {
                // TestContainers

                IEnumerable<TestContainer> testContainersToPopulateWith =
                    TestPlanRootTreeItemHolder.GetTestContainersToPopulateWith();

                foreach (var testContainer in testContainersToPopulateWith)
                {
                    // do not add ignore-test-container

                    if (_ignoreTestContainer != null && _ignoreTestContainer.ID == testContainer.ID)
                    {
                        // Not in this list
                        continue;
                    }

                    // Example: if the mask holds only the TestContainer bit, a container whose
                    // type lacks that bit gives None and is skipped.
                    if ((testContainer.TestContainerType & _allowedPackageTypes) != TestContainerTypes.None)
                    {
                        var testContainerTreeItemHolder = new TestContainerTreeItemHolder(treeItemHolderContext)
                                                              {
                                                                  Item = testContainer
                                                              };

                        testContainerTreeItemHolder.WantAddItem += tih_WantAddItem;
                        testContainerTreeItemHolder.AddToTreeViewAsRoot(testContainersTreeView);
                    }
                }

                if (_testPlanHandling == TestPlanHandling.ShowTestPlans)
                {
                    var testPlansToPopulateWith = TestPlanRootTreeItemHolder.GetTestPlansToPopulateWith();

                    foreach (var testPlan in testPlansToPopulateWith)
                    {
                        var testPlanTreeItemHolder = new TestPlanTreeItemHolder(treeItemHolderContext) {Item = testPlan};

                        testPlanTreeItemHolder.WantAddItem += tih_WantAddItem;
                        testPlanTreeItemHolder.AddToTreeViewAsRoot(testContainersTreeView);
                    }
                }

                // Selecting the first root gives SelectedItem a value right away. On an empty list
                // nothing is selected.
                if (testContainersTreeView.Nodes.Count > 0)
                {
                    testContainersTreeView.SelectOneNode(testContainersTreeView.Nodes[0]);
                }
            }
            _treeFilled = true;
        }

        /// <summary>
        /// Non-container items pass only when test plans are shown, the item is a TestPlan, and
        /// userState is not the string "test-template". A container passes when it is not the
        /// excluded one and shares a bit with the allowed mask, which is the same rule populateRoot
        /// applies to roots.
        /// </summary>
        private bool tih_WantAddItem(DBObjectBase item, object userState)
        {
            var testContainer = item as TestContainer;
            if (testContainer == null)
            {
                // Test plans
                if (_testPlanHandling == TestPlanHandling.ShowTestPlans)
                {
                    var asString = userState as string;
                    // A null or non-string userState counts as "not a template", so the plan
                    // passes.
                    bool temp = item is TestPlan && (asString == null || asString != "test-template");
                    return temp;
                }
                return false;
            }

            return (_ignoreTestContainer == null || _ignoreTestContainer.ID != testContainer.ID) &&
                   (testContainer.TestContainerType & _allowedPackageTypes) != 0;
        }

        public void Clear()
        {
            testContainersTreeView.Nodes.Clear();
        }

        private void testSuitsTreeView_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Focus moves to the node just checked so that ensureOneChecked keeps that node rather
            // than unchecking it.
            testContainersTreeView.FocusedNode = e.Node;

            ensureOneChecked();

            notifyCheckChanged();

            UpdateUI();
        }

        /// <summary>
        /// Only in SingleSelect mode: walks every node and unchecks any node that is neither the
        /// focused node nor the first selected node.
        /// </summary>
        private void ensureOneChecked()
        {
            if (!_insideOneChecked && _selectionHandling == SelectionHandling.SingleSelect)
            {
                _insideOneChecked = true;

                var selectedNodes = testContainersTreeView.SelectedNodes;
                TreeListNode selectedNode = selectedNodes.Count <= 0 ? null : selectedNodes[0];
                TreeListNode focusedNode = testContainersTreeView.FocusedNode;

                testContainersTreeView.NodesIterator.DoOperation(
                    n =>
                        {
                            // one-node must be focusedNode

                            if (focusedNode == null || focusedNode != n)
                            {
                                // .. or is already selected
                                if (selectedNode == null || selectedNode != n)
                                {
                                    // then uncheck
                                    n.Checked = false;
                                }
                            }
                        });

                // Cleared only after the walk, so the nested AfterCheckNode calls raised by the
                // unchecking return early.
                _insideOneChecked = false;
            }
        }

        public event EventHandler CheckChanged;

        private void notifyCheckChanged()
        {
            // The handler is copied to a local so it cannot change between the null check and the
            // call.
            var handler = CheckChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            // Keeps the Select All/None button states in step with every check change.
            updateSelectAllNoneUI();
        }

        private void updateSelectAllNoneUI()
        {
            // Example: 3 of 5 nodes checked enables both buttons; 5 of 5 disables Select All; 0
            // disables Select None. In SingleSelect the buttons are hidden and left untouched.
            if (_selectionHandling == SelectionHandling.MultiSelect)
            {
                int checkedCount = testContainersTreeView.CheckedNodeCount;
                int totalCount = testContainersTreeView.TotalNodeCount;

                buttonSelectAll.Enabled = checkedCount < totalCount;
                buttonSelectNone.Enabled = checkedCount > 0;
            }
        }

        /// <summary>
        /// Returns the items of checked nodes, not selected ones. Nodes whose Tag is not a
        /// TreeItemHolderBase are skipped.
        /// </summary>
        public DBObjectBase[] GetSelectedItems()
        {
            var checkedItems = testContainersTreeView.CheckedNodes.Cast<TreeListNode>().Select(node => node.Tag).
                OfType<TreeItemHolderBase>().Select(tih => tih.Item);

            return checkedItems.ToArray();
        }

        private void testSuitSelectControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Fills the lists, then pushes item data and UI state. The form's Shown event is
                // hooked so UpdateUI runs again once the form is visible.
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
                var formFromControl = FindForm();

                if (formFromControl != null)
                {
                    formFromControl.Shown += form_Shown;
                }
            }
        }

        private void form_Shown(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = (TreeList) sender;
            // Acts only on a right click with no modifier keys while the tree is in its regular
            // state, not while it is in another interaction.
            if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None &&
                treeList.State == TreeListState.Regular)
            {
                Point pt = treeList.PointToClient(MousePosition);
                TreeListHitInfo hi = treeList.CalcHitInfo(pt);

                if (hi.HitInfoType == HitInfoType.RowIndent ||
                    hi.HitInfoType == HitInfoType.SelectImage ||
                    hi.HitInfoType == HitInfoType.Cell ||
                    hi.HitInfoType == HitInfoType.RowPreview ||
                    hi.HitInfoType == HitInfoType.RowFooter)
                {
                    if (hi.Node != null)
                    {
                        // Selecting the node under the cursor also checks it, through the
                        // SelectionChanged handler.
                        testContainersTreeView.SelectOneNode(hi.Node);
                    }
                }
                UpdateUI();
            }
        }

        private void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void testSuitsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            // The first selected node becomes checked, so selection and check state stay together
            // in single-select mode.
            var selectedNodes = testContainersTreeView.SelectedNodes;
            TreeListNode selectedNode = selectedNodes.Count <= 0 ? null : selectedNodes[0];
            if (selectedNode != null)
            {
                selectedNode.Checked = true;
            }

            ensureOneChecked();

            UpdateUI();
        }

        private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The focused node becomes checked before ensureOneChecked runs, so it is the node
            // that stays checked.
            if (e.Node != null)
            {
                e.Node.Checked = true;
            }
            ensureOneChecked();

            UpdateUI();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Expand and collapse are only useful when the tree has at least one root.
            buttonExpandAll.Enabled = buttonCollapseAll.Enabled = testContainersTreeView.Nodes.Count > 0;
        }

        /// <summary>
        /// Children are loaded when a node expands. Every node's Tag must be a TreeItemHolderBase,
        /// or the cast throws.
        /// </summary>
        private void testSuitsTreeView_ExpandDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
        {
            // lazy
            ((TreeItemHolderBase) e.Node.Tag).RefreshDynamicChildren();
        }

        private void buttonExpandAll_Click(object sender, EventArgs e)
        {
            testContainersTreeView.ExpandAll();
        }

        private void buttonCollapseAll_Click(object sender, EventArgs e)
        {
            testContainersTreeView.CollapseAll();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every node at every depth, then refreshes the button states directly.
            testContainersTreeView.SetAllNodesDeepFlatCheck(true);
            updateSelectAllNoneUI();
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            testContainersTreeView.SetAllNodesDeepFlatCheck(false);
            updateSelectAllNoneUI();
        }

        public void ExpandRootNode()
        {
            // Acts on the first root only, and does nothing on an empty tree or an already
            // expanded root.
            if (testContainersTreeView.Nodes.Count > 0 && !testContainersTreeView.Nodes[0].Expanded)
            {
                testContainersTreeView.Nodes[0].Expanded = true;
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
        /// Builds the tree and buttons from resources and wires the tree's check, focus, selection,
        /// mouse and lazy-children events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TestContainerSelectControl));
            testContainersTreeView = new ExtendedTreeListControl();
            treeListColumn1 = new TreeListColumn();
            buttonExpandAll = new MySimpleButton();
            buttonCollapseAll = new MySimpleButton();
            buttonSelectAll = new MySimpleButton();
            buttonSelectNone = new MySimpleButton();
            ((ISupportInitialize) testContainersTreeView).BeginInit();
            SuspendLayout();
            // 
            // testContainersTreeView
            // 
            resources.ApplyResources(testContainersTreeView, "testContainersTreeView");
            testContainersTreeView.Appearance.HideSelectionRow.BackColor =
                (Color) resources.GetObject("testContainersTreeView.Appearance.HideSelectionRow.BackColor");
            testContainersTreeView.Appearance.HideSelectionRow.BackColor2 =
                (Color) resources.GetObject("testContainersTreeView.Appearance.HideSelectionRow.BackColor2");
            testContainersTreeView.Appearance.SelectedRow.BackColor =
                (Color) resources.GetObject("testContainersTreeView.Appearance.SelectedRow.BackColor");
            testContainersTreeView.Appearance.SelectedRow.BackColor2 =
                (Color) resources.GetObject("testContainersTreeView.Appearance.SelectedRow.BackColor2");
            testContainersTreeView.Columns.AddRange(new[] {treeListColumn1});
            testContainersTreeView.Name = "testContainersTreeView";
            testContainersTreeView.OptionsBehavior.Editable = false;
            testContainersTreeView.OptionsBehavior.ResizeNodes = false;
            testContainersTreeView.OptionsMenu.EnableColumnMenu = false;
            testContainersTreeView.OptionsMenu.EnableFooterMenu = false;
            testContainersTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            testContainersTreeView.OptionsView.ShowCheckBoxes = true;
            testContainersTreeView.OptionsView.ShowColumns = false;
            testContainersTreeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            testContainersTreeView.OptionsView.ShowHorzLines = false;
            testContainersTreeView.OptionsView.ShowIndicator = false;
            testContainersTreeView.OptionsView.ShowVertLines = false;
            testContainersTreeView.NeedUpdateUI += testSuitsTreeView_NeedUpdateUI;
            testContainersTreeView.RefreshDynamicChildren += testSuitsTreeView_ExpandDynamicChildren;
            testContainersTreeView.AfterCheckNode += testSuitsTreeView_AfterCheckNode;
            testContainersTreeView.FocusedNodeChanged += testSuitsTreeView_FocusedNodeChanged;
            testContainersTreeView.SelectionChanged += testSuitsTreeView_SelectionChanged;
            testContainersTreeView.MouseUp += treeView_MouseUp;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "Name";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // buttonExpandAll
            // 
            resources.ApplyResources(buttonExpandAll, "buttonExpandAll");
            buttonExpandAll.Appearance.Font = (Font) resources.GetObject("buttonExpandAll.Appearance.Font");
            buttonExpandAll.Appearance.Options.UseFont = true;
            buttonExpandAll.Name = "buttonExpandAll";
            buttonExpandAll.WantDrawFocusRectangle = true;
            buttonExpandAll.Click += buttonExpandAll_Click;
            // 
            // buttonCollapseAll
            // 
            resources.ApplyResources(buttonCollapseAll, "buttonCollapseAll");
            buttonCollapseAll.Appearance.Font = (Font) resources.GetObject("buttonCollapseAll.Appearance.Font");
            buttonCollapseAll.Appearance.Options.UseFont = true;
            buttonCollapseAll.Name = "buttonCollapseAll";
            buttonCollapseAll.WantDrawFocusRectangle = true;
            buttonCollapseAll.Click += buttonCollapseAll_Click;
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(buttonSelectAll, "buttonSelectAll");
            buttonSelectAll.Appearance.Font = (Font) resources.GetObject("buttonSelectAll.Appearance.Font");
            buttonSelectAll.Appearance.Options.UseFont = true;
            buttonSelectAll.Name = "buttonSelectAll";
            buttonSelectAll.WantDrawFocusRectangle = true;
            buttonSelectAll.Click += buttonSelectAll_Click;
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(buttonSelectNone, "buttonSelectNone");
            buttonSelectNone.Appearance.Font = (Font) resources.GetObject("buttonSelectNone.Appearance.Font");
            buttonSelectNone.Appearance.Options.UseFont = true;
            buttonSelectNone.Name = "buttonSelectNone";
            buttonSelectNone.WantDrawFocusRectangle = true;
            buttonSelectNone.Click += buttonSelectNone_Click;
            // 
            // TestContainerSelectControl
            // 
            Appearance.BackColor = (Color) resources.GetObject("TestContainerSelectControl.Appearance.BackColor");
            Appearance.Font = (Font) resources.GetObject("TestContainerSelectControl.Appearance.Font");
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(testContainersTreeView);
            Controls.Add(buttonCollapseAll);
            Controls.Add(buttonSelectNone);
            Controls.Add(buttonSelectAll);
            Controls.Add(buttonExpandAll);
            Name = "TestContainerSelectControl";
            resources.ApplyResources(this, "$this");
            Load += testSuitSelectControl_Load;
            ((ISupportInitialize) testContainersTreeView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Chooses between keeping one checked node (with the Select All/None buttons hidden) and
        /// allowing many checked nodes.
        /// </summary>
        public enum SelectionHandling
        {
            SingleSelect,
            MultiSelect
        }

        /// <summary>
        /// Controls whether test plans are added as roots and accepted by the WantAddItem filter.
        /// </summary>
        public enum TestPlanHandling
        {
            HideTestPlans,
            ShowTestPlans
        }
    }
}
