/*
 * Pastes clipboard contents into the test plans and runs tree. The clipboard can hold test cases,
 * test units, planned test units, planned test cases, test plans or test containers. Each paste
 * method reads one typed payload from SybeNixClipboard and does nothing if that type is absent; if
 * the payload is empty it shows a "not found" message box. Otherwise it either clones the payload
 * under the target or moves the existing node and its business object to the target. Every path
 * that pastes then re-sorts the parent's children, refreshes the pasted node's state image and
 * selects it. The target is always the popup menu's owner holder: its Item is the business object,
 * and its ConnectedNode is the tree node that receives the new or moved child.
 */
using System;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Main.Properties;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Runtime.Code.BusinessLogic.Tags;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.UI.Helper.ExtendedTree;
using System.Windows.Forms;
using SybeNix.Main.Code;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
  /// <summary>
  /// Static helper with no fields; all state comes from the popup menu or holder passed in, from
  /// the clipboard and from Host.Current.
  /// </summary>
  internal static class ClipboardHelper
  {
    /// <summary>
    /// Tries both payload kinds in turn, test cases first and then test units. Each call checks the
    /// clipboard for its own type, so only the kind actually present is pasted.
    /// </summary>
    internal static void PasteTestCaseOrTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBasePopupMenu cms, bool addCopyName)
    {
      // The test case path casts the target item to PlannedTestUnit, so it expects a planned test
      // unit as the target.
      pasteTestCaseToPlannedTestUnit(cms);
      // addCopyName affects only the test unit path; pasted test cases always get a copy title.
      PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(cms, addCopyName);
    }

    /// <summary>
    /// Builds planned test units from library test units. The isCopy flag is read but not used
    /// here, so every paste creates new objects and never moves existing ones. The target item
    /// decides the fill call: a planned test unit, a test run, or otherwise a test plan. Example:
    /// three test units pasted onto a test run give three FillTestRunWithTestUnitsAndTestCases
    /// calls and three new child nodes.
    /// </summary>
    public static void PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBasePopupMenu cms, bool addCopyName)
    {
      TestUnitCollection testUnitCollection;
      bool isCopy;
      // If the clipboard holds no test unit collection, the method returns silently with no
      // message.
      if (SybeNixClipboard.GetFromClipboard(out testUnitCollection, out isCopy))
      {
        // A collection that is present but empty gets the "not found" message and changes nothing.
        if (testUnitCollection.Count <= 0)
        {
          MyMessageBox.Show(new MyMessageBoxInformation()
          {
            Owner = (IWin32Window)cms.GetSomeControl(),
            Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
            Caption = "SybeNix Management",
            Buttons = MessageBoxButtons.OK,
            Icon = MessageBoxIcon.Exclamation
          });
        }
        else
        {
          // The target node is collapsed and expanded again, so it is open when the pasted nodes
          // are added under it.
          cms.Owner.ConnectedNode.Expanded = false;
          cms.Owner.ConnectedNode.Expanded = true;
          // Holds the last node added; after the loop it is the node that gets selected.
          TreeListNode treeListNode = (TreeListNode)null;
          foreach (TestUnit testUnit in testUnitCollection)
          {
            PlannedTestUnit plannedTestUnit;
            PlannedTestUnit ptu;
            // The type checks run in order, and anything that is neither a planned test unit nor a
            // test run is cast to TestPlan.
            if (cms.Owner.Item is PlannedTestUnit)
            {
              ptu = (PlannedTestUnit)cms.Owner.Item;
              plannedTestUnit = PlannedTestUnitCloneController.FillWithTestUnitsAndTestCases(ptu, testUnit.AsTree(), (TestCaseVariantValueCollectionCollection)null);
            }
            else
            {
              if (cms.Owner.Item is TestRun)
              {
                TestRun tr = (TestRun)cms.Owner.Item;
                plannedTestUnit = TestRunCloneController.FillTestRunWithTestUnitsAndTestCases(tr, testUnit.AsTree(), (TestCaseVariantValueCollectionCollection)null);
              }
              else
              {
                // Each test unit is passed as its full tree, and null is given for the variant
                // values.
                TestPlan tp = (TestPlan)cms.Owner.Item;
                plannedTestUnit = TestPlanCloneController.FillTestPlanWithTestUnitsAndTestCases(tp, testUnit.AsTree(), (TestCaseVariantValueCollectionCollection)null);
              }
            }
            // The copy marker is added to the title only when the caller asks for it.
            if (addCopyName)
              DBObjectBase.MakeCopyOfTitle((DBObjectBase)plannedTestUnit);
            PlannedTestUnitTreeItemHolder unitTreeItemHolder = new PlannedTestUnitTreeItemHolder(cms.Owner.Context);
            unitTreeItemHolder.Item = plannedTestUnit;
            // A new holder wraps each planned unit and is attached under the target node.
            treeListNode = unitTreeItemHolder.AddToParentNode(cms.Owner.ConnectedNode);
          }
          // Sorting, selection and the state image refresh run once after the loop, and only for
          // the last pasted node. The state image update uses KeepOnlyNewest.
          if (treeListNode != null)
          {
            cms.Owner.SortChildren();
            cms.Owner.TreeView.SelectOneNodeIntelligent(treeListNode);
            ((TreeItemHolderBase)treeListNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
          }
          // The menu UI is updated after a non-empty paste.
          cms.UpdateUI();
        }
      }
    }

    /// <summary>
    /// Turns library test cases into planned test cases under the target planned test unit, one new
    /// stored object and tree node per test case. The new object comes from the source case's
    /// project's TestRunManager, not from Host.Current.CurrentProject.
    /// </summary>
    private static void pasteTestCaseToPlannedTestUnit(TreeItemHolderBasePopupMenu cms)
    {
      TestCaseCollection tcc;
      bool isCopy;
      if (SybeNixClipboard.GetFromClipboard(out tcc, out isCopy))
      {
        if (tcc.Count <= 0)
        {
          MyMessageBox.Show(new MyMessageBoxInformation()
          {
            Owner = (IWin32Window)cms.GetSomeControl(),
            Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
            Caption = "SybeNix Management",
            Buttons = MessageBoxButtons.OK,
            Icon = MessageBoxIcon.Exclamation
          });
        }
        else
        {
          cms.Owner.ConnectedNode.Expanded = false;
          cms.Owner.ConnectedNode.Expanded = true;
          TreeListNode treeListNode = (TreeListNode)null;
          // An empty collection never reaches this loop, so treeListNode ends up as the last node
          // added.
          foreach (TestCase tc in tcc)
          {
            // The planned case is created first and then filled from the library case, with no
            // variant values.
            PlannedTestCase ptc = tc.Project.TestRunManager.CreateNewPlannedTestCase();
            PlannedTestCaseFromLibraryCloneController.CopyFromTestCaseToPlannedTestCase(tc, ptc, (TestCaseVariantValueCollectionCollection)null);
            // The plan is read from the target planned unit. It is then written back explicitly.
            TestPlan tp = ((PlannedTestUnit)cms.Owner.Item).TestPlan;
            ptc.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
            ptc.TestPlan = tp;
            ptc.TestRun = ptc.PlannedTestUnit.TestRun;
            // The planned case is stored after its unit, plan and run links are set. The copy
            // title is applied after this Store.
            ptc.Store();
            DBObjectBase.MakeCopyOfTitle((DBObjectBase)ptc);
            PlannedTestCaseTreeItemHolder testCaseTreeItemHolder = new PlannedTestCaseTreeItemHolder(cms.Owner.Context);
            testCaseTreeItemHolder.Item = ptc;
            treeListNode = testCaseTreeItemHolder.AddToParentNode(cms.Owner.ConnectedNode);
          }
          if (treeListNode != null)
          {
            cms.Owner.SortChildren();
            cms.Owner.TreeView.SelectOneNodeIntelligent(treeListNode);
            ((TreeItemHolderBase)treeListNode.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
          }
          cms.UpdateUI();
        }
      }
    }

    /// <summary>
    /// Pastes a test container under the container that is the holder's own item. It returns the
    /// selected node, or null when the clipboard has no container or the container is empty.
    /// </summary>
    internal static TreeListNode PasteTestContainer(TreeItemHolderBase cms)
    {
      TestContainer tc;
      bool flag;
      if (!SybeNixClipboard.GetFromClipboard(out tc, out flag))
        return (TreeListNode)null;
      // An empty container shows the message and yields null rather than a node.
      if (DBObjectBase.IsNullOrEmpty((DBObjectBase)tc))
      {
        MyMessageBox.Show(new MyMessageBoxInformation()
        {
          Owner = (IWin32Window)cms.PopupMenu.GetSomeControl(),
          Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
          Caption = "SybeNix Management",
          Buttons = MessageBoxButtons.OK,
          Icon = MessageBoxIcon.Exclamation
        });
        return (TreeListNode)null;
      }
      // The holder's item is passed as the new parent, with result item copying requested.
      return DoPasteTestContainer(cms, (TestContainer)cms.Item, tc, flag, true);
    }

    /// <summary>
    /// Like PasteTestContainer, but the new parent container is given by the caller instead of
    /// taken from the holder.
    /// </summary>
    internal static TreeListNode PasteTestPlan(TreeItemHolderBase cms, TestContainer newParent)
    {
      TestPlan testPlan;
      bool isCopy;
      if (!SybeNixClipboard.GetFromClipboard(out testPlan, out isCopy))
        return (TreeListNode)null;
      if (DBObjectBase.IsNullOrEmpty((DBObjectBase)testPlan))
      {
        MyMessageBox.Show(new MyMessageBoxInformation()
        {
          Owner = (IWin32Window)cms.PopupMenu.GetSomeControl(),
          Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
          Caption = "SybeNix Management",
          Buttons = MessageBoxButtons.OK,
          Icon = MessageBoxIcon.Exclamation
        });
        return (TreeListNode)null;
      }
      // Same contract as PasteTestContainer: null on a missing or empty clipboard, else the node
      // selected by DoPasteTestPlan.
      return DoPasteTestPlan(cms, newParent, testPlan, isCopy, true);
    }

    /// <summary>
    /// Pastes a planned test unit, cloning it on copy and relinking the existing object on cut. A
    /// copy may target a test plan or a planned test unit. A move may target a planned test unit or
    /// a test run.
    /// </summary>
    internal static void PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(TreeItemHolderBasePopupMenu cms)
    {
      PlannedTestUnit ptu;
      bool isCopy;
      if (!SybeNixClipboard.GetFromClipboard(out ptu, out isCopy))
        return;
      // IsNullOrEmpty covers both a null and an empty planned unit.
      if (DBObjectBase.IsNullOrEmpty((DBObjectBase)ptu))
      {
        MyMessageBox.Show(new MyMessageBoxInformation()
        {
          Owner = (IWin32Window)cms.GetSomeControl(),
          Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
          Caption = "SybeNix Management",
          Buttons = MessageBoxButtons.OK,
          Icon = MessageBoxIcon.Exclamation
        });
      }
      else
      {
        // The collapse and re-expand leaves the target node open before a child is added or moved
        // under it.
        cms.Owner.ConnectedNode.Expanded = false;
        cms.Owner.ConnectedNode.Expanded = true;
        ExtendedTreeListControl treeView = cms.Owner.TreeView;
        TreeListNode nodeToSelect;
        // isCopy comes from the clipboard and chooses between cloning and moving.
        if (isCopy)
        {
          PlannedTestUnit plannedTestUnit1;
          // Under a test plan the clone gets the plan and a null run; under a planned unit the
          // other DeepClone overload takes that unit as parent. Both clones copy test case result
          // items and bug tracker items. Only the plan branch adds a copy title.
          if (cms.Owner.Item is TestPlan)
          {
            PlannedTestUnit plannedTestUnit2 = ptu;
            Project currentProject = Host.Current.CurrentProject;
            TestPlan item = (TestPlan)cms.Owner.Item;
            PlannedTestUnitCopyOptions options = new PlannedTestUnitCopyOptions();
            options.CopyTestCaseResultItems = true;
            options.CopyBugTrackerItems = true;
            plannedTestUnit1 = PlannedTestUnitCloneController.DeepClone(plannedTestUnit2, currentProject, item, (TestRun)null, options, (PlannedTestCaseVariantValueCollectionCollection)null);
            DBObjectBase.MakeCopyOfTitle((DBObjectBase)plannedTestUnit1);
          }
          else
            plannedTestUnit1 = PlannedTestUnitCloneController.DeepClone(ptu, Host.Current.CurrentProject, (PlannedTestUnit)cms.Owner.Item, new PlannedTestUnitCopyOptions()
            {
              CopyTestCaseResultItems = true,
              CopyBugTrackerItems = true
            });
          PlannedTestUnitTreeItemHolder unitTreeItemHolder = new PlannedTestUnitTreeItemHolder(cms.Owner.Context);
          unitTreeItemHolder.Item = plannedTestUnit1;
          nodeToSelect = unitTreeItemHolder.AddToParentNode(cms.Owner.ConnectedNode);
        }
        else
        {
          // The node is found first with LocateObjectInHierarchy. If that fails, the tree is
          // walked and the first PlannedTestUnitTreeItemHolder with the same ID is taken, and the
          // walk stops there.
          TreeListNode nodeToMove = treeView.LocateObjectInHierarchy(ptu);
          if (nodeToMove == null)
            treeView.Traverse((ExtendedTreeTraverser)(traverseInfo =>
            {
              PlannedTestUnitTreeItemHolder holder = traverseInfo.Node.Tag as PlannedTestUnitTreeItemHolder;
              if (holder != null && holder.Item.ID == ptu.ID)
              {
                nodeToMove = traverseInfo.Node;
                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                return;
              }
              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
            }));
          // The business object comes from the found node's holder, so that object is the one
          // relinked, not the clipboard instance.
          PlannedTestUnit plannedTestUnit = ((PlannedTestUnitTreeItemHolder)nodeToMove.Tag).Item;
          TreeListNode newParent = cms.Owner.ConnectedNode;
          // Rejects a move whose target lies under the moved node. The check runs before
          // MoveNodeToNewParent, so the tree is unchanged when the exception is thrown.
          if (treeView.IsChildNodeOf(newParent, nodeToMove))
            throw new MessageBoxException((Control)cms.GetSomeControl(), Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Exclamation);
          // The tree node moves first; the object's links are updated and stored right after.
          nodeToMove.MoveNodeToNewParent(newParent, treeView);
          // Under a planned unit the moved unit takes that unit as parent, along with its run and
          // plan. Otherwise the target is cast to TestRun, the parent is cleared and the plan
          // comes from the run.
          if (cms.Owner.Item is PlannedTestUnit)
          {
            PlannedTestUnit plannedTestUnit1 = (PlannedTestUnit)cms.Owner.Item;
            plannedTestUnit.Parent = plannedTestUnit1;
            plannedTestUnit.TestRun = plannedTestUnit1.TestRun;
            plannedTestUnit.TestPlan = plannedTestUnit1.TestPlan;
          }
          else
          {
            TestRun testRun = (TestRun)cms.Owner.Item;
            plannedTestUnit.Parent = (PlannedTestUnit)null;
            plannedTestUnit.TestRun = testRun;
            plannedTestUnit.TestPlan = testRun.TestPlan;
          }
          // A single Store persists the new parent, run and plan together.
          plannedTestUnit.Store();
          nodeToSelect = nodeToMove;
        }
        // Both branches end here: the new parent's holder re-sorts its children and the pasted
        // node's state image is refreshed.
        TreeItemHolderBase tag = (TreeItemHolderBase)nodeToSelect.ParentNode.Tag;
        tag.SortChildren();
        ((TreeItemHolderBase)nodeToSelect.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
        // Selection comes last, after sorting.
        treeView.SelectOneNodeIntelligent(nodeToSelect);
      }
    }

    /// <summary>
    /// Pastes a planned test case into the target planned test unit. A copy builds a new stored
    /// case with its related items; a cut moves the existing node and relinks its object.
    /// </summary>
    internal static void PastePlannedTestCaseToPlannedTestUnit(TreeItemHolderBasePopupMenu cms)
    {
      PlannedTestCase ptc;
      bool isCopy;
      if (!SybeNixClipboard.GetFromClipboard(out ptc, out isCopy))
        return;
      if (DBObjectBase.IsNullOrEmpty((DBObjectBase)ptc))
      {
        MyMessageBox.Show(new MyMessageBoxInformation()
        {
          Owner = (IWin32Window)cms.GetSomeControl(),
          Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
          Caption = "SybeNix Management",
          Buttons = MessageBoxButtons.OK,
          Icon = MessageBoxIcon.Exclamation
        });
      }
      else
      {
        cms.Owner.ConnectedNode.Expanded = false;
        cms.Owner.ConnectedNode.Expanded = true;
        ExtendedTreeListControl treeView = cms.Owner.TreeView;
        TreeListNode nodeToSelect;
        if (isCopy)
        {
          Project currentProject = Host.Current.CurrentProject;
          PlannedTestCase plannedTestCase = currentProject.TestRunManager.CreateNewPlannedTestCase();
          plannedTestCase.CopyFrom(ptc);
          // ResetID runs after CopyFrom and before the first Store, so the stored copy is saved
          // under reset ID state.
          plannedTestCase.ResetID();
          plannedTestCase.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
          plannedTestCase.Store();
          // Attachments, permissions, attributes and tags are copied from the source onto the copy
          // only after the copy has been stored. Tags take no project argument.
          AttachmentCloneController.CopyAttachmentsFrom((DBObjectBase)plannedTestCase, currentProject, (IAttachmentAware)ptc);
          PermissionCloneController.CopyPermissionsFrom((DBObjectBase)plannedTestCase, currentProject, (IPermittableObject)ptc);
          AttributeCloneController.CopyAttributesFrom((DBObjectBase)plannedTestCase, currentProject, (IAttributeAware)ptc);
          TagCloneController.CopyTagsFrom((DBObjectBase)plannedTestCase, (ITaggable)ptc);
          DBObjectBase.MakeCopyOfTitle((DBObjectBase)plannedTestCase);
          PlannedTestCaseTreeItemHolder testCaseTreeItemHolder = new PlannedTestCaseTreeItemHolder(cms.Owner.Context);
          testCaseTreeItemHolder.Item = plannedTestCase;
          nodeToSelect = testCaseTreeItemHolder.AddToParentNode(cms.Owner.ConnectedNode);
        }
        else
        {
          // The node is found the same way as for planned units: hierarchy lookup first, then a
          // walk matching PlannedTestCaseTreeItemHolder by ID, stopping at the first hit.
          TreeListNode nodeToMove = treeView.LocateObjectInHierarchy(ptc);
          if (nodeToMove == null)
            treeView.Traverse((ExtendedTreeTraverser)(traverseInfo =>
            {
              PlannedTestCaseTreeItemHolder holder = traverseInfo.Node.Tag as PlannedTestCaseTreeItemHolder;
              if (holder != null && holder.Item.ID == ptc.ID)
              {
                nodeToMove = traverseInfo.Node;
                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                return;
              }
              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
            }));
          PlannedTestCase plannedTestCase = ((PlannedTestCaseTreeItemHolder)nodeToMove.Tag).Item;
          TreeListNode newParent = cms.Owner.ConnectedNode;
          // No descendant check runs before this move, unlike the planned unit, plan and container
          // moves.
          nodeToMove.MoveNodeToNewParent(newParent, treeView);
          // A moved planned case takes its new planned unit, and the plan and run of that unit.
          plannedTestCase.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
          plannedTestCase.TestRun = plannedTestCase.PlannedTestUnit.TestRun;
          plannedTestCase.TestPlan = plannedTestCase.PlannedTestUnit.TestPlan;
          plannedTestCase.Store();
          nodeToSelect = nodeToMove;
        }
        // The parent holder sorts its children, and the pasted case's state image is refreshed
        // before selection.
        TreeItemHolderBase tag = (TreeItemHolderBase)nodeToSelect.ParentNode.Tag;
        tag.SortChildren();
        ((TreeItemHolderBase)nodeToSelect.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
        treeView.SelectOneNodeIntelligent(nodeToSelect);
      }
    }

    /// <summary>
    /// Pastes a test plan under a container node, cloning on copy and relinking on cut, and returns
    /// the selected node. The copyPlannedTestCaseResultItems parameter is not read in this method.
    /// </summary>
    internal static TreeListNode DoPasteTestPlan(TreeItemHolderBase cms, TestContainer parent, TestPlan testPlan, bool isCopy, bool copyPlannedTestCaseResultItems)
    {
      // The target is only expanded here, without the collapse step the planned item paths use.
      cms.ConnectedNode.Expanded = true;
      TreeListNode nodeToSelect;
      ExtendedTreeListControl treeView = cms.TreeView;
      if (isCopy)
      {
        // The clone uses default TestPlanCopyOptions under the given parent, then gets a copy
        // title.
        TestPlan testPlan1 = TestPlanCloneController.DeepClone(testPlan, Host.Current.CurrentProject, parent, new TestPlanCopyOptions());
        DBObjectBase.MakeCopyOfTitle((DBObjectBase)testPlan1);
        TestPlanTreeItemHolder testPlanTreeItemHolder = new TestPlanTreeItemHolder(cms.Context);
        testPlanTreeItemHolder.Item = testPlan1;
        nodeToSelect = testPlanTreeItemHolder.AddToParentNode(cms.ConnectedNode);
      }
      else
      {
        // Hierarchy lookup comes first, with a fallback walk matching TestPlanTreeItemHolder by
        // ID.
        TreeListNode nodeToMove = treeView.LocateObjectInHierarchy(testPlan);
        if (nodeToMove == null)
          treeView.Traverse((ExtendedTreeTraverser)(traverseInfo =>
          {
            TestPlanTreeItemHolder holder = traverseInfo.Node.Tag as TestPlanTreeItemHolder;
            if (holder != null && holder.Item.ID == testPlan.ID)
            {
              nodeToMove = traverseInfo.Node;
              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
              return;
            }
            traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
          }));
        TestPlan testPlan1 = ((TestPlanTreeItemHolder)nodeToMove.Tag).Item;
        TreeListNode newParent = cms.ConnectedNode;
        // The cycle check runs before the move; its message box is owned by the tree view, not the
        // popup menu.
        if (treeView.IsChildNodeOf(newParent, nodeToMove))
          throw new MessageBoxException((Control)treeView, Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Exclamation);
        nodeToMove.MoveNodeToNewParent(newParent, treeView);
        // If the target holder's item is not a test container, the plan's container is cleared.
        if (cms.Item is TestContainer)
          testPlan1.TestContainer = (TestContainer)cms.Item;
        else
          testPlan1.TestContainer = (TestContainer)null;
        // The new container link is stored only after the tree node has been moved.
        testPlan1.Store();
        nodeToSelect = nodeToMove;
      }
      // The node's new parent holder re-sorts its children, and the moved or cloned plan's state
      // image is refreshed.
      TreeItemHolderBase tag = (TreeItemHolderBase)nodeToSelect.ParentNode.Tag;
      tag.SortChildren();
      ((TreeItemHolderBase)nodeToSelect.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
      treeView.SelectOneNodeIntelligent(nodeToSelect);
      // The same node that is selected is returned to the caller.
      return nodeToSelect;
    }

    /// <summary>
    /// Mirrors DoPasteTestPlan for containers. On copy it deep-clones under newParent; on cut it
    /// relinks the container's Parent. copyPlannedTestCaseResultItems is not read here either.
    /// </summary>
    internal static TreeListNode DoPasteTestContainer(TreeItemHolderBase cms, TestContainer newParent, TestContainer testContainer, bool isCopy, bool copyPlannedTestCaseResultItems)
    {
      // The target is only expanded here, as in DoPasteTestPlan, without a collapse first.
      cms.ConnectedNode.Expanded = true;
      TreeListNode nodeToSelect;
      ExtendedTreeListControl treeView = cms.TreeView;
      if (isCopy)
      {
        // The clone gets default TestContainerCopyOptions and a copy title.
        TestContainer testContainer1 = TestContainerCloneController.DeepClone(testContainer, Host.Current.CurrentProject, newParent, new TestContainerCopyOptions());
        DBObjectBase.MakeCopyOfTitle((DBObjectBase)testContainer1);
        TestContainerTreeItemHolder containerTreeItemHolder = new TestContainerTreeItemHolder(cms.Context);
        containerTreeItemHolder.Item = testContainer1;
        nodeToSelect = containerTreeItemHolder.AddToParentNode(cms.ConnectedNode);
      }
      else
      {
        TreeListNode nodeToMove = treeView.LocateObjectInHierarchy(testContainer);
        if (nodeToMove == null)
          treeView.Traverse((ExtendedTreeTraverser)(traverseInfo =>
          {
            TestContainerTreeItemHolder holder = traverseInfo.Node.Tag as TestContainerTreeItemHolder;
            if (holder != null && holder.Item.ID == testContainer.ID)
            {
              nodeToMove = traverseInfo.Node;
              traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
              return;
            }
            traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
          }));
        TestContainer testContainer1 = ((TestContainerTreeItemHolder)nodeToMove.Tag).Item;
        TreeListNode newParent1 = cms.ConnectedNode;
        // The check blocks moving a container below one of its own descendants, before any node or
        // object changes.
        if (treeView.IsChildNodeOf(newParent1, nodeToMove))
          throw new MessageBoxException((Control)treeView, Resources.SR_TestPlanRootTreeContextMenuStrip_DoPasteTestPlan_YouCannotMoveAnElementBelowItsOwnChildElement, MessageBoxIcon.Exclamation);
        nodeToMove.MoveNodeToNewParent(newParent1, treeView);
        // If the target holder's item is not a container, Parent is cleared and the container
        // becomes a top-level one.
        if (cms.Item is TestContainer)
          testContainer1.Parent = (TestContainer)cms.Item;
        else
          testContainer1.Parent = (TestContainer)null;
        testContainer1.Store();
        nodeToSelect = nodeToMove;
      }
      TreeItemHolderBase tag = (TreeItemHolderBase)nodeToSelect.ParentNode.Tag;
      tag.SortChildren();
      ((TreeItemHolderBase)nodeToSelect.Tag).UpdateNodeStateImage(Host.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.KeepOnlyNewest);
      treeView.SelectOneNodeIntelligent(nodeToSelect);
      return nodeToSelect;
    }
  }
}
