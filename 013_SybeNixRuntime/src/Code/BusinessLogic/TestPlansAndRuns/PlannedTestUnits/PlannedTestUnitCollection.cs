/*
 * Gives planned test units a collection type on the shared database-object collection base. It
 * starts empty or takes the items of any sequence.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestUnitCollection : DBObjectCollectionBase<PlannedTestUnit>
    {
        public PlannedTestUnitCollection()
        {
        }

        public PlannedTestUnitCollection(IEnumerable<PlannedTestUnit> collection)
            : base(collection)
        {
        }
    }
}
