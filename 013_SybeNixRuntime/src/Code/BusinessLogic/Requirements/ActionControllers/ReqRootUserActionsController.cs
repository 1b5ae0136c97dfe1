/*
 * Every root action, including whether the add-folder command is shown at all, depends only on the
 * base's MayChange, because no item is passed in whose rights could be checked.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What the user may do at the root of the requirements tree.
    /// </summary>
    public class ReqRootUserActionsController : ReqUserActionsControllerBase
    {
        public ReqRootUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        public bool IsVisibleAddReqFolderToReqRoot()
        {
            return MayChange;
        }

        public bool CanAddNewReqFolder()
        {
            return MayChange;
        }

        public bool CanAddNewReqDocument()
        {
            return MayChange;
        }

        public bool CanImportExport()
        {
            return MayChange;
        }
    }
}
