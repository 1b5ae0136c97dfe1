namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    public class TestContainerController
    {
        /// <summary>
        /// The container tree is read through each container's own project.
        /// </summary>
        public TestContainerController(Project project)
        {
        }

        /// <summary>
        /// Whether the container or one above it is an archive.
        /// </summary>
        public bool IsInArchive(TestContainer testContainer)
        {
            for (var container = testContainer; container != null; container = container.Parent)
            {
                if (container.IsArchive)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the container with all it holds into the archive container.
        /// </summary>
        public void Archive(TestContainer testContainer, TestContainer archive)
        {
            testContainer.SetAndStoreNewParent(archive, ZetaAsync.AsynchronousMode.Default);
        }

        /// <summary>
        /// Whether the container holds child containers (active ones only, unless inactive ones
        /// count too).
        /// </summary>
        public static bool CheckHasChildTestContainers(TestContainer testContainer, bool includeInactive)
        {
            return testContainer.ChildTestContainers.Any(c => includeInactive || c.IsActive);
        }

        /// <summary>
        /// Gives all containers below the container's package flag, and stores them.
        /// </summary>
        public static void PropagateTestPackageFlagToChildTestContainers(TestContainer testContainer)
        {
            foreach (var child in testContainer.ChildTestContainersDeepFlat.Where(c => c.IsPackage != testContainer.IsPackage))
            {
                child.IsPackage = testContainer.IsPackage;
                child.Store();
            }
        }
    }
}
