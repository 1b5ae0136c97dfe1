namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.CloneControllers
{
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Copies requirement chapters with their sub-chapters.
    /// </summary>
    public static class ReqChapterCloneController
    {
        /// <summary>
        /// A stored copy of the chapter and everything below it, last under the given parent:
        /// the chapter of the pair when set, else its document. Throws OperationCanceledException
        /// once the cancel says so.
        /// </summary>
        public static ReqChapter DeepClone(IAsynchronousCancel cancel, ReqChapter source, Project project,
            MyTuple<ReqDocument, ReqChapter> parent, AttributeMaterialization attributeMaterialization)
        {
            CancelHelper.CheckThrowCancel(cancel);

            var children = source.ChildChapters.ToArray();
            var clone = project.RequirementsManager.CreateNewReqChapter();
            clone.Document = parent.Item1;
            clone.ParentChapter = parent.Item2;
            ReqCloneHelper.StoreCopy(source, clone,
                parent.Item2 != null ? parent.Item2.ChildChapters.ToArray() : parent.Item1.ChildChapters.ToArray());
            foreach (var child in children)
            {
                DeepClone(cancel, child, project, new MyTuple<ReqDocument, ReqChapter>(clone.Document, clone), attributeMaterialization);
            }

            return clone;
        }
    }
}
