/*
 * Wraps one planned test case as a node of the left tree: it chooses the node image, builds the
 * node's popup menu and forwards hierarchy and order-position calls to the wrapped item. Keyboard
 * shortcuts, double-clicks and routed UI commands are all turned into clicks on items of that
 * popup menu, so the menu is the single place where the actual actions live. When test variants
 * are enabled, the node grows child nodes that wrap each variant. Drag and drop lets planned test
 * cases be reordered among siblings, and node numbering is recalculated after a drop. Items in
 * template context show a different image, get no state image and do not feed their state image
 * into the parent.
 */
#region Using

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using ZetaAsync;

#endregion

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Besides being a tree item holder, the class acts as the hierarchy and order-position object
    /// for its node, and every interface member below either forwards to the wrapped Item or
    /// returns a fixed value.
    /// </summary>
    public class PlannedTestCaseTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended, IOrderPosition, IHierarchy
    {
        #region c'tors
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="context">
        /// Context.
        /// </param>
        public PlannedTestCaseTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Relative file path of the HTML summary template file.
        /// </summary>
        public override string HtmlSummaryTemplateRelativeFilePath => @"plannedtestcase\main-summary.html";
        /// <summary>
        /// Relative file path of the HTML details template file.
        /// </summary>
        public override string HtmlDetailsTemplateRelativeFilePath => null;
        /// <summary>
        /// The cast holds because the PopupMenu override below always creates a
        /// PlannedTestCaseTreePopupMenu, and all shortcut and command handling in this class goes
        /// through this typed view of it.
        /// </summary>
        public PlannedTestCaseTreePopupMenu MyPopupMenu => (PlannedTestCaseTreePopupMenu)PopupMenu;
        /// <summary>
        /// Returns the pupup menu of this item.
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu => CheckGetPopupMenu(delegate
                                                                                   {
                                                                                       // The factory delegate handed to CheckGetPopupMenu
                                                                                       // builds the menu from the context's bar manager and
                                                                                       // this holder, so the menu can reach back to the
                                                                                       // node it acts on.
                                                                                       return new PlannedTestCaseTreePopupMenu(
                                                                                                Context.BarManager, this);
                                                                                   });

        /// <summary>
        /// A new actions controller is built on every read, using the item's own project and that
        /// project's current user, so the answer always reflects current permissions; the drop
        /// check below reads this property as well.
        /// </summary>
        public override bool CanDragMe
        {
            get
            {
                PlannedTestCaseUserActionsController actionsController =
                new PlannedTestCaseUserActionsController(Item.Project, Item.Project.Settings.CurrentUser);
                
                     return actionsController.CanDragPlannedTestCase(Item);
            }
        }

        /// <summary>
        /// Unlike CanDragMe, the controller here is built from the globally current project and its
        /// current user rather than from Item.Project.
        /// </summary>
        public override bool MultiSelectCanDelete
        {
            get
            {
                PlannedTestCaseUserActionsController actionsController = 
                new PlannedTestCaseUserActionsController(MainHost.Current.CurrentProject, 
                                                         MainHost.Current.CurrentProject.Settings.CurrentUser);

                return actionsController.CanDeletePlannedTestCase(Item);
            }
        }
        public override TreeSelectionType NodeType => TreeSelectionType.PlannedTestCase;

        /// <summary>
        /// The image key depends on two facts. In template context the "plannedtestcase" family is
        /// used, otherwise the "testcase" family, and the "-with-variant" form is chosen when the
        /// item has more than one variant. For example, a non-template item with two variants maps
        /// "testcase-with-variant" to an image index.
        /// </summary>
        public override int ImageIndex
        {
            get 
            {
                if (Item.IsTemplateContext)
                {
                    return TreeImageResourceHelper.MapImageKeyToImageIndex(
                           Item.HasMoreThanOneVariant ? "plannedtestcase-with-variant" : "plannedtestcase");    
                }
                
                return
                    TreeImageResourceHelper.MapImageKeyToImageIndex(
                        Item.HasMoreThanOneVariant ? "testcase-with-variant" : "testcase");
            }
        }
        /// <summary>
        /// The "as" cast yields null when the base item is not a PlannedTestCase, so every member
        /// that dereferences Item needs a PlannedTestCase to have been assigned first.
        /// </summary>
        public PlannedTestCase Item
        {
            get { return base.Item as PlannedTestCase; }
            set { base.Item = value; }
        }
        /// <summary>
        /// Returns True, if we allow double-clicks on this node.
        /// </summary>
        public override bool AllowDoubleClick => !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes;

        /// <summary>
        /// The IHierarchy members are implemented explicitly, so they are reached only through the
        /// interface, and each one casts Item to IHierarchy and passes the call on unchanged.
        /// </summary>
        int IHierarchy.HierarchyItemID => ((IHierarchy) Item).HierarchyItemID;

        string IHierarchy.HierarchyItemTypeName => ((IHierarchy) Item).HierarchyItemTypeName;

        IHierarchy IHierarchy.ParentHierarchyItem => ((IHierarchy) Item).ParentHierarchyItem;

        IHierarchy[] IHierarchy.ChildHierarchyItems => ((IHierarchy) Item).ChildHierarchyItems;

        string IHierarchy.ParentHierarchyIDs => ((IHierarchy) Item).ParentHierarchyIDs;

        int IHierarchy.ParentHierarchyItemID => ((IHierarchy) Item).ParentHierarchyItemID;

        /// <summary>
        /// This value is constant and does not come from the item, so every planned test case node
        /// takes part in result cumulation.
        /// </summary>
        bool IHierarchy.DoParticipateInResultCumulation => true;

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy) Item).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy) Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        /// <summary>
        /// The root type is fixed as the database root instead of being asked of the item.
        /// </summary>
        HierarchyRootType IHierarchy.RootType => HierarchyRootType.DataBaseRoot;

        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition) Item).StoreOrderPosition(storeInformation);
        }
        /// <summary>
        /// Reads and writes go straight to the item's OrderPosition property rather than through an
        /// interface cast.
        /// </summary>
        int IOrderPosition.OrderPosition
        {
            get { return Item.OrderPosition; }
            set { Item.OrderPosition = value; }
        }
        int IOrderPositionExtended.OrderPositionExtendedItemID => ((IOrderPositionExtended) Item).OrderPositionExtendedItemID;

        string IOrderPositionExtended.OrderPositionExtendedItemTypeName => ((IOrderPositionExtended) Item).OrderPositionExtendedItemTypeName;

        /// <summary>
        /// The table name comes from the item's TableName property, not from the item's own
        /// IOrderPositionExtended implementation.
        /// </summary>
        string IOrderPositionExtended.OrderPositionExtendedItemTableName => Item.TableName;

        Project IOrderPositionExtended.Project => Item.Project;

        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem => ((IOrderPositionExtended) Item).ParentOrderPositionItem;

        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems => ((IOrderPositionExtended) Item).ChildOrderPositionItems;

        /// <summary>
        /// Unlike its neighbours this member is public and not an explicit interface member, so
        /// callers can read the siblings without casting the holder.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems
            => ((IOrderPositionExtended) Item).SiblingOrderPositionItems;

        /// <summary>
        /// Both the getter and the setter pass straight through, so the stored value lives only on
        /// the item.
        /// </summary>
        string IOrderPositionExtended.ParentHierarchyOrderPositions
        {
            get { return ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions; }
            set { ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions = value; }
        }

        string IOrderPositionExtended.FullOwnHierarchyOrderPositions => ((IOrderPositionExtended) Item).FullOwnHierarchyOrderPositions;

        string IOrderPositionExtended.HeadingNumber
        {
            get { return ((IOrderPositionExtended) Item).HeadingNumber; }
            set { ((IOrderPositionExtended) Item).HeadingNumber = value; }
        }

        int IOrderPositionExtended.SiblingIndex => ((IOrderPositionExtended) Item).SiblingIndex;

        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }

        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }

        /// <summary>
        /// The completion callback is passed on untouched, so whether and when it runs depends
        /// entirely on the item.
        /// </summary>
        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
        {
            ((IOrderPositionExtended) Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
        }

        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(
            AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Template-context items never get a state image computed; only other items run the base
        /// update.
        /// </summary>
        internal override void UpdateNodeStateImage(object threadPoolManager, ZetaAsync.AsynchronousMode asynchronous)
        {
            if(!Item.IsTemplateContext)
            {
                base.UpdateNodeStateImage(threadPoolManager, asynchronous);
            }
        }
        /// <summary>
        /// The base update runs first and may set a state image, so the template-context reset has
        /// to come afterwards; -1 leaves the node without a state image.
        /// </summary>
        protected override void UpdateToNode(object threadPoolManager,
                                             DevExpress.XtraTreeList.Nodes.TreeListNode node,
                                             AsynchronousMode asynchronous)
        {
            base.UpdateToNode(threadPoolManager, node, asynchronous);

            if (Item.IsTemplateContext)
            {
                node.StateImageIndex = -1;
            }
        }

        /// <summary>
        /// Template-context items never influence the parent's state image, while all other items
        /// keep the base behaviour.
        /// </summary>
        protected override bool DoesStateImageAffectParentStateImage()
        {
            if (Item.IsTemplateContext)
            {
                return false;
            }

            return base.DoesStateImageAffectParentStateImage();
        }
        #endregion

        #region ITreeItemHolder Members

        /// <summary>
        /// The base handling always runs first. The edit action fires only when popup menus are
        /// allowed and AllowDoubleClick is true, which is the case when the user has not turned on
        /// intelligent double-click on nodes.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editPlannedTestCaseToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Delete, Ctrl+C and Ctrl+X click the matching popup menu items and report true. Ctrl+V
        /// also reports true but clicks nothing, and any other key returns false.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.Delete:
                    {
                        MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.C:
                    {
                        MyPopupMenu.copyToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.X:
                    {
                        MyPopupMenu.cutToolStripMenuItem.PerformClick();
                        break;
                    }
                case Keys.Control | Keys.V:
                    {
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }

            return true;
        }

        #endregion

        #region TIH Hierarchy

        /// <summary>
        /// Children are built only when the project uses test variants and the current user shows
        /// variants in the tree; otherwise the method returns without touching the node, whatever
        /// mode it was given.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            if (
                MainHost.Current.CurrentProject.Settings.UseTestVariants
                &&
                MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowVariants)
            {
                switch (childNodesMode)
                {
                    // One variant holder is added under ConnectedNode for each variant, and it
                    // shares this holder's Context. Nothing is added unless the context displays
                    // variants and the item has more than one variant.
                    case PopulateChildNodesMode.RealChildren:
                        {
                            if (Context.DisplayTestCaseVariants && Item.HasMoreThanOneVariant)
                            {
                                foreach (PlannedTestCaseVariant testCaseVarianteItem in Item.Variants)
                                {
                                    PlannedTestCaseVariantTreeItemHolder tih =
                                        new PlannedTestCaseVariantTreeItemHolder(Context)
                                        {
                                            Item = testCaseVarianteItem
                                        };

                                    tih.AddToParentNode(ConnectedNode);
                                }
                            }
                        }
                        break;

                    // The same conditions apply as for real children, but only a dummy child node
                    // is added instead of one holder per variant.
                    case PopulateChildNodesMode.DynamicChildOnly:
                        {
                            if (Context.DisplayTestCaseVariants && Item.HasMoreThanOneVariant)
                            {
                                AddDynamicChildDummyNode();
                            }
                        }
                        break;

                    // An unknown mode throws only when variants are enabled and shown; with
                    // variants off, the guard above returns before the mode is checked.
                    default:
                        throw new ArgumentOutOfRangeException("childNodesMode");
                }
            }
        }
        #endregion

        #region Drag & Drop

        /// <summary>
        /// The drop is judged by this method only when every source is a planned test case holder
        /// and the operation reorders before or after this node; all other cases go to the base
        /// class.
        /// </summary>
        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih,
                                                      ExtendedTreeDropOperationType dropOperation)
        {
            if (sourceTih.ContainsOnlyTypesOf(typeof (PlannedTestCaseTreeItemHolder)))
            {
                if (dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingAfter
                    ||
                    dropOperation == ExtendedTreeDropOperationType.ReorderAsSiblingBefore)
                {
                    // The drag check runs on this target node's item, not on the sources, so a
                    // target that may not be dragged blocks reordering around it.
                    if (!CanDragMe)
                    {
                        return DragDropEffects.None;
                    }

                    return DragDropEffects.Move;
                }

            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        }

        /// <summary>
        /// The drop moves the source nodes first so that the numbering, recalculated afterwards on
        /// the thread pool, reflects their new positions.
        /// </summary>
        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih,
                                              ExtendedTreeDropOperationType dropOperation)
        {
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);
            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.OnThreadPool);
        }
        #endregion

        #region MultiSelect

        /// <summary>
        /// The base multi-select delete runs before this node is removed and its item deleted.
        /// </summary>
        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }

        #endregion

        #region ICommandRouting

        /// <summary>
        /// Lässt den übergebenen Befehl für den übergebenen Parameter prüfen, ob er ausführbar ist.
        /// </summary>
        /// <param name="isEnabled">
        /// Gibt das Ergebnis der Überprüfung zurück.
        /// </param>
        /// <param name="command">
        /// Der zu überprüfende Befehl.
        /// </param>
        /// <param name="args">
        /// Die Argumente für diesen Befehl.
        /// </param>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command,
                                                                       UICommandEventArgs args)
        {
            // UpdateUI refreshes the menu items' Enabled flags before they are read, so the
            // answers below match the current selection and permissions.
            PlannedTestCaseTreePopupMenu mp = MyPopupMenu;
            mp.UpdateUI();

            if (command == AppCommandTypes.ContinueTestRun)
            {
                // Continue and Properties also require popup menus to be allowed in this context,
                // while Cut, Copy, Delete, MoveUp and MoveDown mirror their menu items alone.
                isEnabled = Context.AllowPopupMenus && mp.continueToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                isEnabled = Context.AllowPopupMenus && mp.editPlannedTestCaseToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                isEnabled = mp.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Copy)
            {
                isEnabled = mp.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                isEnabled = mp.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = mp.moveUpToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = mp.moveDownToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            // Commands this node does not handle fall through to the base class, which sets
            // isEnabled and the result itself.
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Führt den übergebenen Befehl aus. Die zusätzlichen Parameter werden in einem Container übergeben.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            // Each handled command clicks the matching popup menu item and reports it as
            // processed. Unlike the enabled check, no UpdateUI call and no AllowPopupMenus test
            // happens here.
            if (command == AppCommandTypes.ContinueTestRun)
            {
                MyPopupMenu.continueToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editPlannedTestCaseToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Copy)
            {
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                MyPopupMenu.moveUpToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                MyPopupMenu.moveDownToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            // Unhandled commands are passed to the base class so that shared tree commands keep
            // working.
            return base.ExecuteCommand(command, args);
        }
        #endregion
    }
}
