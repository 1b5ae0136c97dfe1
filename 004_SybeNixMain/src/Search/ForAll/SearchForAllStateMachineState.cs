/*
 * Names the states of an all-objects search, from initial to finished or cancelled.
 */
namespace SybeNix.Main.Search.ForAll
{
    enum SearchForAllStateMachineState
    {
        Initial,
        Running,
        Canceling,
        Cancelled,
        Finished
    };
}
