/*
 * Names the fields that an Excel import column can be written into. Members without an explicit
 * number get 0 to 8 in declaration order, so inserting or reordering them changes their numbers.
 * Hierarchy exists here but not in the matching TFS destination enum.
 */
using System;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
    public enum ExcelImportDestinationFieldType
    {
        /// <summary>
        /// Attribute and Quick carry no localizable description, unlike every member below them,
        /// each of which takes its text from a resource key.
        /// </summary>
        Attribute,
        Quick,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCaseName", typeof(Resources))]
        TestCaseName,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCaseEstimatedDuration", typeof(Resources))]
        TestCaseEstimatedDuration,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCasePrerequisites", typeof(Resources))]
        TestCasePrerequisites,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCaseTestSteps", typeof(Resources))]
        TestCaseTestSteps,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCaseExpectedResults", typeof(Resources))]
        TestCaseExpectedResults,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_TestCaseDescription", typeof(Resources))]
        TestCaseDescription,
        [LocalizableDescription(@"SR_ImportDestinationFieldType_Hierarchy", typeof(Resources))]
        Hierarchy,
    }
}
