using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit
{
    /// <summary>
    /// Konfiguration zur Ergänzung an einer Testeinheit.
    /// </summary>
    public sealed class TestCasesAtTestUnitFromRequirementsCreatorInformation
    {
        /// <summary>
        /// Testeinheit, an die die angegebenen Anforderungen ergänzt werden.
        /// </summary>
        public TestUnit Destination { get; set; }

        /// <summary>
        /// Anzulegende Anforderungskapitel.
        /// </summary>
        public ReqChapter[] ReqChapters { get; set; }

        /// <summary>
        /// Gibt an, ob die Baumstruktur gleich beibehalten werden soll.
        /// </summary>
        public bool KeepTreeStructure { get; set; }
    }
}
