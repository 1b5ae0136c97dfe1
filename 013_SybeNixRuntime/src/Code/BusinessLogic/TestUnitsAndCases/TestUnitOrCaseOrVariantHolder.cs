namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases
{
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// One node of a selection of the test case library: a test unit, a test case or a variant.
    /// </summary>
    public class TestUnitOrCaseOrVariantHolder
    {
        public TestUnitOrCaseOrVariantHolder(DBObjectBase value)
        {
            Value = value;
        }

        public DBObjectBase Value { get; }

        public TestUnit TestUnit => Value as TestUnit;

        public TestCase TestCase => Value as TestCase;

        public TestCaseVariant TestCaseVariant => Value as TestCaseVariant;
    }
}
