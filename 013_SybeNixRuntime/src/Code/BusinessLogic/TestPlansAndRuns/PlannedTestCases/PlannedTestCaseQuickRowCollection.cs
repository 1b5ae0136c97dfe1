/*
 * Holds planned quick rows as a database object collection, filled empty or from any sequence of
 * rows.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseQuickRowCollection : DBObjectCollectionBase<PlannedTestCaseQuickRow>
    {
        public PlannedTestCaseQuickRowCollection()
        {
        }

        public PlannedTestCaseQuickRowCollection(IEnumerable<PlannedTestCaseQuickRow> collection)
            : base(collection)
        {
        }
    }
}
