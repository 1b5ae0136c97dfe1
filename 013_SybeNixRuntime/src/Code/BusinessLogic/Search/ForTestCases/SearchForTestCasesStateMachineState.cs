namespace SybeNix.Runtime.Code.BusinessLogic.Search.ForTestCases
{
    /// <summary>
    /// States of the test case search form: the first search is done, a search is in progress,
    /// it is near its stop after a cancel request, or it finished or the user stopped it.
    /// </summary>
    public enum SearchForTestCasesStateMachineState
    {
        InitialSearchDone,
        SearchProgress,
        NearSearchStop,
        UserStoppedSearching,
        SearchFinished
    }
}
