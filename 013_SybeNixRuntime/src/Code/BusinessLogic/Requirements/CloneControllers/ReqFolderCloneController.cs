namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Copies requirement folders with everything below them.
    /// </summary>
    public static class ReqFolderCloneController
    {
        /// <summary>
        /// A stored copy of the folder with its child folders and documents, last in the given
        /// folder (null: at the root). Throws OperationCanceledException once the cancel says so.
        /// </summary>
        public static ReqFolder DeepClone(IAsynchronousCancel cancel, ReqFolder source, Project project, ReqFolder parent,
            AttributeMaterialization attributeMaterialization)
        {
            CancelHelper.CheckThrowCancel(cancel);

            // Read before the copy is stored, so that a folder copied into itself does not copy
            // its own copy.
            var folders = source.ChildFolders.ToArray();
            var documents = source.ChildDocuments.ToArray();
            var clone = project.RequirementsManager.CreateNewReqFolder();
            clone.ParentFolder = parent;
            ReqCloneHelper.StoreCopy(source, clone, parent != null
                ? parent.ChildFolders.ToArray()
                : project.RequirementsManager.GetRootFolders().ToArray());
            foreach (var folder in folders)
            {
                DeepClone(cancel, folder, project, clone, attributeMaterialization);
            }

            foreach (var document in documents)
            {
                ReqDocumentCloneController.DeepClone(cancel, document, project, clone, attributeMaterialization);
            }

            return clone;
        }
    }
}
