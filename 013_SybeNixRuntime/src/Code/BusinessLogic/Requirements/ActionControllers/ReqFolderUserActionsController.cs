/*
 * Decides what a user may do with a requirements folder. Copying needs read rights, while editing,
 * adding folders or documents and import/export need write rights. Cutting and deleting need
 * remove rights.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqFolderUserActionsController : ReqUserActionsControllerBase
    {
        public ReqFolderUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanEditReqFolder(ReqFolder folder) => CanWrite(folder);

        /// <summary>
        /// Adding checks write rights on the parent folder, not on the item being created.
        /// </summary>
        public bool CanAddNewReqFolder(ReqFolder parent) => CanWrite(parent);

        public bool CanAddNewReqDocument(ReqFolder parent) => CanWrite(parent);

        public bool CanImportExport(ReqFolder folder) => CanWrite(folder);

        public bool CanCopyReqFolder(ReqFolder folder) => CanRead(folder);

        public bool CanCutReqFolder(ReqFolder folder) => CanRemove(folder);

        public bool CanDeleteReqFolder(ReqFolder folder) => CanRemove(folder);
    }
}
