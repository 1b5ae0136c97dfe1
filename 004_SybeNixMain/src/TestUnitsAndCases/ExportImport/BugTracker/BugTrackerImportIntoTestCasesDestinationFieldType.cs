/*
 * Where a bug tracker import can write a value in a test case: an attribute, a quick, a named test
 * case field or the hierarchy.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public enum BugTrackerImportIntoTestCasesDestinationFieldType
    {
        /// <summary>
        /// Attribute and Quick have no localized description, unlike the targets below.
        /// </summary>
        Attribute,
        Quick,

        /// <summary>
        /// These description keys are shared with the Excel and TFS destination enums, so changing
        /// a resource text changes the captions there too.
        /// </summary>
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
    }
}
