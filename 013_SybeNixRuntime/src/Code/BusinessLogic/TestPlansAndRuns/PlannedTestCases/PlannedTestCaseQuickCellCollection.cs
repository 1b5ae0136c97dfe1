/*
 * Holds the planned quick cells of a row or a result detail, and finds the cell that belongs to a
 * given quick style field.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseQuickCellCollection : DBObjectCollectionBase<PlannedTestCaseQuickCell>
    {
        public PlannedTestCaseQuickCellCollection()
        {
        }

        public PlannedTestCaseQuickCellCollection(IEnumerable<PlannedTestCaseQuickCell> collection)
            : base(collection)
        {
        }

        public PlannedTestCaseQuickCell GetCellForStyleField(QuickStyleField field)
        {
            // Matches by field ID alone and returns the first match, or null when no cell has that
            // field.
            return this.FirstOrDefault(cell => cell.QuickStyleFieldID == field.ID);
        }
    }
}
