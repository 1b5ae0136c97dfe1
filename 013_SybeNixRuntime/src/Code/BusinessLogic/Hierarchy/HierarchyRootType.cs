namespace SybeNix.Runtime.Code.BusinessLogic.Hierarchy
{
    /// <summary>
    /// Under which root of the main tree a hierarchy item stands.
    /// </summary>
    public enum HierarchyRootType
    {
        None,
        TestUnitRoot,
        TestUnitsAndCases,
        TestPlan,
        TestPlans,
        TestContainers,
        DBTable,
        DataBaseRoot,
        ProjectRoot,
        Requirments
    }
}
