/*
 * Decides what a user may do with a requirements document. Copying needs read rights. Editing,
 * adding a chapter and import/export need write rights, cutting and deleting need remove rights,
 * and creating test cases goes through CanWorkWithTestCases.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqDocumentUserActionsController : ReqUserActionsControllerBase
    {
        public ReqDocumentUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditReqDocument(ReqDocument document) => CanWrite(document);

        /// <summary>
        /// The new chapter is checked through write rights on the document that receives it.
        /// </summary>
        public bool CanAddNewReqChapter(ReqDocument document) => CanWrite(document);

        public bool CanImportExport(ReqDocument document) => CanWrite(document);

        public bool CanCopyReqDocument(ReqDocument document) => CanRead(document);

        public bool CanCutReqDocument(ReqDocument document) => CanRemove(document);

        public bool CanDeleteReqDocument(ReqDocument document) => CanRemove(document);

        public bool CanCreateTestCases(ReqDocument document) => CanWorkWithTestCases(document);
    }
}
