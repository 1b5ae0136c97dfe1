/*
 * Creates one test case in the project for each distinct `TestCase_ID` in a table loaded from an
 * XML file. Import fills a test case from each row it has not yet handled, then gathers the other
 * unhandled rows that have the same ID. A group of two or more rows turns the case into a quick
 * test case, with one quick row per grouped row filled from the `Quick_` columns. A shared list of
 * handled rows stops the later rows of a group from creating test cases of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public class TestCaseNativeXmlImporter
    {
        private readonly Project _project;

        public TestCaseNativeXmlImporter(Project project)
        {
            _project = project;
        }

        public DataTable GetTable(FileInfo sourceFilePath)
        {
            return DataTableXmlExporterImporter.ImportDataTableFromXmlFile(sourceFilePath.FullName);
        }

        /// <summary>
        /// ImportedRowCount counts test cases created, not rows read. Example: rows A and B have ID
        /// 1 and row C has ID 2. A creates a quick case with quick rows A and B, B is skipped, C
        /// creates a plain case, and the count is 2.
        /// </summary>
        public ExcelImportResult Import(TestUnit parentTestUnit, FileInfo sourceFilePath, string testCaseNamePrefix,
            string testCaseNameSuffix)
        {
            var result = new ExcelImportResult();

            // Without a usable parent, a new test unit is created and stored first, with the
            // current time in the short "g" format in its title and description.
            if (DBObjectBase.IsNullOrEmpty(parentTestUnit))
            {
                parentTestUnit = _project.TestUnitManager.CreateNewTestUnit();
                parentTestUnit.Title = string.Format(Resources.
                    SR_TestCaseExcelImporter_Import_ImportedFromMicrosoftExcel, DateTime.Now.ToString("g"));
                parentTestUnit.Description = string.Format(Resources.
                    SR_TestCaseExcelImporter_Import_CasedFromMicrosoftExcelAt, DateTime.Now.ToString("g"));
                parentTestUnit.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(typeof (TestUnit));
                parentTestUnit.Store();
            }

            var table = GetTable(sourceFilePath);
            var groupRows = new List<DataRow>();

            foreach (var tableRow in table.AsEnumerable())
            {
                if (!groupRows.Contains(tableRow))
                {
                    var parentTestUnitInner = checkGetParentTestUnit(parentTestUnit);

                    var testCase = _project.TestCaseManager.CreateNewTestCase();
                    testCase.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(testCase.GetType());
                    testCase.TestUnit = parentTestUnitInner;
                    TestCaseController.CreateDefaultVariants(testCase, 
                        parentTestUnitInner.EffectiveDefaultTestVariantPreset);

                    new TestCaseImportController(_project)
                        .GenerateTestCaseFromImportDataRow(testCase, tableRow);

                    // Prefix and suffix wrap the title set from the row, and a null one counts as
                    // empty; for example, prefix "Imp-" and title "Login" give "Imp-Login".
                    if (!string.IsNullOrEmpty(testCaseNamePrefix) || !string.IsNullOrEmpty(testCaseNameSuffix))
                    {
                        testCase.Title = string.Format("{0}{1}{2}",
                            (testCaseNamePrefix ?? string.Empty), testCase.Title,
                            (testCaseNameSuffix ?? string.Empty));
                    }

                    testCase.Store();

                    // The group always starts with tableRow itself, so a length above 1 means at
                    // least one other row shares its ID.
                    var groupRowsFinal = getGroupRows(tableRow, groupRows.ToArray(), table);

                    if (groupRowsFinal.Length > 1)
                    {
                        // The cast throws InvalidCastException if the test unit does not implement
                        // IQuickStyleDefaultAware.
                        var quickStyle = ((IQuickStyleDefaultAware)parentTestUnit).EffectiveDefaultQuickStyleForNewTestCases;
                        testCase.QuickStyle = quickStyle;
                        testCase.IsQuick = true;
                        testCase.Store();

                        var variant = testCase.PrimaryVariant;

                        foreach (var groupRow in groupRowsFinal)
                        {
                            var quickRow = _project.TestCaseManager.CreateNewTestCaseQuickRow();
                            quickRow.Variant = variant;
                            quickRow.Store();

                            quickRow.EnsureCells();

                            foreach (var tuple in getQuickSourceCells(groupRow))
                            {
                                // The lookup key is the column name without its `Quick_` prefix,
                                // so column names have to match field names of the quick style.
                                var quickStyleField = quickStyle.Fields.GetQuickStyleFieldByName(tuple.Item1);
                                var quickCell = quickRow.Cells.GetCellForStyleField(quickStyleField);
                                quickCell.Value = ConvertHelper.ToString(tuple.Item2);
                                quickCell.ValueRaw = ConvertHelper.ToString(tuple.Item2);
                                quickCell.Store();
                            }
                        }

                        testCase.Store();
                    }

                    groupRows.AddRange(groupRowsFinal);
                    // tableRow is already first in groupRowsFinal, so it is added twice; this list
                    // is only read through Contains, so the duplicate has no effect.
                    groupRows.Add(tableRow);

                    result.ImportedRowCount++;
                }
            }

            // Recalculation runs once, after all rows, and only when at least one test case was
            // created.
            if (result.ImportedRowCount > 0)
            {
                var recalculator = new ProjectContextRecalculatorTestUnit(parentTestUnit.Project);
                recalculator.RecalculateCalculatedValues(parentTestUnit);
            }
            return result;
        }

        /// <summary>
        /// Pairs each column whose name starts with `Quick_` with the row's value; for example,
        /// column `Quick_Expected` holding 5 gives ("Expected", 5).
        /// </summary>
        private static IEnumerable<Tuple<string, object>> getQuickSourceCells(DataRow groupRow)
        {
            var cells = new List<Tuple<string, object>>();

            foreach (DataColumn column in groupRow.Table.Columns)
            {
                if (column.ColumnName.StartsWith("Quick_"))
                {
                    cells.Add(new Tuple<string, object>(column.ColumnName.Substring("Quick_".Length), groupRow[column]));
                }
            }

            return cells.ToArray();
        }

        /// <summary>
        /// Returns referenceRow first, then, in table order, every row that is not in processRows,
        /// is not referenceRow and has the same ID.
        /// </summary>
        private static DataRow[] getGroupRows(DataRow referenceRow, IEnumerable<DataRow> processRows, DataTable table)
        {
            var groupRows = new List<DataRow> { referenceRow };

            groupRows.AddRange(table.AsEnumerable().Where(row =>
                !processRows.Contains(row) && referenceRow != row && isRowMatch(referenceRow, row)));

            return groupRows.ToArray();
        }

        /// <summary>
        /// Compares `TestCase_ID` as strings; the DataRow indexer throws if the table has no such
        /// column.
        /// </summary>
        private static bool isRowMatch(DataRow referenceRow, DataRow row)
        {
            return string.Equals(ConvertHelper.ToString(referenceRow["TestCase_ID"]),
                ConvertHelper.ToString(row["TestCase_ID"]));
        }

        /// <summary>
        /// Returns its argument unchanged, so the inner and outer parent in Import are the same
        /// object.
        /// </summary>
        private static TestUnit checkGetParentTestUnit(TestUnit parentTestUnit)
        {
            return parentTestUnit;
        }
    }
}
