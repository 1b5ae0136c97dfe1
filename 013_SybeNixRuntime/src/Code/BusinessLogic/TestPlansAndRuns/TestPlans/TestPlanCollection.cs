/*
 * Holds a list of test plans, either empty or filled from any sequence of plans, as
 * TestPlanManager does with loaded results.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestPlanCollection : DBObjectCollectionBase<TestPlan>
    {
        public TestPlanCollection()
        {
        }

        public TestPlanCollection(IEnumerable<TestPlan> collection)
            : base(collection)
        {
        }
    }
}
