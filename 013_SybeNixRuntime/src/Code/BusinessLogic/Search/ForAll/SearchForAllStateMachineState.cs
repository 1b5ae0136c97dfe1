namespace SybeNix.Runtime.Code.BusinessLogic.Search.ForAll
{
    /// <summary>
    /// States of a background search or fill: of the search form and of the select lists (test
    /// units, test cases, requirement chapters); each moves through its own subset of them.
    /// </summary>
    public enum SearchForAllStateMachineState
    {
        Clean,
        Idle,
        Inactive,
        NotStarted,
        Started,
        Running,
        Filling,
        Filtering,
        Filtered,
        Selecting,
        FileTail,
        Stopping,
        StoppingToFirstItem,
        Canceling,
        Cancelling,
        Canceled,
        Cancelled,
        AllCanceled,
        Error,
        Completed,
        Finished,
        FinishedOutput
    }
}
