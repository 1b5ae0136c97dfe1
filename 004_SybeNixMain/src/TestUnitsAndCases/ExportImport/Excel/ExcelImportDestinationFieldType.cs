/*
 * Where an Excel import can write a value in a test case: an attribute, a quick, a named test case
 * field, the hierarchy or a requirement chapter ID.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public enum ExcelImportDestinationFieldType
    {
        /// <summary>
        /// Attribute and Quick have no localized description; the keys below are shared with the
        /// bug tracker and TFS destination enums.
        /// </summary>
        Attribute,
        Quick,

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

        [LocalizableDescription("SR_ImportDestinationFieldType_Hierarchy", typeof(Properties.Resources))]
        Hierarchy,

        /// <summary>
        /// ReqChapterID is a target only here, not in the bug tracker or TFS destination enums.
        /// </summary>
        [LocalizableDescription("SR_ImportDestinationFieldType_ReqChapterID", typeof(Properties.Resources))]
        ReqChapterID,
    }
}
