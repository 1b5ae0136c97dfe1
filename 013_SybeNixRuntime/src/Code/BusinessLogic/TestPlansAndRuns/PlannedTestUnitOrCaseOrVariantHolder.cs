namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns
{
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// One node of a selection from a test plan: a planned test unit, test case or variant.
    /// </summary>
    public class PlannedTestUnitOrCaseOrVariantHolder
    {
        public PlannedTestUnitOrCaseOrVariantHolder(DBObjectBase value)
        {
            Value = value;
        }

        public DBObjectBase Value { get; }
    }
}
