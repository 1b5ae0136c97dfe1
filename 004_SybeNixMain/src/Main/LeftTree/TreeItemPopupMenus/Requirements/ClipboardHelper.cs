/*
 * Handles paste commands on the requirements tree for folders, documents and chapters, either
 * cloning the clipboard items under the target or moving the existing ones there. Each paste reads
 * a typed collection and a copy-or-move flag from SybeNixClipboard, warns and stops on an empty
 * collection, and otherwise works on the node and item held by the popup menu's Owner. Copies are
 * deep-cloned, retitled and stored inside a cancelable progress worker, and tree nodes are added
 * only after it ends; on cancel the main tree is refreshed instead. Moves relocate each existing
 * node, update the item's parent references and store it. Both paths end by sorting the target's
 * children and selecting the last pasted node.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    /// <summary>
    /// Holds no state; every call takes what it needs from the popup menu passed in, whose Owner
    /// supplies the target node, its business item, the tree control and the context for new tree
    /// item holders.
    /// </summary>
    static class ClipboardHelper
    {
        /// <summary>
        /// Paste onto a folder or the root; each helper reads the clipboard for its own collection
        /// type and does nothing when GetFromClipboard returns false, so one menu command serves
        /// both kinds.
        /// </summary>
        public static void PasteReqDocumentOrReqFolderToFolderOrRoot(TreeItemHolderBasePopupMenu cms)
        {
            // Documents are processed first, then folders.
            pasteReqDocToToFolderOrRoot(cms);
            pasteReqFolderToToFolderOrRoot(cms);
        }

        /// <summary>
        /// Pastes ReqFolder items: a copy clones them under the target folder, a move re-parents
        /// the existing tree nodes and folder objects.
        /// </summary>
        static void pasteReqFolderToToFolderOrRoot(TreeItemHolderBasePopupMenu cms)
        {
            ReqFolderCollection reqFoldersToPaste;
            bool fromCopy;

            // fromCopy chooses between cloning (true) and moving (false) the folders in the
            // collection.
            if (SybeNixClipboard.GetFromClipboard(out reqFoldersToPaste, out fromCopy))
            {
                // An empty collection is reported to the user as not found instead of doing
                // nothing silently.
                if (reqFoldersToPaste.Count <= 0)
                {
                    // The caption carries only the major part of the application version, so
                    // version 7.2 gives "SybeNix Management 7".
                    MyMessageBox.Show(
                        new MyMessageBoxInformation
                        {
                            Owner = cms.GetSomeControl(),
                            Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning
                        }
                    );

                    return;
                }

                // Collapsing and then re-expanding leaves the target node open before any child is
                // added or moved into it.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                // Stays null when nothing is pasted or the copy is cancelled, which skips the
                // final sort and selection.
                TreeListNode lastNodePasted = null;
                ExtendedTreeListControl treeCtrl = cms.Owner.TreeView;

                if (fromCopy)
                {
                    // The business item behind the target node; the clone receives it as its new
                    // parent folder, and that argument is null when the item is not a ReqFolder.
                    var newParent = cms.Owner.Item;
                    // Filled by the worker and read after the progress dialog, so tree nodes are
                    // built only for folders that were both cloned and stored.
                    var copyItems = new List<ReqFolder>();

                    // Set by the worker only when it stops with OperationCanceledException; the
                    // cancel handler returns it so the progress GUI has an event to wait on.
                    var finished = new System.Threading.ManualResetEvent(false);
                    // Shared between the cancel callback and the code that runs after the progress
                    // dialog.
                    SyncBoolean cancelled = new SyncBoolean(false);

                    // The dialog appears only if the work runs longer than the default delay, and
                    // it offers a cancel button.
                    BackgroundWorkerLongProgressGuiParameters parameters =
                    new BackgroundWorkerLongProgressGuiParameters
                    {
                        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                        CancellationMode = ProgressCancellationMode.Cancelable,
                        OwnerForm = cms.GetSomeControl(),
                        Worker = (s, e) =>
                        {
                            try
                            {
                                foreach (var aFolder in reqFoldersToPaste)
                                {
                                    // Deep clone with attributes materialized eagerly, attached to
                                    // the current project and to the target folder.
                                    var folder = ReqFolderCloneController.DeepClone(null, aFolder, MainHost.Current.CurrentProject, newParent as ReqFolder, Runtime.Code.BusinessLogic.Attributes.AttributeMaterialization.Eager);
                                    // The title is changed through MakeCopyOfTitle before the
                                    // first Store, so the stored record already carries the
                                    // changed title.
                                    Runtime.Code.BusinessObjects.Base.DBObjectBase.MakeCopyOfTitle(folder);
                                    // Each clone is stored as soon as it is made, so a cancel part
                                    // way through leaves the earlier clones persisted.
                                    folder.Store();
                                    copyItems.Add(folder);
                                }
                            }
                            catch (OperationCanceledException)
                            {
                                // Setting the event before rethrowing releases anything waiting on
                                // it after Cancel; the exception still reaches the progress
                                // infrastructure.
                                finished.Set();
                                throw;
                            }
                        },
                        CancelButtonClicked =
                        () =>
                        {
                            // Records the cancel for the code after the dialog, then hands back
                            // the event the worker sets when it stops.
                            cancelled.SetValue(true);
                            return finished;
                        }
                    };

                    // The body is empty; the lines right after read cancelled and copyItems, so
                    // they rely on the worker having finished or stopped by the end of this block.
                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }
                    // After a cancel some clones may already be stored without tree nodes, so the
                    // whole main tree is reloaded rather than adding nodes one at a time.
                    if (cancelled.GetValue())
                    {
                        MainHost.Current.MainForm.MainTree.RefreshAll();
                    }
                    else
                    {
                        // Each clone gets a new holder built with the owner's context and is
                        // attached under the target node; the node returned last is kept for
                        // selection.
                        foreach (var folder in copyItems)
                        {
                            lastNodePasted = new ReqFolderTreeItemHolder(cms.Owner.Context)
                            {
                                Item = folder
                            }.AddToParentNode(cms.Owner.ConnectedNode);
                        }
                    }
                }
                else
                {
                    // Collects the holder of every moved node.
                    var treeItemHoldersToSort = new List<TreeItemHolderBase>();

                    foreach (var folder in reqFoldersToPaste)
                    {
                        // First try a direct lookup of the folder's node in the tree hierarchy.
                        TreeListNode nodeToMove = ((CoreMainTreeControlNew)treeCtrl).LocateObjectInHierarchy(folder).ExactMatchingNode;

                        // When the direct lookup finds nothing, walk the whole tree and match by
                        // ID instead.
                        if (nodeToMove == null)
                        {
                            // Local captured by the traversal lambda below.
                            var tc = folder;
                            treeCtrl.Traverse(
                                // ReSharper disable PossibleUnintendedReferenceComparison
                                traverseInfo =>
                                {
                                    // Only ReqFolderTreeItemHolder tags take part; nodes holding
                                    // other kinds of items are passed over.
                                    var ti = traverseInfo.Node.Tag as ReqFolderTreeItemHolder;

                                    // Matching by ID rather than by reference lets a clipboard
                                    // object that is a different instance from the tree's item
                                    // still find its node.
                                    if (ti != null && ti.Item.ID == tc.ID)
                                    {
                                        nodeToMove = traverseInfo.Node;
                                        // Abort stops at the first match: for a folder with ID 42
                                        // the walk ends at the first folder node whose item has ID
                                        // 42.
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                    else
                                    {
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                    }
                                }
                                // ReSharper restore PossibleUnintendedReferenceComparison
                            );

                            // In debug builds, flags a folder that neither lookup found.
                            Debug.Assert(nodeToMove != null, "nodeToMove != null");
                        }

                        // The node's Tag is its tree item holder, and the holder's Item is the
                        // folder object that gets updated and stored.
                        var tiToMove = (ReqFolderTreeItemHolder)(nodeToMove.Tag);

                        treeItemHoldersToSort.Add(tiToMove);

                        var folderToMove = tiToMove.Item;
                        var newParent = cms.Owner.ConnectedNode;

                        // Refuses to put a folder beneath one of its own descendants; folders
                        // earlier in the collection are already moved and stored when this throws.
                        if (treeCtrl.IsChildNodeOf(newParent, nodeToMove))
                        {
                            // The exception carries the owner control, the message and a warning
                            // icon for the error handling to display.
                            throw new MessageBoxException(cms.GetSomeControl(), Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
                        }

                        // The tree node moves first; then the object's parent is set to match and
                        // stored.
                        nodeToMove.MoveNodeToNewParent(newParent, treeCtrl);
                        // ParentFolder becomes null when the target item is not a ReqFolder.
                        folderToMove.ParentFolder = cms.Owner.Item as ReqFolder;
                        folderToMove.Store();

                        // Overwritten on every pass, so the last folder in the collection ends up
                        // selected.
                        lastNodePasted = nodeToMove;
                    }
                }

                // All pasted nodes share the target node as parent, so sorting the last node's
                // parent orders every pasted item before that node is selected.
                if (lastNodePasted != null)
                {
                    ((TreeItemHolderBase)(lastNodePasted.ParentNode.Tag)).SortChildren();
                    treeCtrl.SelectOneNodeIntelligent(lastNodePasted);
                }
            }
        }

        /// <summary>
        /// Same flow as the folder paste, applied to ReqDocument items; a moved document's parent
        /// is set through its Folder property.
        /// </summary>
        static void pasteReqDocToToFolderOrRoot(TreeItemHolderBasePopupMenu cms)
        {
            ReqDocumentCollection reqDocumentsToPaste;
            bool fromCopy;

            // fromCopy again selects cloning the documents versus moving the existing ones.
            if (SybeNixClipboard.GetFromClipboard(out reqDocumentsToPaste, out fromCopy))
            {
                // Empty collection: same not-found warning as for folders, then nothing else
                // happens.
                if (reqDocumentsToPaste.Count <= 0)
                {
                    MyMessageBox.Show(
                        new MyMessageBoxInformation
                        {
                            Owner = cms.GetSomeControl(),
                            Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning
                        }
                    );

                    return;
                }

                // Opens the target node before documents are placed under it.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                TreeListNode lastNodePasted = null;
                ExtendedTreeListControl treeCtrl = cms.Owner.TreeView;

                if (fromCopy)
                {
                    // Target item; when it is not a ReqFolder the clone below receives null as its
                    // folder.
                    var newParent = cms.Owner.Item;
                    var copyItems = new List<ReqDocument>();
                    var finished = new System.Threading.ManualResetEvent(false);
                    SyncBoolean cancelled = new SyncBoolean(false);

                    BackgroundWorkerLongProgressGuiParameters parameters =
                    new BackgroundWorkerLongProgressGuiParameters
                    {
                        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                        CancellationMode = ProgressCancellationMode.Cancelable,
                        OwnerForm = cms.GetSomeControl(),
                        Worker = (s, e) =>
                        {
                            try
                            {
                                foreach (var aDocument in reqDocumentsToPaste)
                                {
                                    // Each document is deep-cloned with eager attributes into the
                                    // current project and the target folder.
                                    var folder = ReqDocumentCloneController.DeepClone(null, aDocument, MainHost.Current.CurrentProject, newParent as ReqFolder, Runtime.Code.BusinessLogic.Attributes.AttributeMaterialization.Eager);
                                    Runtime.Code.BusinessObjects.Base.DBObjectBase.MakeCopyOfTitle(folder);
                                    // Stored inside the loop, so a cancel can leave earlier
                                    // documents persisted without nodes, which is why a cancel
                                    // leads to a full RefreshAll.
                                    folder.Store();
                                    copyItems.Add(folder);
                                }
                            }
                            catch (OperationCanceledException)
                            {
                                // Releases waiters on cancel, then lets the cancellation
                                // propagate.
                                finished.Set();
                                throw;
                            }
                        },
                        CancelButtonClicked =
                        () =>
                        {
                            // Marks the cancel and returns the event the worker sets when it
                            // stops.
                            cancelled.SetValue(true);
                            return finished;
                        }
                    };

                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }
                    // Cancelled: reload the main tree; otherwise attach a node for each stored
                    // copy.
                    if (cancelled.GetValue())
                    {
                        MainHost.Current.MainForm.MainTree.RefreshAll();
                    }
                    else
                    {
                        foreach (var document in copyItems)
                        {
                            // The holder gets its document before AddToParentNode, and the node
                            // returned for the last document is kept.
                            lastNodePasted = new ReqDocumentTreeItemHolder(cms.Owner.Context)
                            {
                                Item = document
                            }.AddToParentNode(cms.Owner.ConnectedNode);
                        }
                    }
                }
                else
                {
                    var treeItemHoldersToSort = new List<TreeItemHolderBase>();

                    foreach (var document in reqDocumentsToPaste)
                    {
                        // Direct lookup of the document's node comes first.
                        TreeListNode nodeToMove = ((CoreMainTreeControlNew)treeCtrl).LocateObjectInHierarchy(document).ExactMatchingNode;

                        if (nodeToMove == null)
                        {
                            var tc = document;
                            treeCtrl.Traverse(
                                // ReSharper disable PossibleUnintendedReferenceComparison
                                traverseInfo =>
                                {
                                    // Only document holders are compared, so a node of another
                                    // item type with the same ID value is never taken.
                                    var ti = traverseInfo.Node.Tag as ReqDocumentTreeItemHolder;

                                    if (ti != null && ti.Item.ID == tc.ID)
                                    {
                                        nodeToMove = traverseInfo.Node;
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                    else
                                    {
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                    }
                                }
                                // ReSharper restore PossibleUnintendedReferenceComparison
                            );

                            Debug.Assert(nodeToMove != null, "nodeToMove != null");
                        }

                        // The holder's Item is the document that is re-parented and stored below.
                        var tiToMove = (ReqDocumentTreeItemHolder)(nodeToMove.Tag);

                        treeItemHoldersToSort.Add(tiToMove);

                        var folderToMove = tiToMove.Item;
                        var newParent = cms.Owner.ConnectedNode;

                        // Same guard against moving under a descendant; documents already handled
                        // stay moved.
                        if (treeCtrl.IsChildNodeOf(newParent, nodeToMove))
                        {
                            throw new MessageBoxException(cms.GetSomeControl(), Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
                        }

                        nodeToMove.MoveNodeToNewParent(newParent, treeCtrl);
                        // Sets the document's Folder to the target item, or to null when that item
                        // is not a ReqFolder.
                        folderToMove.Folder = cms.Owner.Item as ReqFolder;
                        folderToMove.Store();

                        lastNodePasted = nodeToMove;
                    }
                }

                // Sort the target's children once and select the last pasted document.
                if (lastNodePasted != null)
                {
                    ((TreeItemHolderBase) (lastNodePasted.ParentNode.Tag)).SortChildren();
                    treeCtrl.SelectOneNodeIntelligent(lastNodePasted);
                }
            }
        }

        /// <summary>
        /// Pastes chapters onto a document or another chapter; unlike the other pastes, copies get
        /// their unique IDs reset and moves renumber the moved nodes.
        /// </summary>
        public static void PasteReqChapterToDocumentOrChapter(TreeItemHolderBasePopupMenu cms)
        {
            ReqChapterCollection reqChaptersToPaste;
            bool fromCopy;

            if (SybeNixClipboard.GetFromClipboard(out reqChaptersToPaste, out fromCopy))
            {
                if (reqChaptersToPaste.Count <= 0)
                {
                    MyMessageBox.Show(
                        new MyMessageBoxInformation
                        {
                            Owner = cms.GetSomeControl(),
                            Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
                            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Warning
                        }
                    );

                    return;
                }

                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                TreeListNode lastNodePasted = null;
                ExtendedTreeListControl treeCtrl = cms.Owner.TreeView;

                if (fromCopy)
                {
                    // The target item may be a ReqDocument or a ReqChapter; the clone call below
                    // splits it into those two roles.
                    var newParent = cms.Owner.Item;
                    var copyItems = new List<ReqChapter>();

                    var finished = new System.Threading.ManualResetEvent(false);
                    SyncBoolean cancelled = new SyncBoolean(false);

                    BackgroundWorkerLongProgressGuiParameters parameters =
                    new BackgroundWorkerLongProgressGuiParameters
                    {
                        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                        CancellationMode = ProgressCancellationMode.Cancelable,
                        OwnerForm = cms.GetSomeControl(),
                        Worker = (s, e) =>
                        {
                            try
                            {
                                foreach (var aChapter in reqChaptersToPaste)
                                {
                                    // The parent pair has at most one non-null side: the document
                                    // when the target is a ReqDocument, the chapter when it is a
                                    // ReqChapter.
                                    var chapter = ReqChapterCloneController.DeepClone(null, aChapter, MainHost.Current.CurrentProject, new Ralvenor.VoyagerLibrary.Common.Collections.MyTuple<ReqDocument, ReqChapter>(newParent as ReqDocument, newParent as ReqChapter), Runtime.Code.BusinessLogic.Attributes.AttributeMaterialization.Eager);
                                    // Unique IDs of the clone are reset through ChainingManager
                                    // before the title change and the Store.
                                    Runtime.Code.BusinessLogic.Chaining.ChainingManager.ResetUniqueIDs(chapter, false);
                                    Runtime.Code.BusinessObjects.Base.DBObjectBase.MakeCopyOfTitle(chapter);
                                    chapter.Store();
                                    copyItems.Add(chapter);
                                }
                            }
                            catch (OperationCanceledException)
                            {
                                // Signals the waiting cancel handler, then rethrows so the
                                // progress GUI sees the cancellation.
                                finished.Set();
                                throw;
                            }
                        },
                        CancelButtonClicked =
                        () =>
                        {
                            cancelled.SetValue(true);
                            return finished;
                        }
                    };

                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }
                    // Stored chapters from before a cancel have no nodes yet, so the main tree is
                    // refreshed in full.
                    if (cancelled.GetValue())
                    {
                        MainHost.Current.MainForm.MainTree.RefreshAll();
                    }
                    else
                    {
                        foreach (var chapter in copyItems)
                        {
                            // Each stored chapter copy becomes a new holder under the target node.
                            lastNodePasted = new ReqChapterTreeItemHolder(cms.Owner.Context)
                            {
                                Item = chapter
                            }.AddToParentNode(cms.Owner.ConnectedNode);
                        }
                    }
                }
                else
                {
                    var treeItemHoldersToSort = new List<TreeItemHolderBase>();

                    foreach (var chapter in reqChaptersToPaste)
                    {
                        // Direct lookup of the chapter's node in the hierarchy.
                        TreeListNode nodeToMove = ((CoreMainTreeControlNew)treeCtrl).LocateObjectInHierarchy(chapter).ExactMatchingNode;

                        if (nodeToMove == null)
                        {
                            var tc = chapter;
                            treeCtrl.Traverse(
                                // ReSharper disable PossibleUnintendedReferenceComparison
                                traverseInfo =>
                                {
                                    // Only chapter holders are compared by ID; the walk aborts at
                                    // the first match.
                                    var ti = traverseInfo.Node.Tag as ReqChapterTreeItemHolder;

                                    if (ti != null && ti.Item.ID == tc.ID)
                                    {
                                        nodeToMove = traverseInfo.Node;
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                    else
                                    {
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                    }
                                }
                                // ReSharper restore PossibleUnintendedReferenceComparison
                            );

                            Debug.Assert(nodeToMove != null, "nodeToMove != null");
                        }

                        var tiToMove = (ReqChapterTreeItemHolder)(nodeToMove.Tag);

                        // These holders are handed to the renumbering once all chapters are moved.
                        treeItemHoldersToSort.Add(tiToMove);

                        var chapterToMove = tiToMove.Item;
                        var newParent = cms.Owner.ConnectedNode;

                        // A chapter cannot move beneath its own descendant; chapters moved before
                        // this point stay moved and stored.
                        if (treeCtrl.IsChildNodeOf(newParent, nodeToMove))
                        {
                            throw new MessageBoxException(cms.GetSomeControl(), Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
                        }

                        nodeToMove.MoveNodeToNewParent(newParent, treeCtrl);
                        // A chapter target makes the moved chapter its child and supplies its
                        // document; otherwise the target is taken as the document and the chapter
                        // sits at its top level. Example: target chapter C in document D gives
                        // ParentChapter = C, Document = D; target document D gives ParentChapter =
                        // null, Document = D.
                        var reqChapterParent = cms.Owner.Item as ReqChapter;
                        // A target item that is neither a ReqChapter nor a ReqDocument makes this
                        // cast throw InvalidCastException.
                        var reqDocumentParent = reqChapterParent != null ? reqChapterParent.Document : (ReqDocument) cms.Owner.Item;
                        chapterToMove.ParentChapter = reqChapterParent;
                        chapterToMove.Document = reqDocumentParent;
                        // Both parent references are set before the single Store, so the stored
                        // chapter keeps its chapter and document in step.
                        chapterToMove.Store();

                        lastNodePasted = nodeToMove;
                    }
                    // Renumbering runs once after every move, over the holders of all moved
                    // chapters, in blocking mode before the sort and selection below.
                    cms.Owner.IntelligentUpdateNodeNumbering(treeItemHoldersToSort.ToArray(),
                        AsynchronousMode.Blocking
                    );
                }

                // The target node is the common parent of all pasted chapters, so one sort of it
                // orders them all before the last one is selected.
                if (lastNodePasted != null)
                {
                    ((TreeItemHolderBase)(lastNodePasted.ParentNode.Tag)).SortChildren();
                    treeCtrl.SelectOneNodeIntelligent(lastNodePasted);
                }
            }
        }
    }
}
