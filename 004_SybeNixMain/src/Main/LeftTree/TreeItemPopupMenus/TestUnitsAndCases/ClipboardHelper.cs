/*
 * Pastes test cases or test units from the application clipboard onto a left-tree node, either as
 * deep copies or by moving the existing items. Each paste reads a typed collection and a copy flag
 * from SybeNixClipboard. An empty collection shows a warning and pastes nothing; otherwise the
 * tree nodes and the stored business objects are changed together. Moves locate the existing node,
 * reparent it, store the item and renumber once at the end. Both paths finish by sorting the new
 * parent's children and selecting the last pasted node.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
    /// <summary>
    /// Static helpers called from tree popup menus; each method works through the menu's Owner
    /// holder, its ConnectedNode and its TreeView.
    /// </summary>
    internal static class ClipboardHelper
    {
        #region TestCase

        /// <summary>
        /// Runs the test-case paste and then the test-unit paste, in that order; each reads the
        /// clipboard for its own collection type and acts only when that read succeeds.
        /// </summary>
        internal static void PasteTestCaseOrTestUnitToTestUnit(TreeItemHolderBasePopupMenu cms)
        {
            pasteTestCaseToTestUnit(cms);
            PasteTestUnitToTestUnitOrRoot(cms);
        }

        private static void pasteTestCaseToTestUnit(TreeItemHolderBasePopupMenu cms)
        {
            // Goes on only when the clipboard yields a TestCaseCollection; copy decides between
            // cloning the cases and moving the originals.
            if (SybeNixClipboard.GetFromClipboard(out TestCaseCollection testCasesToPaste, out bool copy))
            {
                // An empty collection shows a warning box owned by the main form and pastes
                // nothing.
                if (testCasesToPaste.Count <= 0)
                {
                    var mmbi = new MyMessageBoxInformation();
                    mmbi.Owner = cms.GetSomeControl();
                    mmbi.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
                    mmbi.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
                    mmbi.Buttons = MessageBoxButtons.OK;
                    mmbi.Icon = MessageBoxIcon.Warning;
                    MyMessageBox.Show(mmbi);
                    return;
                }

                // Collapsing and then re-expanding leaves the target node expanded before children
                // are added or moved under it.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                TreeListNode nodeToSelect = null;
                var tlc = cms.Owner.TreeView;
                if (copy)
                {
                    var np = cms.Owner.Item;
                    // Each case is deep-cloned into the current project with the target test unit
                    // as owner, retitled as a copy and given a new tree holder; nodeToSelect ends
                    // as the node of the last clone.
                    foreach (var tc0 in testCasesToPaste)
                    {
                        var tc = TestCaseCloneController.DeepClone(tc0, AppHost.MainHost.Current.CurrentProject, (TestUnit) np,
                            AttributeMaterialization.Reluctant);
                        DBObjectBase.MakeCopyOfTitle(tc);
                        nodeToSelect = new TestCaseTreeItemHolder(cms.Owner.Context) { Item = tc }.AddToParentNode(cms.Owner.ConnectedNode);
                    }
                }
                else
                {
                    // Collects the holders of the moved cases, so numbering can be updated once
                    // for all of them after the loop.
                    var listOfChangedElements = new List<TreeItemHolderBase>();
                    
                    foreach (var tc in testCasesToPaste)
                    {
                        // The hierarchy lookup is tried first. If it finds no exact node, the
                        // whole tree is walked, the first TestCaseTreeItemHolder with the same ID
                        // is taken, and the traversal aborts there.
                        TreeListNode nodeToMove = ((CoreMainTreeControlNew) tlc).LocateObjectInHierarchy(tc).ExactMatchingNode;
                        if (nodeToMove == null)
                        {
                            tlc.Traverse(traverseInfo =>
                            {
                                var ti = traverseInfo.Node.Tag as TestCaseTreeItemHolder;
                                if (ti != null && ti.Item.ID == tc.ID)
                                {
                                    nodeToMove = traverseInfo.Node;
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    return;
                                }

                                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                            });
                        }

                        var changedElement = (TestCaseTreeItemHolder) nodeToMove.Tag;
                        listOfChangedElements.Add(changedElement);

                        var tcItem = changedElement.Item;
                        var newParent = cms.Owner.ConnectedNode;
                        // The tree node is reparented first; then the case's TestUnit is set to
                        // the target item and persisted with Store.
                        nodeToMove.MoveNodeToNewParent(newParent, tlc);
                        tcItem.TestUnit = (TestUnit) cms.Owner.Item;
                        tcItem.Store();
                        nodeToSelect = nodeToMove;
                    }
                    
                    // Renumbering is requested once, in delayed asynchronous mode, for all moved
                    // holders rather than per case.
                    cms.Owner.IntelligentUpdateNodeNumbering(listOfChangedElements.ToArray(), AsynchronousMode.Delayed);
                }

                // Sorts the children of the selected node's new parent so the pasted node lands in
                // order, then selects it.
                if (nodeToSelect != null)
                {
                    ((TreeItemHolderBase) nodeToSelect.ParentNode.Tag).SortChildren();
                    tlc.SelectOneNodeIntelligent(nodeToSelect);
                }
            }
        }

        #endregion

        #region TestUnit

        /// <summary>
        /// Pastes test units under the target test unit or the root. It either deep-clones them on
        /// a background worker behind a cancelable progress dialog or moves the existing nodes and
        /// items.
        /// </summary>
        internal static void PasteTestUnitToTestUnitOrRoot(TreeItemHolderBasePopupMenu cms)
        {
            if (SybeNixClipboard.GetFromClipboard(out TestUnitCollection testUnitsToPaste, out bool copy))
            {
                if (testUnitsToPaste.Count <= 0)
                {
                    var mmbi = new MyMessageBoxInformation();
                    mmbi.Owner = cms.GetSomeControl();
                    mmbi.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
                    mmbi.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
                    mmbi.Buttons = MessageBoxButtons.OK;
                    mmbi.Icon = MessageBoxIcon.Warning;
                    MyMessageBox.Show(mmbi);
                    return;
                }

                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                TreeListNode nodeToSelect = null;
                var tlc = cms.Owner.TreeView;
                if (copy)
                {
                    // copyItems, finished and cancelled are shared between the UI thread, the
                    // worker lambda and the cancel handler.
                    var copyItems = new List<TestUnit>();
                    var newParent = cms.Owner.Item;
                    var finished = new ManualResetEvent(false);
                    var cancelled = new SyncBoolean(false);
                    var blpgi = new BackgroundWorkerLongProgressGuiParameters();
                    blpgi.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                    blpgi.CancellationMode = ProgressCancellationMode.Cancelable;
                    blpgi.OwnerForm = cms.GetSomeControl();
                    // Clones all units in one call, and the cancel wrapper polls the cancelled
                    // flag. On cancellation the finished event is signalled and the exception is
                    // rethrown.
                    blpgi.Worker = (sender, args) =>
                    {
                        try
                        {
                            copyItems.AddRange(TestUnitCloneController.DeepClone(
                                new AsynchronousCancelWrapper(cancelled.GetValue),
                                testUnitsToPaste.ToArray(), AppHost.MainHost.Current.CurrentProject,
                                (TestUnit) newParent, AttributeMaterialization.Reluctant));
                        }
                        catch (OperationCanceledException)
                        {
                            finished.Set();
                            throw;
                        }
                    };
                    // Cancel sets the flag that the clone polls and hands the progress GUI the
                    // finished event, which the worker signals when it stops.
                    blpgi.CancelButtonClicked = () =>
                    {
                        cancelled.SetValue(true);
                        return finished;
                    };
                    // The empty using block shows the progress GUI for the worker. The code below
                    // reads copyItems and cancelled, so it relies on the worker having stopped by
                    // then.
                    using (new BackgroundWorkerLongProgressGui(blpgi))
                    {
                    }

                    // After a cancel, the whole main tree is refreshed instead of nodes being
                    // added, and nodeToSelect stays null, so nothing is sorted or selected.
                    if (cancelled.GetValue())
                    {
                        AppHost.MainHost.Current.MainForm.MainTree.RefreshAll();
                    }
                    else
                    {
                        // Each clone gets a new TestUnitTreeItemHolder under the target; the last
                        // one added becomes nodeToSelect.
                        foreach (var tu in copyItems)
                        {
                            nodeToSelect = new TestUnitTreeItemHolder(cms.Owner.Context) { Item = tu }.AddToParentNode(cms.Owner.ConnectedNode);
                        }
                    }
                }
                else
                {
                    var listOfChangedElements = new List<TreeItemHolderBase>();
                    foreach (var tu in testUnitsToPaste)
                    {
                        // Same lookup as for test cases: a hierarchy search first, then a full
                        // traversal matching a TestUnitTreeItemHolder by ID.
                        TreeListNode nodeToMove = ((CoreMainTreeControlNew) tlc).LocateObjectInHierarchy(tu).ExactMatchingNode;
                        if (nodeToMove == null)
                        {
                            tlc.Traverse(traverseInfo =>
                            {
                                var tuti = traverseInfo.Node.Tag as TestUnitTreeItemHolder;
                                if (tuti != null && tuti.Item.ID == tu.ID)
                                {
                                    nodeToMove = traverseInfo.Node;
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    return;
                                }

                                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                            });
                        }

                        var changedElement = (TestUnitTreeItemHolder) nodeToMove.Tag;
                        listOfChangedElements.Add(changedElement);

                        var tuItem = changedElement.Item;
                        var newParent = cms.Owner.ConnectedNode;

                        // A unit cannot move below its own descendant. The exception shows a
                        // message and leaves the loop; units moved earlier in this loop stay moved
                        // and stored, and the renumbering call is not reached.
                        if (tlc.IsChildNodeOf(newParent, nodeToMove))
                        {
                            throw new MessageBoxException(cms.GetSomeControl(),
                                Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Exclamation);
                        }

                        nodeToMove.MoveNodeToNewParent(newParent, tlc);
                        // The as operator gives null when the target item is not a TestUnit, for
                        // example at the root, so the unit then has no parent.
                        tuItem.Parent = cms.Owner.Item as TestUnit;
                        tuItem.Store();
                        nodeToSelect = nodeToMove;
                    }
                    
                    // One delayed renumbering covers all moved units.
                    cms.Owner.IntelligentUpdateNodeNumbering(listOfChangedElements.ToArray(), AsynchronousMode.Delayed);
                }

                if (nodeToSelect != null)
                {
                    ((TreeItemHolderBase) nodeToSelect.ParentNode.Tag).SortChildren();
                    tlc.SelectOneNodeIntelligent(nodeToSelect);
                }
            }
        }

        #endregion
    }
}
