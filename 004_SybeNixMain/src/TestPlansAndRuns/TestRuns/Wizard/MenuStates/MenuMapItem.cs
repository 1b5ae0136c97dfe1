/*
 * Links one wizard menu bar item to the planned test unit, case or variant whose cumulated result
 * its glyph shows.
 */
using DevExpress.XtraBars;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard.MenuStates {
	internal sealed class MenuMapItem {
		public BarItem MenuItem { get; set; }
		public PlannedTestUnit TestUnit { get; set; }
		public PlannedTestCase TestCase { get; set; }
		public PlannedTestCaseVariant TestCaseVariant { get; set; }
	}
}
