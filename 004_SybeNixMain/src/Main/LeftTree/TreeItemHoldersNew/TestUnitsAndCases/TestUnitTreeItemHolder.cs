/*
 * Wraps a TestUnit as a node in the left tree. It asks per-user controllers whether the unit may
 * be dragged, copied, cut, deleted or viewed, and fills its children with the visible child test
 * units and, when the context shows them, test cases. Tree commands, double-clicks and keyboard
 * shortcuts are all sent to items of the TestUnitTreePopupMenu, so those menu items' Enabled flags
 * decide which commands are enabled. The hierarchy and order-position interface members pass
 * through to the wrapped unit, so numbering and reordering code can treat the node like the unit
 * itself.
 */
using System;
using System.Windows.Forms;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Tree node holder for one TestUnit. Most members read through Item, so Item must be set to a
    /// TestUnit before the node is used.
    /// </summary>
    public class TestUnitTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended
    {
        public TestUnitTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }



        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"testunit\main-summary.html";
            }
        }



        /// <summary>
        /// Casts the shared PopupMenu to its concrete type so the named menu items can be reached.
        /// The cast matches because the PopupMenu override below supplies a TestUnitTreePopupMenu.
        /// </summary>
        public TestUnitTreePopupMenu MyPopupMenu
        {
            get
            {
                return (TestUnitTreePopupMenu) PopupMenu;
            }
        } // MyPopupMenu


        /// <summary>
        /// Hands CheckGetPopupMenu a factory that builds the menu from the context's bar manager
        /// and this holder.
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                return
                    CheckGetPopupMenu(
                        () => new TestUnitTreePopupMenu(Context.BarManager, this));
            }
        } // PopupMenu


        /// <summary>
        /// Double-click opens the editor only when the current user's project setting for
        /// intelligent double-click is off. It reads the project from MainHost rather than from
        /// Item.Project.
        /// </summary>
        public override bool AllowDoubleClick
        {
            get
            {
                return
                    !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes;
            }
        }


        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestUnit; }
        }


        /// <summary>
        /// Hides the base Item with a typed view. The getter uses "as", so a base item that is not
        /// a TestUnit yields null, and the members that dereference Item would then throw.
        /// </summary>
        public new TestUnit Item
        {
            get { return base.Item as TestUnit; }
            set { base.Item = value; }
        } // Item


        public override int ImageIndex
        {
            get { return TreeImageResourceHelper.MapImageKeyToImageIndex(@"testunit"); }
        }


        /// <summary>
        /// Each read builds a new TestUnitUserActionsController from the unit's project and current
        /// user, so the answer follows the rights at the time of the call. The copy and cut checks
        /// below follow the same pattern.
        /// </summary>
        public override bool CanDragMe
        {
            get
            {
                return new TestUnitUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanDragTestUnit(Item);
            }
        }


        public override bool MultiSelectCanCopy
        {
            get
            {
                return new TestUnitUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanCopyTestUnit(Item);
            }
        }


        public override bool MultiSelectCanCut
        {
            get
            {
                return new TestUnitUserActionsController(Item.Project,
                    Item.Project.Settings.CurrentUser).CanCutTestUnit(Item);
            }
        }


        /// <summary>
        /// Both parts must hold. First, either the project allows deleting pool elements that have
        /// test plan references, or neither the unit nor its children have such references. Second,
        /// the controller must allow the delete. Example: with the setting off and one referenced
        /// child, the result is false whatever the user's rights are.
        /// </summary>
        public override bool MultiSelectCanDelete
        {
            get
            {
                return (Item.Project.Settings.CanDeletePoolElementsThatHaveTestPlanReferences ||
                        !Item.Project.TestUnitManager.HasElementOrChildrenTestPlanReferences(Item)) &&
                       new TestUnitUserActionsController(Item.Project,
                           Item.Project.Settings.CurrentUser).CanDeleteTestUnit(Item);
            }
        } // MultiSelectCanDelete
        #region IHierarchy Members

        /// <summary>
        /// Identity and structure come from the wrapped unit's own IHierarchy implementation.
        /// </summary>
        int IHierarchy.HierarchyItemID
        {
            get { return ((IHierarchy) Item).HierarchyItemID; }
        }


        string IHierarchy.HierarchyItemTypeName
        {
            get { return ((IHierarchy) Item).HierarchyItemTypeName; }
        }


        IHierarchy IHierarchy.ParentHierarchyItem
        {
            get { return ((IHierarchy) Item).ParentHierarchyItem; }
        }


        IHierarchy[] IHierarchy.ChildHierarchyItems
        {
            get { return ((IHierarchy) Item).ChildHierarchyItems; }
        }


        string IHierarchy.ParentHierarchyIDs
        {
            get { return ((IHierarchy) Item).ParentHierarchyIDs; }
        }


        int IHierarchy.ParentHierarchyItemID
        {
            get { return ((IHierarchy) Item).ParentHierarchyItemID; }
        }


        /// <summary>
        /// A test unit node always takes part in result cumulation.
        /// </summary>
        bool IHierarchy.DoParticipateInResultCumulation
        {
            get { return true; }
        }


        /// <summary>
        /// Recalculation and reparenting act on the wrapped unit; the asynchronous mode is passed
        /// on unchanged.
        /// </summary>
        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy) Item).RecalculateParentHierarchyIDs();
        }


        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy) Item).SetAndStoreNewParent(parent, asynchronousMode);
        }


        /// <summary>
        /// A test unit is never reported as a hierarchy root.
        /// </summary>
        HierarchyRootType IHierarchy.RootType
        {
            get { return HierarchyRootType.None; }
        }

        #endregion

        #region IOrderPosition Members

        /// <summary>
        /// Storing passes the given store information straight to the unit.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition) Item).StoreOrderPosition(storeInformation);
        }


        /// <summary>
        /// Reads and writes the unit's OrderPosition property directly rather than through the
        /// interface cast.
        /// </summary>
        int IOrderPosition.OrderPosition
        {
            get { return Item.OrderPosition; }
            set { Item.OrderPosition = value; }
        }

        #endregion

        #region IOrderPositionExtended Members

        Project IOrderPositionExtended.Project
        {
            get { return Item.Project; }
        }


        int IOrderPositionExtended.OrderPositionExtendedItemID
        {
            get { return ((IOrderPositionExtended) Item).OrderPositionExtendedItemID; }
        }


        string IOrderPositionExtended.OrderPositionExtendedItemTypeName
        {
            get { return ((IOrderPositionExtended) Item).OrderPositionExtendedItemTypeName; }
        }


        /// <summary>
        /// The table name comes from the unit's TableName and not from its IOrderPositionExtended
        /// implementation.
        /// </summary>
        string IOrderPositionExtended.OrderPositionExtendedItemTableName
        {
            get { return Item.TableName; }
        }


        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
        {
            get { return ((IOrderPositionExtended) Item).ParentOrderPositionItem; }
        }


        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
        {
            get { return ((IOrderPositionExtended) Item).ChildOrderPositionItems; }
        }


        /// <summary>
        /// This member is public, unlike its explicit neighbours, so it can be read on the holder
        /// without casting to the interface.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems
        {
            get { return ((IOrderPositionExtended) Item).SiblingOrderPositionItems; }
        }


        string IOrderPositionExtended.ParentHierarchyOrderPositions
        {
            get { return ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions; }
            set { ((IOrderPositionExtended) Item).ParentHierarchyOrderPositions = value; }
        }


        string IOrderPositionExtended.FullOwnHierarchyOrderPositions
        {
            get { return ((IOrderPositionExtended) Item).FullOwnHierarchyOrderPositions; }
        }


        /// <summary>
        /// Heading number writes go to the unit, so the tree node and the unit share one value.
        /// </summary>
        string IOrderPositionExtended.HeadingNumber
        {
            get { return ((IOrderPositionExtended) Item).HeadingNumber; }
            set { ((IOrderPositionExtended) Item).HeadingNumber = value; }
        }


        int IOrderPositionExtended.SiblingIndex
        {
            get { return ((IOrderPositionExtended) Item).SiblingIndex; }
        }


        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }


        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }


        /// <summary>
        /// The completion callback is passed on to the unit, which decides when to invoke it.
        /// </summary>
        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode,
            Action successfullyFinished)
        {
            ((IOrderPositionExtended) Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
        }


        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(
            AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended) Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }

        #endregion

        /// <summary>
        /// UpdateUI runs first so the menu items' Enabled flags reflect the current selection and
        /// rights before they are read. Reading them before the refresh could report stale state.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command,
            UICommandEventArgs args)
        {
            TestUnitTreePopupMenu popupMenu = MyPopupMenu;
            popupMenu.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                // Properties also needs AllowPopupMenus, so a context with menus turned off
                // disables editing even when the edit item itself is enabled.
                isEnabled = Context.AllowPopupMenus && popupMenu.editTestUnitToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                isEnabled = popupMenu.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = popupMenu.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Paste)
            {
                isEnabled = popupMenu.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = popupMenu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = popupMenu.moveUpToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = popupMenu.moveDownToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            // Commands not handled above are left to the base holder.
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        } // CheckCommandEnabled


        /// <summary>
        /// Each handled command clicks the matching popup menu item, so the command runs the same
        /// code as the menu. Enabled state is not checked again here.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editTestUnitToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Copy)
            {
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Paste)
            {
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                MyPopupMenu.moveUpToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                MyPopupMenu.moveDownToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            return base.ExecuteCommand(command, args);
        } // ExecuteCommand


        public override void HandleDoubleClick()
        {
            // The base handling runs first. The editor opens only when popup menus are allowed and
            // the double-click setting permits it.
            base.HandleDoubleClick();

            if (Context.AllowPopupMenus && AllowDoubleClick)
                MyPopupMenu.editTestUnitToolStripMenuItem.PerformClick();
        } // HandleDoubleClick
        #region TreeItemHolderBase Members

        /// <summary>
        /// RealChildren creates holders for the real child elements. DynamicChildOnly only adds a
        /// placeholder so the node shows it can be expanded.
        /// </summary>
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    Project project = MainHost.Current.CurrentProject;
                    User user = project.Settings.CurrentUser;

                    // One controller per populate is reused for all child units; test cases get
                    // their own controller below.
                    TestUnitTreeController uac = new TestUnitTreeController(project, user);

                    foreach (TestUnit unit in Item.ChildTestUnits)
                    {
                        // The view check runs through DoLongBooleanOperation. A child becomes a
                        // node only if the user may view it and the CheckWantAddTih filter accepts
                        // it.
                        if (DoLongBooleanOperation(() => uac.CanViewTestUnit(unit)))
                            if (CheckWantAddTih(unit))
                            {
                                TestUnitTreeItemHolder newTestUnitTih = new TestUnitTreeItemHolder(Context);
                                newTestUnitTih.Item = unit;
                                newTestUnitTih.AddToParentNode(ConnectedNode);
                                // Each new holder subscribes its WantAddItem to this holder's
                                // filter, so grandchildren are filtered the same way when they are
                                // populated.
                                newTestUnitTih.WantAddItem += CheckWantAddTih;
                            }
                    }


                    // Child test units are added before test cases, so within this node units come
                    // first in the order of adding.
                    if (Context.DisplayTestCases)
                    {
                        TestCaseTreeController testCaseUac = new TestCaseTreeController(project, user);

                        foreach (TestCase testCase in Item.ChildTestCases)
                        {
                            // Gives the lambda a variable of its own for the test case it checks.
                            TestCase test = testCase;
                            if (DoLongBooleanOperation(() =>
                                testCaseUac.CanViewTestCase(test)))
                                if (CheckWantAddTih(testCase))
                                {
                                    TestCaseTreeItemHolder newTestCaseTih = new TestCaseTreeItemHolder(Context);
                                    newTestCaseTih.Item = testCase;
                                    newTestCaseTih.AddToParentNode(ConnectedNode);
                                    newTestCaseTih.WantAddItem += CheckWantAddTih;
                                }
                        }
                    }
                    break;

                case PopulateChildNodesMode.DynamicChildOnly:
                    // The placeholder is added without any view check. A unit whose only children
                    // are test cases gets no placeholder when the context hides test cases.
                    if (Item.HasChildTestUnits || (Context.DisplayTestCases && Item.HasChildTestCases))
                        AddDynamicChildDummyNode();
                    break;

                default:
                    // Any other mode is rejected with an exception naming the parameter.
                    throw new ArgumentOutOfRangeException(@"childNodesMode");
            }
        } // DoPopulateOrRefreshChildNodes


        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih,
            ExtendedTreeDropOperationType dropOperation)
        {
            // This handles a source made up only of test unit nodes or only of test case nodes;
            // mixed sources go to the base rule.
            if (sourceTih.ContainsOnlyTypesOf(typeof(TestUnitTreeItemHolder)) ||
                sourceTih.ContainsOnlyTypesOf(typeof(TestCaseTreeItemHolder)))
            {
                // The drop permission depends on whether this target unit may itself be dragged,
                // not on the source nodes' rights. When it may, the effect is always Move.
                if (!CanDragMe)
                    return DragDropEffects.None;

                return DragDropEffects.Move;
            }

            return base.CanDropOntoMe(sourceTih, dropOperation);
        } // CanDropOntoMe


        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih,
            ExtendedTreeDropOperationType dropOperation)
        {
            // The nodes are moved first. Renumbering and parent ID recalculation then work on the
            // elements in their new places, so this order matters.
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), ConnectedNode, dropOperation);

            IntelligentUpdateNodeNumbering(sourceTih.ToArray());
            RecalculateParentHierarchyIds(sourceTih);
        } // HandleDropOntoMe
        #endregion

        /// <summary>
        /// Keys are matched exactly, so Ctrl+Shift+C matches none of the branches and the method
        /// returns false. A false result leaves the key to other handlers.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys)
        {
            if (keys == Keys.Delete)
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
            else if (keys == (Keys.V | Keys.Control))
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
            else if (keys == (Keys.C | Keys.Control))
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
            else if (keys == (Keys.X | Keys.Control))
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
            else
                return false;
            return true;
        } // HandleKeyboardShortcut


        /// <summary>
        /// The base multi-select delete runs before this node is removed and deleted.
        /// </summary>
        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();

            RemoveAndDelete();
        } // MultiSelectDoDelete
    }
}
