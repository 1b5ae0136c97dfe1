/*
 * Writes a project's test cases to an Excel, CSV or XML file in a fixed pipeline. Export first
 * recalculates calculated values of the given test unit and test case. It then gets a DataTable
 * from TestCaseExportController, and prepareData keeps only the requested columns, captions them
 * and converts HTML text for the target format. Finally doExportXlsAndCo or doExportXml replaces
 * any existing file and fills the result. Between steps handleCancel polls the Cancelable and
 * aborts with OperationCanceledException. The two mapColumnName overloads translate between the
 * column enum and the table's column names in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Aspose.Cells;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessLogic.Project;
using SybeNix.Runtime.Code.BusinessLogic.Reporting;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessObjects.Sys;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal
{
    public class TestCaseUniversalExporter
    {
        /// <summary>
        /// Columns whose names start with these prefixes hold attribute or quick-row values. They
        /// are kept only when the matching export column is chosen, captioned with the prefix cut
        /// off (for example "Attribute_Priority" becomes "Priority"), and never HTML-converted.
        /// </summary>
        private const string AttributeColumnNamePrefix = "Attribute_";
        private const string QuickColumnNamePrefix = "Quick_";

        #region public methods

        /// <summary>
        /// Returns the filled result. It throws OperationCanceledException when a cancel is
        /// requested between steps and ArgumentOutOfRangeException for an export mode not listed
        /// below.
        /// </summary>
        public TestCaseUniversalExportResult Export(Cancelable cancelable, TestCaseUniversalExportInformation infos)
        {
            var result = new TestCaseUniversalExportResult();

            #region recalculate

            // Each non-null item gets its own recalculator so its calculated values are current
            // before the table is built; when both are null nothing is recalculated.
            if (infos.ParentTestUnit != null)
            {
                var recalculator = new ProjectContextRecalculatorTestUnit(infos.SybeNixProject, cancelable);
                recalculator.RecalculateCalculatedValues(infos.ParentTestUnit);
            }
            if (infos.TestCase != null)
            {
                var recalculator = new ProjectContextRecalculatorTestUnit(infos.SybeNixProject, cancelable);
                recalculator.RecalculateCalculatedValues(infos.TestCase);
            }
            handleCancel(cancelable);

            #endregion recalculate

            #region generate data

            var data =
                new TestCaseExportController(infos.SybeNixProject).
                    GenerateExportDataTable(infos.ParentTestUnit, infos.TestCase);
            handleCancel(cancelable);

            #endregion generate data

            #region prepare data

            // Changes the table in place: sets captions, drops columns that were not requested and
            // rewrites HTML cells, so the writers below see only the final shape.
            prepareData(infos, data);
            handleCancel(cancelable);

            #endregion prepare data

            #region save things down

            // Xls, Xlsx and Csv share the spreadsheet writer and differ only in the save call; Xml
            // has its own writer.
            switch (infos.ExportMode)
            {
                case TestCaseUniversalExportMode.Xls:
                case TestCaseUniversalExportMode.Xlsx:
                case TestCaseUniversalExportMode.Csv:
                    doExportXlsAndCo(cancelable, infos, data, ref result);
                    break;
                case TestCaseUniversalExportMode.Xml:
                    doExportXml(cancelable, infos, data, ref result);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            #endregion save things down

            return result;
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// A null cancelable means the export cannot be cancelled. Otherwise it is invoked with
        /// null, and only CancelMode.Cancel aborts; any other answer lets the export continue.
        /// </summary>
        private static void handleCancel(Cancelable cancelable)
        {
            if (cancelable == null) 
                return;
            if (cancelable.Invoke(null) == CancelMode.Cancel)
                throw new OperationCanceledException();
        }

        /// <summary>
        /// The requested names depend on the mode. In Csv, TestCaseDescription maps to
        /// "TestCase_DescriptionFull", so a table column named "TestCase_DescriptionFullHtml" is
        /// not requested and gets dropped. Attributes and QuickRows map to null and are filtered
        /// out, so those columns survive only through the prefix branches.
        /// </summary>
        private static void prepareData(TestCaseUniversalExportInformation infos, DataTable data)
        {
            var columnNames = new List<string>(mapColumnNames(infos.Columns, infos.ExportMode));
            var badColumns = new List<DataColumn>();

            // rename columns
            foreach (DataColumn column in data.Columns)
            {
                // The prefix checks come before the name lookup. If the matching export column was
                // not chosen, a prefixed column falls through, is not found in columnNames and is
                // dropped.
                if (infos.Columns.Any(c => c == TestCaseUniversalExportColumn.Attributes) && column.ColumnName.StartsWith(AttributeColumnNamePrefix))
                {
                    column.Caption = column.ColumnName.Substring(AttributeColumnNamePrefix.Length);
                }
                else if (infos.Columns.Any(c => c == TestCaseUniversalExportColumn.QuickRows) && column.ColumnName.StartsWith(QuickColumnNamePrefix))
                {
                    column.Caption = column.ColumnName.Substring(QuickColumnNamePrefix.Length);
                }
                else if (columnNames.Contains(column.ColumnName))
                {
                    // Only the Caption changes; ColumnName stays as is so the HTML pass below can
                    // still map it back to the enum. The caption text is the enum value's
                    // description.
                    var newColumnName = mapColumnName(column.ColumnName);
                    column.Caption = StringHelper.GetEnumDescription(newColumnName);
                }
                else
                {
                    // Columns are collected here and removed after the loop, because removing from
                    // data.Columns while enumerating it would break the enumeration.
                    badColumns.Add(column);
                }
            }

            // remove stupid columns
            badColumns.ForEach(x => data.Columns.Remove(x));

            // clean html
            foreach (DataRow row in data.AsEnumerable())
            {
                // After removal, every column without a prefix is one of the requested names, so
                // mapColumnName(string) cannot throw for it here.
                foreach (DataColumn column in data.Columns)
                {
                    if (!column.ColumnName.StartsWith(AttributeColumnNamePrefix) && 
                        !column.ColumnName.StartsWith(QuickColumnNamePrefix) && 
                        isHtmlColumn(mapColumnName(column.ColumnName)))
                    {
                        // Each HTML cell is replaced by its mode-specific form; see
                        // prepareMultiLineText.
                        row[column] = prepareMultiLineText(DBHelper.ReadFieldString(row[column]), infos.ExportMode);
                    }
                }
            }
        }

        /// <summary>
        /// The result is passed by ref but only its properties are set; the reference itself is not
        /// replaced.
        /// </summary>
        private static void doExportXlsAndCo(Cancelable cancelable, TestCaseUniversalExportInformation infos, DataTable data, ref TestCaseUniversalExportResult result)
        {
            var exportFile = new FileInfo(infos.ExportFilePath);
            // Refresh is called so Exists reflects the disk now, not the moment the FileInfo was
            // created.
            exportFile.Refresh();
            if (exportFile.Exists)
            {
                exportFile.Delete();
            }
            handleCancel(cancelable);

            var book = new Workbook();
            // Removes any sheets the new workbook starts with, so the saved file holds just the
            // one test-case sheet.
            book.Worksheets.Clear();
            var sheet = book.Worksheets.Add(UniversalResources.TestCaseUniversalExporter_doExportXlsAndCo_Test_cases);
            // The header is written to row 0 and the data starts at row 1, the layout
            // beautifyWorksheet relies on when it bolds row 0.
            sheet.Cells.ImportDataTable(data, true, 0, 0, true);
            handleCancel(cancelable);

            // Styling is applied before saving so it reaches the Xls and Xlsx files; CSV keeps
            // only the values.
            beautifyWorksheet(sheet);

            switch (infos.ExportMode)
            {
                case TestCaseUniversalExportMode.Xls:
                    book.Save(exportFile.FullName, FileFormatType.Excel97To2003);
                    break;
                case TestCaseUniversalExportMode.Xlsx:
                    book.Save(exportFile.FullName, FileFormatType.Xlsx);
                    break;
                case TestCaseUniversalExportMode.Csv:
                    // The CSV uses a semicolon as its field separator.
                    book.SaveToCSV(exportFile.FullName, ";");
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The count comes from the DataTable, so it excludes the sheet's header row.
            result.NumberOfExportedTestCases = data.Rows.Count;
            result.ExportedToFilePath = exportFile;
        }

        /// <summary>
        /// Bolds the header row, wraps and top-left-aligns every data cell, then sizes columns and
        /// rows to their content. MaxRow and MaxColumn are inclusive last indices, which is why the
        /// loops use &lt;=.
        /// </summary>
        private static void beautifyWorksheet(Worksheet sheet)
        {
            // An empty sheet is left untouched.
            if (sheet == null || sheet.Cells.Rows.Count <= 0) 
                return;

            // header
            for (int col = 0; col <= sheet.Cells.MaxColumn; col++)
            {
                Style style = sheet.Cells[0, col].GetStyle();
                style.Font.IsBold = true;
                sheet.Cells[0, col].SetStyle(style);
            }

            // cells
            for (int row = 1; row <= sheet.Cells.MaxRow; row++)
            {
                for (int col = 0; col <= sheet.Cells.MaxColumn; col++)
                {
                    Style style = sheet.Cells[row, col].GetStyle();
                    style.IsTextWrapped = true;
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Top;
                    sheet.Cells[row, col].SetStyle(style);
                }
            }

            // Columns are fitted before rows, so row heights are measured against the final column
            // widths with text wrapping on.
            sheet.AutoFitColumns();
            sheet.AutoFitRows();
        }

        /// <summary>
        /// Unlike the spreadsheet path, the HTML text reaches this writer unchanged, because
        /// prepareMultiLineText returns Xml text as is.
        /// </summary>
        private static void doExportXml(Cancelable cancelable, TestCaseUniversalExportInformation infos, DataTable data, ref TestCaseUniversalExportResult result)
        {
            var exportFile = new FileInfo(infos.ExportFilePath);

            // The table gets a fixed name before it is written, whatever name the controller gave
            // it.
            data.TableName = UniversalResources.ExportTableName;
            
            exportFile.Refresh();
            if (exportFile.Exists)
            {
                exportFile.Delete();
            }
            handleCancel(cancelable);

            // The writer gets the whole prepared table, so the file holds only the columns that
            // prepareData kept.
            DataTableXmlExporterImporter.ExportDataTableToXmlFile(data, exportFile.FullName);

            result.NumberOfExportedTestCases = data.Rows.Count;
            result.ExportedToFilePath = exportFile;
        }

        /// <summary>
        /// Converts one HTML cell for the target format. Xls gets plain text cut to 32767
        /// characters, the most an Excel cell holds. Xlsx gets plain text with no cap, Csv gets an
        /// HTML excerpt with line feeds trimmed and broken tags repaired, and Xml gets the text
        /// unchanged.
        /// </summary>
        private static string prepareMultiLineText(string text, TestCaseUniversalExportMode mode)
        {
            switch (mode)
            {
                case TestCaseUniversalExportMode.Xls:
                    return SybeNixStringHelper.MakeMaxLength(
                        SybeNixHtmlHelper.ConvertHtmlToPlainText(text), 32767);
                case TestCaseUniversalExportMode.Xml:
                    return text;
                case TestCaseUniversalExportMode.Xlsx:
                    return SybeNixHtmlHelper.ConvertHtmlToPlainText(text);
                case TestCaseUniversalExportMode.Csv:
                    return SybeNixHtmlHelper.GetHtmlExcerpt(text,
                                                             HtmlExcerptOptions.TrimLineFeedsRepairBrokenTags);
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }

        /// <summary>
        /// The result is an array, so any mapping exception is raised here, and null entries
        /// (Attributes, QuickRows) are removed.
        /// </summary>
        private static IEnumerable<string> mapColumnNames(IEnumerable<TestCaseUniversalExportColumn> columns, TestCaseUniversalExportMode mode)
        {
            return
                columns.Select(column => mapColumnName(column, mode)).Where(s => !String.IsNullOrEmpty(s)).ToArray();
        }

        /// <summary>
        /// True only for the five rich-text columns. Attributes and QuickRows return false,
        /// although prefixed columns are filtered out before this is called; any unlisted value
        /// throws.
        /// </summary>
        private static bool isHtmlColumn(TestCaseUniversalExportColumn column)
        {
            switch (column)
            {
                case TestCaseUniversalExportColumn.TestUnitTitle:
                case TestCaseUniversalExportColumn.TestCaseHierarchy:
                case TestCaseUniversalExportColumn.TestCaseTitle:
                case TestCaseUniversalExportColumn.TestCaseDateModified:
                case TestCaseUniversalExportColumn.TestCaseVariantTitle:
                case TestCaseUniversalExportColumn.TestCaseID:
                    return false;
                case TestCaseUniversalExportColumn.TestUnitDescription:
                case TestCaseUniversalExportColumn.TestCaseDescription:
                case TestCaseUniversalExportColumn.TestCasePrerequisites:
                case TestCaseUniversalExportColumn.TestCaseTestSteps:
                case TestCaseUniversalExportColumn.TestCaseExpectedResults:
                    return true;
                case TestCaseUniversalExportColumn.Attributes:
                case TestCaseUniversalExportColumn.QuickRows:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("column");
            }
        }

        /// <summary>
        /// Rich-text columns pick their plain "Full" variant for Csv and the "FullHtml" variant for
        /// the other modes; for example, TestCasePrerequisites with Xlsx gives
        /// "TestVariant_PrerequisitesFullHtml". Attributes and QuickRows return null because their
        /// columns are matched by prefix instead.
        /// </summary>
        private static string mapColumnName(TestCaseUniversalExportColumn column, TestCaseUniversalExportMode mode)
        {
            switch (column)
            {
                case TestCaseUniversalExportColumn.TestUnitTitle:
                    return "TestUnit_Title";
                case TestCaseUniversalExportColumn.TestUnitDescription:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Csv:
                            return "TestUnit_DescriptionFull";
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestUnit_DescriptionFullHtml";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCaseHierarchy:
                    return "TestCase_Path";
                case TestCaseUniversalExportColumn.TestCaseTitle:
                    return "TestCase_Title";
                case TestCaseUniversalExportColumn.TestCaseVariantTitle:
                    return "TestVariant_Title";
                case TestCaseUniversalExportColumn.TestCaseDateModified:
                    return "TestVariant_DateModified";
                case TestCaseUniversalExportColumn.TestCaseID:
                    return "TestCase_ID";
                case TestCaseUniversalExportColumn.TestCaseDescription:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Csv:
                            return "TestCase_DescriptionFull";
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestCase_DescriptionFullHtml";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCasePrerequisites:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_PrerequisitesFull";
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_PrerequisitesFullHtml";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCaseTestSteps:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_TestStepsFull";
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_TestStepsFullHtml";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCaseExpectedResults:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_ExpectedResultsFull";
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_ExpectedResultsFullHtml";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.Attributes:
                    return null;
                case TestCaseUniversalExportColumn.QuickRows:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException("column");
            }
        }

        /// <summary>
        /// The reverse mapping accepts the bare, "Full" and "FullHtml" forms of each rich-text
        /// name; for example, "TestVariant_TestStepsFull" gives TestCaseTestSteps. Any other name
        /// throws, so it must only be called with names already known to be in this list.
        /// </summary>
        private static TestCaseUniversalExportColumn mapColumnName(string column)
        {
            switch (column)
            {
                case "TestUnit_Title":
                    return TestCaseUniversalExportColumn.TestUnitTitle;
                case "TestUnit_Description":
                case "TestUnit_DescriptionFull":
                case "TestUnit_DescriptionFullHtml":
                    return TestCaseUniversalExportColumn.TestUnitDescription;
                case "TestCase_Path":
                    return TestCaseUniversalExportColumn.TestCaseHierarchy;
                case "TestCase_Title":
                    return TestCaseUniversalExportColumn.TestCaseTitle;
                case "TestVariant_Title":
                    return TestCaseUniversalExportColumn.TestCaseVariantTitle;
                case "TestVariant_DateModified":
                    return TestCaseUniversalExportColumn.TestCaseDateModified;
                case "TestCase_ID":
                    return TestCaseUniversalExportColumn.TestCaseID;
                case "TestCase_Description":
                case "TestCase_DescriptionFull":
                case "TestCase_DescriptionFullHtml":
                    return TestCaseUniversalExportColumn.TestCaseDescription;
                case "TestVariant_Prerequisites":
                case "TestVariant_PrerequisitesFull":
                case "TestVariant_PrerequisitesFullHtml":
                    return TestCaseUniversalExportColumn.TestCasePrerequisites;
                case "TestVariant_TestSteps":
                case "TestVariant_TestStepsFull":
                case "TestVariant_TestStepsFullHtml":
                    return TestCaseUniversalExportColumn.TestCaseTestSteps;
                case "TestVariant_ExpectedResults":
                case "TestVariant_ExpectedResultsFull":
                case "TestVariant_ExpectedResultsFullHtml":
                    return TestCaseUniversalExportColumn.TestCaseExpectedResults;
                default:
                    throw new ArgumentOutOfRangeException("column");
            }
        }
        #endregion private methods
    }
}
