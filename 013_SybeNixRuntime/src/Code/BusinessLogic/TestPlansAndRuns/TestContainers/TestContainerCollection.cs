/*
 * Gives test containers a collection type on the shared database-object collection base. It can be
 * built empty or from any sequence of containers.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestContainerCollection : DBObjectCollectionBase<TestContainer>
    {
        public TestContainerCollection()
        {
        }

        public TestContainerCollection(IEnumerable<TestContainer> collection)
            : base(collection)
        {
        }
    }
}
