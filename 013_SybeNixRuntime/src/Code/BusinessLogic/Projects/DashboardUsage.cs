namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    /// <summary>
    /// How the right area shows a tree item: with which dashboard, or without one. The project
    /// settings hold one default per kind of item; the names are those each kind's holder uses.
    /// </summary>
    public enum DashboardUsage
    {
        Undefined,
        Default,
        NoDefault,
        Common,
        None,
        Global,
        Dashboard,
        FullTestRun,
        SimpleTestRun,
        Grid,
        CumulativeResults,
        ShowDashboardAndData,
        No,
        NoUsage,
        DontShowDashboard,
        DisableDashboard
    }
}
