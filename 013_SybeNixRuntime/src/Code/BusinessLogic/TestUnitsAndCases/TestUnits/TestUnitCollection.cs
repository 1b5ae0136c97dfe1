/*
 * A typed list of test units that starts empty or is filled from any sequence. TestUnitManager
 * wraps its query results in it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestUnitCollection : DBObjectCollectionBase<TestUnit>
    {
        public TestUnitCollection()
        {
        }

        public TestUnitCollection(IEnumerable<TestUnit> collection)
            : base(collection)
        {
        }
    }
}
