/*
 * Imports the rows of an Excel sheet or range as test cases under a parent test unit, and creates
 * that unit when none is given. Import reads the data into a DataTable and makes one test case for
 * each row not yet consumed. It places the case in the unit that checkGetParentTestUnit picks,
 * then fills its fields, attributes and primary variant texts with values from getRawValue for
 * each association. When Quick associations exist, getGroupRows gathers the rows that share a
 * grouping value into quick rows of one test case and marks them processed, so later passes skip
 * them. Attribute style fields are found or created by checkCreateAttribute and
 * checkCreateAttributeStyleField.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.ThreadPooling;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Only the project is kept as state; everything one import needs lives in locals of Import,
    /// apart from the parent unit and association flags it writes back into the passed objects.
    /// </summary>
    public sealed class TestCaseExcelImportController
    {
        /// <summary>
        /// Supplies the test unit, test case, quick and attribute managers; the chapter lookup uses
        /// info.Project and the final recalculation uses the parent unit's project instead.
        /// </summary>
        private readonly Project _project;

        public TestCaseExcelImportController(Project project)
        {
            this._project = project;
        }

        /// <summary>
        /// ImportedRowCount counts created test cases, and ImportedDataCount counts associations
        /// handled per main row. For example, 3 ungrouped rows with 4 associations give 3 and 12. A
        /// cancellation throws out of the loop and leaves the cases already stored in place.
        /// </summary>
        public ExcelImportResult Import(ExcelImportInformation info, Cancelable cancelable)
        {
            var result = new ExcelImportResult();

            // The created unit is written back into info, so the caller sees it and the
            // recalculation at the end targets it.
            if (DBObjectBase.IsNullOrEmpty(info.ParentTestUnit))
            {
                info.ParentTestUnit = this._project.TestUnitManager.CreateNewTestUnit();
                info.ParentTestUnit.Title = string.Format(Resources.SR_TestCaseExcelImporter_Import_ImportedFromMicrosoftExcel, DateTime.Now.ToString("g"));
                info.ParentTestUnit.Description = string.Format(Resources.SR_TestCaseExcelImporter_Import_CasedFromMicrosoftExcelAt, DateTime.Now.ToString("g"));
                info.ParentTestUnit.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(typeof(TestUnit));
                info.ParentTestUnit.Store();
            }

            // The whole sheet or range is loaded at once; rows are then walked in table order.
            var dataTable = ExcelImportHelper.GetTable(info.SheetRangeName, info.IsRange, info.FirstRowContainsHeader, info.StartRowIndex, info.StartColumnIndex, info.RowCount, info.ColumnCount, info.SourceFilePath);

            // Holds rows already consumed, either as main rows or as members of a quick group;
            // Contains is a linear scan on each check.
            var processRows = new List<DataRow>();
            // Counts created cases, not table rows, so rows swallowed into a group don't advance
            // it. If rows 0–2 form the first case, row 3 runs with 1, and its default title is
            // formatted with 2.
            int casesCounter = 0;

            foreach (var row in dataTable.AsEnumerable())
            {
                CancelHelper.CheckThrowCancel(cancelable);

                if (processRows.Contains(row))
                    continue;

                // The Hierarchy column of this row may move the case into a sub-unit below the
                // chosen parent.
                var parentTestUnit = checkGetParentTestUnit(info.SourceFilePath, row, info.SheetRangeName, casesCounter, info.ParentTestUnit, info.Associations);
                var testCase = (TestCase)this._project.TestCaseManager.CreateNewTestCase();
                testCase.OrderPosition = DBObjectBase.GetOrderPositionForNewItem(testCase.GetType());
                testCase.TestUnit = parentTestUnit;
                // The variants come from the unit's preset; the primary one then receives the
                // prerequisites, steps and expected results.
                TestCaseController.CreateDefaultVariants(testCase, parentTestUnit.EffectiveDefaultTestVariantPreset);
                
                var primaryVariant = testCase.PrimaryVariant;

                // Lets the primary variant be stored only when one of its three descriptions was
                // set.
                bool wasVariantChanged = false;
                
                // Position in the association list, not an Excel column index; it feeds the
                // RunningColumnIndex macro.
                int columnCounter = 0;
                foreach (var asso in info.Associations)
                {
                    var rawValue = getRawValue(info.SourceFilePath, asso, row, info.SheetRangeName, casesCounter, columnCounter);

                    if (asso.DestinationFieldType == ExcelImportDestinationFieldType.Attribute)
                    {
                        // Runs before every attribute association, so the case is in storage
                        // before an attribute is built and stored for it.
                        testCase.StoreIfEmpty();
                        var attribute = checkCreateAttribute(testCase, asso.DestinationAttributeName, asso.DestinationAttributeStyleFieldType);
                        attribute.Entail = false;

                        attribute.Name = asso.DestinationAttributeName;
                        attribute.Value = rawValue;
                        attribute.Store();
                    }
                    else if (asso.DestinationFieldType == ExcelImportDestinationFieldType.Quick)
                    {
                        // Quicks funktionieren erst später, nach dem Create des Haupt-Testfalls.
                        // Denn sie müssen in der separat angelegten Tabelle per Foreign Key zugeordnet werden.
                        // see end of for-each-source-data-row
                    }
                    else
                    {
                        switch (asso.DestinationFieldType)
                        {
                            case ExcelImportDestinationFieldType.Hierarchy:
                                // nothing, already handled by the parent test unit
                                break;
                            // A blank or whitespace-only name gets the default title with the
                            // 1-based case number.
                            case ExcelImportDestinationFieldType.TestCaseName:
                                // append row number if empty
                                if (string.IsNullOrEmpty(rawValue) || rawValue.Trim().Length <= 0)
                                {
                                    rawValue = string.Format(Resources.TestCaseExcelImporter_DefaultTestCaseTitle, casesCounter + 1);
                                }
                                testCase.Title = rawValue.Trim();
                                break;
                            case ExcelImportDestinationFieldType.TestCaseEstimatedDuration:
                                testCase.EstimatedDuration = ConvertHelper.ToTimeSpan(rawValue);
                                break;
                            case ExcelImportDestinationFieldType.TestCasePrerequisites:
                                primaryVariant.PrerequisitesDescription = rawValue;
                                wasVariantChanged = true;
                                break;
                            case ExcelImportDestinationFieldType.TestCaseTestSteps:
                                primaryVariant.TestStepsDescription = rawValue;
                                wasVariantChanged = true;
                                break;
                            case ExcelImportDestinationFieldType.TestCaseExpectedResults:
                                primaryVariant.ExpectedResultsDescription = rawValue;
                                wasVariantChanged = true;
                                break;
                            case ExcelImportDestinationFieldType.TestCaseDescription:
                                testCase.Description = rawValue;
                                break;
                            case ExcelImportDestinationFieldType.ReqChapterID:
                                // The cell text is converted to an id; when no chapter has that
                                // id, the case is simply left unlinked.
                                int id = ConvertHelper.ToInt32(rawValue);
                                var chapterByID = info.Project.RequirementsManager.GetChapterByID(id);
                                if (chapterByID != null)
                                {
                                    linkToChapter(testCase, chapterByID);
                                }
                                break;
                            default:
                                // Any unlisted destination type aborts the import mid-way, after
                                // earlier rows were already stored.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    // Incremented for every association, including Hierarchy, Quick and unmatched
                    // chapter ids.
                    result.ImportedDataCount++;

                    columnCounter++;
                }

                // Applied after all columns, so default titles get the affixes too; a null side
                // counts as empty. Prefix "A-" and title "Login" give "A-Login".
                if (!string.IsNullOrEmpty(info.TestCaseNamePrefix) || !string.IsNullOrEmpty(info.TestCaseNameSuffix))
                {
                    testCase.Title = (info.TestCaseNamePrefix ?? string.Empty) + testCase.Title + (info.TestCaseNameSuffix ?? string.Empty);
                }

                // The case is stored before its variant.
                testCase.Store();
                if (wasVariantChanged)
                {
                    primaryVariant.Store();
                }

                // The same filter result for every row; it is rebuilt in each pass.
                var quickRelevantAssociations = info.Associations.Where(a => a.DestinationFieldType == ExcelImportDestinationFieldType.Quick).ToArray();
                if (quickRelevantAssociations.Any())
                {
                    // Duplicate grouping field names collapse into one.
                    var associatedGroupingExcelFields = new HashSet<string>();
                    foreach (var asso in quickRelevantAssociations)
                    {
                        associatedGroupingExcelFields.Add(asso.SourceQuickGroupFieldName);
                    }
                    // The result always starts with the current row, so a length above 1 means at
                    // least one other unprocessed row matched.
                    var groupRows = this.getGroupRows(processRows.ToArray(), dataTable, row, associatedGroupingExcelFields.ToArray());
                    // With no partner rows the case stays a plain test case and the Quick values
                    // of its row are not written anywhere.
                    if (groupRows.Length > 1)
                    {
                        // The quick style comes from the first Quick association's field; cells
                        // for each association are then looked up by that association's own style
                        // field id.
                        var quickStyleField = this._project.QuickManager.GetQuickStyleFieldByID(quickRelevantAssociations[0].DestinationQuickStyleFieldID);
                        testCase.QuickStyle = quickStyleField.QuickStyle;
                        testCase.IsQuick = true;
                        testCase.Store();

                        // One quick row per group member, including the main row itself, which
                        // becomes the first quick row.
                        foreach (var groupRow in groupRows)
                        {
                            var quickRow = this._project.TestCaseManager.CreateNewTestCaseQuickRow();
                            quickRow.Variant = primaryVariant;
                            quickRow.Store();

                            // The quick row is stored before its cells are ensured and filled.
                            quickRow.EnsureCells();

                            foreach (var asso in quickRelevantAssociations)
                            {
                                // columnCounter here holds its value after the main loop, which is
                                // the association count, for every quick cell.
                                var rawValue = getRawValue(info.SourceFilePath, asso, groupRow, info.SheetRangeName, casesCounter, columnCounter);

                                quickStyleField = this._project.QuickManager.GetQuickStyleFieldByID(asso.DestinationQuickStyleFieldID);
                                var quickFieldCell = quickRow.Cells.GetCellForStyleField(quickStyleField);
                                quickFieldCell.Value = rawValue;
                                quickFieldCell.ValueRaw = rawValue;
                                quickFieldCell.Store();
                            }
                        }

                        // Stored again after its quick rows exist.
                        testCase.Store();
                    }

                    // Marks the group members as processed so the outer loop skips them; they
                    // don't add to ImportedRowCount.
                    processRows.AddRange(groupRows);
                }

                processRows.Add(row);
                result.ImportedRowCount++;

                casesCounter++;
            }

            // With zero rows no recalculation runs, even when a new parent unit was created and
            // stored above.
            if (result.ImportedDataCount > 0)
            {
                new ProjectContextRecalculatorTestUnit(info.ParentTestUnit.Project).RecalculateCalculatedValues(info.ParentTestUnit);
            }

            return result;
        }

        private static void linkToChapter(TestCase testCase, IChainElement reqChapter)
        {
            new ChainingManager(testCase.Project).LinkChainElementToOtherChainElement(testCase, reqChapter);
        }

        /// <summary>
        /// Scans the whole table, earlier and later rows alike, leaving out processed rows and the
        /// reference row itself; the reference row is put first.
        /// </summary>
        private DataRow[] getGroupRows(IEnumerable<DataRow> processRows, DataTable table, DataRow referenceRow, IEnumerable<string> referenceFields)
        {
            var groupRows = new List<DataRow>();
            groupRows.Add(referenceRow);
            groupRows.AddRange(
                table.AsEnumerable().Where(row =>
                    !(processRows.Contains(row)) &&
                    referenceRow != row &&
                    this.isRowMatch(referenceRow, row, referenceFields))
            );

            return groupRows.ToArray();
        }

        /// <summary>
        /// Any shared field is enough. With grouping fields A and B, rows A=1,B=x and A=1,B=y
        /// match. object.Equals compares boxed cell values by value, and two DBNull cells are
        /// equal.
        /// </summary>
        private bool isRowMatch(DataRow referenceRow, DataRow row, IEnumerable<string> referenceFields)
        {
            return referenceFields.Any(
                referenceField => Equals(row[referenceField], referenceRow[referenceField]));
        }

        /// <summary>
        /// Macro and Text sources take no cell value: Macro wraps the field name as "$(name)", Text
        /// uses it as written. Importer placeholders are replaced first and host placeholders
        /// expanded after. For example, a Macro named ExcelImporter.SourceFileName becomes the file
        /// name. Other sources read the cell of that name.
        /// </summary>
        private static string getRawValue(FileInfo sourceFilePath, ExcelImportAssociationInformation asso, DataRow row, string sheetRangeName, int rowIndex, int columnIndex)
        {
            string rawValue;
            if (asso.SourceFieldType == ExcelImportSourceFieldType.Macro ||
                asso.SourceFieldType == ExcelImportSourceFieldType.Text)
            {
                rawValue = asso.SourceFieldType == ExcelImportSourceFieldType.Macro ? "$(" + asso.SourceFieldName + ")" : asso.SourceFieldName;
                rawValue = rawValue.Replace("$(ExcelImporter.SourceFileName)", sourceFilePath.Name);
                rawValue = rawValue.Replace("$(ExcelImporter.SourceFilePath)", sourceFilePath.FullName);
                rawValue = rawValue.Replace("$(ExcelImporter.SourceFolderPath)", sourceFilePath.DirectoryName);
                rawValue = rawValue.Replace("$(ExcelImporter.WorkbookOrRangeName)", sheetRangeName);
                rawValue = rawValue.Replace("$(ExcelImporter.RunningRowIndex)", rowIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                rawValue = rawValue.Replace("$(ExcelImporter.RunningColumnIndex)", columnIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));

                rawValue = MainHost.Current.ExpandPlaceHolders(rawValue);
            }
            else
            {
                rawValue = ConvertHelper.ToString(row[asso.SourceFieldName]);
            }

            // Steps run in a fixed order: encoding comes before URL detection and line-break
            // formatting, so the HTML those two produce is not escaped again.
            if (rawValue != null)
            {
                if (asso.WantTrim)
                {
                    rawValue = rawValue.Trim();
                }
                if (asso.WantHtmlEncode)
                {
                    rawValue = HttpUtility.HtmlEncode(rawValue);
                }
                if (asso.WantDetectUrls)
                {
                    rawValue = SybeNixStringHelper.DetectAndFormatUrlsInString(rawValue);
                }
                if (asso.WantConvertLineBreaksToHtml)
                {
                    rawValue = HtmlHelper.FormatMultiLine(rawValue);
                }
            }
            return rawValue;
        }

        /// <summary>
        /// The first Hierarchy association with a non-blank value decides. Its text is split into a
        /// path of unit names and created or found under the parent. "Login; Admin" splits into
        /// "Login" and " Admin", because only the whole string is trimmed. Without such a value the
        /// parent is returned as is.
        /// </summary>
        private static TestUnit checkGetParentTestUnit(FileInfo sourceFilePath, DataRow row, string sheetRangeName, int rowIndex, TestUnit parentTestUnit, IEnumerable<ExcelImportAssociationInformation> excelImportAssociations)
        {
            int columnIndex = 0;

            foreach (var asso in excelImportAssociations)
            {
                // Clearing the flags changes the shared association object itself, so the later
                // reads of this column in Import stay unencoded too.
                if (asso.DestinationFieldType == ExcelImportDestinationFieldType.Hierarchy)
                {
                    // Für Splitting durch die vorkommenden Hierarchien müssen die Quelldaten einheitlich sein, ergo diese Werte werden nicht encodiert / konvertiert / usw.o.
                    asso.WantHtmlEncode = false;
                    asso.WantConvertLineBreaksToHtml = false;

                    var raw = getRawValue(sourceFilePath, asso, row, sheetRangeName, rowIndex, columnIndex);

                    if (!string.IsNullOrEmpty(raw) && raw.Trim().Length > 0)
                    {
                        var defaultNameSplitter = new[] { ";", "»", "\\", " - " };
                        var names = raw.Trim().Split(defaultNameSplitter, StringSplitOptions.RemoveEmptyEntries);
                        return new TestUnitController(parentTestUnit.Project).CheckCreateTestUnitsByName(parentTestUnit, names);
                    }
                }
                // Counts associations, so the RunningColumnIndex macro sees the same positions as
                // in Import.
                columnIndex++;
            }

            return parentTestUnit;
        }

        /// <summary>
        /// Looks up the field in the unit's default attribute style for test cases, falling back to
        /// the project styles. It then fetches the case's attribute for that name and field and
        /// files it under the import category.
        /// </summary>
        private Attribute checkCreateAttribute(TestCase aaw, string attributeName, AttributeStyleFieldType? attributeStyleFieldType)
        {
            var testUnitAttributeStyle = new AttributeStyleDefaultController(this._project).GetDefaultAttributeStyleForTestCases(aaw.TestUnit);

            var styleField = this.checkCreateAttributeStyleField(testUnitAttributeStyle, attributeName, attributeStyleFieldType);
            var attribute = aaw.GetAttribute(attributeName, styleField);

            attribute.UICategoryName = Resources.SR_TestCaseExcelImporter_checkCreateAttribute_ExcelImported;
            return attribute;
        }

        /// <summary>
        /// With no field type given, a field matches on its name, ignoring case. With a type given,
        /// the first field of that type matches, whatever its name. When nothing matches, a new
        /// field is created in the import style, and that style is created on demand.
        /// </summary>
        private AttributeStyleField checkCreateAttributeStyleField(AttributeStyle defaultStyle, string attributeName, AttributeStyleFieldType? attributeStyleFieldType)
        {
            IEnumerable<AttributeStyle> allStyles;
            if (defaultStyle != null)
            {
                allStyles = new AttributeStyleCollection {defaultStyle}; // preferred
            }
            else
            {
                allStyles = this._project.AttributeManager.GetAllAttributeStyles(); // Projektliste
            }

            foreach (var style in allStyles)
            {
                foreach (var field in this._project.AttributeManager.GetAttributeStyleFields(style))
                {
                    if (attributeStyleFieldType == null)
                    {
                        if (string.Compare(field.Name, attributeName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return field;
                        }
                    }
                    else
                    {
                        if (field.FieldType == attributeStyleFieldType)
                        {
                            return field;
                        }
                    }
                }
            }

            // The import style is found by its resource name, so every import reuses one style
            // once it exists.
            var parentStyle = this._project.AttributeManager.GetAttributeStyleByName(Resources.SR_TestCaseExcelImporter_checkCreateAttribute_ExcelImported);
            if (DBObjectBase.IsNullOrEmpty(parentStyle))
            {
                parentStyle = this._project.AttributeManager.CreateNewAttributeStyle();
                parentStyle.Name = Resources.SR_TestCaseExcelImporter_checkCreateAttribute_ExcelImported;
                parentStyle.Store();
            }

            var result = this._project.AttributeManager.CreateNewAttributeStyleField();
            result.AttributeStyle = parentStyle;
            if (attributeStyleFieldType != null)
            {
                result.FieldType = attributeStyleFieldType.Value;
            }
            // The new field takes the requested field type. It is named as the search above finds
            // it again: after its type when a type is given, else after the attribute.
            result.Name = attributeStyleFieldType != null
                ? string.Format(Resources.SR_TestCaseExcelImporter_checkCreateAttribute_ExcelImported2, StringHelper.GetEnumDescription(result.FieldType, true))
                : attributeName;
            result.Store();
            return result;
        }
    }
}
