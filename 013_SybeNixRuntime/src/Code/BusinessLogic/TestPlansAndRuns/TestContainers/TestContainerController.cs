namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using System.Linq;

    public static class TestContainerController
    {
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
