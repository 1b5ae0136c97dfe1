/*
 * Stores the result of one quick step within a result item, linked by ID to the result item, the
 * planned quick row, the planned test case, the planned variant and the test result. Each
 * navigation property looks up its object through the project's managers on every read, and its
 * setter writes only the ID, 0 for null. Cells are loaded by this detail's ID. EnsureCells adds
 * the result cells that are missing, and Delete removes the cells before the detail row. Load and
 * Store map the IDs to the RunnableTestCase columns.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Properties;
    using ZetaAsync;

    /// <summary>
    /// The result of one step of a quick test case, part of a result item.
    /// </summary>
    public class PlannedTestCaseResultItemDetail : TestPlansAndRunsObjectBase, IOrderPosition
    {
        public int ResultItemID { get; set; }

        /// <summary>
        /// Nothing is cached: each get asks the manager again, so a changed ResultItemID shows at
        /// once.
        /// </summary>
        public PlannedTestCaseResultItem ResultItem
        {
            get { return Project.TestRunManager.GetPlannedTestCaseResultItemByID(ResultItemID); }
            set { ResultItemID = value?.ID ?? 0; }
        }

        public int PlannedQuickRowID { get; set; }

        public PlannedTestCaseQuickRow PlannedQuickRow
        {
            get { return Project.TestRunManager.Get<PlannedTestCaseQuickRow>(PlannedQuickRowID); }
            set { PlannedQuickRowID = value?.ID ?? 0; }
        }

        public int PlannedTestCaseID { get; set; }

        public PlannedTestCase PlannedTestCase
        {
            get { return Project.TestRunManager.GetPlannedTestCaseByID(PlannedTestCaseID); }
            set { PlannedTestCaseID = value?.ID ?? 0; }
        }

        public int PlannedTestCaseVariantID { get; set; }

        public PlannedTestCaseVariant PlannedTestCaseVariant
        {
            get { return Project.TestRunManager.GetPlannedTestCaseVariantByID(PlannedTestCaseVariantID); }
            set { PlannedTestCaseVariantID = value?.ID ?? 0; }
        }

        /// <summary>
        /// What the tester found in this step, one cell per result field of the quick style.
        /// </summary>
        public PlannedTestCaseQuickCellCollection Cells => new PlannedTestCaseQuickCellCollection(
            Project.TestRunManager.LoadWhere<PlannedTestCaseQuickCell>("RunnableTestCaseResultItemDetailID", ID));

        public int TestResultID { get; set; }

        public TestResult TestResult
        {
            get { return Project.TestResultManager.GetTestResultByID(TestResultID); }
            set { TestResultID = value?.ID ?? 0; }
        }

        public string DescriptionRaw { get; set; }

        public override string TableName => "RunnableTestCaseResultItemDetails";

        public override string UserReadableObjectType => Resources.PlannedTestCaseResultItem_UserReadableObjectType;

        /// <summary>
        /// Stores an empty cell for each result field (expected result, test result, user field)
        /// of the planned test case's quick style that has none yet.
        /// </summary>
        public void EnsureCells()
        {
            // Without a planned test case or a quick style there are no fields to match, so
            // nothing is stored.
            var style = PlannedTestCase?.QuickStyle;
            if (style == null)
            {
                return;
            }

            // The cells are loaded once, and every field is checked against this snapshot; a
            // second call then finds the cells stored now and adds none.
            var cells = Cells;
            // Only fields that are neither Internal nor Step_Input and have no cell yet get one.
            // For example, a style with a Step_Input field and two other fields, one of which
            // already has a cell, gets exactly one new cell.
            foreach (var field in style.Fields.Where(field => field.FieldMainType != QuickStyleFieldMainType.Internal &&
                                                              field.FieldMainType != QuickStyleFieldMainType.Step_Input &&
                                                              cells.GetCellForStyleField(field) == null))
            {
                var cell = Project.TestRunManager.Create<PlannedTestCaseQuickCell>();
                // Cells are linked, and later found again, by this detail's ID, so the detail
                // needs its ID before this runs.
                cell.ResultItemDetailID = ID;
                cell.QuickStyleFieldID = field.ID;
                cell.Store();
            }
        }

        /// <summary>
        /// Storing the whole detail writes its order position along with the rest of the row; the
        /// store information is not used.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            Store();
        }

        public override void Delete()
        {
            // Cells are found by this detail's ID and deleted before the detail itself; a detail
            // that IsEmpty skips the lookup.
            if (!IsEmpty)
            {
                foreach (var cell in Cells)
                {
                    cell.Delete();
                }
            }

            base.Delete();
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // Missing or null IDs read as 0, matching what the setters write for null.
            ResultItemID = DBHelper.ReadField(row["RunnableTestCaseResultItemID"], 0);
            PlannedQuickRowID = DBHelper.ReadField(row["RunnableTestCaseQuickRowID"], 0);
            PlannedTestCaseID = DBHelper.ReadField(row["RunnableTestCaseID"], 0);
            PlannedTestCaseVariantID = DBHelper.ReadField(row["RunnableTestCaseVariantID"], 0);
            TestResultID = DBHelper.ReadField(row["TestResultID"], 0);
            DescriptionRaw = DBHelper.ReadFieldString(row["Description"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["RunnableTestCaseResultItemID"] = WriteID(ResultItemID);
            row["RunnableTestCaseQuickRowID"] = WriteID(PlannedQuickRowID);
            row["RunnableTestCaseID"] = WriteID(PlannedTestCaseID);
            row["RunnableTestCaseVariantID"] = WriteID(PlannedTestCaseVariantID);
            row["TestResultID"] = WriteID(TestResultID);
            row["Description"] = DBHelper.WriteField(DescriptionRaw);
        }
    }
}
