/*
 * Links a planned variant to the library quick row it came from and holds the planned cells of
 * that step. CreateFrom builds the row in memory and keeps copied cells in a private collection,
 * which PlannedCells returns until the first Store. Store writes the row, gives each held cell the
 * new row ID, stores the cells and then drops the copies. From then on, cells are loaded from the
 * database by the row ID, and Delete removes them before it removes the row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One step of a planned quick test case variant, taken over from a quick row of the library
    /// test case variant. Until it is stored it holds copies of the library row's cells; storing
    /// it stores them with it.
    /// </summary>
    public class PlannedTestCaseQuickRow : TestPlansAndRunsObjectBase
    {
        /// <summary>
        /// Set through the PlannedTestCaseVariant setter; while it is set it is used in place of a
        /// lookup by ID, so a variant not stored yet can still be reached.
        /// </summary>
        private PlannedTestCaseVariant _variant;
        /// <summary>
        /// Non-null only between CreateFrom and the first Store; it holds cells that have no row ID
        /// yet.
        /// </summary>
        private PlannedTestCaseQuickCellCollection _unstoredCells;

        public int PlannedTestCaseVariantID { get; set; }

        public int TestCaseQuickRowID { get; set; }

        public PlannedTestCaseVariant PlannedTestCaseVariant
        {
            get { return _variant ?? Project.TestRunManager.GetPlannedTestCaseVariantByID(PlannedTestCaseVariantID); }
            set
            {
                _variant = value;
                PlannedTestCaseVariantID = value?.ID ?? 0;
            }
        }

        /// <summary>
        /// Without held copies, every read queries the database again by this row's ID and builds a
        /// new collection.
        /// </summary>
        public PlannedTestCaseQuickCellCollection PlannedCells => _unstoredCells ??
            new PlannedTestCaseQuickCellCollection(Project.TestRunManager.LoadWhere<PlannedTestCaseQuickCell>("RunnableTestCaseQuickRowID", ID));

        /// <summary>
        /// The result of this step in the result item of its variant; null while none is given.
        /// </summary>
        public PlannedTestCaseResultItemDetail DetailResultItem
        {
            get
            {
                // A row that IsEmpty, or a variant with no result item or an empty one, gives
                // null; otherwise the first detail that points at this row's ID is returned.
                var resultItem = IsEmpty ? null : PlannedTestCaseVariant?.ResultItem;
                return resultItem == null || resultItem.IsEmpty ? null : resultItem.Details.FirstOrDefault(detail => detail.PlannedQuickRowID == ID);
            }
        }

        public override string TableName => "RunnableTestCaseQuickRows";

        public override string UserReadableObjectType => Resources.TestCaseQuickRow_UserReadableObjectType;

        /// <summary>
        /// A row not stored yet for the planned variant, holding copies of the library row's cells.
        /// </summary>
        internal static PlannedTestCaseQuickRow CreateFrom(PlannedTestCaseVariant variant, TestCaseQuickRow libraryRow)
        {
            var manager = variant.Project.TestRunManager;
            var row = manager.Create<PlannedTestCaseQuickRow>();
            row.PlannedTestCaseVariant = variant;
            row.TestCaseQuickRowID = libraryRow.ID;
            row.OrderPosition = libraryRow.OrderPosition;
            row._unstoredCells = new PlannedTestCaseQuickCellCollection(libraryRow.Cells.Select(libraryCell =>
            {
                var cell = manager.Create<PlannedTestCaseQuickCell>();
                cell.QuickStyleFieldID = libraryCell.QuickStyleFieldID;
                cell.Value = libraryCell.Value;
                cell.ValueRaw = libraryCell.ValueRaw;
                return cell;
            }));
            return row;
        }

        public override void Store()
        {
            // Takes the held variant's ID at store time, which matters when the variant was stored
            // after it was assigned here.
            if (_variant != null)
            {
                PlannedTestCaseVariantID = _variant.ID;
            }

            // The row is stored first so that its ID is known before the cells take it as their
            // PlannedQuickRowID.
            base.Store();
            if (_unstoredCells != null)
            {
                foreach (var cell in _unstoredCells)
                {
                    cell.PlannedQuickRowID = ID;
                    cell.Store();
                }

                // Clearing the copies makes PlannedCells load from the database from now on, and
                // keeps a second Store from storing them again.
                _unstoredCells = null;
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // A missing or null column reads as 0, the same value the setters use for null.
            PlannedTestCaseVariantID = DBHelper.ReadField(row["RunnableTestCaseVariantID"], 0);
            TestCaseQuickRowID = DBHelper.ReadField(row["TestCaseQuickRowID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseVariantID"] = WriteID(PlannedTestCaseVariantID);
            row["TestCaseQuickRowID"] = WriteID(TestCaseQuickRowID);
        }

        public override void Delete()
        {
            // Cells are deleted before the row, so none is left pointing at it; a row that IsEmpty
            // skips the lookup.
            if (!IsEmpty)
            {
                foreach (var cell in PlannedCells)
                {
                    cell.Delete();
                }
            }

            base.Delete();
        }
    }
}
