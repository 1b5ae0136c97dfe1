/*
 * Hands out a project's test plans. It creates new plans and fetches one plan by ID through the
 * base manager's Create and Get. Loaded sequences, either the root plans or all plans, are wrapped
 * in a TestPlanCollection.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;

    public class TestPlanManager : TestPlansAndRunsManagerBase
    {
        public TestPlanManager(Project project)
            : base(project)
        {
        }

        public TestPlan CreateNewTestPlan()
        {
            return Create<TestPlan>();
        }

        public TestPlan GetTestPlanByID(int id)
        {
            return Get<TestPlan>(id);
        }

        /// <summary>
        /// The plans in no test container.
        /// </summary>
        public TestPlanCollection GetAllRootTestPlans()
        {
            return new TestPlanCollection(LoadWhere<TestPlan>("TestContainerID", 0));
        }

        public TestPlanCollection GetAllTestPlansDeepFlat()
        {
            // The same call as for root plans but with no column name, so it is not narrowed to
            // TestContainerID 0.
            return new TestPlanCollection(LoadWhere<TestPlan>(null, 0));
        }
    }
}
