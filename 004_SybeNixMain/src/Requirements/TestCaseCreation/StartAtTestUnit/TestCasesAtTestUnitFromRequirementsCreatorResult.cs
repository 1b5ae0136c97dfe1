using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit
{
    /// <summary>
    /// Erstellungsergebnisse der Ergänzung einer Testeinheit.
    /// </summary>
    public sealed class TestCasesAtTestUnitFromRequirementsCreatorResult
    {
        /// <summary>
        /// Erster erstellter Testfall.
        /// </summary>
        public TestCase FirstTestCase { get; set; }

        /// <summary>
        /// Anzahl der erfolgreich erstellten Testfälle.
        /// </summary>
        public int SuccessCount { get; set; }

        /// <summary>
        /// Anzahl der angegebenen, aber nicht erstellten Testfälle.
        /// </summary>
        public int FailedCount { get; set; }
    }
}
