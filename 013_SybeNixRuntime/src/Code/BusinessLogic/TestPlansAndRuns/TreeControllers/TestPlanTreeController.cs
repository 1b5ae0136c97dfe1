namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TreeControllers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    public class TestPlanTreeController : TreeControllerBase
    {
        public TestPlanTreeController(Project project, User user)
            : base(project, user)
        {
        }

        /// <summary>
        /// The plan's template (its planned test units and cases) is shown to those who may read
        /// the plan.
        /// </summary>
        public bool CanViewTestTemplate(object plan) => CanRead(plan);
    }
}
