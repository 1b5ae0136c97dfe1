/*
 * Answers the chapter tree's questions per node: whether a chapter may be shown, through the base
 * CanView, and whether a chapter or document has sub-chapters.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqChapterTreeController : ReqTreeControllerBase
    {
        public ReqChapterTreeController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewChapter(ReqChapter chapter)
        {
            return CanView(chapter);
        }

        /// <summary>
        /// Counts rather than loads, so checking whether a node can be expanded costs one COUNT
        /// query.
        /// </summary>
        public bool HasChildChapters(ReqChapter chapter)
        {
            return Project.RequirementsManager.CountChildChapters(chapter) > 0;
        }

        public bool HasChildChapters(ReqDocument document)
        {
            return Project.RequirementsManager.CountChildChapters(document) > 0;
        }
    }
}
