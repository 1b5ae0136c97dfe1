/*
 * Presents a planned test unit as a node in the left tree and links the business object to the
 * tree's display, commands and drag-and-drop. The hierarchy and order-position interfaces forward
 * to the wrapped unit, so tree code that reorders or reparents nodes can work on this holder
 * directly. Commands, keyboard shortcuts and double-clicks are handled by clicking items of the
 * unit's popup menu, so the menu's enabled states and handlers decide what happens. Units in a
 * template context get a different image and no state image. Children are added either as a
 * placeholder node or as real unit and test case holders, and drops of such holders move nodes and
 * then renumber them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using ZetaAsync;
using DevExpress.XtraBars;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns {
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Besides the tree behaviour, the holder itself implements the three ordering and hierarchy
    /// interfaces, which lets reordering code treat the node and the unit alike.
    /// </summary>
    public class PlannedTestUnitTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended, IOrderPosition, IHierarchy {
        public PlannedTestUnitTreeItemHolder(TreeItemHolderContext context)
            : base(context) {
        }

        /// <summary>
        /// Builds a new actions controller from the unit's own project and current user on every
        /// read; drop checks in CanDropOntoMe reuse this value.
        /// </summary>
        public override bool CanDragMe {
            get {
                return new PlannedTestUnitUserActionsController(Item.Project, Item.Project.Settings.CurrentUser).CanDragPlannedTestUnit(Item);
            }
        }

        /// <summary>
        /// Unlike CanDragMe, this takes the project and user from the application's current project
        /// rather than from the unit.
        /// </summary>
        public override bool MultiSelectCanDelete {
            get {
                return new PlannedTestUnitUserActionsController(MainHost.Current.CurrentProject,
                    MainHost.Current.CurrentProject.Settings.CurrentUser).CanDeletePlannedTestUnit(Item);
            }
        }

        public override string HtmlSummaryTemplateRelativeFilePath {
            get {
                return "plannedtestunit\\main-summary.html";
            }
        }

        public PlannedTestUnitTreePopupMenu MyPopupMenu {
            get {
                return (PlannedTestUnitTreePopupMenu)PopupMenu;
            }
        }

        /// <summary>
        /// The lambda is passed to CheckGetPopupMenu rather than called here; MyPopupMenu casts
        /// this result, so an override must keep returning a PlannedTestUnitTreePopupMenu or the
        /// cast throws InvalidCastException.
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu {
            get {
                return CheckGetPopupMenu(() => new PlannedTestUnitTreePopupMenu(Context.BarManager, this));
            }
        }

        /// <summary>
        /// Uses an "as" cast, so the getter yields null when the base item is not a
        /// PlannedTestUnit; most members here dereference Item and would then throw
        /// NullReferenceException.
        /// </summary>
        public PlannedTestUnit Item {
            get {
                return base.Item as PlannedTestUnit;
            }
            set {
                base.Item = value;
            }
        }

        public override TreeSelectionType NodeType {
            get {
                return TreeSelectionType.PlannedTestUnit;
            }
        }

        /// <summary>
        /// Picks the image key by context: "testunit" when the unit is in a template context,
        /// otherwise "plannedtestunit".
        /// </summary>
        public override int ImageIndex {
            get {
                return TreeImageResourceHelper.MapImageKeyToImageIndex(Item.IsTemplateContext ? "testunit" : "plannedtestunit");
            }
        }

        /// <summary>
        /// True only while the user's project setting for intelligent double-click is off;
        /// HandleDoubleClick checks this before opening the edit action.
        /// </summary>
        public override bool AllowDoubleClick {
            get {
                return !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes;
            }
        }

        #region IHierarchy

        /// <summary>
        /// Most IHierarchy members pass straight through to the wrapped unit's own implementation.
        /// </summary>
        int IHierarchy.HierarchyItemID {
            get {
                return ((IHierarchy)Item).HierarchyItemID;
            }
        }

        string IHierarchy.HierarchyItemTypeName {
            get {
                return ((IHierarchy)Item).HierarchyItemTypeName;
            }
        }

        IHierarchy IHierarchy.ParentHierarchyItem {
            get {
                return ((IHierarchy)Item).ParentHierarchyItem;
            }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems {
            get {
                return ((IHierarchy)Item).ChildHierarchyItems;
            }
        }

        string IHierarchy.ParentHierarchyIDs {
            get {
                return ((IHierarchy)Item).ParentHierarchyIDs;
            }
        }

        int IHierarchy.ParentHierarchyItemID {
            get {
                return ((IHierarchy)Item).ParentHierarchyItemID;
            }
        }

        /// <summary>
        /// Fixed to true here instead of asking the unit, so this node always takes part in result
        /// cumulation.
        /// </summary>
        bool IHierarchy.DoParticipateInResultCumulation {
            get {
                return true;
            }
        }

        void IHierarchy.RecalculateParentHierarchyIDs() {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode) {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        /// <summary>
        /// Fixed to TestPlans, placing every such node under the test plan root regardless of the
        /// unit.
        /// </summary>
        HierarchyRootType IHierarchy.RootType {
            get {
                return HierarchyRootType.TestPlans;
            }
        }

        #endregion IHierarchy

        #region IOrderPosition

        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation) {
            ((IOrderPosition)Item).StoreOrderPosition(storeInformation);
        }

        /// <summary>
        /// Reads and writes the unit's public OrderPosition property directly, without the
        /// interface cast the other members use.
        /// </summary>
        int IOrderPosition.OrderPosition {
            get {
                return Item.OrderPosition;
            }
            set {
                Item.OrderPosition = value;
            }
        }

        #endregion IOrderPosition

        #region IOrderPositionExtended

        int IOrderPositionExtended.OrderPositionExtendedItemID {
            get {
                return ((IOrderPositionExtended)Item).OrderPositionExtendedItemID;
            }
        }

        string IOrderPositionExtended.OrderPositionExtendedItemTypeName {
            get {
                return ((IOrderPositionExtended)Item).OrderPositionExtendedItemTypeName;
            }
        }

        /// <summary>
        /// Comes from the unit's TableName rather than the unit's own IOrderPositionExtended
        /// implementation.
        /// </summary>
        string IOrderPositionExtended.OrderPositionExtendedItemTableName {
            get {
                return Item.TableName;
            }
        }

        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem {
            get {
                return ((IOrderPositionExtended)Item).ParentOrderPositionItem;
            }
        }

        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems {
            get {
                return ((IOrderPositionExtended)Item).ChildOrderPositionItems;
            }
        }

        /// <summary>
        /// Public rather than an explicit interface member, so it is callable on the holder without
        /// casting.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems {
            get {
                return ((IOrderPositionExtended)Item).SiblingOrderPositionItems;
            }
        }

        string IOrderPositionExtended.ParentHierarchyOrderPositions {
            get {
                return ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions;
            }
            set {
                ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions = value;
            }
        }

        string IOrderPositionExtended.FullOwnHierarchyOrderPositions {
            get {
                return ((IOrderPositionExtended)Item).FullOwnHierarchyOrderPositions;
            }
        }

        string IOrderPositionExtended.HeadingNumber {
            get {
                return ((IOrderPositionExtended)Item).HeadingNumber;
            }
            set {
                ((IOrderPositionExtended)Item).HeadingNumber = value;
            }
        }

        int IOrderPositionExtended.SiblingIndex {
            get {
                return ((IOrderPositionExtended)Item).SiblingIndex;
            }
        }

        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode) {
            ((IOrderPositionExtended)Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }

        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode) {
            ((IOrderPositionExtended)Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }

        /// <summary>
        /// The callback goes to the unit unchanged; when it runs depends on the unit's
        /// implementation and the mode given.
        /// </summary>
        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished) {
            ((IOrderPositionExtended)Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
        }

        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode) {
            ((IOrderPositionExtended)Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }

        Project IOrderPositionExtended.Project {
            get {
                return Item.Project;
            }
        }

        #endregion IOrderPositionExtended

        /// <summary>
        /// Base processing runs first, then the node is removed and the unit deleted.
        /// </summary>
        public override void MultiSelectDoDelete() {
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }

        /// <summary>
        /// Answers whether a command is enabled by mirroring the Enabled flag of the matching popup
        /// menu item.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args) {
            var plannedTestUnitPopupMenu = MyPopupMenu;
            // Refreshes the menu's item states before any flag is read, so the answers reflect the
            // current selection and unit state.
            plannedTestUnitPopupMenu.UpdateUI();

            // Each handled command returns WasProcessed; commands not listed fall through to the
            // base class.
            if (command == AppCommandTypes.ContinueTestRun) {
                isEnabled = plannedTestUnitPopupMenu.continueToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Properties) {
                isEnabled = plannedTestUnitPopupMenu.editPlannedTestUnitToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut) {
                isEnabled = plannedTestUnitPopupMenu.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Copy) {
                isEnabled = plannedTestUnitPopupMenu.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste) {
                isEnabled = plannedTestUnitPopupMenu.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete) {
                isEnabled = plannedTestUnitPopupMenu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp) {
                isEnabled = plannedTestUnitPopupMenu.moveUpToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown) {
                isEnabled = plannedTestUnitPopupMenu.moveDownToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Runs a command by clicking the matching popup menu item, so the menu's click handlers do
        /// the actual work; unlisted commands go to the base class.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args) {
            if (command == AppCommandTypes.ContinueTestRun) {
                MyPopupMenu.continueToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Properties) {
                MyPopupMenu.editPlannedTestUnitToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut) {
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Copy) {
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste) {
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete) {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp) {
                MyPopupMenu.moveUpToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown) {
                MyPopupMenu.moveDownToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            return base.ExecuteCommand(command, args);
        }

        /// <summary>
        /// Template-context units skip the base state-image update entirely.
        /// </summary>
        internal override void UpdateNodeStateImage(object threadPoolManager, AsynchronousMode asynchronous) {
            if (!Item.IsTemplateContext) {
                base.UpdateNodeStateImage(threadPoolManager, asynchronous);
            }
        }

        /// <summary>
        /// After the base writes the node, a template-context unit has its state image cleared; -1
        /// means the TreeList shows no state image.
        /// </summary>
        protected override void UpdateToNode(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous) {
            base.UpdateToNode(threadPoolManager, node, asynchronous);

            if (Item.IsTemplateContext) {
                node.StateImageIndex = -1;
            }
        }

        /// <summary>
        /// A template-context unit never contributes to its parent's state image; other units defer
        /// to the base rule.
        /// </summary>
        protected override bool DoesStateImageAffectParentStateImage() {
            if (Item.IsTemplateContext) {
                return false;
            }
            return base.DoesStateImageAffectParentStateImage();
        }

        /// <summary>
        /// Clears the state image and returns early for template-context units, so the base
        /// computation runs only for real planned units.
        /// </summary>
        protected override void DoUpdateNodeStateImage(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous) {
            if (Item.IsTemplateContext) {
                node.StateImageIndex = -1;
                return;
            }

            base.DoUpdateNodeStateImage(threadPoolManager, node, asynchronous);
        }

        /// <summary>
        /// The base handling always runs; the edit action follows only when popup menus are allowed
        /// and intelligent double-click is off.
        /// </summary>
        public override void HandleDoubleClick() {
            base.HandleDoubleClick();

            if (Context.AllowPopupMenus && AllowDoubleClick) {
                MyPopupMenu.editPlannedTestUnitToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Maps Delete, Ctrl+V, Ctrl+C and Ctrl+X to the matching menu items and returns true; any
        /// other key returns false so callers can handle it elsewhere.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys) {
            switch (keys) {
                case Keys.Delete: {
                        MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.V: {
                        MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.C: {
                        MyPopupMenu.copyToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.X: {
                        MyPopupMenu.cutToolStripMenuItem.PerformClick();
                        break;
                    }
                default: {
                        return false;
                    }
            }

            return true;
        }

        /// <summary>
        /// Fills this node's children according to the requested mode; any mode other than the two
        /// handled ones throws.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode) {
            switch (childNodesMode) {
                // Child units are added before child test cases, so sub-units appear above test
                // cases under this node.
                case PopulateChildNodesMode.RealChildren: {
                        foreach (var child in Item.GetChildPlannedTestUnits()) {
                            // Each child gets a new holder sharing this holder's context and is
                            // attached under this node's connected tree node.
                            new PlannedTestUnitTreeItemHolder(Context) { Item = child }.AddToParentNode(ConnectedNode);
                        }

                        foreach (var child in Item.GetChildPlannedTestCases()) {
                            new PlannedTestCaseTreeItemHolder(Context) { Item = child }.AddToParentNode(ConnectedNode);
                        }

                        break;
                    }
                // Adds only a placeholder child when the unit has children, so the node can be
                // expanded before real children are loaded; with no children nothing is added.
                case PopulateChildNodesMode.DynamicChildOnly: {
                        if (Item.HasChildren) {
                            AddDynamicChildDummyNode();
                        }

                        break;
                    }
                default: {
                        throw new ArgumentOutOfRangeException("childNodesMode");
                    }
            }
        }

        /// <summary>
        /// Returns Move only when the dragged holders are all planned test units or all planned
        /// test cases, and only if this unit itself passes CanDragMe; mixed or other selections go
        /// to the base class.
        /// </summary>
        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation) {
            // drop planned test units onto me
            if (sourceTih.ContainsOnlyTypesOf(typeof(PlannedTestUnitTreeItemHolder))) {
                if (!CanDragMe) {
                    return DragDropEffects.None;
                }

                return DragDropEffects.Move;
            }

            if (sourceTih.ContainsOnlyTypesOf(typeof(PlannedTestCaseTreeItemHolder))) {
                if (!CanDragMe) {
                    return DragDropEffects.None;
                }

                return DragDropEffects.Move;
            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        }

        /// <summary>
        /// Moves the dragged nodes under this node in the tree, then renumbers the moved holders.
        /// </summary>
        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation) {
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);
            // Forced synchronous, so the numbering is updated before the drop handler returns.
            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.ForceSynchronous);
        }
    }
}
