/*
 * Creates and loads test environments and predefined test environments for one project through the
 * shared manager base. Predefined environments can also be loaded with no filter column.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment;

    public class TestEnvironmentManager : TestPlansAndRunsManagerBase
    {
        public TestEnvironmentManager(Project project)
            : base(project)
        {
        }

        public TestEnvironment CreateNewTestEnvironment()
        {
            return Create<TestEnvironment>();
        }

        public TestEnvironment GetTestEnvironmentByID(int id)
        {
            return Get<TestEnvironment>(id);
        }

        public PredefinedTestEnvironment CreateNewPredefinedTestEnvironment()
        {
            return Create<PredefinedTestEnvironment>();
        }

        public PredefinedTestEnvironment GetPredefinedTestEnvironmentByID(int id)
        {
            return Get<PredefinedTestEnvironment>(id);
        }

        public PredefinedTestEnvironmentCollection GetAllPredefinedEnvironments()
        {
            return new PredefinedTestEnvironmentCollection(LoadWhere<PredefinedTestEnvironment>(null, 0));
        }
    }
}
