/*
 * Holds the cells of one quick row and finds a cell by its quick style field.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseQuickCellCollection : DBObjectCollectionBase<TestCaseQuickCell>
    {
        public TestCaseQuickCellCollection()
        {
        }

        public TestCaseQuickCellCollection(IEnumerable<TestCaseQuickCell> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The cell of the field, or null where the row has none.
        /// </summary>
        public TestCaseQuickCell GetCellForStyleField(QuickStyleField field)
        {
            // A linear search by field ID; if the row holds several cells for one field, the first
            // one wins.
            return this.FirstOrDefault(cell => cell.QuickStyleFieldID == field.ID);
        }
    }
}
