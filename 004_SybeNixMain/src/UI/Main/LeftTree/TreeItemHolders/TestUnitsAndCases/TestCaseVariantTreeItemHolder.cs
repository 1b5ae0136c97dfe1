/*
 * Adapts a TestCaseVariant business object to a left-tree node without children, named from
 * project settings and from the node's position in its tree list. The Properties command and
 * double-click both go through the edit item of a TestCaseVariantTreeContextMenuStrip, so command
 * routing and the menu share one handler. The holder implements the order-position and hierarchy
 * interfaces by forwarding each member to the same interface on Item. Code that sorts or
 * re-parents nodes can therefore work with the holder while every read and store acts on the
 * underlying variant. Only the project, the table name and the root type are answered without that
 * cast.
 */
using System;

using DevExpress.XtraTreeList.Nodes;

using ZetaAsync;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases;
using SybeNix.Main.UI.Main.TestRunExecution;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessObjects.Hierarchies;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.Code;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.Defaults;
using SybeNix.Runtime.Code.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessObjects.IO;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public class TestCaseVariantTreeItemHolder :
        TreeItemHolderBase, IOrderPositionExtended, IHierarchy
    {
        public TestCaseVariantTreeItemHolder(TreeItemHolderContext context) : base(context)
        {
        }


        /// <summary>
        /// The display name is built by the project settings in automatic variant-name mode from
        /// the node's index minus one. For example, a node at index 0 passes -1 and a node at index
        /// 3 passes 2. ConnectedNode must be attached to a tree list whenever this is read.
        /// </summary>
        public override String Text
        {
            get
            {
                return Item.Project.Settings.GetTestCaseVariantName(Item, ProjectSettings.TestVariantNameGetMode.AutomaticVariantName, getChildIndex() - 1);
            }
        }



        /// <summary>
        /// Returns the position of this holder's node as reported by its tree list's GetNodeIndex.
        /// ConnectedNode must not be null here.
        /// </summary>
        private Int32 getChildIndex()
        {
            return ConnectedNode.TreeList.GetNodeIndex(ConnectedNode);
        }


        /// <summary>
        /// UpdateUI refreshes the menu first. Only Properties is handled here: it is enabled when
        /// context menus are allowed and the edit item is enabled. All other commands go to the
        /// base class.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref Boolean isEnabled, UICommand command, UICommandEventArgs args)
        {
            var contextMenuStrip = MyContextMenuStrip;
            contextMenuStrip.UpdateUI();
            if (ReferenceEquals(command, AppCommandTypes.Properties))
            {
                isEnabled = Context.AllowContextMenuStrips &&
                            contextMenuStrip.editToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }
        /// <summary>
        /// Properties is carried out by clicking the edit menu item; every other command is left to
        /// the base class.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (ReferenceEquals(command, AppCommandTypes.Properties))
            {
                MyContextMenuStrip.editToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return base.ExecuteCommand(command, args);
        }


        /// <summary>
        /// Typed access to the menu. The cast relies on ContextMenuStrip below creating a
        /// TestCaseVariantTreeContextMenuStrip.
        /// </summary>
        public TestCaseVariantTreeContextMenuStrip MyContextMenuStrip
        {
            get
            {
                return (TestCaseVariantTreeContextMenuStrip)ContextMenuStrip;
            }
        }
        /// <summary>
        /// The base handling runs first. The edit item is then clicked only when context menus are
        /// allowed and AllowDoubleClick allows it.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            if (Context.AllowContextMenuStrips && AllowDoubleClick)
            {
                MyContextMenuStrip.editToolStripMenuItem.PerformClick();
            }
        }

        public override Boolean AllowDoubleClick
        {
            get
            {
                return !Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes || true;
            }
        }
        /// <summary>
        /// Typed view of the base item. The as-cast gives null when the stored item is not a
        /// TestCaseVariant.
        /// </summary>
        public TestCaseVariant Item
        {
            get
            {
                return base.Item as TestCaseVariant;
            }

            set
            {
                base.Item = value;
            }
        }

        public override String HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"testcasevariant\main-summary.html";
            }
        }
        public override TreeItemHolderBaseContextMenuStrip ContextMenuStrip
        {
            get
            {
                // The factory passed to CheckGetContextMenuStrip creates a menu bound to this
                // holder.
                return CheckGetContextMenuStrip(() => new TestCaseVariantTreeContextMenuStrip(this));
            }
        }
        /// <summary>
        /// Variants add no child nodes in either populate mode, so a variant node stays a leaf.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
        }
        public override TreeSelectionType NodeType
        {
            get
            {
                return TreeSelectionType.TestCaseVariant;
            }
        }
        public override Int32 ImageIndex
        {
            get { return MapImageKeyToImageIndex("variant"); }
        }

        /// <summary>
        /// Forwards the store request, with all four arguments unchanged, to the variant's own
        /// IOrderPosition implementation.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(Object threadPoolManager, Object postExecuteCallback, AsynchronousMode asynchronousMode, Object userValue)
        {
            ((IOrderPosition)Item).StoreOrderPosition(threadPoolManager, postExecuteCallback, asynchronousMode, userValue);
        }
        /// <summary>
        /// Reads and writes go straight to the variant, so the holder keeps no order-position state
        /// of its own.
        /// </summary>
        Int32 IOrderPosition.OrderPosition
        {
            get
            {
                return ((IOrderPosition)Item).OrderPosition;
            }

            set
            {
                ((IOrderPosition)Item).OrderPosition = value;
            }
        }

        Int32 IOrderPositionExtended.OrderPositionExtendedItemID
        {
            get { return ((IOrderPositionExtended)Item).OrderPositionExtendedItemID; }
        }

        String IOrderPositionExtended.OrderPositionExtendedItemTypeName
        {
            get { return ((IOrderPositionExtended)Item).OrderPositionExtendedItemTypeName; }
        }

        /// <summary>
        /// The project and the table name come from the variant's own properties rather than
        /// through the interface cast that the other members use.
        /// </summary>
        Project IOrderPositionExtended.Project
        {
            get { return Item.Project; }
        }

        String IOrderPositionExtended.OrderPositionExtendedItemTableName
        {
            get { return Item.TableName; }
        }

        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
        {
            get { return ((IOrderPositionExtended)Item).ParentOrderPositionItem; }
        }

        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
        {
            get { return ((IOrderPositionExtended)Item).ChildOrderPositionItems; }
        }
        /// <summary>
        /// This member is public rather than an explicit interface implementation, so it can be
        /// read on the holder type directly; it still forwards to the variant.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems
        {
            get { return ((IOrderPositionExtended)Item).SiblingOrderPositionItems; }
        }

        /// <summary>
        /// Parent hierarchy positions and heading numbers are both settable and write through to
        /// the variant. The recalculation and store methods below are likewise carried out entirely
        /// by the variant.
        /// </summary>
        String IOrderPositionExtended.ParentHierarchyOrderPositions
        {
            get
            {
                return ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions;
            }

            set
            {
                ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions = value;
            }
        }

        String IOrderPositionExtended.FullOwnHierarchyOrderPositions
        {
            get
            {
                return ((IOrderPositionExtended)Item).FullOwnHierarchyOrderPositions;
            }
        }

        String IOrderPositionExtended.HeadingNumber
        {
            get
            {
                return ((IOrderPositionExtended)Item).HeadingNumber;
            }
            set
            {
                ((IOrderPositionExtended)Item).HeadingNumber = value;
            }
        }

        Int32 IOrderPositionExtended.SiblingIndex
        {
            get { return ((IOrderPositionExtended)Item).SiblingIndex; }
        }

        /// <summary>
        /// Each recalculation and store passes the asynchronous mode on to the variant unchanged.
        /// </summary>
        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }
        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }
        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateHeadingNumbers(asynchronousMode);
        }
        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }

        /// <summary>
        /// The IHierarchy members forward to the variant in the same way, so parent lookups and
        /// re-parenting act on the business object rather than on the tree node.
        /// </summary>
        Int32 IHierarchy.HierarchyItemID
        {
            get
            {
                return ((IHierarchy)Item).HierarchyItemID;
            }
        }

        String IHierarchy.HierarchyItemTypeName
        {
            get { return ((IHierarchy)Item).HierarchyItemTypeName; }
        }


        IHierarchy IHierarchy.ParentHierarchyItem
        {
            get { return ((IHierarchy)Item).ParentHierarchyItem; }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems
        {
            get { return ((IHierarchy)Item).ChildHierarchyItems; }
        }

        String IHierarchy.ParentHierarchyIDs
        {
            get { return ((IHierarchy)Item).ParentHierarchyIDs; }
        }

        Int32 IHierarchy.ParentHierarchyItemID
        {
            get { return ((IHierarchy)Item).ParentHierarchyItemID; }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }


        /// <summary>
        /// Re-parenting is delegated with the given parent and mode. The holder does not move its
        /// own tree node in this method.
        /// </summary>
        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        /// <summary>
        /// Always returns the constant NoRoot whatever the variant is. This is the one IHierarchy
        /// member that is not forwarded.
        /// </summary>
        HierarchyRootType IHierarchy.RootType
        {
            get { return HierarchyRootType.NoRoot; }
        }
    }
}
