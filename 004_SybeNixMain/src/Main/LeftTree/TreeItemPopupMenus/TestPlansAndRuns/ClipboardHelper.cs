/*
 * Pastes clipboard content into the test plan and run tree. Library test units and test cases
 * become new planned test units and planned test cases. Planned test units, planned test cases,
 * test plans and test containers are either deep-cloned (when the clipboard marks them as a copy)
 * or moved to the selected node. Each entry point reads a typed object or collection from
 * SybeNixClipboard and shows a warning box if it is empty. It then builds or relocates a tree
 * node, persists the business object with Store, sorts the parent's children, selects the result
 * and refreshes its state image on a background thread. Moves first look the node up with
 * LocateObjectInHierarchy and, if that finds nothing, traverse the whole tree comparing IDs.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns
{
	#region Using directives

	using System;
	using System.Windows.Forms;

	using DevExpress.XtraTreeList.Nodes;

	using SybeNix.AppVersion;
	using SybeNix.Main.Clipboard;
    using SybeNix.Main.AppHost;
    using SybeNix.Main.ErrorHandling;
    using SybeNix.Main.Properties;

    using SybeNix.Main.Helper.ExtendedTree;

    using ZetaAsync;

    using SybeNix.Runtime.Code.BusinessLogic.Base;
	using SybeNix.Runtime.Code.Localization;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
	using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
	using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
	using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
	using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

	using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Tags;

    using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
    using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;

	using ExtendedControlsLibrary;
	using ExtendedControlsLibrary.Specialized;
	using ExtendedControlsLibrary.Specialized.MessageBox;
	using SybeNix.Runtime.Code.BusinessObjects.Base;

	#endregion

	/// <summary>
	/// Holds no state of its own; every method works only on the clipboard contents and on the
	/// popup menu or tree item holder passed in, whose Owner (or the holder itself) supplies the
	/// target item, its tree node and the tree view.
	/// </summary>
	internal static class ClipboardHelper
	{
		#region PasteTestCaseOrTestUnitToPlannedTestUnitOrTestRunOrTestPlan

	    /// <summary>
	    /// Runs the test-case step before the test-unit step, so one paste action handles clipboard
	    /// content of both kinds; each step does nothing when its own clipboard read returns false.
	    /// Only the test-unit step honours addCopyName; the test-case step always marks titles as
	    /// copies.
	    /// </summary>
	    internal static void PasteTestCaseOrTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBasePopupMenu cms, bool addCopyName)
		{
			pasteTestCaseToPlannedTestUnit(cms);

		    PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(cms, addCopyName);
		}

		/// <summary>
		/// Concrete paste operation.
		/// </summary>
		/// <param name="cms">Context menu strip reference.</param>
        public static void PasteTestUnitToPlannedTestUnitOrTestRunOrTestPlan(TreeItemHolderBasePopupMenu cms, bool addCopyName)
		{
			TestUnitCollection testUnitCollection;
			bool isCopy;

			// A false result means the clipboard holds no test units, and the method then leaves
			// the tree untouched without any message.
			if (SybeNixClipboard.GetFromClipboard(out testUnitCollection, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				// An empty collection is reported to the user with a warning box and nothing is
				// pasted.
				if (testUnitCollection.Count == 0)
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return;
				}

                // Toggling Expanded off and then on leaves the target node expanded before the new
                // children are added beneath it.
                cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;

				// Holds the node of the last pasted unit; after the loop it is the one that gets
				// selected.
				TreeListNode resultNode = null;

				foreach (var tu in testUnitCollection)
				{
					PlannedTestUnit ptu;

					// The target item's type picks the clone controller: a planned test unit
					// first, then a test run, and otherwise the item is cast to TestPlan, which
					// throws for any other type. In each case the library unit is turned into a
					// tree with AsTree, and the RootItem of the fill result becomes the new
					// planned test unit.
					var plannedTestUnit = cms.Owner.Item as PlannedTestUnit;
					if (plannedTestUnit != null)
					{
						ptu = PlannedTestUnitCloneController.FillWithTestUnitsAndTestCases(plannedTestUnit, tu.AsTree(), null).RootItem;
					}
					else
					{
                        var testRun = cms.Owner.Item as TestRun;
					    if (testRun != null)
					    {
					        ptu = TestRunCloneController.FillTestRunWithTestUnitsAndTestCases(testRun, tu.AsTree(), null).RootItem;
					    }
					    else
					    {
                            ptu = TestPlanCloneController.FillTestPlanWithTestUnitsAndTestCases((TestPlan)cms.Owner.Item, tu.AsTree(), null).RootItem;
                        }
					}

					// Applied to every pasted unit, so pasting three units marks all three titles
					// as copies.
					if (addCopyName )
					{
						DBObjectBase.MakeCopyOfTitle(ptu);
					}

				    // Each pasted unit gets its own holder and node directly under the target
				    // node, so with two units the loop adds two sibling nodes.
				    resultNode = new PlannedTestUnitTreeItemHolder(cms.Owner.Context) {Item = ptu}.AddToParentNode(cms.Owner.ConnectedNode);
				}

				// Sorting, selecting and refreshing the state image happen once, for the last node
				// added only.
				if (resultNode != null)
				{
					cms.Owner.SortChildren();
					cms.Owner.TreeView.SelectOneNodeIntelligent(resultNode);
                    ((TreeItemHolderBase)resultNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);
                }

                // Lets the popup menu refresh its own state after the paste.
                cms.UpdateUI();
            }
		}

	    /// <summary>
	    /// Turns library test cases into planned test cases. The target item is always cast to
	    /// PlannedTestUnit, so this step only succeeds when the selected node is a planned test
	    /// unit.
	    /// </summary>
	    private static void pasteTestCaseToPlannedTestUnit(TreeItemHolderBasePopupMenu cms)
		{
			TestCaseCollection testCaseCollection;

			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out testCaseCollection, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				if (testCaseCollection.Count == 0)
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return;
				}

                cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;

				TreeListNode resultNode = null;

				foreach (var tc in testCaseCollection)
				{
					// The new planned test case is created through the source test case's own
					// project's TestRunManager and then filled from the library test case.
					PlannedTestCase clone = tc.Project.TestRunManager.CreateNewPlannedTestCase();
					PlannedTestCaseFromLibraryCloneController.CopyFromTestCaseToPlannedTestCase(tc, clone, null);

					// The plan is read from the target unit, because the new clone has no owning
					// unit yet.
					TestPlan backUpTestPlan = ((PlannedTestUnit) cms.Owner.Item).TestPlan;

					clone.PlannedTestUnit = (PlannedTestUnit) cms.Owner.Item;
					clone.TestPlan = backUpTestPlan;
					// The test run is taken from the target unit as well, so the clone ends up
					// under the same unit, plan and run as its new siblings.
					clone.TestRun = clone.PlannedTestUnit.TestRun;

					clone.Store();
					
					ChainingManager.ResetUniqueIDs(clone, false);

					// Titles are always marked as copies here; no addCopyName flag reaches this
					// method.
					DBObjectBase.MakeCopyOfTitle(clone);

				    resultNode = new PlannedTestCaseTreeItemHolder(cms.Owner.Context) {Item = clone }.AddToParentNode(cms.Owner.ConnectedNode);
				}

				if (resultNode != null)
				{
				    cms.Owner.SortChildren();
					cms.Owner.TreeView.SelectOneNodeIntelligent(resultNode);
                    ((TreeItemHolderBase)resultNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);
                }

                cms.UpdateUI();
            }
		}

		/// <summary>
		/// Returns the node of the pasted container, or null when the clipboard holds no container
		/// or the one it holds is empty. The selected holder's item is cast to TestContainer and
		/// passed on as the new parent.
		/// </summary>
		internal static TreeListNode PasteTestContainer(TreeItemHolderBase cms)
		{
			TestContainer newTestContainer;
			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out newTestContainer, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				// Reports the empty case to the user and returns null, so callers get no node to
				// work with.
				if (newTestContainer.IsNullOrEmpty())
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.PopupMenu.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return null;
				}

			    return DoPasteTestContainer(cms, (TestContainer)cms.Item, newTestContainer, isCopy, true);
			}

		    return null;
		}

		/// <summary>
		/// Pastes a test plan; newParent comes from the caller and is used only when the plan is
		/// copied, while a move takes its container from cms.Item. Returns null when there is
		/// nothing to paste.
		/// </summary>
		internal static TreeListNode PasteTestPlan(TreeItemHolderBase cms, TestContainer newParent)
		{
			TestPlan newTestPlan;
			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out newTestPlan, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				if (newTestPlan.IsNullOrEmpty())
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.PopupMenu.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return null;
				}

			    return DoPasteTestPlan(cms, newParent, newTestPlan, isCopy, true);
			}

		    return null;
		}

	    /// <summary>
	    /// Copies or moves a planned test unit according to the isCopy flag read from the clipboard
	    /// together with the unit.
	    /// </summary>
	    internal static void PastePlannedTestUnitToPlannedTestUnitOrTestTemplate(TreeItemHolderBasePopupMenu cms)
		{
			PlannedTestUnit plannedTestUnit;
			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out plannedTestUnit, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				if (plannedTestUnit.IsNullOrEmpty())
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return;
				}

                cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;

                TreeListNode singleResultNode;

				// A copy under a test plan uses the deep-clone overload that takes the plan and
				// marks the title as a copy. Under any other target, the item is cast to
				// PlannedTestUnit and the unit is cloned beneath it without that title change.
				// Both copies include test case result items and bug tracker items.
				if (isCopy)
				{
					PlannedTestUnit newPlannedTestUnit;

				    var testPlan = cms.Owner.Item as TestPlan;
				    if (testPlan != null) 
					{
					    newPlannedTestUnit = PlannedTestUnitCloneController.DeepClone(plannedTestUnit, 
							MainHost.Current.CurrentProject,
                            testPlan,
							null,
							new PlannedTestUnitCopyOptions
										{
											CopyTestCaseResultItems = (true), 
											CopyBugTrackerItems = true
										},
							null);
						DBObjectBase.MakeCopyOfTitle(newPlannedTestUnit);
					}
					else
					{
						newPlannedTestUnit = PlannedTestUnitCloneController.DeepClone(plannedTestUnit, 
							MainHost.Current.CurrentProject,
							((PlannedTestUnit) cms.Owner.Item),
							new PlannedTestUnitCopyOptions
										{
											CopyTestCaseResultItems = (true), 
											CopyBugTrackerItems = true
										});
					}

				    singleResultNode = new PlannedTestUnitTreeItemHolder(cms.Owner.Context) {Item = newPlannedTestUnit}.AddToParentNode(cms.Owner.ConnectedNode);
                }
				else
				{
					// A move reuses the existing node instead of creating one.
					TreeListNode nodeToMove = ((CoreMainTreeControlNew) cms.Owner.TreeView).LocateObjectInHierarchy(plannedTestUnit).ExactMatchingNode;

					// move something outside of current treelist?
					if (nodeToMove == null)
					{
						// The fallback visits nodes until a PlannedTestUnitTreeItemHolder with the
						// same ID is found, then sets Abort to stop the traversal at that first
						// match.
						cms.Owner.TreeView.Traverse(
							traverseInfo => 
									{
                                        var pp = traverseInfo.Node.Tag as PlannedTestUnitTreeItemHolder;
                                        if (pp != null && pp.Item.ID == plannedTestUnit.ID)
										{
											nodeToMove = traverseInfo.Node;
											traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
											return;
										}

										traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
									}
							);
					}

					// Later updates go to the instance held by the tree node rather than to the
					// object read from the clipboard.
					var targetPlannedTestUnit = ((PlannedTestUnitTreeItemHolder)nodeToMove.Tag).Item;

				    TreeListNode destinationParent = cms.Owner.ConnectedNode;

					// Example: moving unit A onto its own child B would make A an ancestor of
					// itself. The check throws a MessageBoxException before the node or the data
					// is changed.
					if (cms.Owner.TreeView.IsChildNodeOf(destinationParent, nodeToMove))
					{
						throw new MessageBoxException(cms.GetSomeControl(), Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
					}

					nodeToMove.MoveNodeToNewParent(destinationParent, cms.Owner.TreeView);

				    // Under a planned test unit, the moved unit becomes its child and takes its
				    // test run and plan. Otherwise the target must be a test run (the cast throws
				    // otherwise): the unit becomes a top-level unit of that run and takes the
				    // run's plan.
				    var plannedTestUnit1 = cms.Owner.Item as PlannedTestUnit;
				    if (plannedTestUnit1 != null)
					{
					    PlannedTestUnit parentPlannedTestUnit = plannedTestUnit1;

						targetPlannedTestUnit.Parent = parentPlannedTestUnit;

						targetPlannedTestUnit.TestRun = parentPlannedTestUnit.TestRun;
						targetPlannedTestUnit.TestPlan = parentPlannedTestUnit.TestPlan;
					}
					else
					{
					    TestRun testRun = ((TestRun)cms.Owner.Item); // for type check!

						targetPlannedTestUnit.Parent = null;

						targetPlannedTestUnit.TestRun = testRun;
						targetPlannedTestUnit.TestPlan = testRun.TestPlan;
					}

					// Persists the new parent, run and plan only after the tree node has been
					// moved.
					targetPlannedTestUnit.Store();
					
					singleResultNode = nodeToMove;
				}

			    ((TreeItemHolderBase)singleResultNode.ParentNode.Tag).SortChildren();
			    ((TreeItemHolderBase)singleResultNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);
                // In both branches the node's ParentNode is the target node, so the target's
                // children were sorted just before this selection.
                cms.Owner.TreeView.SelectOneNodeIntelligent(singleResultNode);
            }
		}

	    /// <summary>
	    /// Copies or moves a planned test case under the selected planned test unit, according to
	    /// the isCopy flag read from the clipboard.
	    /// </summary>
	    internal static void PastePlannedTestCaseToPlannedTestUnit(TreeItemHolderBasePopupMenu cms)
		{
			PlannedTestCase plannedTestCase;
			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out plannedTestCase, out isCopy)) // flexibel, kann alles gleichzeitig holen
			{
				if (plannedTestCase.IsNullOrEmpty())
				{
					var msg = new MyMessageBoxInformation();

					msg.Owner = cms.GetSomeControl();
					msg.Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound;
					msg.Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major);
					msg.Buttons = MessageBoxButtons.OK;
					msg.Icon = MessageBoxIcon.Warning;

					MyMessageBox.Show(msg);

					return;
				}

                cms.Owner.ConnectedNode.Expanded = false;
				cms.Owner.ConnectedNode.Expanded = true;

				TreeListNode singleResultNode;

				if (isCopy)
				{
					// A copy is created in the current project, which may differ from the project
					// of the source test case.
					Project currentProject = MainHost.Current.CurrentProject;

					var tc = currentProject.TestRunManager.CreateNewPlannedTestCase();

					tc.CopyFrom(plannedTestCase);

					// id needs to be reset due to GUI window message handling confusion
					tc.ResetID();

					tc.PlannedTestUnit = (PlannedTestUnit) cms.Owner.Item;
					// The copy is stored before its attachments, permissions, attributes and tags
					// are copied over from the source one kind at a time.
					tc.Store();

					AttachmentCloneController.CopyAttachmentsFrom(tc, currentProject, plannedTestCase);
					PermissionCloneController.CopyPermissionsFrom(tc, currentProject, plannedTestCase);
					AttributeCloneController.CopyAttributesFrom(tc, currentProject, plannedTestCase);
					TagCloneController.CopyTagsFrom(tc, plannedTestCase);

					// Chaining IDs are reset and the title is marked as a copy for every pasted
					// planned test case.
					ChainingManager.ResetUniqueIDs(tc, false);

					DBObjectBase.MakeCopyOfTitle(tc);

				    singleResultNode = new PlannedTestCaseTreeItemHolder(cms.Owner.Context) {Item = tc}.AddToParentNode(cms.Owner.ConnectedNode);
                }
				else
				{
					// Same lookup as for units: first the exact match in the hierarchy, then an
					// ID-based traversal.
					TreeListNode nodeToMove = ((CoreMainTreeControlNew) cms.Owner.TreeView).LocateObjectInHierarchy(plannedTestCase).ExactMatchingNode;

					// move something outside of current treelist?
					if (nodeToMove == null)
					{
						cms.Owner.TreeView.Traverse(
							traverseInfo => 
                                    {
                                        var pp = traverseInfo.Node.Tag as PlannedTestCaseTreeItemHolder;
                                        if (pp != null && pp.Item.ID == plannedTestCase.ID)
										{
											nodeToMove = traverseInfo.Node;
											traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
											return;
										}

										traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
									}
							);
					}

					plannedTestCase = ((PlannedTestCaseTreeItemHolder) nodeToMove.Tag).Item; // because exact matching node is probably not the same as the one we got via clipboard

					TreeListNode destinationParent = cms.Owner.ConnectedNode;
					// Unlike the moves of units, plans and containers, no descendant check is made
					// here before the node is moved.
					nodeToMove.MoveNodeToNewParent(destinationParent, cms.Owner.TreeView);

					// Only the owning unit is changed and stored; test plan and test run are not
					// reassigned on this move.
					plannedTestCase.PlannedTestUnit = (PlannedTestUnit)cms.Owner.Item;
					plannedTestCase.Store();

					singleResultNode = nodeToMove;
				}

			    ((TreeItemHolderBase)singleResultNode.ParentNode.Tag).SortChildren();
			    ((TreeItemHolderBase)singleResultNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);
                cms.Owner.TreeView.SelectOneNodeIntelligent(singleResultNode);

            }
		}

		/// <summary>
		/// Copy clones the plan with default options under the given parent. A move relocates the
		/// existing node and re-parents the plan to the container held by cms. Returns the created
		/// or moved node.
		/// </summary>
		private static TreeListNode DoPasteTestPlan(TreeItemHolderBase cms, TestContainer parent, TestPlan testPlan, bool isCopy, bool copyPlannedTestCaseResultItems)
		{
            // Only expands the target node, without the collapse-then-expand toggle used by the
            // popup-menu methods.
            cms.ConnectedNode.Expanded = true;

		    TreeListNode createdNode;

			if (isCopy)
			{
				TestPlan newTestPlan = TestPlanCloneController.DeepClone(testPlan,
																		 MainHost.Current.CurrentProject,
																		 parent,
																		 new TestPlanCopyOptions());

				DBObjectBase.MakeCopyOfTitle(newTestPlan);

			    createdNode = new TestPlanTreeItemHolder(cms.Context) {Item = newTestPlan}.AddToParentNode(cms.ConnectedNode);
			}
			else
			{
			    TreeListNode nodeToMove = ((CoreMainTreeControlNew) cms.TreeView).LocateObjectInHierarchy(testPlan).ExactMatchingNode;

				// move something outside of current treelist?
				if (nodeToMove == null)
				{
					cms.TreeView.Traverse(
						traverseInfo => 
                                {
                                    var pp = traverseInfo.Node.Tag as TestPlanTreeItemHolder;
                                    if (pp != null && pp.Item.ID == testPlan.ID)
									{
										nodeToMove = traverseInfo.Node;
										traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
										return;
									}

									traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
								}
						);
				}

				testPlan = ((TestPlanTreeItemHolder) nodeToMove.Tag).Item; // because exact matching node is probably not the same as the one we got via clipboard

			    TreeListNode destinationParent = cms.ConnectedNode;

				// Refuses to move a plan's node beneath one of its own descendants, before any
				// node or data is changed.
				if (cms.TreeView.IsChildNodeOf(destinationParent, nodeToMove))
				{
					throw new MessageBoxException(cms.TreeView, Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
				}

				nodeToMove.MoveNodeToNewParent(destinationParent, cms.TreeView);

				// If the target holder's item is not a test container, the moved plan is detached
				// from any container (TestContainer set to null).
				var testContainer = cms.Item as TestContainer;
				if (testContainer != null)
				{
				    TestContainer curTestContainer = testContainer;

					testPlan.TestContainer = curTestContainer;
				}
				else
				{
					testPlan.TestContainer = null;
				}

				// Persisted after the node move so the stored container matches the tree.
				testPlan.Store();

				createdNode = nodeToMove;
			}

		    ((TreeItemHolderBase)createdNode.ParentNode.Tag).SortChildren();
		    ((TreeItemHolderBase)createdNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);
            cms.TreeView.SelectOneNodeIntelligent(createdNode);
			return createdNode;
		}

		/// <summary>
		/// Copy deep-clones the container with default options under newParent. A move relocates
		/// the existing node and takes the new parent from cms.Item rather than from newParent.
		/// Returns the created or moved node.
		/// </summary>
		internal static TreeListNode DoPasteTestContainer(TreeItemHolderBase cms, TestContainer newParent, TestContainer testContainer, bool isCopy, bool copyPlannedTestCaseResultItems)
		{
			cms.ConnectedNode.Expanded = true;

            TreeListNode createdNode;

			if (isCopy)
			{
				TestContainer newTestContainer = TestContainerCloneController.DeepClone(testContainer,
																						MainHost.Current.CurrentProject,
																						newParent,
																						new TestContainerCopyOptions());

				DBObjectBase.MakeCopyOfTitle(newTestContainer);

			    createdNode = new TestContainerTreeItemHolder(cms.Context) {Item = newTestContainer}.AddToParentNode(cms.ConnectedNode);
			}
			else
			{
				TreeListNode nodeToMove = ((CoreMainTreeControlNew) cms.TreeView).LocateObjectInHierarchy(testContainer).ExactMatchingNode;

				// move something outside of current treelist?
				if (nodeToMove == null)
				{
					cms.TreeView.Traverse(
						traverseInfo => 
                                {
                                    var tt = traverseInfo.Node.Tag as TestContainerTreeItemHolder;
                                    if (tt != null && tt.Item.ID == testContainer.ID)
									{
										nodeToMove = traverseInfo.Node;
										traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
										return;
									}

									traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
								}
						);
				}


				// From here on the container instance shown in the tree is the one that gets
				// re-parented and stored.
				testContainer = ((TestContainerTreeItemHolder) nodeToMove.Tag).Item; // because exact matching node is probably not the same as the one we got via clipboard

			    TreeListNode destinationParent = cms.ConnectedNode;

				// Example: moving container A under its own sub-container B is refused with a
				// MessageBoxException before anything changes.
				if (cms.TreeView.IsChildNodeOf(destinationParent, nodeToMove))
				{
					throw new MessageBoxException(cms.TreeView, Resources.SR_CannotMoveAnElementBelowItsOwnChild, MessageBoxIcon.Warning);
				}

				nodeToMove.MoveNodeToNewParent(destinationParent, cms.TreeView);

				// A target whose item is not a test container makes the moved container top-level
				// (Parent null).
				var testContainer1 = cms.Item as TestContainer;
				if (testContainer1 != null)
				{
				    TestContainer curTestContainer = testContainer1;

					testContainer.Parent = curTestContainer;
				}
				else
				{
					testContainer.Parent = null;
				}

				testContainer.Store();

				createdNode = nodeToMove;
			}

		    ((TreeItemHolderBase)createdNode.ParentNode.Tag).SortChildren();
		    ((TreeItemHolderBase)createdNode.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, AsynchronousMode.BackgroundIndependentThread);

            cms.TreeView.SelectOneNodeIntelligent(createdNode);

            // The returned node has already been sorted into place, refreshed and selected.
            return createdNode;
        }

		#endregion
	}
}
