/*
 * Exports test cases to a file in the chosen mode. Excel 97–2003, xlsx and semicolon-separated CSV
 * are written through Aspose.Cells, and XML through a data table exporter. Export first
 * recalculates the calculated values for the given parent unit and test case. It then has
 * TestCaseExportController build a DataTable, removes and captions columns according to the chosen
 * export columns, and converts the rich text columns to a form the mode can hold. Two
 * mapColumnName overloads map between enum values and table column names. Cancellation is polled
 * between stages and aborts with OperationCanceledException; the result carries the written file
 * and its row count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Aspose.Cells;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Sys;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Tools;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
    public class TestCaseUniversalExporter
    {
        public TestCaseUniversalExportResult Export(Cancelable cancelable, TestCaseUniversalExportInformation infos)
        {
            TestCaseUniversalExportResult result = new TestCaseUniversalExportResult();

            if (infos.ParentTestUnit != null)
            {
                // Vorher die berechneten Werte rekalkulieren, sonst werden diese exportiert
                ProjectContextRecalculatorTestUnit contextRecalculatorTestUnit = new ProjectContextRecalculatorTestUnit(infos.SybeNixProject, cancelable);
                contextRecalculatorTestUnit.RecalculateCalculatedValues(infos.ParentTestUnit);
            }

            // When both a parent unit and a test case are given, both recalculations run.
            if (infos.TestCase != null)
            {
                // Vorher die berechneten Werte rekalkulieren, sonst werden diese exportiert
                ProjectContextRecalculatorTestUnit contextRecalculatorTestUnit = new ProjectContextRecalculatorTestUnit(infos.SybeNixProject, cancelable);
                contextRecalculatorTestUnit.RecalculateCalculatedValues(infos.TestCase);
            }

            handleCancel(cancelable);

            TestCaseExportController testCaseExportController = new TestCaseExportController(infos.SybeNixProject);
            // Its row count after the column changes is what the result later reports as
            // NumberOfExportedTestCases.
            DataTable data = testCaseExportController.GenerateExportDataTable(infos.ParentTestUnit, infos.TestCase);
            handleCancel(cancelable);

            // Removes unselected columns, sets captions and rewrites rich text for the mode; this
            // has to happen before the table is written.
            prepareData(infos, data);
            handleCancel(cancelable);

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
                    // Any mode other than the four handled ones is rejected.
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }


        private static void handleCancel(Cancelable cancelable)
        {
            // A null delegate never cancels; otherwise the delegate is polled with a null
            // argument, and only CancelMode.Cancel aborts.
            if (cancelable != null && cancelable(null) == CancelMode.Cancel)
            {
                throw new OperationCanceledException();
            }
        }


        private static void prepareData(TestCaseUniversalExportInformation infos, DataTable data)
        {
            // These are the mode-specific internal names of the chosen columns. Attributes and
            // QuickRows map to null and drop out here, because they are matched by prefix below
            // instead.
            List<string> columnNames = new List<string>(mapColumnNames(infos.Columns, infos.ExportMode));

            List<DataColumn> notToKeepColumns = new List<DataColumn>();

            // Example: with Attributes chosen, "Attribute_Priority" stays and is captioned
            // "Priority"; without it, that column fails the name check and is removed. In Csv mode
            // "TestCase_DescriptionFullHtml" is removed, because only "TestCase_DescriptionFull"
            // is listed.
            foreach (DataColumn column in data.Columns)
            {
                if (infos.Columns.Any(c => c == TestCaseUniversalExportColumn.Attributes) && column.ColumnName.StartsWith("Attribute_"))
                {
                    column.Caption = column.ColumnName.Substring("Attribute_".Length);
                }
                else if (infos.Columns.Any(c => c == TestCaseUniversalExportColumn.QuickRows) && column.ColumnName.StartsWith("Quick_"))
                {
                    column.Caption = column.ColumnName.Substring("Quick_".Length);
                }
                else if (columnNames.Contains(column.ColumnName))
                {
                    // Every name in columnNames is known to the reverse mapping, so it returns a
                    // value here rather than throwing.
                    TestCaseUniversalExportColumn column2 = mapColumnName(column.ColumnName);

                    column.Caption = StringHelper.GetEnumDescription(column2);
                }
                else
                {
                    notToKeepColumns.Add(column);
                }
            }

            // Removal waits until the loop over data.Columns is finished, since changing that
            // collection while enumerating it would break the enumeration.
            notToKeepColumns.ForEach((x) =>
            {
                data.Columns.Remove(x);
            });

            foreach (DataRow dataRow in data.AsEnumerable())
            {
                foreach (DataColumn dataColumn in data.Columns)
                {
                    // Attribute and quick columns are skipped on purpose, because
                    // mapColumnName(string) throws for their prefixed names; each other column
                    // left in the table is one of the listed names.
                    if (dataColumn.ColumnName.StartsWith("Attribute_"))
                    { 
                    }
                    else if (dataColumn.ColumnName.StartsWith("Quick_"))
                    { 
                    }
                    else if (isHtmlColumn(mapColumnName(dataColumn.ColumnName)))
                    {
                        // Only rich text cells are rewritten, in place, into the form
                        // prepareMultiLineText picks for the mode.
                        dataRow[dataColumn] = prepareMultiLineText(dataRow[dataColumn].ReadFieldString(), infos.ExportMode);
                    }
                }
            }
        }


        private static void doExportXlsAndCo(Cancelable cancelable, TestCaseUniversalExportInformation infos, DataTable data, ref TestCaseUniversalExportResult result)
        {
            // Any existing file at the target path is deleted before the new one is written.
            FileInfo targetFileInfo = new FileInfo(infos.ExportFilePath);
            targetFileInfo.Refresh();
            if (targetFileInfo.Exists)
            {
                targetFileInfo.Delete();
            }

            handleCancel(cancelable);

            Workbook workbook = new Workbook();
            // The new workbook's default sheets are removed, so the output holds only the one
            // sheet added next.
            workbook.Worksheets.Clear();
            Worksheet worksheet = workbook.Worksheets.Add(UniversalResources.TestCaseUniversalExporter_doExportXlsAndCo_Test_cases);

            // Column names go into row 0 and the data starts at row 1, which is the layout
            // beautifyWorksheet styles.
            worksheet.Cells.ImportDataTable(data, true, 0, 0, true);
            handleCancel(cancelable);

            beautifyWorksheet(worksheet);

            switch (infos.ExportMode)
            {
                case TestCaseUniversalExportMode.Xls:
                    workbook.Save(targetFileInfo.FullName, FileFormatType.Excel97To2003);
                    break;

                case TestCaseUniversalExportMode.Xlsx:
                    workbook.Save(targetFileInfo.FullName, FileFormatType.Xlsx);
                    break;

                case TestCaseUniversalExportMode.Csv:
                    // CSV output uses a semicolon as the field separator.
                    workbook.SaveToCSV(targetFileInfo.FullName, ";");
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // This is the number of table rows; removing columns earlier does not change it.
            result.NumberOfExportedTestCases = data.Rows.Count;
            result.ExportedToFilePath = targetFileInfo;
        }


        private static void beautifyWorksheet(Worksheet sheet)
        {
            // A null sheet makes the comparison false, so nothing is styled.
            if (sheet?.Cells.Rows.Count > 0)
            {
                for (int column = 0; column <= sheet.Cells.MaxColumn; column++)
                {
                    // Row 0 holds the column names written by ImportDataTable and is made bold.
                    Style cellStyle = sheet.Cells[0, column].GetStyle();
                    cellStyle.Font.IsBold = true;
                    sheet.Cells[0, column].SetStyle(cellStyle);
                }

                // MaxRow and MaxColumn are inclusive indices, hence <=. Each data row wraps text
                // and aligns it top-left.
                for (int row = 1; row <= sheet.Cells.MaxRow; row++)
                {
                    for (int column = 0; column <= sheet.Cells.MaxColumn; column++)
                    {
                        Style cellStyle = sheet.Cells[row, column].GetStyle();
                        cellStyle.IsTextWrapped = true;
                        cellStyle.HorizontalAlignment = TextAlignmentType.Left;
                        cellStyle.VerticalAlignment = TextAlignmentType.Top;
                        sheet.Cells[row, column].SetStyle(cellStyle);
                    }
                }

                // Columns are fitted before rows, so row heights are measured for the wrapped text
                // at the final column widths.
                sheet.AutoFitColumns();
                sheet.AutoFitRows();
            }
        }


        private static void doExportXml(Cancelable cancelable, TestCaseUniversalExportInformation infos, DataTable data, ref TestCaseUniversalExportResult result)
        {
            FileInfo targetFileInfo = new FileInfo(infos.ExportFilePath);
            data.TableName = UniversalResources.ExportTableName;

            targetFileInfo.Refresh();
            if (targetFileInfo.Exists)
            {
                targetFileInfo.Delete();
            }

            handleCancel(cancelable);

            // Rich text columns keep their HTML in this mode, since prepareMultiLineText returns
            // the text unchanged for Xml.
            DataTableXmlExporterImporter.ExportDataTableToXmlFile(data, targetFileInfo.FullName);
            result.NumberOfExportedTestCases = data.Rows.Count;
            result.ExportedToFilePath = targetFileInfo;
        }


        /// <summary>
        /// Xls converts HTML to plain text and cuts it to 32767 characters, Excel's per-cell text
        /// limit. Xlsx gets plain text with no cut, Xml keeps the HTML, and Csv gets an HTML
        /// excerpt with bare items.
        /// </summary>
        private static string prepareMultiLineText(string text, TestCaseUniversalExportMode mode)
        {
            switch (mode)
            {
                case TestCaseUniversalExportMode.Xls:
                    return SybeNixStringHelper.MakeMaxLength(SybeNixHtmlHelper.ConvertHtmlToPlainText(text), 32767);

                case TestCaseUniversalExportMode.Xlsx:
                    return SybeNixHtmlHelper.ConvertHtmlToPlainText(text);

                case TestCaseUniversalExportMode.Xml:
                    return text;

                case TestCaseUniversalExportMode.Csv:
                    return SybeNixHtmlHelper.GetHtmlExcerpt(text, HtmlExcerptOptions.BareItems);

                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }


        private static IEnumerable<string> mapColumnNames(IEnumerable<TestCaseUniversalExportColumn> columns, TestCaseUniversalExportMode mode)
        {
            // ToArray evaluates the mapping once, so an unsupported mode for a rich text column
            // throws at the start of prepareData.
            return columns.Select(column =>
            {
                return mapColumnName(column, mode);
            }).Where(s => !String.IsNullOrEmpty(s)).ToArray();
        }


        private static bool isHtmlColumn(TestCaseUniversalExportColumn column)
        {
            // True only for the five rich text columns, whose cells prepareMultiLineText rewrites;
            // an unknown value throws.
            switch (column)
            {
                case TestCaseUniversalExportColumn.TestUnitTitle:
                    return false;
                case TestCaseUniversalExportColumn.TestUnitDescription:
                    return true;
                case TestCaseUniversalExportColumn.TestCaseHierarchy:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseTitle:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseDateModified:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseVariantTitle:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseID:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseUserCreated:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseUserModified:
                    return false;
                case TestCaseUniversalExportColumn.ReqChapterID:
                    return false;
                case TestCaseUniversalExportColumn.TestCaseDescription:
                    return true;
                case TestCaseUniversalExportColumn.TestCasePrerequisites:
                    return true;
                case TestCaseUniversalExportColumn.TestCaseTestSteps:
                    return true;
                case TestCaseUniversalExportColumn.TestCaseExpectedResults:
                    return true;
                case TestCaseUniversalExportColumn.Attributes:
                    return false;
                case TestCaseUniversalExportColumn.QuickRows:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("column");
            }
        }


        private static string mapColumnName(TestCaseUniversalExportColumn column, TestCaseUniversalExportMode mode)
        {
            // Rich text columns use the ...FullHtml name for Xls, Xlsx and Xml and the ...Full
            // name for Csv. Attributes and QuickRows return null, because prepareData matches them
            // by their Attribute_ and Quick_ prefixes.
            switch (column)
            {
                case TestCaseUniversalExportColumn.TestUnitTitle:
                    return "TestUnit_Title";
                case TestCaseUniversalExportColumn.TestUnitDescription:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestUnit_DescriptionFullHtml";
                        case TestCaseUniversalExportMode.Csv:
                            return "TestUnit_DescriptionFull";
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
                case TestCaseUniversalExportColumn.TestCaseUserCreated:
                    return "TestVariant_UserCreated";
                case TestCaseUniversalExportColumn.TestCaseUserModified:
                    return "TestVariant_UserModified";
                case TestCaseUniversalExportColumn.TestCaseID:
                    return "TestCase_ID";
                case TestCaseUniversalExportColumn.ReqChapterID:
                    return "ReqChapter_ID";
                case TestCaseUniversalExportColumn.TestCaseDescription:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestCase_DescriptionFullHtml";
                        case TestCaseUniversalExportMode.Csv:
                            return "TestCase_DescriptionFull";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCasePrerequisites:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_PrerequisitesFullHtml";
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_PrerequisitesFull";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCaseTestSteps:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_TestStepsFullHtml";
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_TestStepsFull";
                        default:
                            throw new ArgumentOutOfRangeException("mode");
                    }
                case TestCaseUniversalExportColumn.TestCaseExpectedResults:
                    switch (mode)
                    {
                        case TestCaseUniversalExportMode.Xls:
                        case TestCaseUniversalExportMode.Xlsx:
                        case TestCaseUniversalExportMode.Xml:
                            return "TestVariant_ExpectedResultsFullHtml";
                        case TestCaseUniversalExportMode.Csv:
                            return "TestVariant_ExpectedResultsFull";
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


        private static TestCaseUniversalExportColumn mapColumnName(string column)
        {
            // Reverse of the overload above. It accepts the bare, Full and FullHtml spellings of
            // each rich text column and throws for any other name, including prefixed attribute
            // and quick columns.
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
                case "TestVariant_UserCreated":
                    return TestCaseUniversalExportColumn.TestCaseUserCreated;
                case "TestVariant_UserModified":
                    return TestCaseUniversalExportColumn.TestCaseUserModified;
                case "TestCase_ID":
                    return TestCaseUniversalExportColumn.TestCaseID;
                case "ReqChapter_ID":
                    return TestCaseUniversalExportColumn.ReqChapterID;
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
    }
}
