/*
 * Static helpers, called from the requirement tree's popup menus, that create, edit and link
 * requirement folders, documents and chapters. The create methods get a new object from the
 * current project's requirements manager and attach it to the item behind the clicked node. They
 * show a dialog and, only on OK, store the object, add a tree node for it, sort, select it and
 * tell the main tree that the selection changed. The edit methods hold a lock from the project's
 * lock manager on the item while its form is open. They store the item on OK and reload it
 * otherwise. All work goes through MainHost.Current, so a current project and main form must
 * exist.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    using System;
    using System.Windows.Forms;
    using SybeNix.Main.Requirements.Chapter;
    using SybeNix.Main.Requirements.Folder;
    using SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements;
    using SybeNix.Main.TestUnitsAndCases.TestCases.Select;
    using Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Main.Helper.ExtendedTree;
    using Ralvenor.VoyagerLibrary.WinForms.Common;
    using Runtime.Code.BusinessLogic.Locking;
    using Runtime.Code.BusinessLogic.Requirements.Models;
    using FormsResources = SybeNix.Main.Properties.Resources;
    using MainHost = AppHost.MainHost;

    [CLSCompliant(false)]
    internal static class EditHelper
    {
        /// <summary>
        /// Creates a folder under the clicked node's folder. If the user cancels, ok stays false
        /// and the new object is dropped without ever being stored.
        /// </summary>
        public static void AddNewReqFolder(TreeItemHolderBasePopupMenu cms)
        {
            var reqFolder = MainHost.Current.CurrentProject.RequirementsManager.CreateNewReqFolder();
            bool ok = false;

            // The `as` cast gives null when the owner item is not a ReqFolder, so the new folder
            // then has no parent folder.
            reqFolder.ParentFolder =  cms.Owner.Item as ReqFolder;
            
            // The current user's project setting chooses between a name-only prompt and the full
            // folder edit form.
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
            {
                using (var qnf = new QueryNameForm())
                {
                    // The prompt starts with the default title that CreateNewReqFolder assigned,
                    // and its value is written back only on OK.
                    qnf.Value = reqFolder.Title;
                    qnf.Text = FormsResources.SR_CreateNewReqFolderText;
                    qnf.Label = FormsResources.SR_CreateNewReqFolderLabel;
                    if (qnf.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        reqFolder.Title = qnf.Value;
                        ok = true;
                    }
                }
            }
            else
            {
                using (var rfm = new ReqFolderEditForm())
                {
                    rfm.ReqFolder = reqFolder;
                    if (rfm.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        ok = true;
                    }
                }
            }

            if (ok)
            {
                // Setting Expanded off and then on leaves the parent expanded before the child is
                // added, whatever its earlier state.
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                // The order position is set before Store so the stored record already carries it.
                reqFolder.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(ReqFolder));
                reqFolder.Store();

                // AddToParentNode returns the new tree node, whose Tag holds the holder; its state
                // image is updated in queued mode on the host's thread pool.
                var node = new TreeItemHoldersNew.Requirements.ReqFolderTreeItemHolder(cms.Owner.Context) { Item = reqFolder }.AddToParentNode(cms.Owner.ConnectedNode);
                ((TreeItemHoldersNew.TreeItemHolderBase)node.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.Queued);
                // Sorting after the add puts the new node in its place among its siblings;
                // selecting it and then notifying lets views that follow the selection refresh.
                cms.Owner.SortChildren();

                cms.Owner.TreeView.SelectOneNodeIntelligent(node);

                MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
            }
        }

        /// <summary>
        /// Works like AddNewReqFolder, but sets Folder instead of ParentFolder, so a document made
        /// from a non-folder node gets a null Folder.
        /// </summary>
        public static void AddNewReqDocument(TreeItemHolderBasePopupMenu cms)
        {
            var reqDocument = MainHost.Current.CurrentProject.RequirementsManager.CreateNewReqDocument();
            bool ok = false;

            reqDocument.Folder = cms.Owner.Item as ReqFolder;
            
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseSimpleDialogsWhereApplicable)
            {
                using (var qnf = new QueryNameForm())
                {
                    qnf.Value = reqDocument.Title;
                    qnf.Text = FormsResources.SR_CreateNewReqDocumentText;
                    qnf.Label = FormsResources.SR_CreateNewReqDocumentLabel;
                    if (qnf.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        reqDocument.Title = qnf.Value;
                        ok = true;
                    }
                }
            }
            else
            {
                using (var rdm = new ReqDocumentEditForm())
                {
                    rdm.ReqDocument = reqDocument;
                    if (rdm.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        ok = true;
                    }
                }
            }

            if (ok)
            {
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                reqDocument.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(ReqDocument));
                reqDocument.Store();

                var node = new TreeItemHoldersNew.Requirements.ReqDocumentTreeItemHolder(cms.Owner.Context) { Item = reqDocument }.AddToParentNode(cms.Owner.ConnectedNode);
                ((TreeItemHoldersNew.TreeItemHolderBase)node.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.Queued);
                cms.Owner.SortChildren();

                cms.Owner.TreeView.SelectOneNodeIntelligent(node);

                MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
            }
        }

        /// <summary>
        /// For a chapter node, rc is the chapter and rd is its document. For a document node, rc is
        /// null and rd is the document. For any other item, both are null.
        /// </summary>
        public static void CreateTestCases(TreeItemHolderBasePopupMenu cms)
        {
            var rc = cms.Owner.Item as ReqChapter;
            var rd = rc == null ? cms.Owner.Item as ReqDocument : rc.Document;
            using (var ctcfrfwf = new CreateTestCasesFromRequirementsWizardForm())
            {
                ctcfrfwf.Initialize(rc, rd);
                // On cancel, the method returns without touching the tree.
                if (ctcfrfwf.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var mainTree = MainHost.Current.MainForm.MainTree;

                // If the wizard gives no first test case, the main tree only gets a
                // selection-change notice.
                if (ctcfrfwf.FirstTestCase == null)
                {
                    mainTree.NotifySelectionChanged();
                    return;
                }

                using (new WaitCursor(cms.GetSomeControl(), WaitCursorOption.WaitForSelection))
                {

                    // The first test case's test unit is selected before the test case itself. If
                    // that unit's node is not found, nothing further is selected.
                    var nodes = mainTree.TreeView.SelectOneObjectIntelligent(ctcfrfwf.FirstTestCase?.TestUnit, null);

                    if (nodes?.FirstNode != null)
                    {
                        // The unit node is refreshed and expanded before the second selection, so
                        // its children are reloaded before the test case is looked up under it.
                        mainTree.RefreshNodeAndChildren(nodes.FirstNode, ZetaAsync.AsynchronousMode.Queued);
                        nodes.FirstNode.Expanded = true;
                        
                        mainTree.TreeView.SelectOneObjectIntelligent(ctcfrfwf.FirstTestCase, null);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike folders and documents, chapters always use the full edit form, whatever the
        /// simple-dialog setting is. Ok stays false on cancel and the chapter is never stored.
        /// </summary>
        public static void AddNewReqChapter(TreeItemHolderBasePopupMenu cms)
        {
            var rc = MainHost.Current.CurrentProject.RequirementsManager.CreateNewReqChapter();
            bool ok = false;
            
            // From a chapter node, the new chapter becomes a sub-chapter in the same document.
            // From a document node, top is null, so it becomes a top-level chapter of that
            // document.
            var top = cms.Owner.Item as ReqChapter;
            rc.ParentChapter = top;
            rc.Document = top == null ? cms.Owner.Item as ReqDocument : top.Document;

            using (var rdf = new ReqChapterEditForm())
            {
                rdf.ReqChapter = rc;
                if (rdf.ShowDialog( MainHost.Current.MainForm) == DialogResult.OK)
                {
                    ok = true;
                }
            }

            if (ok)
            {
                cms.Owner.ConnectedNode.Expanded = false;
                cms.Owner.ConnectedNode.Expanded = true;

                rc.OrderPosition = cms.Owner.GetOrderPositionForNewItem(typeof(ReqChapter));
                rc.Store();

                var node = new TreeItemHoldersNew.Requirements.ReqChapterTreeItemHolder(cms.Owner.Context) { Item = rc }.AddToParentNode(cms.Owner.ConnectedNode);
                ((TreeItemHoldersNew.TreeItemHolderBase)node.Tag).UpdateNodeStateImage(MainHost.Current.ThreadPoolManager, ZetaAsync.AsynchronousMode.Queued);
                cms.Owner.SortChildren();

                cms.Owner.TreeView.SelectOneNodeIntelligent(node);

                MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
            }
        }

        /// <summary>
        /// Edits the clicked folder while holding a lock on it. The lock is released when the using
        /// block ends, after the store or reload.
        /// </summary>
        public static void EditReqFolder(ReqFolderTreePopupMenu cms)
        {
            var node = cms.Owner.ConnectedNode;
            var tree = cms.Owner.TreeView;
            var treeItemHolder = cms.Owner;

            using (MainHost.Current.CurrentProject.LockManager.Lock(treeItemHolder.Item))
            {
                using (var form = new ReqFolderEditForm())
                {
                    form.ReqFolder = treeItemHolder.Item; //Load
                    // The title is captured before the dialog so a rename can be detected
                    // afterwards.
                    string oldName = treeItemHolder.Item.TitleIntelligent;

                    if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        treeItemHolder.Item.Store();

                        // The node text is refreshed and the parent re-sorted only when
                        // TitleIntelligent changed, for example after renaming "A" to "Z".
                        if (treeItemHolder.Item.TitleIntelligent != oldName)
                        {
                            treeItemHolder.UpdateToNode(ZetaAsync.AsynchronousMode.Queued);
                            treeItemHolder.Parent.SortChildren();
                        }

                        // The node captured before the dialog is selected again after the update.
                        tree.SelectOneNodeIntelligent(node);
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();

                    }
                    else
                    {
                        // On cancel, the item is reloaded.
                        treeItemHolder.Item.Reload();
                    }
                }
            }
        }

        /// <summary>
        /// Same lock, store-or-reload and rename handling as EditReqFolder, applied to a document.
        /// </summary>
        public static void EditReqDocument(ReqDocumentTreePopupMenu cms)
        {
            var node = cms.Owner.ConnectedNode;
            var tree = cms.Owner.TreeView;
            var treeItemHolder = cms.Owner;

            using (MainHost.Current.CurrentProject.LockManager.Lock(treeItemHolder.Item))
            {
                using (var form = new ReqDocumentEditForm())
                {
                    form.ReqDocument = treeItemHolder.Item; //Load
                    string oldName = treeItemHolder.Item.TitleIntelligent;

                    if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        treeItemHolder.Item.Store();

                        if (treeItemHolder.Item.TitleIntelligent != oldName)
                        {
                            treeItemHolder.UpdateToNode(ZetaAsync.AsynchronousMode.Queued);
                            treeItemHolder.Parent.SortChildren();
                        }

                        tree.SelectOneNodeIntelligent(node);
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else
                    {
                        treeItemHolder.Item.Reload();
                    }
                }
            }
        }

        /// <summary>
        /// Same lock, store-or-reload and rename handling as EditReqFolder, applied to a chapter
        /// taken from the holder.
        /// </summary>
        public static void EditReqChapter(ReqChapterTreePopupMenu cms)
        {
            var node = cms.Owner.ConnectedNode;
            var tree = cms.Owner.TreeView;
            var treeItemHolder = cms.Owner;
            var reqChapter = treeItemHolder.Item; 

            using (MainHost.Current.CurrentProject.LockManager.Lock(reqChapter))
            {
                using (var form = new ReqChapterEditForm())
                {
                    form.ReqChapter = reqChapter; //Load
                    string oldName = reqChapter.TitleIntelligent;

                    if (form.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        reqChapter.Store();

                        if (reqChapter.TitleIntelligent != oldName)
                        {
                            treeItemHolder.UpdateToNode(ZetaAsync.AsynchronousMode.Queued);
                            treeItemHolder.Parent.SortChildren();
                        }

                        tree.SelectOneNodeIntelligent(node);
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else
                    {
                        reqChapter.Reload();
                    }
                }
            }
        }

        /// <summary>
        /// Takes a chapter with no tree node, so after storing it there is no node update or
        /// re-sort, only the selection-change notice.
        /// </summary>
        public static void EditReqChapterSimple(ReqChapter reqChapter)
        {
            using (MainHost.Current.CurrentProject.LockManager.Lock(reqChapter))
            {
                using (var frm = new ReqChapterEditForm())
                {
                    frm.ReqChapter = reqChapter;
                    if (frm.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        reqChapter.Store();
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                    else
                    {
                        reqChapter.Reload();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Locks the chapter while the user picks a test case. On OK it links the chapter to that
        /// case through a new ChainingManager for the current project. On cancel nothing changes.
        /// </summary>
        public static void LinkToTestCase(ReqChapter reqChapter)
        {
            using (MainHost.Current.CurrentProject.LockManager.Lock(reqChapter))
            {
                using (var tcsf = new TestCaseSelectionForm())
                {
                    if (tcsf.ShowDialog(MainHost.Current.MainForm) == DialogResult.OK)
                    {
                        new ChainingManager(MainHost.Current.CurrentProject).LinkChainElementToOtherChainElement(reqChapter, tcsf.SelectedItem.TestCase);
                        MainHost.Current.MainForm.MainTree.NotifySelectionChanged();
                    }
                }
            }
        }
    }
}
