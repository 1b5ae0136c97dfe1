/*
 * Totals of one creation run, filled during the recursive walk and returned by Create.
 */
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements
{
    public sealed class TestCaseFromRequirementsCreatorResult
    {
        /// <summary>
        /// Stays null when nothing was created.
        /// </summary>
        public TestCase FirstTestCase { get; set; }
        public int      SuccessCount  { get; set; }
        public int      FailedCount   { get; set; }
    }
}
