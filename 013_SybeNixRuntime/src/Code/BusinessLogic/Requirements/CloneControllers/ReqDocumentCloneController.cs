namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers
{
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Copies requirement documents with their chapters.
    /// </summary>
    public static class ReqDocumentCloneController
    {
        /// <summary>
        /// A stored copy of the document and its chapters, last in the given folder (null: at
        /// the root). Throws OperationCanceledException once the cancel says so.
        /// </summary>
        public static ReqDocument DeepClone(IAsynchronousCancel cancel, ReqDocument source, Project project, ReqFolder parent,
            AttributeMaterialization attributeMaterialization)
        {
            CancelHelper.CheckThrowCancel(cancel);

            var chapters = source.ChildChapters.ToArray();
            var clone = project.RequirementsManager.CreateNewReqDocument();
            clone.Folder = parent;
            ReqCloneHelper.StoreCopy(source, clone, parent != null
                ? parent.ChildDocuments.ToArray()
                : project.RequirementsManager.GetRootDocuments().ToArray());
            foreach (var chapter in chapters)
            {
                ReqChapterCloneController.DeepClone(cancel, chapter, project, new MyTuple<ReqDocument, ReqChapter>(clone, null), attributeMaterialization);
            }

            return clone;
        }
    }
}
