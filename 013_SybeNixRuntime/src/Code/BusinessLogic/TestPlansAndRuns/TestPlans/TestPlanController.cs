namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;

    public class TestPlanController
    {
        private readonly TestContainerController _containers;

        public TestPlanController(Project project)
        {
            _containers = new TestContainerController(project);
        }

        /// <summary>
        /// Whether the plan lies in an archive container, at any depth.
        /// </summary>
        public bool IsInArchive(TestPlan testPlan) => _containers.IsInArchive(testPlan.TestContainer);

        /// <summary>
        /// Moves the plan with its runs into the archive container.
        /// </summary>
        public void Archive(TestPlan testPlan, TestContainer archive)
        {
            testPlan.SetAndStoreNewParent(archive, ZetaAsync.AsynchronousMode.Default);
        }
    }
}
