namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    /// <summary>
    /// How the right area shows a tree item: with which dashboard, or without one. The project
    /// settings hold one default per kind of item (Undefined, Default and NoDefault stand for
    /// none chosen); the other names each kind's holder uses stand for the dashboard shown:
    /// the results of the item's test runs in full, or none.
    /// </summary>
    public enum DashboardUsage
    {
        Undefined,
        Default,
        NoDefault,
        Common,
        None,
        FullTestRun,
        SimpleTestRun,
        Dashboard = Common,
        Global = FullTestRun,
        Grid = FullTestRun,
        CumulativeResults = FullTestRun,
        ShowDashboardAndData = FullTestRun,
        No = None,
        NoUsage = None,
        DontShowDashboard = None,
        DisableDashboard = None
    }
}
