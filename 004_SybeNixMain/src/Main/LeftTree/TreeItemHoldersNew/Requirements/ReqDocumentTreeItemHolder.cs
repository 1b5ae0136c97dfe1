/*
 * Presents one requirements document as a node in the left tree and sends user actions on it to
 * the document's popup menu. Double-clicks, the Delete, Ctrl+V, Ctrl+C and Ctrl+X keys, and the
 * Properties, Cut, Copy, Paste, Delete, MoveUp and MoveDown commands each end in PerformClick on a
 * menu item, so the menu's handlers do the work. The menu's Enabled flags supply command state.
 * Child nodes are chapter holders, one for each chapter the current user may view in the current
 * project taken from MainHost. Ordering and hierarchy members pass through to the wrapped
 * ReqDocument.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Ralvenor.VoyagerLibrary.Common;
using ZetaAsync;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Keys = System.Windows.Forms.Keys;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements
{
    /// <summary>
    /// Wraps a ReqDocument held in the base Item. The IOrderPosition and IHierarchy members are
    /// implemented explicitly, so they can only be reached through those interfaces.
    /// </summary>
    public class ReqDocumentTreeItemHolder : TreeItemHolderBase, IOrderPosition, IHierarchy
    {
        public ReqDocumentTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Hides the base Item behind a typed view. The getter uses as, so it yields null when the
        /// stored item is not a ReqDocument, and every forwarding member below would then throw on
        /// the null.
        /// </summary>
        public new ReqDocument Item { get { return base.Item as ReqDocument; } set { base.Item = value; } }

        /// <summary>
        /// Fixed relative path of the HTML summary template for document nodes; every instance
        /// returns the same value.
        /// </summary>
        public override string
            HtmlSummaryTemplateRelativeFilePath { get { return @"reqdocument\main-summary.html"; } }

        /// <summary>
        /// Typed view of PopupMenu. The factory below creates a ReqDocumentTreePopupMenu, which
        /// this cast expects; any other menu type reaching here would throw InvalidCastException.
        /// </summary>
        public ReqDocumentTreePopupMenu MyPopupMenu
        {
            get { return (ReqDocumentTreePopupMenu)(PopupMenu); }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // CheckGetPopupMenu gets a factory rather than a finished menu, so the menu, with
                // this holder as its owner, is only constructed if that method invokes the lambda.
                return
                    CheckGetPopupMenu(
                        () => { return new ReqDocumentTreePopupMenu(Context.BarManager, this); });
            }
        }

        public override TreeSelectionType NodeType { get { return TreeSelectionType.ReqDocument; } }

        public override bool CanDragMe { get { return true; } }


        public override bool MultiSelectCanCopy { get { return true; } }

        public override bool MultiSelectCanCut { get { return true; } }

        public override bool MultiSelectCanDelete { get { return true; } }

        /// <summary>
        /// The image index is looked up by key on every read, not stored.
        /// </summary>
        public override int ImageIndex { get { return TreeImageResourceHelper.MapImageKeyToImageIndex("req-document"); } }

        public override bool AllowDoubleClick
        {
            get { return true; }
        }

        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            // Base handling runs first. The edit item is then clicked only when popup menus are
            // allowed. AllowDoubleClick is always true for documents, so that half of the
            // condition never blocks.
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editReqDocumentToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Returns true when a menu item handled the key and false for any other key, so the caller
        /// can process it. Each case compares the whole Keys value, so Ctrl+Shift+V, for example,
        /// matches no case and returns false.
        /// </summary>
        public override bool HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.Delete:
                    MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.V:
                    MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.C:
                    MyPopupMenu.copyToolStripMenuItem.PerformClick();
                    break;
                case Keys.Control | Keys.X:
                    MyPopupMenu.cutToolStripMenuItem.PerformClick();
                    break;

                default:
                    return false;
            }
            return true;
        }

        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command,
            UICommandEventArgs args)
        {
            var treePopupMenu = MyPopupMenu;
            // UpdateUI runs before any Enabled flag is read, so every answer below is taken after
            // the menu's update.
            treePopupMenu.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                // Properties also needs Context.AllowPopupMenus, the same gate HandleDoubleClick
                // uses. The other six commands copy the matching item's Enabled flag.
                isEnabled = Context.AllowPopupMenus && treePopupMenu.editReqDocumentToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                isEnabled = treePopupMenu.cutToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Copy)
            {
                isEnabled = treePopupMenu.copyToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                isEnabled = treePopupMenu.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete)
            {
                isEnabled = treePopupMenu.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = treePopupMenu.moveUpToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = treePopupMenu.moveDownToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            // Commands this node does not map are answered by the base class.
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Maps the same seven commands as CheckCommandEnabled onto the same menu items and reports
        /// WasProcessed. Unmapped commands go to the base class.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editReqDocumentToolStripMenuItem.PerformClick();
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
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            // The current project and user are read once, and both feed the chapter tree
            // controller in either mode.
            var project = MainHost.Current.CurrentProject;
            var user = project.Settings.CurrentUser;
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        var chapters = new ReqChapterTreeController(project, user);
                        foreach (var reqChapter in Item.Chapters)
                        {
                            // The && short-circuits, so CheckWantAddTih is only asked about
                            // chapters the user can view.
                            if (chapters.CanViewChapter(reqChapter) && CheckWantAddTih(reqChapter))
                            {
                                var tih = new ReqChapterTreeItemHolder(Context) { Item = reqChapter };
                                // The child's WantAddItem is answered by this holder's
                                // CheckWantAddTih, so the same filter decides which nodes appear
                                // below the chapter.
                                tih.WantAddItem += CheckWantAddTih;
                                tih.AddToParentNode(ConnectedNode);
                            }

                        }
                    }
                    break;
                // Adds a placeholder child only when the document has child chapters; a document
                // without chapters gets no child node. No per-chapter view check is made in this
                // mode.
                case PopulateChildNodesMode.DynamicChildOnly:
                    {
                        var chapterTreeController = new ReqChapterTreeController(project, user);
                        if (chapterTreeController.HasChildChapters(Item))
                        {
                            AddDynamicChildDummyNode();
                            return;
                        }
                    }
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("childNodesMode");
            }
        }

        /// <summary>
        /// Each explicit interface member casts Item to the interface and forwards the call. The
        /// cast requires the ReqDocument to implement that interface, or it throws
        /// InvalidCastException, and a null Item throws NullReferenceException.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            ((IOrderPosition)Item).StoreOrderPosition(storeInformation);
        }

        int IOrderPosition.OrderPosition
        {
            get { return ((IOrderPosition)Item).OrderPosition; }
            set { ((IOrderPosition)Item).OrderPosition = value; }
        }

        int IHierarchy.HierarchyItemID
        {
            get { return ((IHierarchy)Item).HierarchyItemID; }
        }

        string IHierarchy.HierarchyItemTypeName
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

        string IHierarchy.ParentHierarchyIDs
        {
            get { return ((IHierarchy)Item).ParentHierarchyIDs; }
        }

        int IHierarchy.ParentHierarchyItemID
        {
            get { return ((IHierarchy)Item).ParentHierarchyItemID; }
        }

        bool IHierarchy.DoParticipateInResultCumulation
        {
            // Fixed at true for document nodes, not taken from Item.
            get { return true; }
        }

        void IHierarchy.RecalculateParentHierarchyIDs()
        {
            ((IHierarchy)Item).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            ((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
        }

        HierarchyRootType IHierarchy.RootType
        {
            // Fixed root type for this node, not taken from Item.
            get { return HierarchyRootType.Requirments; }
        }


        public override void MultiSelectDoDelete()
        {
            // Base multi-select deletion runs first, then RemoveAndDelete for this node.
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }
    }
}
