/*
 * Names the states of a test case search, from initial to finished or cancelled.
 */
namespace SybeNix.Main.Search.ForTestCases
{
    enum SearchForTestCasesStateMachineState
    {
        Initial,
        Running,
        Canceling,
        Cancelled,
        Finished
    };

}
