/*
 * Lets the requirements tree ask whether a document may be shown, by passing it to the base
 * class's CanView check.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class ReqDocumentTreeController : ReqTreeControllerBase
    {
        public ReqDocumentTreeController(Project project, User user)
            : base(project, user)
        {
        }

        public bool CanViewDocument(ReqDocument document)
        {
            return CanView(document);
        }
    }
}
