namespace SybeNix.Runtime.Code.BusinessLogic.Hierarchy
{
    /// <summary>
    /// Under which root of the project tree an item stands.
    /// </summary>
    public enum HierarchyRootType
    {
        None,
        DataBaseRoot,
        DBTable,
        ProjectRoot,
        TestUnitRoot,
        TestUnitsAndCases,
        TestContainers,
        TestPlans,
        TestPlan,
        Requirments
    }
}
