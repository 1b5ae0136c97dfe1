using System;
using System.Windows.Forms;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers;
using ZetaAsync;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements
{
    /// <summary>
    /// Tree item holder for the requirements root node.
    /// </summary>
    public class ReqRootTreeItemHolder : TreeItemHolderRootBase
    {
        /// <summary>
        /// The context is passed straight to the base holder; this class keeps no state of its own
        /// beyond what the base stores.
        /// </summary>
        public ReqRootTreeItemHolder(TreeItemHolderContext context) : base(context)
        {
        }

        #region Overrides

        /// <summary>
        /// Returns the unique id of this tree item holder
        /// </summary>
        public override Guid UniqueID
        {
            // A fixed GUID identifies the requirements root holder, so it must never change
            // between runs or it would no longer match the same node.
            get
            {
                return (new Guid("e4153cc7-b6f8-4d6d-b9fd-13a8313db2d5"));
            }
        }

        /// <summary>
        /// Relative pathname of the html file for the special summary screen.
        /// </summary>
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"reqroot\main-summary.html";
            }
        }

        /// <summary>
        /// Returns the actual popup menu for this item holder.
        /// </summary>
        public ReqRootTreePopupMenu MyPopupMenu
        {
            // The cast always succeeds because PopupMenu below only ever creates a
            // ReqRootTreePopupMenu for this holder.
            get
            {
                return ((ReqRootTreePopupMenu)(PopupMenu));
            }
        }

        /// <summary>
        /// Returns the popupmenu
        /// </summary>
        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // CheckGetPopupMenu receives a factory, so the menu is built on first use instead
                // of once per holder.
                return (CheckGetPopupMenu(() => new ReqRootTreePopupMenu(Context.BarManager, this)));
            }
        }

        /// <summary>
        /// Returns the type (for example TestSuite, TestStep) of the underlying object that this treenode holds.
        /// </summary>
        public override TreeSelectionType NodeType
        {
            get
            {
                return (TreeSelectionType.ReqRoot);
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
                return (TreeImageResourceHelper.MapImageKeyToImageIndex("req-root"));
            }
        }

        /// <summary>
        /// Checks if this item can be dragged.
        /// For example a read-only root folder cannot.
        /// </summary>
        public override bool CanDragMe
        {
            get
            {
                return (true);
            }
        }

        /// <summary>
        /// Multi select: Can this treenode connected object be copied to clipboard.
        /// </summary>
        /// <returns>True if that's possible, false otherwise.</returns>
        public override bool MultiSelectCanCopy
        {
            get
            {
                return (true);
            }
        }

        /// <summary>
        /// Multi select: Can this treenode connected object be cut to clipboard.
        /// </summary>
        /// <returns>True if that's possible, false otherwise.</returns>
        public override bool MultiSelectCanCut
        {
            get
            {
                return (true);
            }
        }

        /// <summary>
        /// Multi select: Can this treenode connected object be deleted.
        /// </summary>
        /// <returns>True if that's possible, false otherwise.</returns>
        public override bool MultiSelectCanDelete
        {
            get
            {
                return (true);
            }
        }

        public override bool AllowDoubleClick
        {
            get
            {
                // Plain double-click is allowed only when the user's intelligent double-click
                // setting is off; the setting is read on every access, so changing it takes effect
                // without rebuilding the tree.
                return (!MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes);
            }
        }

        protected override bool BoldFont
        {
            get
            {
                return (true);
            }
        }

        public override string Text
        {
            get
            {
                // A project-specific root name wins; a null or empty setting falls back to the
                // localized default text.
                string tmp = MainHost.Current.CurrentProject.Settings.ReqRootNodeName;

                if (!string.IsNullOrEmpty(tmp))
                {
                    return (tmp);
                }
                else
                {
                    return (Properties.Resources.SR_ReqRootTreeItemHolder_Text);
                }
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
            ReqRootTreePopupMenu popup = this.MyPopupMenu;

            // UpdateUI refreshes the menu item states first, so the Paste check below reads the
            // current clipboard and selection state rather than a stale one.
            popup.UpdateUI();

            // Only Paste is handled here; every other command falls through to the base holder so
            // it can still answer.
            if (command == AppCommandTypes.Paste)
            {
                isEnabled = popup.pasteToolStripMenuItem.Enabled;
                return (UICommandResultInformation.WasProcessed);
            }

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
            if (command == AppCommandTypes.Paste)
            {
                // Running the menu item's click keeps the command path and the context menu path
                // identical, so both apply the same checks.
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return (UICommandResultInformation.WasProcessed);
            }

            return (base.ExecuteCommand(command, args));
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    {
                        var project = MainHost.Current.CurrentProject;
                        var user = project.Settings.CurrentUser;

                        // Folders are listed only when the project has requirement folders
                        // enabled; documents are listed either way.
                        if (project.Settings.ReqFoldersEnabled)
                        {
                            var uac = new ReqFolderTreeController(project, user);

                            foreach (ReqFolder folder in project.RequirementsManager.GetRootFolders())
                            {
                                // Each item is shown only if the current user may view it; the
                                // check runs through DoLongBooleanOperation because it may take a
                                // while.
                                if (DoLongBooleanOperation(() => uac.CanViewFolder(folder), null))
                                {
                                    if (CheckWantAddTih(folder, null))
                                    {
                                        var tih = new ReqFolderTreeItemHolder(Context)
                                        {
                                            Item = folder
                                        };

                                        // The child uses the same filter as this root, so items it
                                        // adds further down are screened the same way.
                                        tih.WantAddItem += CheckWantAddTih;

                                        // Folders are added before documents, so in the tree all
                                        // folders come first and documents follow.
                                        tih.AddToParentNode(this.ConnectedNode);
                                    }
                                }
                            }
                        }

                        // req-documents are special in that they are directly added to root (without any folder). But they can also be added to folders
                        {
                            // A separate controller checks document visibility, as documents have
                            // their own view rules.
                            var uac = new ReqDocumentTreeController(project, user);

                            // and add all root documents
                            foreach (ReqDocument document in project.RequirementsManager.GetRootDocuments())
                            {
                                if (DoLongBooleanOperation(() => uac.CanViewDocument(document), null))
                                {
                                    if (CheckWantAddTih(document, null))
                                    {
                                        var tih = new ReqDocumentTreeItemHolder(Context)
                                        {
                                            Item = document
                                        };

                                        tih.WantAddItem += CheckWantAddTih;

                                        tih.AddToParentNode(this.ConnectedNode);
                                    }
                                }
                            }
                        }


                        break;
                    }
                case PopulateChildNodesMode.DynamicChildOnly:
                    // The root is always filled with real children, even when only a dynamic
                    // placeholder is asked for, so it never shows a dummy node.
                    DoPopulateOrRefreshChildNodes(PopulateChildNodesMode.RealChildren);
                    break;
                default:
                    // Any mode other than the two handled here is rejected instead of silently
                    // leaving the node empty.
                    throw (new ArgumentOutOfRangeException(nameof(childNodesMode)));
            }
        }

        public override DragDropEffects CanDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // A drop is accepted only when the dragged set is all folders or all documents; a
            // mixed selection falls through to the base holder.
            if (sourceTih.ContainsOnlyTypesOf(typeof(ReqFolderTreeItemHolder)) || sourceTih.ContainsOnlyTypesOf(typeof(ReqDocumentTreeItemHolder)))
            {
                // CanDragMe always returns true for the root, so in practice a valid drop here is
                // always a move.
                if (!CanDragMe)
                {
                    return (DragDropEffects.None);
                }
                else
                {
                    return (DragDropEffects.Move);
                }
            }

            return (base.CanDropOntoMe(sourceTih, dropOperation));
        }

        public override void HandleDropOntoMe(TreeItemHolderBaseCollection sourceTih, ExtendedTreeDropOperationType dropOperation)
        {
            // do the gui drop
            TreeView.DoDropElement(sourceTih.GetConnectedNodes(), this.ConnectedNode, dropOperation);

            // Numbering is updated after the tree nodes have moved, and Wait blocks until it
            // finishes so the shown numbers match the new order.
            IntelligentUpdateNodeNumbering(sourceTih.ToArray(), AsynchronousMode.Wait);
        }

        public override bool HandleKeyboardShortcut(Keys keys)
        {
            switch (keys)
            {
                // Delete is the root's only shortcut; every other key returns false so the caller
                // can handle it.
                case Keys.Delete: MyPopupMenu.DeleteItem(true); break;
                default: return (false);
            }

            return (true);
        }

        #endregion
    }
}
