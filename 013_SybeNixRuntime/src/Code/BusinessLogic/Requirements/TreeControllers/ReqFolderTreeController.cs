/*
 * Answers the folder tree's questions per node: whether a folder may be shown, through the base
 * CanView, and whether it has sub-folders or documents below it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqFolderTreeController : ReqTreeControllerBase
    {
        public ReqFolderTreeController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewFolder(ReqFolder folder)
        {
            return CanView(folder);
        }

        /// <summary>
        /// Both child checks count rows through RequirementsManager instead of loading the
        /// children.
        /// </summary>
        public bool HasChildFolders(ReqFolder folder)
        {
            return Project.RequirementsManager.CountChildFolders(folder) > 0;
        }

        public bool HasChildDocuments(ReqFolder folder)
        {
            return Project.RequirementsManager.CountDocumentsByFolder(folder) > 0;
        }
    }
}
