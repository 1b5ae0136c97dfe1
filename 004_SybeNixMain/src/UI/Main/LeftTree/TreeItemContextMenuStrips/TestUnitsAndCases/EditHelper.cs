/*
 * Context-menu actions for test units and test cases in the left tree live here: creating a child
 * test unit, synchronising TFS work items in a background progress dialog, and opening test case
 * editor windows. The tree-based and simple edit paths lock the test case through the project's
 * lock manager and release that lock in the editor's FormClosing handler. They store, reload or
 * refresh only when Unlock returns zero or less. Every edit overload ends in the
 * INonModalShowInput overload, which either reuses an open TestCaseEditForm or creates a new one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
using SybeNix.Main.UI.Tools;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.Properties;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessObjects.Locking;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using System.Windows.Forms;
using ZetaAsync;


namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestUnitsAndCases
{
    static class EditHelper
    {
        /// <summary>
        /// Creates a test unit under the menu owner's item. Parent becomes null when that item is
        /// not a TestUnit, because of the `as` cast. Store, node insertion and selection happen
        /// only after the dialog returns OK.
        /// </summary>
        internal static void AddNewTestUnit(TreeItemHolderBaseContextMenuStrip cms)
        {
            var tih = cms.Owner;
            var tu = Host.Current.CurrentProject.TestUnitManager.CreateNewTestUnit();
            tu.Parent = tih.Item as TestUnit;

            // Any value other than true selects the full TestUnitEditForm branch, including null
            // if the setting is nullable.
            if (Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable == true)
            {
                using (var f = new QueryNameForm())
                {
                    f.Value = tu.Title;
                    f.Text = Resources.SR_CreateNewTestUnitText;
                    f.Label = Resources.SR_CreateNewTestUnitLabel;
                    if (f.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                    {
                        tu.Title = f.Value;
                        // Toggling Expanded off and then on makes the parent node re-expand before
                        // the new order position is computed and the new child node is attached.
                        cms.Owner.ConnectedNode.Expanded = false;
                        cms.Owner.ConnectedNode.Expanded = true;
                        // The order position is assigned before Store, so the persisted unit
                        // already carries its place among its siblings.
                        tu.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));
                        tu.Store();
                        var newItemTih = new TestUnitTreeItemHolder(cms.Owner.Context) { Item = tu };
                        var newNode = newItemTih.AddToParentNode(cms.Owner.ConnectedNode);
                        // Sorting after the add moves the new node into its ordered place, and
                        // then selecting it and notifying the main tree makes views that depend on
                        // the selection follow it.
                        tih.SortChildren();
                        (newItemTih.TreeView).SelectOneNodeIntelligent(newNode);
                        Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                }
            }
            else
            {
                using (var f = new TestUnitEditForm())
                {
                    f.TestUnit = tu;
                    if (f.ShowDialog(Host.Current.MainForm) == DialogResult.OK)
                    {
                        cms.Owner.ConnectedNode.Expanded = false;
                        cms.Owner.ConnectedNode.Expanded = true;
                        tu.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(TestUnit));
                        tu.Store();
                        var newItemTih = new TestUnitTreeItemHolder(cms.Owner.Context) { Item = tu };
                        var newNode = newItemTih.AddToParentNode(cms.Owner.ConnectedNode);
                        tih.SortChildren();
                        (newItemTih.TreeView).SelectOneNodeIntelligent(newNode);
                        Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter does not start a
        /// synchronisation.
        /// </summary>
        internal static void DoSyncWorkItemsWithTfs(TreeItemHolderBaseContextMenuStrip tihcms)
        {
            var result =
                MessageBox.Show(Host.Current.MainForm, Resources.SR_SyncTfs_Confirm, "SybeNix",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;

            // Both locals are captured by the doWork closure. They are written on the worker side
            // and read after the progress dialog's using block.
            bool error = false;
            int syncCount = 0;
            DoWorkEventHandler doWork = delegate(object s, DoWorkEventArgs a)
            {
                try
                {
                    var bw = (BackgroundWorkerLongProgress)s;  /*Note that "s" is always the BackgroundWorker here*/
                    if (bw.CancellationPending == true)
                    {
                        a.Cancel = true;
                        return;
                    }
                    var tci = new TestCaseTfsImporter(Host.Current.CurrentProject);
                    // The Cancelable callback maps CancellationPending to ExceptionThrowingCancel,
                    // so a user cancel surfaces inside SynchronizeTestCases as an exception rather
                    // than as a return value.
                    syncCount = tci.SynchronizeTestCases(new Cancelable(c => bw.CancellationPending ? CancelMode.ExceptionThrowingCancel : CancelMode.NormalExecution), tihcms.Owner.Item);
                }
                catch (Exception e)
                {
                    // A CancelOperationException is swallowed, which leaves error false and
                    // syncCount unassigned at 0. A cancelled run therefore skips the refresh and
                    // still shows the success message with 0.
                    if (!(e is CancelOperationException))
                    {
                        // Setting error before rethrowing suppresses both the tree refresh and the
                        // success message afterwards.
                        error = true;
                        throw;
                    }
                }
            };


            // The code after this block reads error and syncCount. It relies on constructing
            // BackgroundWorkerLongProgressGui to run doWork to completion before the block exits.
            using (var prog = new BackgroundWorkerLongProgressGui(doWork, Resources.SR_SyncTfs_Progress, ProgressCancellationMode.Cancelable))
            {
            }

            if (error == false)
            {
                if (syncCount > 0)
                {
                    // A test case owner only redraws its own node. Any other owner rebuilds its
                    // children in this sequence: a dynamic placeholder, a dynamic refresh, a
                    // collapse and re-expand, and finally a menu UI update.
                    if (tihcms.Owner.Item is TestCase)
                    {
                        tihcms.Owner.UpdateToNode(AsynchronousMode.OpenTask);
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
                MessageBox.Show(Host.Current.MainForm, string.Format(Resources.SR_SyncTfs_Success, syncCount),
                                "SybeNix",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Passing null means no variant is preselected in the editor.
        /// </summary>
        internal static void EditTestCase(TreeListNode initialNode, TestCaseTreeItemHolder testCaseExtendedTreeItemHolder)
        {
            EditTestCase(initialNode, testCaseExtendedTreeItemHolder, null);
        }

        /// <summary>
        /// Edits a test case that has no tree node. Unlike the tree overload, a cancelled close
        /// neither reloads the test case nor touches any tree node.
        /// </summary>
        internal static void EditTestCaseSimple(TestCase testCase, bool readOnly)
        {
            var statNmsi = new DefaultNonModalShowInput();
            var lg = Host.Current.CurrentProject.LockManager.Lock(testCase);
            statNmsi.FormClosing += delegate(object s, System.ComponentModel.CancelEventArgs a)
                                        {
                                            int lockEntities = lg.Unlock();
                                            // A positive Unlock result skips the store entirely.
                                            if (lockEntities <= 0)
                                            {
                                                if (((Form) s).DialogResult == DialogResult.OK)
                                                {
                                                    testCase.Store();
                                                }
                                            }
                                        };

            EditTestCase(statNmsi, testCase, null, readOnly);
        }

        /// <summary>
        /// The title and the variants hash are captured before editing, so the closing handler can
        /// tell whether the node text or the variant child nodes need refreshing.
        /// </summary>
        internal static void EditTestCase(TreeListNode initialNode, TestCaseTreeItemHolder testCaseExtendedTreeItemHolder, TestCaseVariantTreeItemHolder variantToSelect)
        {
            TreeListNode node = initialNode;
            // initialNode may belong to a different holder than tih. In that case its item is
            // reloaded on close, so that node does not keep stale data.
            var initialTih = (TreeItemHolderBase)initialNode.Tag;
            TestCaseTreeItemHolder tih = testCaseExtendedTreeItemHolder;
            var nameBefore = tih.Item.Title;
            var variantsHashBefore = tih.Item.Variants.CalculateHash();
            var nmsi = new DefaultNonModalShowInput();
            var lg = Host.Current.CurrentProject.LockManager.Lock(tih.Item);
            nmsi.FormClosing += delegate(object s, System.ComponentModel.CancelEventArgs a)
            {
                int lockEntities = lg.Unlock();
                if (lockEntities <= 0)
                {
                    if (((Form)s).DialogResult == DialogResult.OK)
                    {
                        tih.Item.Store();
                        // The selection is read after Store. When the edited node was the first
                        // selected node, the main tree is told the selection changed.
                        var nodes = testCaseExtendedTreeItemHolder.TreeView.SelectedNodes;
                        var selectedNode = nodes.Count > 0 ? nodes[0] : null;
                        if (nameBefore != tih.Item.Title)
                        {
                            tih.UpdateToNode(AsynchronousMode.OpenTask);
                            // The node is reselected after UpdateToNode, so it stays selected once
                            // its title has been redrawn.
                            testCaseExtendedTreeItemHolder.TreeView.SelectOneNodeIntelligent(node);
                        }
                        if (initialNode.Tag != tih)
                        {
                            initialTih.Item.Reload();
                        }
                        if (node == selectedNode)
                            Host.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else
                    {
                        // On a cancelled close, Reload discards any changes the form made to the
                        // in-memory test case.
                        tih.Item.Reload();
                        if (initialNode.Tag != tih)
                        {
                            initialTih.Item.Reload();
                        }
                    }
                    // This runs on both OK and cancel, comparing the current variants against the
                    // hash taken before editing.
                    tih.CheckRefillVariantChildNodes(variantsHashBefore);
                }
            };

            EditTestCase(nmsi, tih.Item, variantToSelect == null ? null : variantToSelect.Item, false);

        }



        /// <summary>
        /// An open form matches only when both the test case ID and IsReadOnly are equal, so a
        /// read-only and an editable window of the same case can coexist.
        /// </summary>
        internal static INonModalShowResult EditTestCase(INonModalShowInput nmsi, TestCase testCase, TestCaseVariant variantToSelect, bool readOnly)
        {
            INonModalShowResult result = null;
            foreach (var f in Application.OpenForms)
            {
                var resultEntryForm = f as TestCaseEditForm;
                // With a matching open form, only nmsi is registered with it. The testCase object
                // and variantToSelect passed here are not applied to that form.
                if ((resultEntryForm != null) && (resultEntryForm.TestCase.ID == testCase.ID && resultEntryForm.IsReadOnly == readOnly))
                {
                    resultEntryForm.BringToFront();
                    resultEntryForm.Select();
                    if (resultEntryForm.WindowState == FormWindowState.Minimized)
                        resultEntryForm.WindowState = FormWindowState.Normal;
                    // The loop breaks at the first matching form, so at most one form receives the
                    // registration.
                    result = resultEntryForm.RegisterNonModalShowInput(nmsi);
                    break;
                }
            }

            // A null result means no matching window was found, and a new form is configured and
            // shown non-modally.
            if (result == null)
            {
                var f2 = new TestCaseEditForm();
                result = f2.RegisterNonModalShowInput(nmsi);
                f2.IsReadOnly = readOnly;
                f2.TestCase = testCase;
                f2.VariantToSelect = variantToSelect;
                f2.Show();
            }
            return result;
        }


    }
}
