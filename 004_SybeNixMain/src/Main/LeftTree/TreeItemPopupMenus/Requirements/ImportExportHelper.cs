/*
 * Opens the Word import, export and preparation wizards from requirement tree popup menus. Each
 * wizard gets the item behind the clicked node, cast with `as` to each type it accepts, and casts
 * that don't match give null. Each wizard is modal and owned by the tree view. Only an accepted
 * import changes the tree afterwards.
 */
namespace SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements
{
    using System;
    using System.Windows.Forms;
    using SybeNix.Main.Requirements.WordImporting;
    using Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Main.Requirements.WordDocumentPreparation;

    [CLSCompliant(false)]
    internal static class ImportExportHelper
    {
        public static void ImportWordDocument(TreeItemHolderBasePopupMenu cms)
        {
            using (var form = new ImportWordDocumentWizardForm())
            {
                // The wizard is given all three casts and uses whichever is non-null.
                var reqFolder = cms.Owner.Item as ReqFolder;
                var reqDocument = cms.Owner.Item as ReqDocument;
                var reqChapter = cms.Owner.Item as ReqChapter;
                
                form.Initialize(reqFolder, reqDocument, reqChapter);

                if (form.ShowDialog(cms.Owner.TreeView) == DialogResult.OK)
                {
                    // After an import, the children are repopulated with a dynamic placeholder and
                    // checked for refresh. The node is then collapsed and expanded again, and the
                    // menu's UI is updated.
                    cms.Owner.PopulateChildNodesWithDynamicPlaceholder();
                    cms.Owner.CheckRefreshDynamicChildren(cms.Owner.ConnectedNode);
                    cms.Owner.ConnectedNode.Expanded = false;
                    cms.Owner.ConnectedNode.Expanded = true;
                    cms.UpdateUI();
                }
            }
        }

        public static void ExportWordDocument(TreeItemHolderBasePopupMenu cms)
        {
            using (var form = new ExportWordDocumentWizardForm())
            {
                var reqDocument = cms.Owner.Item as ReqDocument;
                var reqChapter = cms.Owner.Item as ReqChapter;

                form.Initialize(reqDocument, reqChapter);
                // The dialog result is ignored, since exporting does not change the tree.
                form.ShowDialog(cms.Owner.TreeView);
            }
        }

        public static void PrepareWordDocument(TreeItemHolderBasePopupMenu cms)
        {
            using (var form = new PrepareWordDocumentWizardForm())
            {
                var reqFolder = cms.Owner.Item as ReqFolder;
                var reqDocument = cms.Owner.Item as ReqDocument;

                // Only folder and document targets are passed in, and the tree is left unchanged
                // afterwards.
                form.Initialize(reqFolder, reqDocument);
                form.ShowDialog(cms.Owner.TreeView);
            }
        }
    }
}
