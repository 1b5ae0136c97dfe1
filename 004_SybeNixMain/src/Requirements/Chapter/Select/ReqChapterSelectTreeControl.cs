/*
 * Shows the current project's requirement documents as a tree in which the user picks a
 * requirement chapter, and reports the pick through SelectedItem, CheckCount and the
 * SelectionChanged event. The tree is filled lazily by populateRoot: on the first read or write of
 * SelectedItem, in InitiallyFillLists when AutoInitialize is set, or unconditionally through
 * Initialize with another project. On Load, outside the designer, the control runs the base fill
 * and UI steps and hooks the parent form's Shown event to refresh the UI. Focus and selection
 * changes in the tree both raise SelectionChanged and refresh the UI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomUserControl;
using ZetaLongPaths;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

// ReSharper disable LocalizableElement

namespace SybeNix.Main.Requirements.Chapter.Select
    {
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public class ReqChapterSelectTreeControl : ExtendedUserControlBase, IReqChapterSelectControl
        {
        /// <summary>
        /// Created once on the first populate outside the designer and bound to the hosting form,
        /// then shared through the holder context.
        /// </summary>
        private BarManager _barManager;
        /// <summary>
        /// Taken from the host's current project in the constructor, and replaced by Initialize.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Set after each populate. Clear does not reset it, so after Clear the tree stays empty
        /// until Initialize is called.
        /// </summary>
        private bool _treeFilled;
        private IContainer components;
        private ExtendedTreeListControl testSuitsTreeView;
        private TreeListColumn treeListColumn1;

        public ReqChapterSelectTreeControl()
            {
            InitializeComponent();
            if (!DesignMode)
                {
                _project = AppHost.MainHost.Current.CurrentProject;
                testSuitsTreeView.SelectImageList = Main.LeftTree.TreeImages.TreeImageResourceHelper.GetMainImageList();
                }
            // The DefaultValue attribute does not assign a value, so the constructor sets the
            // matching true here.
            DisplayReqChapters = true;
            }

        [DefaultValue(true)]
        public bool DisplayReqChapters { get; set; }

        public int CheckCount
            {
            get
                {
                // Returns 1 only for exactly one selected node holding a ReqChapter. A selected
                // document node, several selected nodes or an unfilled tree give 0.
                if (testSuitsTreeView.SelectedNodes.Count == 1 && ((TreeItemHolderBase)testSuitsTreeView.SelectedNodes[0].Tag).Item is ReqChapter)
                    return 1;

                return 0;
                }
            }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReqChapterHolder SelectedItem
            {
            get
                {
                if (DesignMode)
                    return null;

                ensureTreeFilled();
                if (testSuitsTreeView.SelectedNodes.Count > 0)
                    {
                    // Only the first selected node counts. A non-chapter item gives null, and each
                    // read wraps the chapter in a new holder.
                    var item = ((TreeItemHolderBase)testSuitsTreeView.SelectedNodes[0].Tag).Item as ReqChapter;
                    return item != null
                        ? new ReqChapterHolder(item)
                        : null;
                    }

                return null;
                }
            set
                {
                if (!DesignMode)
                    {
                    // A null value leaves every node's check state as it is.
                    if (value != null)
                        {
                        ensureTreeFilled();
                        testSuitsTreeView.Traverse(traverseInfo =>
                        {
                            // Checks the node whose item equals the given chapter and unchecks
                            // every other node. It changes check marks, not the selection.
                            traverseInfo.Node.Checked = Equals(((TreeItemHolderBase)traverseInfo.Node.Tag).Item, value.ReqChapter);
                            // Continue makes the traversal visit the whole tree.
                            traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                        });
                        }
                    }
                }
            }

        [DefaultValue(false)]
        public bool AutoInitialize { get; set; }

        public override void InitiallyFillLists()
            {
            base.InitiallyFillLists();
            if (AutoInitialize)
                ensureTreeFilled();
            }

        private void ensureTreeFilled()
            {
            if (!_treeFilled)
                populateRoot();
            }

        private void populateRoot()
            {
            // Clearing first also raises SelectionChanged, so listeners see the empty state before
            // the rebuild.
            Clear();
            // In the designer the bar manager stays null and the context is built without one.
            if (!DesignMode && _barManager == null)
                _barManager = new BarManager { Form = FindForm() };
            var treeItemHolderContext = new TreeItemHolderContext(_barManager) { DisplayReqChapters = DisplayReqChapters };
            ReqDocumentCollection reqDocuments = _project.RequirementsManager.GetAllReqDocuments();
            User user = _project.Settings.CurrentUser;
            var controller = new ReqDocumentTreeController(_project, user);
            foreach (ReqDocument doc in reqDocuments)
                {
                // Only documents that the controller lets the current user view become root nodes,
                // each wrapped in its own holder.
                if (controller.CanViewDocument(doc))
                    new ReqDocumentTreeItemHolder(treeItemHolderContext) { Item = doc }.AddToTreeViewAsRoot(testSuitsTreeView);
                }

            // Selecting and expanding the first root gives the control an initial selection and
            // shows its chapters.
            if (testSuitsTreeView.Nodes.Count > 0)
                {
                TreeListNode firstNode = testSuitsTreeView.Nodes[0];
                testSuitsTreeView.SelectOneNode(firstNode);
                firstNode.Expanded = true;
                }

            _treeFilled = true;
            }

        public void Clear()
            {
            testSuitsTreeView.Nodes.Clear();
            notifySelectionChanged();
            }

        public event EventHandler SelectionChanged;

        private void notifySelectionChanged()
            {
            // Copying to a local keeps a handler removed between the check and the call from
            // causing a null invocation.
            EventHandler eh = SelectionChanged;
            if (eh != null)
                eh(this, EventArgs.Empty);
            }

        private void testSuitSelectControl_Load(object sender, EventArgs e)
            {
            if (!DesignMode)
                {
                InitiallyFillLists();
                FillItemToControls();
                UpdateUI();
                Form form = FindForm();
                if (form != null)
                    {
                    // The Shown hook refreshes the UI once the form is visible. The FormClosing
                    // handler is empty.
                    form.Shown += form_Shown;
                    form.FormClosing += testSuitSelectControl_FormClosing;
                    }
                }
            }

        private void form_Shown(object sender, EventArgs e)
            {
            UpdateUI();
            }

        private void testSuitSelectControl_FormClosing(object sender, FormClosingEventArgs e)
            {
            }

        #region testSuitsTreeView

        private void testSuitsTreeView_MouseClick(object sender, MouseEventArgs e)
            {
            if (e.Button == MouseButtons.Right)
                {
                // A right click moves the selection to the node under the pointer, so later
                // actions apply to that node.
                TreeListNode nodeAtMousePosition = testSuitsTreeView.CalcHitInfo(e.Location).Node;
                testSuitsTreeView.SelectOneNode(nodeAtMousePosition);
                }
            }

        private void testSuitsTreeView_NeedUpdateUI(object sender, EventArgs e)
            {
            UpdateUI();
            }

        public void Initialize(Project project)
            {
            _project = project;
            // This rebuilds even if the tree was already filled, because populateRoot clears the
            // old nodes first.
            populateRoot();
            }

        private void testSuitsTreeView_RefreshDynamicChildren(object sender, RefreshExtendedTreeDynamicChildrenEventArgs e)
            {
            ((TreeItemHolderBase)e.Node.Tag).RefreshDynamicChildren();
            }

        private void testSuitsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
            {
            notifySelectionChanged();
            UpdateUI();
            }

        private void testSuitsTreeView_SelectionChanged(object sender, EventArgs e)
            {
            notifySelectionChanged();
            UpdateUI();
            }

        #endregion

        protected override void Dispose(bool disposing)
            {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
            }

        /// <summary>
        /// Sets up one column, bound to the Name field, with column headers, the indicator, the
        /// grid lines and the focus rectangle hidden, and wires the tree events to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
            {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ReqChapterSelectTreeControl));
            testSuitsTreeView = new ExtendedTreeListControl();
            treeListColumn1 = new TreeListColumn();
            ((ISupportInitialize)testSuitsTreeView).BeginInit();
            SuspendLayout();
            // 
            // testSuitsTreeView
            // 
            resources.ApplyResources(testSuitsTreeView, "testSuitsTreeView");
            testSuitsTreeView.Columns.AddRange(new[] { treeListColumn1 });
            testSuitsTreeView.Name = "testSuitsTreeView";
            testSuitsTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            testSuitsTreeView.OptionsBehavior.AllowIncrementalSearch = true;
            testSuitsTreeView.OptionsBehavior.ImmediateEditor = false;
            testSuitsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            testSuitsTreeView.OptionsView.ShowColumns = false;
            testSuitsTreeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            testSuitsTreeView.OptionsView.ShowHorzLines = false;
            testSuitsTreeView.OptionsView.ShowIndentAsRowStyle = true;
            testSuitsTreeView.OptionsView.ShowIndicator = false;
            testSuitsTreeView.OptionsView.ShowVertLines = false;
            testSuitsTreeView.NeedUpdateUI += testSuitsTreeView_NeedUpdateUI;
            testSuitsTreeView.RefreshDynamicChildren += testSuitsTreeView_RefreshDynamicChildren;
            testSuitsTreeView.FocusedNodeChanged += testSuitsTreeView_FocusedNodeChanged;
            testSuitsTreeView.SelectionChanged += testSuitsTreeView_SelectionChanged;
            testSuitsTreeView.MouseClick += testSuitsTreeView_MouseClick;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "Name";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // ReqChapterSelectTreeControl
            // 
            Appearance.Font = (Font)resources.GetObject("ReqChapterSelectTreeControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(testSuitsTreeView);
            Name = "ReqChapterSelectTreeControl";
            resources.ApplyResources(this, "$this");
            Load += testSuitSelectControl_Load;
            ((ISupportInitialize)testSuitsTreeView).EndInit();
            ResumeLayout(false);
            }
        }
    }
