/*
 * Creates and loads test containers for one project through the shared manager base. Containers
 * can be loaded by ID, at the top level, or with no filter column.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;

    public class TestContainerManager : TestPlansAndRunsManagerBase
    {
        public TestContainerManager(Project project)
            : base(project)
        {
        }

        public TestContainer CreateNewTestContainer()
        {
            return Create<TestContainer>();
        }

        public TestContainer GetTestContainerByID(int id)
        {
            return Get<TestContainer>(id);
        }

        public TestContainerCollection GetRootTestContainers()
        {
            // Parent ID 0 marks a top-level container, which is what the Parent setter stores for
            // null.
            return new TestContainerCollection(LoadWhere<TestContainer>("ParentTestContainerID", 0));
        }

        public TestContainerCollection GetAllTestContainersDeepFlat()
        {
            return new TestContainerCollection(LoadWhere<TestContainer>(null, 0));
        }
    }
}
