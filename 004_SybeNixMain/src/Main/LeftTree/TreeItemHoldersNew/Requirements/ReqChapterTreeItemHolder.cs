/*
 * Wraps a requirement chapter as a node in the left-hand tree. App commands, double clicks and
 * keyboard shortcuts are routed to the chapter's popup menu items, so each action uses the same
 * click handlers and enabled state as the menu. Children load in two modes: dynamic mode adds only
 * a placeholder when the chapter has child chapters, and real mode adds one holder per child
 * chapter that the current user may view and that passes the add filter. Drag and drop accepts
 * only chapter holders, moves their tree nodes and then renumbers them. The order-position and
 * hierarchy interfaces mostly pass through to the wrapped chapter, apart from a few fixed answers.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using ZetaAsync;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements
{
    /// <summary>
    /// Tree item holder for a requirement chapter.
    /// </summary>
    public class ReqChapterTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended, IHierarchy
    {
        /// <summary>
        /// The context is handed to the base unchanged, and child holders created in
        /// DoPopulateOrRefreshChildNodes receive this same context.
        /// </summary>
        public ReqChapterTreeItemHolder(TreeItemHolderContext context) : base(context)
        {
        }

        #region Implementation

        /// <summary>
        /// Hides the base Item with the chapter type. The getter uses "as", so it yields null
        /// rather than throwing when the stored item is not a ReqChapter.
        /// </summary>
        public new ReqChapter Item
        {
            get
            {
                // If this is null, every interface member below that casts Item would fail, so the
                // stored item is expected to always be a chapter.
                return (base.Item as ReqChapter);
            }
            set
            {
                base.Item = value;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Relative pathname of the html file for the special summary screen.
        /// </summary>
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                // The path is relative and uses a backslash separator. The base class decides what
                // folder it is resolved against.
                return @"reqchapter\main-summary.html";
            }
        }

        /// <summary>
        /// Returns the actual popup menu for this chapter.
        /// </summary>
        public ReqChapterTreePopupMenu MyPopupMenu
        {
            get
            {
                // This is a hard cast, so an override of PopupMenu that returned another menu type
                // would raise InvalidCastException in every command and shortcut handler below.
                return ((ReqChapterTreePopupMenu)(PopupMenu));
            }
        }

        /// <summary>
        /// Returns the popupmenu
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // The lambda passes the context's bar manager and this holder to a new chapter
                // menu. CheckGetPopupMenu receives it as a factory, so whether a menu is built per
                // call is decided there.
                return (CheckGetPopupMenu(() => new ReqChapterTreePopupMenu(Context.BarManager, this)));
            }
        }

        /// <summary>
        /// Returns the type (for example TestSuite, TestStep) of the underlying object that this treenode holds.
        /// </summary>
        public override TreeSelectionType NodeType
        {
            get
            {
                return (TreeSelectionType.ReqChapter);
            }
        }

        /// <summary>
        /// Returns the imageindex that should be used to display
        /// this TreeItemHolder in the tree.
        /// </summary>
        public override int ImageIndex
        {
            get
            {
                return (TreeImageResourceHelper.MapImageKeyToImageIndex("req-chapter"));
            }
        }

        /// <summary>
        /// Events that can happen when double clicking on an element.
        /// Return value is: True if this tih allows double click, false otherwise.
        /// </summary>
        public override bool AllowDoubleClick
        {
            get
            {
                // This is a constant true, so in HandleDoubleClick only Context.AllowPopupMenus
                // actually gates the edit action.
                return (true);
            }
        }

        public override void HandleDoubleClick()
        {
            // The base handling runs first. The edit action below is an addition to it, not a
            // replacement.
            base.HandleDoubleClick();

            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                // A double click behaves exactly like choosing the edit entry of the chapter's
                // popup menu.
                MyPopupMenu.editReqChapterToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Checks if an app command is enabled 
        /// </summary>
        /// <remarks>
        /// This must always match routines ExecuteCommand and HandleKeyboardShortcut for enabling/disabling!
        /// The app frame uses CheckCommandEnabled before calling ExecuteCommand or HandleKeyboardShortcut which ultimately expects
        /// and event if the given command must be able to run or not.</remarks>
        /// <remarks>This must never throw an exception and instead return false if the action cannot be performed.
        /// UiCommand Enabling must be 100% right.</remarks>
        /// <param name="command">The command which should be checked if it's enabled.</param>
        /// <param name="args">Additional arguments like the sender that created the event or the parameters typed in by the user.</param>
        /// <param name="isEnabled">The out bool variable.</param>
        /// <returns>Returns a boolean whether the command could be handled.</returns>
        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            // The menu is fetched once and used for all branches below, so every enabled state
            // comes from the same refreshed menu.
            ReqChapterTreePopupMenu popup = this.MyPopupMenu;

            // Each menu item's Enabled flag is read right after UpdateUI. Without this call the
            // answers would reflect whatever state the menu was last shown in.
            popup.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                // Properties is the only command that also requires Context.AllowPopupMenus. With
                // popup menus disallowed it reports disabled even if the edit item is enabled.
                isEnabled = (Context.AllowPopupMenus && popup.editReqChapterToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Cut)
            {
                // For example, if UpdateUI leaves the cut item disabled, isEnabled becomes false
                // and WasProcessed is returned, so the base class is never asked about Cut.
                isEnabled = (popup.cutToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Copy)
            {
                isEnabled = (popup.copyToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Paste)
            {
                isEnabled = (popup.pasteToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Delete)
            {
                isEnabled = (popup.deleteToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = (popup.moveUpToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = (popup.moveDownToolStripMenuItem.Enabled);
                return (UICommandResultInformation.WasProcessed);
            }

            // Any command not in the seven above is left entirely to the base class.
            return (base.CheckCommandEnabled(ref isEnabled, command, args));
        }

        /// <summary>
        /// Executes an app command.
        /// </summary>
        /// <remarks>This must always match routines CheckCommandEnabled and HandleKeyboardShortcut for enabling/disabling!
        /// The app frame uses CheckCommandEnabled before calling ExecuteCommand or HandleKeyboardShortcut which ultimately expects
        /// and event if the given command must be able to run or not.</remarks>
        /// <param name="command">The command which should be checked if it's enabled.</param>
        /// <param name="args">Additional arguments like the sender that created the event or the parameters typed in by the user.</param>
        /// <returns>Returns a boolean whether the command could be handled.</returns>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            // ExecuteCommand handles the same seven commands as CheckCommandEnabled and does not
            // call UpdateUI. It relies on the frame having asked CheckCommandEnabled first.
            if (command == AppCommandTypes.Properties)
            {
                // The AllowPopupMenus condition for Properties is applied only in
                // CheckCommandEnabled, not here.
                MyPopupMenu.editReqChapterToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Cut)
            {
                MyPopupMenu.cutToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Copy)
            {
                MyPopupMenu.copyToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Paste)
            {
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.Delete)
            {
                MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                MyPopupMenu.moveUpToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                MyPopupMenu.moveDownToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }

            // Commands not matched above go to the base class, mirroring the fallback in
            // CheckCommandEnabled.
            return (base.ExecuteCommand(command, args));
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            // The project and user come from the application host here, whereas CanDragMe takes
            // the project from the chapter itself.
            var project = MainHost.Current.CurrentProject;
            var user = project.Settings.CurrentUser;

            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        // A single controller instance is built for the whole loop and checks
                        // visibility per child for the current user.
                        var uac = new ReqChapterTreeController(project, user);

                        foreach (var childChapter in Item.ChildChapters)
                        {
                            // The lambda below captures this local, and the check for each child
                            // runs with that child's chapter.
                            var folder = childChapter;

                            // A child chapter the user may not view gets no node at all, and
                            // neither do its descendants, since they are only loaded through a
                            // child holder.
                            if (DoLongBooleanOperation(() => uac.CanViewChapter(folder), null))
                            {
                                // The add filter is checked with a null second argument before any
                                // holder is created.
                                if (CheckWantAddTih(childChapter, null))
                                {
                                    var tih = new ReqChapterTreeItemHolder(Context)
                                    {
                                        Item = childChapter
                                    };

                                    // Wiring the child's WantAddItem to this holder's
                                    // CheckWantAddTih lets the child consult the same filter when
                                    // it populates its own children, so the filter passes down the
                                    // chapter tree.
                                    tih.WantAddItem += CheckWantAddTih;

                                    // The node is attached under this holder's connected tree
                                    // node, so ConnectedNode must already exist when population
                                    // runs.
                                    tih.AddToParentNode(this.ConnectedNode);
                                }
                            }
                        }
                        // Order follows the enumeration order of Item.ChildChapters; no sorting is
                        // done here.
                        break;
                    }
                case PopulateChildNodesMode.DynamicChildOnly:
                    // Only the existence of child chapters is asked here. No visibility check or
                    // holder creation happens in this mode.
                    if (new ReqChapterTreeController(project, user).HasChildChapters(Item))
                    {
                        // A single placeholder child stands in for the real children until the
                        // node is populated in RealChildren mode.
                        AddDynamicChildDummyNode();
                    }
                    break;
                default:
                    // Any mode other than the two handled ones is rejected rather than silently
                    // ignored.
                    throw (new ArgumentOutOfRangeException(nameof(childNodesMode)));
            }
        }

        #region IOrderPosition interface

        /// <summary>
        /// The order-position members below forward through a cast of Item to the interface. A
        /// chapter that did not implement it would throw InvalidCastException here.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition)Item).StoreOrderPosition(storeInformation);
        }

        int IOrderPosition.OrderPosition
        {
            get
            {
                // The holder keeps no order position of its own; reads and writes go straight to
                // the chapter.
                return (((IOrderPosition)Item).OrderPosition);
            }

            set
            {
                ((IOrderPosition)Item).OrderPosition = value;
            }
        }

        #endregion

        #region IOrderPositionExtended

        /// <summary>
        /// This is the ID the chapter reports for order positioning, not an ID of the tree node.
        /// </summary>
        int IOrderPositionExtended.OrderPositionExtendedItemID
        {
            get
            {
                return (((IOrderPositionExtended)Item).OrderPositionExtendedItemID);
            }
        }

        string IOrderPositionExtended.OrderPositionExtendedItemTypeName
        {
            get
            {
                return ((IOrderPositionExtended)Item).OrderPositionExtendedItemTypeName;
            }
        }

        string IOrderPositionExtended.OrderPositionExtendedItemTableName
        {
            get
            {
                // Unlike its neighbours, this reads the chapter's TableName property directly
                // instead of going through the interface cast.
                return Item.TableName;
            }
        }

        IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
        {
            get
            {
                return (((IOrderPositionExtended)Item).ParentOrderPositionItem);
            }
        }

        IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
        {
            get
            {
                return (((IOrderPositionExtended)Item).ChildOrderPositionItems);
            }
        }

        /// <summary>
        /// This is public rather than an explicit interface member, so it is also reachable through
        /// the class type.
        /// </summary>
        public IOrderPositionExtended[] SiblingOrderPositionItems
        {
            get
            {
                return (((IOrderPositionExtended)Item).SiblingOrderPositionItems);
            }
        }

        /// <summary>
        /// Both the getter and the setter act on the chapter, so a value set through the holder is
        /// visible through the chapter and the other way round.
        /// </summary>
        string IOrderPositionExtended.ParentHierarchyOrderPositions
        {
            get
            {
                return (((IOrderPositionExtended)Item).ParentHierarchyOrderPositions);
            }

            set
            {
                ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions = value;
            }
        }

        string IOrderPositionExtended.FullOwnHierarchyOrderPositions
        {
            get
            {
                return (((IOrderPositionExtended)Item).FullOwnHierarchyOrderPositions);
            }
        }

        /// <summary>
        /// The heading number is stored on the chapter. The recalculation methods below are also
        /// forwarded, so any renumbering takes place in the chapter.
        /// </summary>
        string IOrderPositionExtended.HeadingNumber
        {
            get
            {
                return (((IOrderPositionExtended)Item).HeadingNumber);
            }

            set
            {
                ((IOrderPositionExtended)Item).HeadingNumber = value;
            }
        }

        int IOrderPositionExtended.SiblingIndex
        {
            get
            {
                return (((IOrderPositionExtended)Item).SiblingIndex);
            }
        }

        void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
        }

        void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
        {
           ((IOrderPositionExtended)Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
        }

        /// <summary>
        /// The completion callback is forwarded untouched. Whether and when it runs is decided by
        /// the chapter's implementation.
        /// </summary>
        void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, System.Action successfullyFinished)
        {
            ((IOrderPositionExtended)Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
        }

        Runtime.Code.BusinessLogic.Projects.Project IOrderPositionExtended.Project
        {
            get
            {
                // The Project comes from the chapter itself rather than from MainHost.Current.
                return (Item.Project);
            }
        }

        /// <summary>
        /// The asynchronous mode passes through unchanged, so the caller decides whether storing
        /// waits.
        /// </summary>
        void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
        {
            ((IOrderPositionExtended)Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
        }

        #endregion

        #region IHierarchy

        /// <summary>
        /// The hierarchy members below forward to the chapter through a cast to IHierarchy, except
        /// DoParticipateInResultCumulation and RootType, which are fixed here.
        /// </summary>
        int IHierarchy.HierarchyItemID
        {
            get
            {
                return (((IHierarchy)Item).HierarchyItemID);
            }
        }

        string IHierarchy.HierarchyItemTypeName
        {
            get
            {
                return (((IHierarchy)Item).HierarchyItemTypeName);
            }
        }

        IHierarchy IHierarchy.ParentHierarchyItem
        {
            get
            {
                return (((IHierarchy)Item).ParentHierarchyItem);
            }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems
        {
            get
            {
                return (((IHierarchy)Item).ChildHierarchyItems);
            }
        }

        string IHierarchy.ParentHierarchyIDs
        {
            get
            {
                return (((IHierarchy)Item).ParentHierarchyIDs);
            }
        }

        int IHierarchy.ParentHierarchyItemID
        {
            get
            {
                return (((IHierarchy)Item).ParentHierarchyItemID);
            }
        }

        bool IHierarchy.DoParticipateInResultCumulation
        {
            get
            {
                // This is hard-coded to true for every chapter holder, whatever the chapter says.
                return (true);
            }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        /// <summary>
        /// The parent passed in is given to the chapter as is. Re-parenting and storing are both
        /// done by the chapter, not by the tree.
        /// </summary>
        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        HierarchyRootType IHierarchy.RootType
        {
            get
            {
                // Every chapter reports the project root as its hierarchy root.
                return (HierarchyRootType.ProjectRoot);
            }
        }

        #endregion

        public override void MultiSelectDoDelete()
        {
            // The base multi-select handling runs before this holder removes itself and deletes
            // its item.
            base.MultiSelectDoDelete();

            RemoveAndDelete();
        }

        public override bool CanDragMe
        {
            get
            {
                // The project is taken from the chapter, and the permission check uses that
                // project's current user.
                var project = Item.Project;

                var uac = new ReqChapterUserActionsController(project, project.Settings.CurrentUser);

                // Whether dragging is allowed is decided only by the user-actions controller for
                // this chapter.
                if (!uac.CanDragReqChapter(Item))
                {
                    return (false);
                }

                return (true);
            }
        }

        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // The selection is accepted only if it consists solely of chapter holders. Any mix
            // with other holder types falls through to the base class.
            if (sourceTih.ContainsOnlyTypesOf(typeof(ReqChapterTreeItemHolder)) || sourceTih.ContainsOnlyTypesOf(typeof(ReqChapterTreeItemHolder)))
            {
                // The answer depends on whether this target chapter may be dragged, not on the
                // dragged sources. For example, dropping two chapters onto a chapter the user may
                // drag gives Move, and onto one they may not drag gives None.
                if (!CanDragMe)
                {
                    return (DragDropEffects.None);
                }
                else
                {
                    return (DragDropEffects.Move);
                }
            }

            // Selections containing other holder types are judged by the base class.
            return (base.CanDropOntoMe(sourceTih, dropOperation));
        }

        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // do the gui drop
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), this.ConnectedNode, dropOperation);

            // Renumbering runs after the tree has moved the nodes, so it sees their new positions.
            // It uses AsynchronousMode.Wait for the moved holders.
            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.Wait);        }

        public override bool HandleKeyboardShortcut(Keys keys)
        {
            // Keys must match exactly: Control plus Shift plus V carries an extra modifier bit, so
            // it reaches the default branch and returns false.
            switch (keys)
            {
                // Each shortcut clicks the same menu item that the matching app command uses in
                // ExecuteCommand. There are no shortcuts here for move up, move down or
                // properties.
                case Keys.Delete: MyPopupMenu.deleteToolStripMenuItem.PerformClick(); break;
                case Keys.Control | Keys.V: MyPopupMenu.pasteToolStripMenuItem.PerformClick(); break;
                case Keys.Control | Keys.C: MyPopupMenu.copyToolStripMenuItem.PerformClick(); break;
                case Keys.Control | Keys.X: MyPopupMenu.cutToolStripMenuItem.PerformClick(); break;
                // Returning false tells the caller the key was not handled by this holder.
                default: return (false);
            }

            // Any key matched above counts as handled, whatever the clicked menu item then does.
            return (true);
        }

        #endregion
    }
}
