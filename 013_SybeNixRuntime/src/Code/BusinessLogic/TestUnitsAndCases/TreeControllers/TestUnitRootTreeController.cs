namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class TestUnitRootTreeController : TreeControllerBase
    {
        public TestUnitRootTreeController(Project project, User user)
            : base(project, user)
        {
        }

        /// <summary>
        /// The figures over all test units are for those who manage the tests.
        /// </summary>
        public bool CanViewDetailsHtmlContent() => MayManage;
    }
}
