/*
 * Writes one edited wizard grid row back into a stored result-item detail for a planned test case
 * variant. StoreRowToObject first makes sure the destination quick row is stored, then reuses that
 * row's detail or creates a new one. It links the detail to the variant, the variant's planned
 * test case and the result item. It then copies the value of each ExpectedResult, Result and User
 * column into the matching detail cell, and the first two kinds also set the detail's TestResult
 * through the private converters. The detail is stored before its cells are filled and again after
 * its order position is set.
 */
using System;
using System.Data;
using Ralvenor.VoyagerLibrary.Data;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.Helper;
namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCasesQuick.ForWizard {
    public sealed class PlannedTestCaseResultItemQuickRowStorer {
        private readonly PlannedTestCaseVariant _plannedTestCaseVariant;
        private readonly PlannedTestCaseResultItem _plannedTestCaseResultItem;

        public PlannedTestCaseResultItemQuickRowStorer(PlannedTestCaseVariant plannedTestCaseVariant, PlannedTestCaseResultItem plannedTestCaseResultItem) {
            _plannedTestCaseVariant = plannedTestCaseVariant;
            _plannedTestCaseResultItem = plannedTestCaseResultItem;
        }

        /// <summary>
        /// Throws ArgumentNullException when destinationRow is null, and index becomes the detail's
        /// order position. Each column of sourceRow's table except the hidden one must carry its
        /// QuickStyleField in ExtendedProperties, as PlannedTestCasesQuickDataSourceGenerator sets
        /// them up.
        /// </summary>
        public PlannedTestCaseResultItemDetail StoreRowToObject(PlannedTestCaseQuickRow destinationRow, DataRow sourceRow, int index) {
            if (destinationRow == null) {
                throw new ArgumentNullException();
            }
            // Eventuell müssen wir die Row noch unabhängig erstellen, falls man Sie noch nicht gespeichert ist.
            destinationRow.StoreIfEmpty();

            // An existing detail on the row is updated in place, and a new one is created only
            // when the row has none.
            var quickDetailResultItem = destinationRow.DetailResultItem ?? _plannedTestCaseVariant.Project.TestRunManager.CreateNewPlannedTestCaseResultItemDetail();
            quickDetailResultItem.PlannedQuickRow = destinationRow;

            quickDetailResultItem.PlannedTestCase = _plannedTestCaseVariant.PlannedTestCase;
            quickDetailResultItem.PlannedTestCaseVariant = _plannedTestCaseVariant;
            quickDetailResultItem.ResultItem = _plannedTestCaseResultItem;
            quickDetailResultItem.Store();
            // For each column of the table
            quickDetailResultItem.EnsureCells();
            foreach (DataColumn currentColumn in sourceRow.Table.Columns) {
                if (currentColumn.ColumnName == PlannedTestCasesQuickDataSourceGenerator.HiddenColumnName) {
                    continue;
                }
                var currentField = (QuickStyleField)currentColumn.ExtendedProperties[PlannedTestCasesQuickDataSourceGenerator.ExtendedColumnPropertyQuickStyleField];
                // Internal fields are skipped, so only ExpectedResult, Result and User columns
                // reach the cells, and any other main type throws below.
                if (currentField.FieldMainType == QuickStyleFieldMainType.Internal) {
                    continue;
                }

                var stringValue = DBHelper.ReadFieldString(sourceRow[currentColumn]);

                switch (currentField.FieldMainType) {
                    case QuickStyleFieldMainType.ExpectedResult:
                        // If the table has several ExpectedResult or Result columns, the last one
                        // in column order decides TestResult.
                        quickDetailResultItem.TestResult = getTestResultForCheckBox(currentField, stringValue);
                        break;
                    case QuickStyleFieldMainType.Result:
                        quickDetailResultItem.TestResult = getTestResultForDropDownList(currentField, stringValue);
                        break;
                    case QuickStyleFieldMainType.User:
                        // Wird nicht ausgewertet.
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                
                var detailCell = quickDetailResultItem.Cells.GetCellForStyleField(currentField);
                // ValueRaw keeps the text as typed, while Value holds the converted HTML when the
                // field allows Markdown and the same text otherwise.
                detailCell.ValueRaw = stringValue;
                var finalValue = currentField.FieldInfo.AllowMarkdown ? MarkdownToHtmlConverter.Convert(stringValue) : stringValue;
                detailCell.Value = finalValue;
                detailCell.Store();
            }

            ((ZetaAsync.IOrderPosition)quickDetailResultItem).OrderPosition = index;
            // This second store saves the order position set just above.
            quickDetailResultItem.Store();
            return quickDetailResultItem;
        }

        /// <summary>
        /// Empty or null text means no result was chosen, so null is returned without a lookup.
        /// </summary>
        private static TestResult getTestResultForDropDownList(QuickStyleField quickStyle, string value) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            return TestResultConverter.GetTestResultIntelligent(quickStyle.Project, value);
        }

        /// <summary>
        /// Maps the three check-box states to results set on the field. Empty text gives
        /// IndeterminateTestResult, text that converts to true gives CheckedTestResult, and false
        /// gives UncheckedTestResult; the choice is then resolved through GetTestResultIntelligent.
        /// The field's FieldInfo must be the check-box provider, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private static TestResult getTestResultForCheckBox(QuickStyleField quickStyle, string value) {
            var fieldInfo = (QuickStyleFieldPropertyGridProviderResultAsCheckBox)quickStyle.FieldInfo;
            return TestResultConverter.GetTestResultIntelligent(quickStyle.Project, string.IsNullOrEmpty(value) ? fieldInfo.IndeterminateTestResult : (Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(value) ? fieldInfo.CheckedTestResult : fieldInfo.UncheckedTestResult));
        }
    }
}
