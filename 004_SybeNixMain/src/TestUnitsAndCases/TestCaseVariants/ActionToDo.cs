/*
 * Pending action for a test case variant: nothing, store or delete.
 */
namespace SybeNix.Main.TestUnitsAndCases.TestCaseVariants
{
    public enum ActionToDo
    {
        Nothing = 0,
        Store = 1,
        Delete = 2,
    }
}
