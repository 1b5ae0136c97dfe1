/*
 * Names the test case fields that a TFS import value can be written into. The resource keys are
 * the same ones the Excel destination enum uses, so both show identical labels for shared fields.
 */
using System;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Main.Properties;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Tfs
{
    /// <summary>
    /// Determines the TFS destination field importer type.
    /// </summary>
    public enum TfsImportDestinationFieldType
    {
        /// <summary>
        /// Attribute has no localizable description. The members after it are numbered 1 to 6 by
        /// declaration order.
        /// </summary>
        Attribute,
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
    }
}
