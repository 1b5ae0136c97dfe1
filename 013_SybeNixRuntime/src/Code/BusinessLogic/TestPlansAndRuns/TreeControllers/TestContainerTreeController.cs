namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class TestContainerTreeController : TreeControllerBase
    {
        public TestContainerTreeController(Project project, User user)
            : base(project, user)
        {
        }

        /// <summary>
        /// The containers and plans inside a container are listed to those who may read it.
        /// </summary>
        public bool CanViewChildren(object container) => CanRead(container);
    }
}
