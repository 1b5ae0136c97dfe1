/*
 * Gives predefined test environments a collection type on the shared database-object collection
 * base, in the form the environment manager returns them. It can be built empty or from a
 * sequence.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PredefinedTestEnvironment
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PredefinedTestEnvironmentCollection : DBObjectCollectionBase<PredefinedTestEnvironment>
    {
        public PredefinedTestEnvironmentCollection()
        {
        }

        public PredefinedTestEnvironmentCollection(IEnumerable<PredefinedTestEnvironment> collection)
            : base(collection)
        {
        }
    }
}
