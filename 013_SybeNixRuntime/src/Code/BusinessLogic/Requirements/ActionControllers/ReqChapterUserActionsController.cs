/*
 * Decides what a user may do with a requirement chapter by mapping each action onto a base check.
 * Viewing, copying and showing linked items need read rights. Editing, adding a sub-chapter and
 * import/export need write rights. Cutting, dragging and deleting need remove rights, and both
 * test-case actions go through CanWorkWithTestCases.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqChapterUserActionsController : ReqUserActionsControllerBase
    {
        public ReqChapterUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewReqChapter(ReqChapter chapter) => CanRead(chapter);

        public bool CanEditReqChapter(ReqChapter chapter) => CanWrite(chapter);

        /// <summary>
        /// The check runs on the parent chapter, since the new chapter does not exist yet.
        /// </summary>
        public bool CanAddNewReqChapter(ReqChapter parent) => CanWrite(parent);

        public bool CanImportExport(ReqChapter chapter) => CanWrite(chapter);

        public bool CanCopyReqChapter(ReqChapter chapter) => CanRead(chapter);

        public bool CanCutReqChapter(ReqChapter chapter) => CanRemove(chapter);

        /// <summary>
        /// Dragging is checked the same way as cutting and deleting.
        /// </summary>
        public bool CanDragReqChapter(ReqChapter chapter) => CanRemove(chapter);

        public bool CanDeleteReqChapter(ReqChapter chapter) => CanRemove(chapter);

        public bool CanCreateTestCases(ReqChapter chapter) => CanWorkWithTestCases(chapter);

        public bool CanLinkToTestCase(ReqChapter chapter) => CanWorkWithTestCases(chapter);

        public bool CanShowLinkedItems(ReqChapter chapter) => CanRead(chapter);
    }
}
