/*
 * Gives test environments a collection type on the shared database-object collection base. It can
 * be built empty or from any sequence of environments.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestEnvironmentCollection : DBObjectCollectionBase<TestEnvironment>
    {
        public TestEnvironmentCollection()
        {
        }

        public TestEnvironmentCollection(IEnumerable<TestEnvironment> collection)
            : base(collection)
        {
        }
    }
}
