/*
 * Holds planned test cases as a database object collection. EstimatedDuration adds up each case's
 * estimated duration in ticks and turns the sum into one TimeSpan, so an empty collection gives
 * zero.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseCollection : DBObjectCollectionBase<PlannedTestCase>
    {
        public PlannedTestCaseCollection()
        {
        }

        public PlannedTestCaseCollection(IEnumerable<PlannedTestCase> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The estimated durations of the cases added up.
        /// </summary>
        public TimeSpan EstimatedDuration => new TimeSpan(this.Sum(c => c.TestCaseEstimatedDuration.Ticks));
    }
}
