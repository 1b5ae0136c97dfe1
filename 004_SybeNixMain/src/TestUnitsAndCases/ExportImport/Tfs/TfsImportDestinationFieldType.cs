/*
 * Where a TFS import can write a value in a test case: an attribute or a named test case field.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Tfs
{
    public enum TfsImportDestinationFieldType
    {
        /// <summary>
        /// Unlike the Excel and bug tracker versions, there is no Quick or Hierarchy target here,
        /// and Attribute has no localized description.
        /// </summary>
        Attribute,

        [LocalizableDescription("SR_ImportDestinationFieldType_TestCaseName", typeof(Properties.Resources))]
        TestCaseName,

        [LocalizableDescription(
            "SR_ImportDestinationFieldType_TestCaseEstimatedDuration", typeof(Properties.Resources))]
        TestCaseEstimatedDuration,

        [LocalizableDescription("SR_ImportDestinationFieldType_TestCasePrerequisites", typeof(Properties.Resources))]
        TestCasePrerequisites,

        [LocalizableDescription("SR_ImportDestinationFieldType_TestCaseTestSteps", typeof(Properties.Resources))]
        TestCaseTestSteps,

        [LocalizableDescription("SR_ImportDestinationFieldType_TestCaseExpectedResults", typeof(Properties.Resources))]
        TestCaseExpectedResults,

        [LocalizableDescription("SR_ImportDestinationFieldType_TestCaseDescription", typeof(Properties.Resources))]
        TestCaseDescription,
    }
}
