/*
 * Presents one requirements folder as a node in the left tree; its children are subfolders and
 * requirement documents. User actions become PerformClick calls on the ReqFolderTreePopupMenu, so
 * the menu handlers do the work and its Enabled flags supply command state. These actions are a
 * double-click, four shortcut keys and seven routed commands. Child population checks the current
 * user's view rights for each subfolder and document inside DoLongBooleanOperation. It then builds
 * ReqFolderTreeItemHolder and ReqDocumentTreeItemHolder nodes, which repeat the same scheme one
 * level down. Ordering and hierarchy members forward to the wrapped ReqFolder.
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
    /// Wraps a ReqFolder held in the base Item. The IOrderPosition and IHierarchy members are
    /// implemented explicitly and forward to that folder.
    /// </summary>
    public class ReqFolderTreeItemHolder : TreeItemHolderBase, IOrderPosition, IHierarchy
    {
        public ReqFolderTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Typed view of the base Item. The as cast yields null when the stored item is not a
        /// ReqFolder, and every forwarding member below would then throw.
        /// </summary>
        public new ReqFolder Item { get { return base.Item as ReqFolder; } set { base.Item = value; } }

        /// <summary>
        /// Fixed relative path of the HTML summary template for folder nodes.
        /// </summary>
        public override string
            HtmlSummaryTemplateRelativeFilePath { get { return @"reqfolder\main-summary.html"; } }

        /// <summary>
        /// Expects the ReqFolderTreePopupMenu built by the factory below; any other menu type would
        /// make the cast throw InvalidCastException.
        /// </summary>
        public ReqFolderTreePopupMenu MyPopupMenu
        {
            get { return (ReqFolderTreePopupMenu)(PopupMenu); }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // CheckGetPopupMenu receives a factory, so the menu, with this holder as its
                // owner, is only constructed if that method invokes the lambda.
                return
                    CheckGetPopupMenu(() => { return new ReqFolderTreePopupMenu(Context.BarManager, this); });
            }
        }

        public override TreeSelectionType NodeType { get { return TreeSelectionType.ReqFolder; } }

        /// <summary>
        /// The image index is looked up by key on every read.
        /// </summary>
        public override int ImageIndex { get { return TreeImageResourceHelper.MapImageKeyToImageIndex("req-folder"); } }

        public override bool CanDragMe { get { return true; } }


        public override bool MultiSelectCanCopy { get { return true; } }

        public override bool MultiSelectCanCut { get { return true; } }

        public override bool MultiSelectCanDelete { get { return true; } }

        public override bool AllowDoubleClick
        {
            // Edit-on-double-click is the opposite of the user's UseIntelligentDoubleClickOnNodes
            // setting. With the setting true, this returns false and HandleDoubleClick does only
            // the base handling; with it false, the edit item is clicked. The setting is read
            // through MainHost on every access, so a change takes effect at once. The Properties
            // command does not depend on it.
            get { return !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes; }
        }

        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            // Base handling always runs; the edit item is clicked only when popup menus are
            // allowed and the user setting permits it.
            if (Context.AllowPopupMenus && AllowDoubleClick)
            {
                MyPopupMenu.editReqFolderToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Returns true when a menu item handled the key and false otherwise, so unhandled keys
        /// pass on. Each case compares the exact Keys value, so extra modifiers such as Shift make
        /// a key fall to default.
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
            // UpdateUI runs before any Enabled flag is read, so each answer below is taken after
            // the menu's update.
            treePopupMenu.UpdateUI();

            if (command == AppCommandTypes.Properties)
            {
                // Properties additionally requires Context.AllowPopupMenus. The remaining commands
                // copy their menu item's Enabled flag unchanged.
                isEnabled = Context.AllowPopupMenus && treePopupMenu.editReqFolderToolStripMenuItem.Enabled;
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
            // Commands outside the seven mapped here are answered by the base class.
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        /// <summary>
        /// Performs the same seven commands that CheckCommandEnabled reports on, by clicking the
        /// matching menu items; everything else goes to the base class.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Properties)
            {
                MyPopupMenu.editReqFolderToolStripMenuItem.PerformClick();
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
            // The current project and user are read once and passed to every tree controller
            // created below.
            var project = MainHost.Current.CurrentProject;
            var user = project.Settings.CurrentUser;
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        // Subfolders are added before documents, so subfolders come first under
                        // this node, each group in its collection's enumeration order.
                        var folders = new ReqFolderTreeController(project, user);
                        foreach (var reqFolder in Item.ChildFolders)
                        {
                            // The loop element is copied into a local that the lambda captures, so
                            // each lambda passed to DoLongBooleanOperation checks its own folder.
                            var folder = reqFolder;
                            // The view check runs inside DoLongBooleanOperation. Because of &&,
                            // CheckWantAddTih is consulted only when that check returns true.
                            if (DoLongBooleanOperation(() => { return folders.CanViewFolder(folder); }) && CheckWantAddTih(reqFolder))
                            {
                                var tih = new ReqFolderTreeItemHolder(Context) { Item = reqFolder };
                                // The child's WantAddItem is answered by this holder's
                                // CheckWantAddTih, so the same filter applies at every deeper
                                // level.
                                tih.WantAddItem += CheckWantAddTih;
                                tih.AddToParentNode(ConnectedNode);
                            }

                        }

                        // Documents use their own controller for the view check but the same
                        // filter, local copy and parent wiring as folders.
                        var docs = new ReqDocumentTreeController(project, user);
                        foreach (var reqDocument in Item.ChildDocuments)
                        {
                            var document = reqDocument;
                            if (DoLongBooleanOperation(() => { return docs.CanViewDocument(document); })  && CheckWantAddTih(reqDocument))
                            {
                                var tih = new ReqDocumentTreeItemHolder(Context) { Item = reqDocument };
                                tih.WantAddItem += CheckWantAddTih;
                                tih.AddToParentNode(ConnectedNode);
                            }

                        }
                    }
                    break;
                case PopulateChildNodesMode.DynamicChildOnly:
                    {
                        var folders = new ReqFolderTreeController(project, user);
                        // A placeholder child is added when the folder has at least one subfolder
                        // or one document. The || skips HasChildDocuments once HasChildFolders is
                        // true. No view rights are checked in this mode.
                        if (folders.HasChildFolders(Item) || folders.HasChildDocuments(Item))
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
        /// Each explicit interface member casts Item and forwards the call. That cast requires the
        /// ReqFolder to implement the interface or it throws InvalidCastException, and a null Item
        /// throws NullReferenceException.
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
            // Always true for folder nodes, independent of Item.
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
            // Constant root type for folder nodes, independent of Item.
            get { return HierarchyRootType.Requirments; }
        }


        public override void MultiSelectDoDelete()
        {
            // The base multi-select deletion runs before RemoveAndDelete removes and deletes this
            // node.
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }
    }
}
