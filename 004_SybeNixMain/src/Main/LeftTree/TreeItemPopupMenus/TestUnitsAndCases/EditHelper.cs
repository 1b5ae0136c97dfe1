/*
 * Popup-menu actions on the left tree for test units and test cases: creating units and cases,
 * editing cases in non-modal forms, synchronizing with TFS or a bug tracker, linking to
 * requirement chapters and copying links. Creating and editing a case locks it through the
 * project's LockManager and opens a form through the shared EditTestCase overload. The FormClosing
 * handler then stores or reloads the case and updates the tree, acting only when Unlock returns
 * zero or less. After a change, the tree is updated by repopulating or adding a node, collapsing
 * and re-expanding the parent, sorting, selecting and notifying the main tree.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList.Nodes;

	using ExtendedControlsLibrary.Specialized.MessageBox;

	using Ralvenor.VoyagerLibrary.Common.IO;
	using Ralvenor.VoyagerLibrary.WinForms.Common;

	using SybeNix.AppVersion;
	using SybeNix.Main.AppHost;
	using SybeNix.Main.Helper.Base;
	using SybeNix.Main.Helper.ExtendedTree;
	using SybeNix.Main.Helper.Progress;
	using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
	using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
	using SybeNix.Main.Properties;
	using SybeNix.Main.Requirements.Chapter.Select;
	using SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit;
	using SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker;
	using SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs;
	using SybeNix.Main.TestUnitsAndCases.TestCases;
	using SybeNix.Main.TestUnitsAndCases.TestCases.Base;
	using SybeNix.Main.TestUnitsAndCases.TestCasesQuick;
	using SybeNix.Main.TestUnitsAndCases.TestUnits;
	using SybeNix.Runtime.Code.BusinessLogic.Base;
	using SybeNix.Runtime.Code.BusinessLogic.Chaining;
	using SybeNix.Runtime.Code.BusinessLogic.Locking;
	using SybeNix.Runtime.Code.BusinessLogic.Permissions;
	using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
	using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
	using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
	using SybeNix.Runtime.Code.BusinessObjects.Base;

	using Application = System.Windows.Forms.Application;

	internal static class EditHelper
	{
		/// <summary>
		/// The unit is created first and stored only if the chosen dialog returns OK, so cancelling
		/// leaves it unstored; the two branches differ only in which form sets its properties.
		/// </summary>
		internal static void AddNewTestUnit(TreeItemHolderBasePopupMenu cms)
		{
			var tihParent = cms.Owner;
			var testUnit = MainHost.Current.CurrentProject.TestUnitManager.CreateNewTestUnit();

			// The `as` cast gives null when the owner item is not a test unit, which makes the new
			// unit a root unit; checkAddPermissionsForNewRootTestUnit depends on that null.
			testUnit.Parent = tihParent.Item as TestUnit;

			if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
			{
				using (var qnf = new QueryNameForm())
				{
					qnf.Value = testUnit.Title;

					qnf.Text = Resources.SR_CreateNewTestUnitText;
					qnf.Label = Resources.SR_CreateNewTestUnitLabel;

					if (qnf.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						testUnit.Title = qnf.Value;

						// Collapsing and re-expanding the parent comes before the order position
						// is computed and the node is added, so the parent is open when the new
						// node appears.
						cms.Owner.ConnectedNode.Expanded = false;
						cms.Owner.ConnectedNode.Expanded = true;
						// The position is taken from the parent holder before Store, so the saved
						// record already has its place among siblings.
						testUnit.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));

						// Storing comes before the permission step, which creates an
						// ObjectPermission pointing at this unit.
						testUnit.Store();

						checkAddPermissionsForNewRootTestUnit(testUnit);

						var tihTestUnit = new TestUnitTreeItemHolder(cms.Owner.Context)
										  {
											  Item = testUnit
										  };

						var node = tihTestUnit.AddToParentNode(cms.Owner.ConnectedNode);
						// Sorting after the add moves the new node among its siblings; selection
						// and notification then follow on the placed node.
						tihParent.SortChildren();

						tihTestUnit.TreeView.SelectOneNodeIntelligent(node);
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
				}
			}
			else
			{
				using (var tec = new TestUnitEditForm())
				{
					tec.TestUnit = testUnit;

					if (tec.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						cms.Owner.ConnectedNode.Expanded = false;
						cms.Owner.ConnectedNode.Expanded = true;
						testUnit.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));

						testUnit.Store();

						checkAddPermissionsForNewRootTestUnit(testUnit);

						var tihTestUnit = new TestUnitTreeItemHolder(cms.Owner.Context)
										  {
											  Item = testUnit
										  };

						var node = tihTestUnit.AddToParentNode(cms.Owner.ConnectedNode);
						tihParent.SortChildren();

						tihTestUnit.TreeView.SelectOneNodeIntelligent(node);
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
				}
			}
		}

		/// <summary>
		/// Acts only when the unit has no parent, user management is enabled and the controller
		/// reports the current user as the only project manager; in every other case nothing is
		/// created.
		/// </summary>
		private static void checkAddPermissionsForNewRootTestUnit(TestUnit testUnit)
		{
			// if its a new root test unit, we need to eventually add permissions to the current user, if it is a project manager (and no one else)

			if (testUnit.Parent == null)
			{
				var project = MainHost.Current.CurrentProject;

				if (!project.Settings.IsUserManagementDisabled)
				{
					var currentUser = project.Settings.CurrentUser;
					var rootTestUnitController = new RootTestUnitTreeItemController(project, currentUser);
					var isOnlyProjectManager = rootTestUnitController.IsOnlyProjectManager();

					if (isOnlyProjectManager)
					{
						// If the user belongs to several project-manager groups, only the first
						// gets the permission; with none, no permission is stored.
						var pmtg = currentUser.Groups.Where(x => x.Role == UserRole.ProjectManager).ToArray();

						if (pmtg.Any())
						{
							var op = project.ObjectPermissionManager.CreateNewObjectPermission();

							// Only together with Entail, as stored for the first project-manager
							// group, is the permission this method grants on a new root unit.
							op.AllowedPermissions = AllowedObjectPermissions.Only;
							op.Entail = true;

							op.UserGroup = pmtg.First();

							op.Object = testUnit;

							op.Store();
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks for confirmation (No is the default button), runs the TFS synchronization on a
		/// background worker with a cancelable progress display, then refreshes the owner node and
		/// reports how many items were synchronized.
		/// </summary>
		internal static void DoSyncWorkItemsWithTfs(TreeItemHolderBasePopupMenu tihcms)
		{
			var dr = new MyMessageBoxInformation
					 {
						 Owner = MainHost.Current.MainForm,
						 Text = Resources.SR_SyncTfs_Confirm,
						 Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
						 Buttons = MessageBoxButtons.YesNo,
						 Icon = MessageBoxIcon.Question,
						 DefaultButton = MessageBoxDefaultButton.Button2
					 }.
					 SetButtonText(DialogResult.Yes, Resources.SR_Synchronize).
					 SetButtonText(DialogResult.No, Resources.SR_Cancel);

			if (MyMessageBox.Show(dr) == DialogResult.Yes)
			{
				// error and syncCount are captured by the worker lambda and read back on the UI
				// thread once the progress display's using block ends.
				var error = false;
				var syncCount = 0;
				var pars = new BackgroundWorkerLongProgressGuiParameters();

				pars.Worker = (s, a) =>
							   {
								   try
								   {
									   var bw = (BackgroundWorkerLongProgress) s;

									   var controller = new TestCaseTfsImportController(MainHost.Current.CurrentProject);

									   // Cancellation is polled through Cancelable: a pending
									   // cancel on the worker maps to SoftCancel, otherwise None.
									   syncCount = controller.SynchronizeTestCases(
										   new Cancelable(_ => bw.CancellationPending ? CancelMode.SoftCancel : CancelMode.None),
										   tihcms.Owner.Item);
								   }
								   catch (Exception ex)
								   {
									   // An OperationCanceledException is swallowed, leaving error
									   // false and syncCount at 0, so the success message still
									   // appears and reports 0.
									   if (!(ex is OperationCanceledException))
									   {
										   error = true;

										   // error is set before rethrowing so the refresh and
										   // success message below are skipped for real failures.
										   throw;
									   }
								   }
							   };
				pars.Text = Resources.SR_SyncTfs_Progress;
				pars.CancellationMode = ProgressCancellationMode.Cancelable;

				using (new BackgroundWorkerLongProgressGui(pars))
				{
				}

				if (!error)
				{
					if (syncCount > 0)
					{
						// A test case only needs its own node redrawn; any other item has its
						// children repopulated and the node re-expanded.
						if (tihcms.Owner.Item is TestCase)
						{
							tihcms.Owner.UpdateToNode();
						}
						else
						{
							tihcms.Owner.PopulateChildNodesWithDynamicPlaceholder();
							tihcms.Owner.CheckRefreshDynamicChildren(tihcms.Owner.ConnectedNode);

							tihcms.Owner.ConnectedNode.Expanded = false;
							tihcms.Owner.ConnectedNode.Expanded = true;
							tihcms.UpdateUI();
						}
					}

					MyMessageBox.Show(
									  new MyMessageBoxInformation
									  {
										  Owner = MainHost.Current.MainForm,
										  Text = string.Format(Resources.SR_SyncTfs_Success, syncCount),
										  Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
										  Buttons = MessageBoxButtons.OK,
										  Icon = MessageBoxIcon.Asterisk
									  });
				}
			}
		}

		/// <summary>
		/// Mirrors DoSyncWorkItemsWithTfs step for step, using the bug-tracker import controller
		/// and its resource strings.
		/// </summary>
		internal static void DoSyncWorkItemsWithBugTracker(TreeItemHolderBasePopupMenu tihcms)
		{
			var dr = new MyMessageBoxInformation
					 {
						 Owner = MainHost.Current.MainForm,
						 Text = Resources.SR_SyncBugTracker_Confirm,
						 Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
						 Buttons = MessageBoxButtons.YesNo,
						 Icon = MessageBoxIcon.Question,
						 DefaultButton = MessageBoxDefaultButton.Button2
					 }.
					 SetButtonText(DialogResult.Yes, Resources.SR_Synchronize).
					 SetButtonText(DialogResult.No, Resources.SR_Cancel);

			if (MyMessageBox.Show(dr) == DialogResult.Yes)
			{
				var error = false;
				var syncCount = 0;
				var pars = new BackgroundWorkerLongProgressGuiParameters();

				pars.Worker = (s, a) =>
							   {
								   try
								   {
									   var bw = (BackgroundWorkerLongProgress) s;

									   var controller = new BugTrackerImportIntoTestCasesImportController(MainHost.Current.CurrentProject);

									   syncCount = controller.SynchronizeTestCases(
										   new Cancelable(_ => bw.CancellationPending ? CancelMode.SoftCancel : CancelMode.None),
										   tihcms.Owner.Item);
								   }
								   catch (Exception ex)
								   {
									   if (!(ex is OperationCanceledException))
									   {
										   error = true;

										   throw;
									   }
								   }
							   };
				pars.Text = Resources.SR_SyncBugTracker_Progress;
				pars.CancellationMode = ProgressCancellationMode.Cancelable;

				using (new BackgroundWorkerLongProgressGui(pars))
				{
				}

				// Same result handling as the TFS path: refresh only when something was
				// synchronized, message whenever no error occurred.
				if (!error)
				{
					if (syncCount > 0)
					{
						if (tihcms.Owner.Item is TestCase)
						{
							tihcms.Owner.UpdateToNode();
						}
						else
						{
							tihcms.Owner.PopulateChildNodesWithDynamicPlaceholder();
							tihcms.Owner.CheckRefreshDynamicChildren(tihcms.Owner.ConnectedNode);

							tihcms.Owner.ConnectedNode.Expanded = false;
							tihcms.Owner.ConnectedNode.Expanded = true;
							tihcms.UpdateUI();
						}
					}

					MyMessageBox.Show(
									  new MyMessageBoxInformation
									  {
										  Owner = MainHost.Current.MainForm,
										  Text = string.Format(Resources.SR_SyncBugTracker_Success, syncCount),
										  Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
										  Buttons = MessageBoxButtons.OK,
										  Icon = MessageBoxIcon.Asterisk
									  });
				}
			}
		}

		/// <summary>
		/// Forwards with no variant to preselect.
		/// </summary>
		internal static void EditTestCase(TreeListNode initialNode, TestCaseTreeItemHolder testCaseExtendedTreeItemHolder)
		{
			EditTestCase(initialNode, testCaseExtendedTreeItemHolder, null);
		}

		/// <summary>
		/// Opens the case for editing or viewing without any tree holder; on close it stores only
		/// for OK, and a cancel neither reloads nor updates the tree.
		/// </summary>
		internal static void EditTestCaseSimple(TestCase testCase, bool readOnly)
		{
			var nmsi = new DefaultNonModalShowInput();
			var lg = MainHost.Current.CurrentProject.LockManager.Lock(testCase);

			nmsi.FormClosing +=
				(s, a) =>
				{
					// Work happens only when Unlock returns zero or less; a positive value skips
					// the store entirely.
					if (lg.Unlock() <= 0)
					{
						if (((Form) s).DialogResult == DialogResult.OK)
						{
							testCase.Store();
						}
					}
				};

			EditTestCase(testCase.IsQuick, nmsi, testCase, null, readOnly);
		}

		/// <summary>
		/// Runs the creation wizard on the holder's unit; after OK the unit's children are reloaded
		/// and either the wizard's first created case is selected or, when none exists, the
		/// selection change is just announced.
		/// </summary>
		internal static void CreateTestCasesFromReqChapters(TestUnitTreeItemHolder cms)
		{
			var testUnit = cms.Item;

			using (var wiz = new CreateTestCasesAtTestUnitFromRequirementsWizardForm())
			{
				wiz.Initialize(testUnit);

				if (wiz.ShowDialog() == DialogResult.OK)
				{
					cms.PopulateChildNodesWithDynamicPlaceholder();
					cms.CheckRefreshDynamicChildren(cms.ConnectedNode);

					cms.ConnectedNode.Expanded = false;
					cms.ConnectedNode.Expanded = true;
					cms.UpdateUI();

					if (wiz.FirstTestCase == null)
					{
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
					else
					{
						MainHost.Current.MainForm.MainTree.TreeView.SelectOneObjectIntelligent(wiz.FirstTestCase, null);
					}
				}
			}
		}

		/// <summary>
		/// The case exists before the form opens: a quick case gets the unit's default quick style
		/// and one primary variant, a normal case gets the default variant set from the unit's
		/// preset.
		/// </summary>
		internal static void AddNewTestCase(bool isQuick, TestUnitTreeItemHolder testUnitTreeItemHolder)
		{
			var tihParent = testUnitTreeItemHolder;
			var testCase = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCase();

			testCase.TestUnit = tihParent.Item;

			if (isQuick)
			{
				testCase.IsQuick = true;
				// The cast throws InvalidCastException if the unit item does not implement
				// IQuickStyleDefaultAware.
				testCase.QuickStyle = ((IQuickStyleDefaultAware) testUnitTreeItemHolder.Item).EffectiveDefaultQuickStyleForNewTestCases;
				TestCaseController.EnsurePrimaryVariant(testCase, tihParent.Item.EffectiveDefaultTestVariantPreset);
			}
			else
			{
				TestCaseController.CreateDefaultVariants(testCase, tihParent.Item.EffectiveDefaultTestVariantPreset);
			}

			var nmsi = new DefaultNonModalShowInput();
			var lg = MainHost.Current.CurrentProject.LockManager.Lock(testCase);

			nmsi.FormClosing +=
				(s, a) =>
				{
					if (lg.Unlock() <= 0)
					{
						if (((Form) s).DialogResult == DialogResult.OK)
						{
							testUnitTreeItemHolder.ConnectedNode.Expanded = false;
							testUnitTreeItemHolder.ConnectedNode.Expanded = true;
							testCase.OrderPosition = testUnitTreeItemHolder.GetOrderPositionForNewItem(typeof(TestCase));

							testCase.Store();

							var newTih = new TestCaseTreeItemHolder(testUnitTreeItemHolder.Context)
										 {
											 Item = testCase
										 };
							var node = newTih.AddToParentNode(testUnitTreeItemHolder.ConnectedNode);
							tihParent.SortChildren();

							var selNodes = testUnitTreeItemHolder.TreeView.SelectedNodes;
							// The previously selected node is captured before selecting the new
							// one; the main tree is notified only if that node existed and is
							// still selected afterwards, so with nothing selected before there is
							// no notification.
							var selNodeBefore = selNodes.Count > 0 ? selNodes[0] : null;

							testUnitTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);

							if (selNodeBefore != null)
							{
								if (selNodeBefore.Selected)
								{
									MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
								}
							}
						}
						else
						{
							// Cancelling deletes the case created at the start of this method.
							testCase.Delete();
						}
					}
				};

			EditTestCase(isQuick, nmsi, testCase, null, false);
		}

		/// <summary>
		/// Snapshots the title and a variant hash before editing, so after closing it can tell
		/// whether the node text or the variant child nodes need rebuilding.
		/// </summary>
		internal static void EditTestCase(TreeListNode initialNode, TestCaseTreeItemHolder testCaseExtendedTreeItemHolder, TestCaseVariantTreeItemHolder variantToSelect)
		{
			var node = initialNode;
			// initialNode may belong to a different holder than the edited case (for example a
			// variant node); that holder's item is then reloaded after the form closes.
			var initialTih = (TreeItemHolderBase) initialNode.Tag;
			var tih = testCaseExtendedTreeItemHolder;
			var nameBefore = tih.Item.Title;
			var variantsHashBefore = tih.Item.Variants.CalculateHash();

			var nmsi = new DefaultNonModalShowInput();
			var lg = MainHost.Current.CurrentProject.LockManager.Lock(tih.Item);

			nmsi.FormClosing +=
				(s, a) =>
				{
					if (lg.Unlock() <= 0)
					{
						if (((Form) s).DialogResult == DialogResult.OK)
						{
							tih.Item.Store();

							var selNodes = testCaseExtendedTreeItemHolder.TreeView.SelectedNodes;
							// Selection is read after Store but before any reselect, so it
							// reflects what the user had selected while editing.
							var selNodeBefore = selNodes.Count > 0 ? selNodes[0] : null;

							// Example: renaming the case from its old title to a new one redraws
							// its node and reselects it; an unchanged title skips both.
							if (nameBefore != tih.Item.Title)
							{
								tih.UpdateToNode();
								testCaseExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
							}

							if (initialNode.Tag != tih)
							{
								initialTih.Item.Reload();
							}

							if (node == selNodeBefore)
							{
								MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
							}
						}
						else
						{
							// On cancel the edited item and, if different, the initial node's item
							// are reloaded instead of stored.
							tih.Item.Reload();

							if (initialNode.Tag != tih)
							{
								initialTih.Item.Reload();
							}
						}

						// Runs for both OK and cancel; the hash taken before editing lets the
						// holder decide whether the variant child nodes must be refilled.
						tih.CheckRefillVariantChildNodes(variantsHashBefore);
					}
				};

			EditTestCase(tih.Item.IsQuick, nmsi, tih.Item, variantToSelect?.Item, false);
		}

		/// <summary>
		/// Reuses an open edit form showing the same case ID in the same read-only mode, restoring
		/// it from minimized; otherwise creates a full or quick edit form. In both cases the
		/// caller's input is registered with the form and that registration's result is returned.
		/// </summary>
		internal static INonModalShowResult EditTestCase(bool isQuick, INonModalShowInput nmsi, TestCase testCase, TestCaseVariant variantToSelect, bool readOnly)
		{
			INonModalShowResult ret = null;

			foreach (var form in Application.OpenForms)
			{
				var f = form as BaseTestCaseEditForm;
				// Forms that are not test-case edit forms give a null fid, which the null check
				// below excludes.
				var fid = f?.TestCase.ID;
				var tcid = testCase.ID;

				// A read-only and an editable window for the same case are kept apart because
				// IsReadOnly must match.
				if ((fid == tcid) && (fid != null) && (f.IsReadOnly == readOnly))
				{
					f.BringToFront();
					f.Select();

					if (f.WindowState == FormWindowState.Minimized)
					{
						f.WindowState = FormWindowState.Normal;
					}

					ret = f.RegisterNonModalShowInput(nmsi);

					break;
				}
			}

			if (ret == null)
			{
				BaseTestCaseEditForm tec;

				if (!isQuick)
				{
					tec = new TestCaseEditForm();
				}
				else
				{
					tec = new TestCaseQuickEditForm();
				}

				// The input is registered before TestCase and VariantToSelect are assigned and
				// before Show.
				ret = tec.RegisterNonModalShowInput(nmsi);
				tec.IsReadOnly = readOnly;

				tec.TestCase = testCase;
				tec.VariantToSelect = variantToSelect;

				tec.Show(); // we don't want ShowDialog
			}

			return ret;
		}

		public static void CopyLinkToClipboard(DBObjectBase element)
		{
			// The wait cursor is shown on the active form while the public link is built and put
			// on the clipboard.
			using (new WaitCursor(Form.ActiveForm))
			{
				Clipboard.SetText(LinkingHelper.GetPublicLinkToElement(element, MainHost.Current));
			}
		}

		public static void LinkTestCaseToReqChapter(TestCase testCase)
		{
			// The lock on the case is held for the whole selection dialog and linking step and
			// released when the using block ends.
			using (MainHost.Current.CurrentProject.LockManager.Lock(testCase))
			{
				using (var frm = new ReqChapterSelectionForm())
				{
					if (frm.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
					{
						var cm = new ChainingManager(MainHost.Current.CurrentProject);

						cm.LinkChainElementToOtherChainElement(testCase, frm.SelectedItem.ReqChapter);
						MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
					}
				}
			}
		}
	}
}
