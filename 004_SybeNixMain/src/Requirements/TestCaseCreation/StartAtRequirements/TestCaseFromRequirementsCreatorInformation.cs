/*
 * Input for one creation run: where test cases go, which requirements are read, and whether
 * chapter nesting becomes test units.
 */
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements
{
    public sealed class TestCaseFromRequirementsCreatorInformation
    {
        public TestUnit       Destination        { get; set; }
        public ReqDocument    ReqDocument        { get; set; }
        /// <summary>
        /// When null, every chapter in ReqDocument is processed instead.
        /// </summary>
        public ReqChapter     ReqChapter         { get; set; }
        public bool           KeepTreeStructure  { get; set; }
    }
}
