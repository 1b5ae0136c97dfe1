/*
 * Pastes clipboard content onto nodes of the test plans and runs tree, changing both the stored
 * objects and the tree view. Each entry point reads one kind of object from SybeNixClipboard,
 * together with an isCopy flag. It shows a warning and stops when the object read is empty.
 * Otherwise it either clones the object under the target item or, for planned units, planned
 * cases, plans and containers with isCopy false, finds the existing node and moves it and its
 * object to the new parent. A paste that adds or moves a node then sorts the parent's children,
 * refreshes the node state image through the host thread pool manager and selects the node.
 * PasteTestContainer and PasteTestPlan hand their object to DoPasteTestContainer and
 * DoPasteTestPlan, which also accept a parent and object directly.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessObjects.Specifications;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.Errors;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessObjects.TestPlansAndRuns.TestUnitJoins;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.ExtendedTree;
using SybeNix.Main.Properties;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns
{
    /// <summary>
    /// Every member is static, so the class keeps no state of its own; it works only through the
    /// passed menu strip or holder and Host.Current.
    /// </summary>
    internal static class ClipboardHelper
    {
        /// <summary>
        /// Runs both paste kinds in turn: first any test cases on the clipboard become planned test
        /// cases under the target, then any test units become planned test units. Each step returns
        /// without action when GetFromClipboard reports nothing of its kind, so whichever kind is
        /// present is pasted. The test case step casts the target to PlannedTestUnit.
        /// </summary>
        internal static void PasteTestCaseOrTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBaseContextMenuStrip cms, bool addCopyName)
        {
            pasteTestCaseToPlannedTestUnit(cms);
            PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(cms, addCopyName);
        }

        /// <summary>
        /// Turns every test unit on the clipboard into a planned test unit under the target, which
        /// is a PlannedTestUnit, a TestRun or otherwise a TestPlan. Each source unit is handed in
        /// its AsTree form to the clone controller that matches the target type. Units are always
        /// filled into new planned units here and never moved.
        /// </summary>
        public static void PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBaseContextMenuStrip cms, bool addCopyName)
        {
            TestUnitCollection testUnits;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out testUnits, out isCopy))
            {
                // A read that succeeds but holds zero units is reported as a not-found warning,
                // and nothing is added.
                if (testUnits.Count <= 0)
                {
                    MessageBox.Show(cms, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Collapses and then expands the target node, so it is open and showing its
                // children when the new child nodes are appended below it.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                // Holds the last node added; it stays null only if the loop adds nothing, which
                // skips sorting and selection.
                TreeListNode node = null;

                PlannedTestUnit plannedTestUnit;
                TestRun testRun;
                TestPlan testPlan;

                foreach (TestUnit unit in testUnits)
                {
                    // Precondition: the target item is a PlannedTestUnit, a TestRun or a TestPlan,
                    // because the final branch casts anything else to TestPlan.
                    if (cms.Owner.Item is PlannedTestUnit)
                    {
                        PlannedTestUnit parent = (PlannedTestUnit)cms.Owner.Item;
                        plannedTestUnit
                            = (PlannedTestUnit)PlannedTestUnitCloneController.FillWithTestUnitsAndTestCases(parent,
                                                                                                      ((TestUnit)unit).AsTree(),
                                                                                                      null);
                    }
                    else if (cms.Owner.Item is TestRun)
                    {
                        testRun = (TestRun)cms.Owner.Item;
                        plannedTestUnit
                            = (PlannedTestUnit)TestRunCloneController.FillTestRunWithTestUnitsAndTestCases(testRun,
                                                                                                           ((TestUnit)unit).AsTree(),
                                                                                                           null);
                    }
                    else
                    {
                        testPlan = (TestPlan)cms.Owner.Item;
                        plannedTestUnit
                            = (PlannedTestUnit)TestPlanCloneController.FillTestPlanWithTestUnitsAndTestCases(testPlan,
                                                                                                             ((TestUnit)unit).AsTree(),
                                                                                                             null);
                    }
                    // With addCopyName the new unit's title is marked as a copy; without it the
                    // title stays as the clone controller set it.
                    if (addCopyName)
                    {
                        DBObjectBase.MakeCopyOfTitle(plannedTestUnit);
                    }
                    // Each planned unit gets its own holder that shares the owner's context, and
                    // AddToParentNode returns the node it created.
                    PlannedTestUnitTreeItemHolder holder = new PlannedTestUnitTreeItemHolder(cms.Owner.Context) { Item = plannedTestUnit };
                    node = holder.AddToParentNode(cms.Owner.ConnectedNode);
                }

                // Sorting runs once for all pasted children, and only the last pasted node is
                // selected and has its state image refreshed. Example: pasting three units adds
                // three nodes, sorts once and selects the third.
                if (node != null)
                {
                    cms.Owner.SortChildren();
                    cms.Owner.TreeView.SelectOneNodeIntelligent(node);
                    ((TreeItemHolderBase)node.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                }
                // Runs after any non-empty paste, so the menu reflects the changed tree.
                cms.UpdateUI();
            }
        }

        /// <summary>
        /// Creates one planned test case under the target planned unit for each test case on the
        /// clipboard. Each case is created, filled from its source, linked to the target, stored
        /// and then given a copy title, so the target item must be a PlannedTestUnit.
        /// </summary>
        private static void pasteTestCaseToPlannedTestUnit(TreeItemHolderBaseContextMenuStrip cms)
        {
            TestCaseCollection testCases;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out testCases, out isCopy))
            {
                if (testCases.Count <= 0)
                {
                    MessageBox.Show(cms, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                TreeListNode node = null;

                PlannedTestCase plannedTestCase;
                TestPlan testPlan;

                foreach (TestCase testCase in testCases)
                {
                    // The new planned case comes from the source test case's own project manager,
                    // not from Host.Current.CurrentProject as in the planned case copy further
                    // down.
                    plannedTestCase = testCase.Project.TestRunManager.CreateNewPlannedTestCase();

                    PlannedTestCaseCloneController.CopyFromTestCaseToPlannedTestCase(testCase,
                                                                plannedTestCase, null);
                    // The plan and the test run both come from the target unit.
                    testPlan = ((PlannedTestUnit)cms.Owner.Item).TestPlan;

                    // The unit, plan and run links are all set before Store, so the stored case
                    // carries all three.
                    plannedTestCase.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
                    plannedTestCase.TestPlan = testPlan;
                    plannedTestCase.TestRun = plannedTestCase.PlannedTestUnit.TestRun;
                    plannedTestCase.Store();

                    // Unlike the test unit paste, this step marks every pasted case's title as a
                    // copy, with no flag to turn it off.
                    DBObjectBase.MakeCopyOfTitle(plannedTestCase);
                    PlannedTestCaseTreeItemHolder holder = new PlannedTestCaseTreeItemHolder(cms.Owner.Context) { Item = plannedTestCase };
                    node = holder.AddToParentNode(cms.Owner.ConnectedNode);
                }

                if (node != null)
                {
                    cms.Owner.SortChildren();
                    cms.Owner.TreeView.SelectOneNodeIntelligent(node);
                    ((TreeItemHolderBase)node.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                }
                cms.UpdateUI();
            }
        }

        /// <summary>
        /// Pastes a test container from the clipboard under the holder's item, which is cast to
        /// TestContainer as the new parent. Returns the new or moved node. Returns null when the
        /// clipboard has no container, or when the container read is null or empty, in which case a
        /// warning is shown first.
        /// </summary>
        internal static TreeListNode PasteTestContainer(TreeItemHolderBase cms)
        {
            TestContainer testContainer;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out testContainer, out isCopy))
            {
                if (DBObjectBase.IsNullOrEmpty(testContainer))
                {
                    MessageBox.Show(cms.ContextMenuStrip, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                // The holder's own item is the new parent here, whereas PasteTestPlan takes its
                // parent from the caller.
                return DoPasteTestContainer(cms, (TestContainer)cms.Item, testContainer, isCopy, true);
            }
            return null;
        }

        /// <summary>
        /// Follows the same steps as PasteTestContainer for a test plan. newParent is used only
        /// when the plan is cloned, because a move takes the container from cms.Item inside
        /// DoPasteTestPlan.
        /// </summary>
        internal static TreeListNode PasteTestPlan(TreeItemHolderBase cms, TestContainer newParent)
        {
            TestPlan testPlan;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out testPlan, out isCopy))
            {
                if (DBObjectBase.IsNullOrEmpty(testPlan))
                {
                    MessageBox.Show(cms.ContextMenuStrip, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                return DoPasteTestPlan(cms, newParent, testPlan, isCopy, true);
            }
            return null;
        }


        /// <summary>
        /// Pastes one planned test unit. A copy may go under a TestPlan or a PlannedTestUnit
        /// target. A move may go under a PlannedTestUnit or a TestRun target, because the move
        /// branch casts any other target to TestRun.
        /// </summary>
        internal static void PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(TreeItemHolderBaseContextMenuStrip cms)
        {
            PlannedTestUnit plannedTestUnit;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out plannedTestUnit, out isCopy))
            {
                if (DBObjectBase.IsNullOrEmpty(plannedTestUnit))
                {
                    MessageBox.Show(cms, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                TreeListNode newNode;
                ExtendedTreeListControl tree = cms.Owner.TreeView;
                // isCopy comes from the clipboard entry: true deep-clones the unit, false moves
                // the existing node and its object.
                if (isCopy)
                {
                    PlannedTestUnit newPlannedTestUnit;
                    // Both clone calls copy test case result items and bug tracker items. Only the
                    // TestPlan branch marks the title as a copy, so a unit cloned under another
                    // planned unit keeps whatever title DeepClone gives it.
                    if (cms.Owner.Item is TestPlan)
                    {
                        newPlannedTestUnit
                                = PlannedTestUnitCloneController.DeepClone(plannedTestUnit, Host.Current.CurrentProject,
                                                                           (TestPlan)cms.Owner.Item,
                                                                           null,
                                                                           new PlannedTestUnitCopyOptions()
                                                                           {
                                                                               CopyTestCaseResultItems = true,
                                                                               CopyBugTrackerItems = true
                                                                           },
                                                                           null
                                    );
                        DBObjectBase.MakeCopyOfTitle(newPlannedTestUnit);
                    }
                    else
                    {
                        newPlannedTestUnit
                                = PlannedTestUnitCloneController.DeepClone(plannedTestUnit, Host.Current.CurrentProject,
                                                                           (PlannedTestUnit)cms.Owner.Item,
                                                                           new PlannedTestUnitCopyOptions()
                                                                           {
                                                                               CopyTestCaseResultItems = true,
                                                                               CopyBugTrackerItems = true
                                                                           }
                                    );
                    }
                    PlannedTestUnitTreeItemHolder holder = new PlannedTestUnitTreeItemHolder(cms.Owner.Context) { Item = newPlannedTestUnit };
                    newNode = holder.AddToParentNode(cms.Owner.ConnectedNode);
                }
                else
                {
                    ExtendedTreeTraverser traverse = null;
                    PlannedTestUnit testUnitToMove;
                    TreeListNode parentNode;
                    PlannedTestUnit cpParent;
                    TestRun testRun;
                    {
                        // The node is first looked up by object. If that returns null, the whole
                        // tree is walked, the first PlannedTestUnitTreeItemHolder whose item ID
                        // equals the clipboard unit's ID is taken, and the walk is aborted at that
                        // match.
                        TreeListNode nodeToMove = tree.LocateObjectInHierarchy(plannedTestUnit);
                        if (nodeToMove == null)
                        {
                            if (traverse == null)
                            {
                                traverse = delegate(ExtendedTreeTraverseInfo traverseInfo)
                                {
                                    PlannedTestUnitTreeItemHolder holder = traverseInfo.Node.Tag as PlannedTestUnitTreeItemHolder;
                                    if (holder != null && holder.Item.ID == plannedTestUnit.ID)
                                    {
                                        nodeToMove = traverseInfo.Node;
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                    else
                                    {
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                    }
                                };
                            }
                            tree.Traverse(traverse);
                        }
                        // The unit to change is taken from the found node's holder, so the move
                        // updates the object that the tree displays.
                        testUnitToMove = ((PlannedTestUnitTreeItemHolder)nodeToMove.Tag).Item;

                        parentNode = cms.Owner.ConnectedNode;

                        // Moving a node below one of its own descendants is refused with a warning
                        // thrown as MessageBoxException, before anything is moved or stored.
                        if (tree.IsChildNodeOf(parentNode, nodeToMove))
                        {
                            throw new Code.MessageBoxException(cms, Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Warning);
                        }

                        nodeToMove.MoveNodeToNewParent(parentNode, tree);
                        // Under a planned unit, the moved unit takes that unit as its parent and
                        // copies its test run and plan. Under a test run, it has no parent and
                        // takes the run and the run's plan. This keeps the stored links matching
                        // the unit's new place in the tree.
                        if (cms.Owner.Item is PlannedTestUnit)
                        {
                            cpParent = (PlannedTestUnit)cms.Owner.Item;
                            testUnitToMove.Parent = cpParent;
                            testUnitToMove.TestRun = cpParent.TestRun;
                            testUnitToMove.TestPlan = cpParent.TestPlan;
                        }
                        else
                        {
                            testRun = (TestRun)cms.Owner.Item;
                            testUnitToMove.Parent = null;
                            testUnitToMove.TestRun = testRun;
                            testUnitToMove.TestPlan = testRun.TestPlan;
                        }
                        // Store saves the new links; the tree node has already been moved above.
                        testUnitToMove.Store();
                        newNode = nodeToMove;
                    }
                }
                {
                    // Shared tail for copy and move: the parent holder is read from the node
                    // itself, which after either branch is the target node.
                    TreeItemHolderBase parentHolder = (TreeItemHolderBase)newNode.ParentNode.Tag;
                    parentHolder.SortChildren();
                    ((TreeItemHolderBase)newNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                    tree.SelectOneNodeIntelligent(newNode);
                }
            }
        }

        /// <summary>
        /// Pastes one planned test case under the target planned unit, either as a new copy or by
        /// moving the existing case node.
        /// </summary>
        internal static void PastePlannedTestCaseToPlannedTestUnit(TreeItemHolderBaseContextMenuStrip cms)
        {
            PlannedTestCase plannedTestCase;
            bool isCopy;
            if (SybeNixClipboard.GetFromClipboard(out plannedTestCase, out isCopy))
            {
                if (DBObjectBase.IsNullOrEmpty(plannedTestCase))
                {
                    MessageBox.Show(cms, Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound, "SybeNix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;
                TreeListNode newNode;
                ExtendedTreeListControl tree = cms.Owner.TreeView;
                if (isCopy)
                {
                    Project project = Host.Current.CurrentProject;
                    // The copy is created from the current project's manager and filled by
                    // CopyFrom. ResetID runs before the first Store of the copy.
                    PlannedTestCase newCase=project.TestRunManager.CreateNewPlannedTestCase();
                    newCase.CopyFrom(plannedTestCase);
                    newCase.ResetID();
                    // Only PlannedTestUnit is assigned here, whereas the move branch also takes
                    // the test run and plan from the target unit.
                    newCase.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
                    newCase.Store();
                    // Attachments, permissions, attributes and tags are copied from the source
                    // only after the new case has been stored.
                    AttachmentCloneController.CopyAttachmentsFrom(newCase, project,  plannedTestCase);
                    PermissionCloneController.CopyPermissionsFrom(newCase, project,  plannedTestCase);
                    AttributeCloneController.CopyAttributesFrom(newCase, project,  plannedTestCase);
                    TagCloneController.CopyTagsFrom(newCase, plannedTestCase);
                    DBObjectBase.MakeCopyOfTitle(newCase);

                    PlannedTestCaseTreeItemHolder holder = new PlannedTestCaseTreeItemHolder(cms.Owner.Context) { Item = newCase };
                    newNode = holder.AddToParentNode(cms.Owner.ConnectedNode);
                }
                else
                {
                    ExtendedTreeTraverser traverse = null;
                    PlannedTestCase plannedTestCaseToMove;
                    TreeListNode parentNode;
                    {
                        // Same lookup as for planned units: by object first, then a traversal that
                        // matches the case ID and aborts at the first hit.
                        TreeListNode nodeToMove = tree.LocateObjectInHierarchy(plannedTestCase);
                        if (nodeToMove == null)
                        {
                            if (traverse == null)
                            {
                                traverse = delegate(ExtendedTreeTraverseInfo traverseInfo)
                                {
                                    PlannedTestCaseTreeItemHolder holder = traverseInfo.Node.Tag as PlannedTestCaseTreeItemHolder;
                                    if (holder != null && holder.Item.ID == plannedTestCase.ID)
                                    {
                                        nodeToMove = traverseInfo.Node;
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                    else
                                    {
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                    }
                                };
                            }
                            tree.Traverse(traverse);
                        }
                        plannedTestCaseToMove = ((PlannedTestCaseTreeItemHolder)nodeToMove.Tag).Item;

                        parentNode = cms.Owner.ConnectedNode;

                        // The tree node is moved first; the object's links are then updated and
                        // stored.
                        nodeToMove.MoveNodeToNewParent(parentNode, tree);
                        // The owning planned unit changes, and the case takes its test run and
                        // plan from that unit.
                        plannedTestCaseToMove.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
                        plannedTestCaseToMove.TestRun = plannedTestCaseToMove.PlannedTestUnit.TestRun;
                        plannedTestCaseToMove.TestPlan = plannedTestCaseToMove.PlannedTestUnit.TestPlan;
                        plannedTestCaseToMove.Store();
                        newNode = nodeToMove;
                    }
                }
                {
                    TreeItemHolderBase parentHolder = (TreeItemHolderBase)newNode.ParentNode.Tag;
                    parentHolder.SortChildren();
                    ((TreeItemHolderBase)newNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                    tree.SelectOneNodeIntelligent(newNode);
                }
            }
        }

        /// <summary>
        /// Copies or moves a test plan under the holder's node and returns the resulting node. A
        /// copy deep-clones the plan into parent with default TestPlanCopyOptions and marks its
        /// title as a copy. A move relinks the existing node and stores the plan with its new
        /// container.
        /// </summary>
        internal static TreeListNode DoPasteTestPlan(TreeItemHolderBase cms, TestContainer parent, TestPlan testPlan, bool isCopy, bool copyPlannedTestCaseResultItems)
        {
            // Only expands the node, without the collapse toggle used by the planned unit and case
            // pastes.
            cms.ConnectedNode.Expanded = true;
            TreeListNode newNode;
            ExtendedTreeListControl tree = cms.TreeView;
            if (isCopy)
            {
                TestPlan newTestPlan
                    = TestPlanCloneController.DeepClone(testPlan, Host.Current.CurrentProject,
                                                        parent,
                                                        new TestPlanCopyOptions()
                        );
                DBObjectBase.MakeCopyOfTitle(newTestPlan);
                TestPlanTreeItemHolder holder = new TestPlanTreeItemHolder(cms.Context) { Item = newTestPlan };
                newNode = holder.AddToParentNode(cms.ConnectedNode);
            }
            else
            {
                ExtendedTreeTraverser traverse = null;
                TestPlan testPlanToMove;
                TreeListNode parentNode;
                TestContainer cpParent;
                {
                    // Finds the plan's node by object, or else by walking the tree for the first
                    // TestPlanTreeItemHolder with the same ID.
                    TreeListNode nodeToMove = tree.LocateObjectInHierarchy(testPlan);
                    if (nodeToMove == null)
                    {
                        if (traverse == null)
                        {
                            traverse = delegate(ExtendedTreeTraverseInfo traverseInfo)
                            {
                                TestPlanTreeItemHolder holder = traverseInfo.Node.Tag as TestPlanTreeItemHolder;
                                if (holder != null && holder.Item.ID == testPlan.ID)
                                {
                                    nodeToMove = traverseInfo.Node;
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                }
                                else
                                {
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                }
                            };
                        }
                        tree.Traverse(traverse);
                    }
                    testPlanToMove = ((TestPlanTreeItemHolder)nodeToMove.Tag).Item;

                    parentNode = cms.ConnectedNode;

                    // Stops with a warning if the target node lies below the plan's own node,
                    // before any node or object changes.
                    if (tree.IsChildNodeOf(parentNode, nodeToMove))
                    {
                        throw new Code.MessageBoxException(tree, Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Warning);
                    }

                    nodeToMove.MoveNodeToNewParent(parentNode, tree);
                    // A container target becomes the plan's TestContainer; any other target leaves
                    // the plan with no container.
                    if (cms.Item is TestContainer)
                    {
                        cpParent = (TestContainer)cms.Item;
                        testPlanToMove.TestContainer = cpParent;
                    }
                    else
                    {
                        testPlanToMove.TestContainer = null;
                    }
                    testPlanToMove.Store();
                    newNode = nodeToMove;
                }
            }
            {
                // Sorts and selects the node before returning it, so the caller gets the node in
                // its final place.
                TreeItemHolderBase parentHolder = (TreeItemHolderBase)newNode.ParentNode.Tag;
                parentHolder.SortChildren();
                ((TreeItemHolderBase)newNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                tree.SelectOneNodeIntelligent(newNode);
                return newNode;
            }
        }

        /// <summary>
        /// Copies or moves a test container in the same way as DoPasteTestPlan does for a plan. A
        /// copy is deep-cloned under newParent with default options and its title is marked as a
        /// copy. A move sets Parent to cms.Item when that is a TestContainer, and to null
        /// otherwise.
        /// </summary>
        internal static TreeListNode DoPasteTestContainer(TreeItemHolderBase cms, TestContainer newParent, TestContainer testContainer, bool isCopy, bool copyPlannedTestCaseResultItems)
        {
            cms.ConnectedNode.Expanded = true;
            TreeListNode newNode;
            ExtendedTreeListControl tree = cms.TreeView;
            if (isCopy)
            {
                TestContainer newTestContainer
                    = TestContainerCloneController.DeepClone(testContainer, Host.Current.CurrentProject,
                                                        newParent,
                                                        new TestContainerCopyOptions()
                        );
                DBObjectBase.MakeCopyOfTitle(newTestContainer);
                TestContainerTreeItemHolder holder = new TestContainerTreeItemHolder(cms.Context) { Item = newTestContainer };
                newNode = holder.AddToParentNode(cms.ConnectedNode);
            }
            else
            {
                ExtendedTreeTraverser traverse = null;
                TestContainer testContainerToMove;
                TreeListNode parentNode;
                TestContainer cpParent;
                {
                    // Finds the container's node by object, or else by walking the tree for the
                    // first TestContainerTreeItemHolder with the same ID.
                    TreeListNode nodeToMove = tree.LocateObjectInHierarchy(testContainer);
                    if (nodeToMove == null)
                    {
                        if (traverse == null)
                        {
                            traverse = delegate(ExtendedTreeTraverseInfo traverseInfo)
                            {
                                TestContainerTreeItemHolder holder = traverseInfo.Node.Tag as TestContainerTreeItemHolder;
                                if (holder != null && holder.Item.ID == testContainer.ID)
                                {
                                    nodeToMove = traverseInfo.Node;
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                }
                                else
                                {
                                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                                }
                            };
                        }
                        tree.Traverse(traverse);
                    }
                    testContainerToMove = ((TestContainerTreeItemHolder)nodeToMove.Tag).Item;

                    parentNode = cms.ConnectedNode;

                    // Containers nest, so this check matters here: moving container A onto its own
                    // child B throws before anything is moved or stored.
                    if (tree.IsChildNodeOf(parentNode, nodeToMove))
                    {
                        throw new Code.MessageBoxException(tree, Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Warning);
                    }

                    nodeToMove.MoveNodeToNewParent(parentNode, tree);
                    if (cms.Item is TestContainer)
                    {
                        cpParent = (TestContainer)cms.Item;
                        testContainerToMove.Parent = cpParent;
                    }
                    else
                    {
                        testContainerToMove.Parent = null;
                    }
                    testContainerToMove.Store();
                    newNode = nodeToMove;
                }
            }
            {
                // The parent is read from the returned node, so sorting applies to the siblings
                // the node now sits among.
                TreeItemHolderBase parentHolder = (TreeItemHolderBase)newNode.ParentNode.Tag;
                parentHolder.SortChildren();
                ((TreeItemHolderBase)newNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager);
                tree.SelectOneNodeIntelligent(newNode);
                return newNode;
            }
        }
    }
}
