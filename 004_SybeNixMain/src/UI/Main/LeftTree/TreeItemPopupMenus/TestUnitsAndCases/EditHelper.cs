/*
 * Static helpers behind the left tree's popup menu commands: adding test units and test cases,
 * editing test cases and synchronizing test cases with TFS. Adding a test unit asks for input in a
 * modal dialog, then stores the unit, grants permissions for new root units, and inserts, sorts
 * and selects the new tree node. Test case editing always ends in the five-argument EditTestCase,
 * which opens a non-modal edit form or reuses one already open. Each caller first locks the test
 * case and attaches a FormClosing handler; that handler unlocks, and only when no locks remain
 * does it store, reload or delete and then refresh the tree. TFS synchronization asks for
 * confirmation, runs the importer with a cancelable progress display, and refreshes the tree when
 * anything was synchronized.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common.IO;
using ZetaAsync;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Main.Code;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases.Base;
using SybeNix.Main.UI.TestUnitsAndCases.TestCasesQuick;
using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.UI.Tools;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Main.Properties;
using UserRole = SybeNix.Runtime.Code.BusinessObjects.UserManagement.UserRole;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases
{
   internal static class EditHelper
   {
      /// <summary>
      /// The new unit exists only in memory until the user confirms; on Cancel nothing is stored.
      /// Because of the "as" cast, an owner item that is not a TestUnit gives a null Parent, which
      /// makes the new unit a root unit.
      /// </summary>
      internal static void AddNewTestUnit(TreeItemHolderBasePopupMenu cms)
      {
         var tihParent = cms.Owner;
         var testUnitNew = AppHost.Host.Current.CurrentProject.TestUnitManager.CreateNewTestUnit();
         testUnitNew.Parent = tihParent.Item as TestUnit;
         // The user's project setting picks the dialog: a plain name prompt or the full test unit
         // edit form. Both branches then run the same steps after OK.
         if (AppHost.Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
         {
            using (var queryNameForm = new QueryNameForm())
            {
               queryNameForm.Value = testUnitNew.Title;
               queryNameForm.Text = Resources.SR_CreateNewTestUnitText;
               queryNameForm.Label = Resources.SR_CreateNewTestUnitLabel;
               if (queryNameForm.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
               {
                  testUnitNew.Title = queryNameForm.Value;
                  // Collapsing and then expanding re-triggers the expand even when the node is
                  // already open, so the parent node is expanded before the new child node is
                  // added to it.
                  cms.Owner.ConnectedNode.Expanded = false;
                  cms.Owner.ConnectedNode.Expanded = true;
                  // The order position is assigned before Store, so the stored unit already
                  // carries it.
                  testUnitNew.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));
                  testUnitNew.Store();
                  // Runs after Store, so the permission object refers to a unit that has already
                  // been stored.
                  checkAddPermissionsForNewRootTestUnit(testUnitNew);
                  var tih = new TestUnitTreeItemHolder(cms.Owner.Context) {Item = testUnitNew};
                  var nodeTestUnit = tih.AddToParentNode(cms.Owner.ConnectedNode);
                  // The new node is appended first and only then sorted into place. The selection
                  // therefore happens on the sorted tree.
                  tihParent.SortChildren();
                  tih.TreeView.SelectOneNodeIntelligent(nodeTestUnit);
                  AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
               }
            }
         }
         else
         {
            // The edit form sets the title and other fields on testUnitNew directly; nothing is
            // copied back here.
            using (var dialog = new TestUnitEditForm())
            {
               dialog.TestUnit = testUnitNew;
               if (dialog.ShowDialog(AppHost.Host.Current.MainForm) == DialogResult.OK)
               {
                  cms.Owner.ConnectedNode.Expanded = false;
                  cms.Owner.ConnectedNode.Expanded = true;
                  testUnitNew.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));
                  testUnitNew.Store();
                  checkAddPermissionsForNewRootTestUnit(testUnitNew);
                  var tih = new TestUnitTreeItemHolder(cms.Owner.Context) {Item = testUnitNew};
                  var nodeTestUnit = tih.AddToParentNode(cms.Owner.ConnectedNode);
                  tihParent.SortChildren();
                  tih.TreeView.SelectOneNodeIntelligent(nodeTestUnit);
                  AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
               }
            }
         }
      }

      /// <summary>
      /// Does anything only for a root unit (Parent null), with user management enabled, for a user
      /// whose highest role is exactly UnitTestDesigner. Users with a higher role get no extra
      /// permission object.
      /// </summary>
      private static void checkAddPermissionsForNewRootTestUnit(TestUnit testUnit)
      {
         if (testUnit.Parent == null)
         {
            var project = AppHost.Host.Current.CurrentProject;
            if (!project.Settings.IsUserManagementDisabled)
            {
               var user = project.Settings.CurrentUser;
               // we need the standard case for this to be active
               if (user.HasRole(UserRole.UnitTestDesigner) && !user.HasRoleGreaterThan(UserRole.UnitTestDesigner))
               {
                  // Materialized once so that Any and First work on the same snapshot. If groups B
                  // and C both carry the UnitTestDesigner role, only B, the first in Groups order,
                  // receives the permission.
                  var groupsWithRoleUnitTestDesigner = user.Groups.Where(x => x.Role == UserRole.UnitTestDesigner).ToArray();
                  if (groupsWithRoleUnitTestDesigner.Any())
                  {
                     // we allow Read and Write (without deleting and securing)
                     var op = project.ObjectPermissionManager.CreateNewObjectPermission();
                     op.AllowedPermissions = AllowedObjectPermissions.Read | AllowedObjectPermissions.Write;
                     op.Entail = true; // entailment has to be there (otherwise users can't access subordinates e.g. a new test case)
                     op.UserGroup = groupsWithRoleUnitTestDesigner.First();
                     op.Object = testUnit;
                     op.Store();
                  }
               }
            }
         }
      }

      /// <summary>
      /// The confirmation defaults to the second button (No), so pressing Enter cancels. The sync
      /// scope is the popup owner's item, which can be a single test case or a container.
      /// </summary>
      internal static void DoSyncWorkItemsWithTfs(TreeItemHolderBasePopupMenu tihcms)
      {
         var message = new MyMessageBoxInformation
         {
             Owner = AppHost.Host.Current.MainForm,
             Text = Resources.SR_SyncTfs_Confirm,
             Caption = "Sample Test Management",
             Buttons = MessageBoxButtons.YesNo,
             Icon = MessageBoxIcon.Question,
             DefaultButton = MessageBoxDefaultButton.Button2
         };
         if (MyMessageBox.Show(message.SetButtonText(DialogResult.Yes, Resources.SR_Synchronize).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
         {
            // Both locals are captured by the worker lambda and written there. They are read only
            // after the using statement ends.
            bool error = false;
            var syncCount = 0;
            using (new BackgroundWorkerLongProgressGui(AppHost.Host.Current, (s, a) =>
                                                                                {
                                                                                try
                                                                                {
                                                                                   var bw = (BackgroundWorkerLongProgress)s;
                                                                                   var tcti = new TestCaseTfsImporter(AppHost.Host.Current.CurrentProject);
                                                                                   // The Cancelable callback polls the worker's
                                                                                   // CancellationPending flag, so a cancel by the user
                                                                                   // turns into CancelMode.Cancel inside the importer.
                                                                                   syncCount = tcti.SynchronizeTestCases(new Cancelable(
                                                                                                                            x => bw.CancellationPending ? CancelMode.Cancel : CancelMode.Continue),
                                                                                                                         tihcms.Owner.Item);
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                   // A cancellation is swallowed and leaves error
                                                                                   // false, so the success message still appears,
                                                                                   // showing 0 if cancellation happened before
                                                                                   // syncCount was assigned. Any other exception sets
                                                                                   // error and is rethrown to the progress worker, and
                                                                                   // the refresh and success message are skipped.
                                                                                   if (!(ex is OperationCanceledException))
                                                                                   {
                                                                                      error = true;
                                                                                      throw;
                                                                                   }
                                                                                }
                                                                                }, Resources.SR_SyncTfs_Progress, ProgressCancellationMode.Cancelable))
            {
            }
            if (!error)
            {
               // The tree is refreshed only when at least one item was synchronized. A test case
               // node just redraws itself, while a container rebuilds its dynamic children and is
               // re-expanded.
               if (syncCount > 0)
               {
                  if (tihcms.Owner.Item is TestCase)
                  {
                     tihcms.Owner.UpdateToNode(AsynchronousMode.EnforceSynchronous);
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
               // Shown on every non-error run, including a count of 0.
               MyMessageBox.Show(new MyMessageBoxInformation{
                              Owner = AppHost.Host.Current.MainForm,
                              Text = string.Format(Resources.SR_SyncTfs_Success, syncCount),
                              Caption = "Sample Test Management",
                              Buttons = MessageBoxButtons.OK,
                              Icon = MessageBoxIcon.Information
                           });
            }
         }
      }

      /// <summary>
      /// Same as the three-argument overload with no variant to preselect.
      /// </summary>
      internal static void EditTestCase(TreeListNode initialNode, TestCaseTreeItemHolder testCaseExtendedTreeItemHolder)
      {
         EditTestCase(initialNode, testCaseExtendedTreeItemHolder, null);
      }
      
      /// <summary>
      /// For a test case that has no tree holder: no tree node is updated on close, and Cancel
      /// simply drops the in-memory edits without reloading.
      /// </summary>
      internal static void EditTestCaseSimple(TestCase testCase, bool readOnly)
      {
         var nmsi = new DefaultNonModalShowInput();
         var lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(testCase);
         nmsi.FormClosing += (s, a) =>
                {
                   // Unlock returns the number of locks still held. If another editor still holds
                   // a lock (say the count drops from 2 to 1), this handler skips the store and
                   // leaves it to the handler that releases the last lock.
                   var remainingLocks = lg.Unlock();
                   if (remainingLocks <= 0)
                   {
                      if (((Form)s).DialogResult == DialogResult.OK)
                      {
                         testCase.Store();
                      }
                   }
                };
         EditTestCase(testCase.IsQuick, nmsi, testCase, null, readOnly);
      }
      
      /// <summary>
      /// The test case is built in memory with default variants and a quick style (for quick cases)
      /// taken from the unit. It is stored only after OK and deleted after any other result.
      /// </summary>
      internal static void AddNewTestCase(bool isQuick, TestUnitTreeItemHolder testUnitTreeItemHolder)
      {
         var tihParent = testUnitTreeItemHolder;
         var testCase = AppHost.Host.Current.CurrentProject.TestCaseManager.CreateNewTestCase();
         testCase.TestUnit = tihParent.Item;
         if (isQuick)
         {
            testCase.IsQuick = true;
            // The default quick style is read through the parent item's IQuickStyleDefaultAware
            // implementation.
            testCase.QuickStyle = ((IQuickStyleDefaultAware)testUnitTreeItemHolder.Item).EffectiveDefaultQuickStyleForNewTestCases;
         }
         TestCaseController.CreateDefaultVariants(testCase, tihParent.Item.EffectiveDefaultTestVariantPreset); // the default variants are very convenient for users
         var nmsi = new DefaultNonModalShowInput();
         var lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(testCase);
         nmsi.FormClosing += (s, a) =>
                {
                   var remainingLocks = lg.Unlock();
                   if (remainingLocks <= 0)
                   {
                      if (((Form)s).DialogResult == DialogResult.OK)
                      {
                         testUnitTreeItemHolder.ConnectedNode.Expanded = false;
                         testUnitTreeItemHolder.ConnectedNode.Expanded = true;
                         testCase.OrderPosition = testUnitTreeItemHolder.GetOrderPositionForNewItem(typeof (TestCase));
                         testCase.Store();
                         var tih = new TestCaseTreeItemHolder(testUnitTreeItemHolder.Context) {Item = testCase};
                         var newNode = tih.AddToParentNode(testUnitTreeItemHolder.ConnectedNode);
                         tihParent.SortChildren();
                         // The previously selected node is captured before the new node is
                         // selected. NotifySelectionChanged is raised only if that old node is
                         // still selected afterwards.
                         var selNodes = testUnitTreeItemHolder.TreeView.SelectedNodes;
                         var selNode = selNodes.Count <= 0 ? null : selNodes[0];
                         testUnitTreeItemHolder.TreeView.SelectOneNodeIntelligent(newNode);
                         if ((selNode != null) && (selNode.Selected))
                         {
                            AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                         }
                      }
                      else
                      {
                         // Cancel removes the never-confirmed test case created above.
                         testCase.Delete();
                      }
                   }
                };
         EditTestCase(isQuick, nmsi, testCase, null, false);
      }
      
      /// <summary>
      /// The title and variant hash are taken before editing so the close handler can tell what
      /// changed. initialNode may belong to a different holder than the test case holder, for
      /// example a variant node, and its item is then reloaded separately.
      /// </summary>
      internal static void EditTestCase(TreeListNode initialNode,
                                        TestCaseTreeItemHolder testCaseExtendedTreeItemHolder,
                                        TestCaseVariantTreeItemHolder variantToSelect)
      {
         var nodeTestCase = initialNode;
         // initialNode.Tag must hold a TreeItemHolderBase; the cast throws otherwise.
         var initialTih = (TreeItemHolderBase)initialNode.Tag;
         var tih = testCaseExtendedTreeItemHolder;
         var nameBefore = tih.Item.Title;
         var variantsHashBefore = tih.Item.Variants.CalculateHash();
         var nmsi = new DefaultNonModalShowInput();
         var lg = AppHost.Host.Current.CurrentProject.LockManager.Lock(tih.Item);
         nmsi.FormClosing += (s, a) =>
                {
                   var remainingLocks = lg.Unlock();
                   if (remainingLocks <= 0)
                   {
                      if (((Form)s).DialogResult == DialogResult.OK)
                      {
                         tih.Item.Store();
                         var selNodes = testCaseExtendedTreeItemHolder.TreeView.SelectedNodes;
                         var selNode = selNodes.Count <= 0 ? null : selNodes[0];
                         // The node is redrawn and reselected only when the title differs from its
                         // value before editing.
                         if (nameBefore != tih.Item.Title)
                         {
                            tih.UpdateToNode(AsynchronousMode.EnforceSynchronous);
                            testCaseExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(nodeTestCase);
                         }
                         if (initialNode.Tag != tih)
                         {
                            initialTih.Item.Reload();
                         }
                         // Compares against the first selected node captured after storing. The
                         // main tree is notified only when the edited node was that node.
                         if (nodeTestCase == selNode)
                         {
                            AppHost.Host.Current.MainForm.MainTree.NotifySelectionChanged();
                         }
                      }
                      else
                      {
                         // On any result other than OK, Reload discards the edits held in memory,
                         // so the tree keeps showing the stored state.
                         tih.Item.Reload();
                         if (initialNode.Tag != tih)
                         {
                            initialTih.Item.Reload();
                         }
                      }
                      // Runs after both OK and cancel, but only when the last lock is released,
                      // with the hash taken before editing.
                      tih.CheckRefillVariantChildNodes(variantsHashBefore);
                   }
                };
         EditTestCase(tih.Item.IsQuick, nmsi, tih.Item, variantToSelect == null ? null : variantToSelect.Item, false);
      }
      /// <summary>
      /// Returns the result of registering nmsi on the form that handles this case. The form is
      /// shown non-modally, so the method returns at once and the callers' FormClosing handlers do
      /// the follow-up work later.
      /// </summary>
      internal static INonModalShowResult EditTestCase(bool isQuick, INonModalShowInput nmsi, TestCase testCase, TestCaseVariant variantToSelect, bool readOnly)
      {
         INonModalShowResult nmsr = null;
         foreach (var form in Application.OpenForms)
         {
            var tecf = form as BaseTestCaseEditForm;
            // A form matches only on the same test case ID and the same read-only mode, so a
            // read-only view and an editable view of one case are separate windows.
            if ((tecf != null) && (tecf.TestCase.ID == testCase.ID) && (tecf.IsReadOnly == readOnly))
            {
               tecf.BringToFront();
               tecf.Select();
               // A minimized match is restored so that bringing it to front actually makes it
               // visible.
               if (tecf.WindowState == FormWindowState.Minimized)
               {
                  tecf.WindowState = FormWindowState.Normal;
               }
               nmsr = tecf.RegisterNonModalShowInput(nmsi);
               break;
            }
         }
         if (nmsr == null)
         {
            BaseTestCaseEditForm dialog;
            // isQuick only picks the form type when no open form matched; a reused form keeps its
            // own type.
            if (!isQuick)
            {
               dialog = new TestCaseEditForm();
            }
            else
            {
               dialog = new TestCaseQuickEditForm();
            }
            // The input is registered before the case and variant are assigned and before Show.
            nmsr = dialog.RegisterNonModalShowInput(nmsi);
            dialog.IsReadOnly = readOnly;
            dialog.TestCase = testCase;
            dialog.VariantToSelect = variantToSelect;
            dialog.Show();
         }
         return nmsr;
      }
   }
}
