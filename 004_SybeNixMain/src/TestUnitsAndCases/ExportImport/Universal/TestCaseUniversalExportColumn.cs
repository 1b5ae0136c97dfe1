/*
 * Columns a universal test case export can write: test unit fields, test case text and metadata
 * fields, variant title, ID, attributes, quick rows and requirement chapter ID. Each column
 * carries a localized caption key.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Universal
{
    public enum TestCaseUniversalExportColumn
    {
        /// <summary>
        /// Captions come from UniversalResources rather than Properties.Resources, and each key is
        /// SR_TestCaseUniversalExportColumn_ followed by the member name. Values are numbered
        /// implicitly from 0 in declaration order, so inserting a member in the middle shifts the
        /// numbers of every member after it.
        /// </summary>
        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestUnitTitle", typeof(UniversalResources))]
        TestUnitTitle,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestUnitDescription", typeof(UniversalResources))]
        TestUnitDescription,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseHierarchy", typeof(UniversalResources))]
        TestCaseHierarchy,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseTitle", typeof(UniversalResources))]
        TestCaseTitle,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseDescription", typeof(UniversalResources))]
        TestCaseDescription,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseDateModified", typeof(UniversalResources))]
        TestCaseDateModified,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCasePrerequisites", typeof(UniversalResources))]
        TestCasePrerequisites,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseTestSteps", typeof(UniversalResources))]
        TestCaseTestSteps,

        [LocalizableDescription(
            "SR_TestCaseUniversalExportColumn_TestCaseExpectedResults", typeof(UniversalResources))]
        TestCaseExpectedResults,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseVariantTitle", typeof(UniversalResources))]
        TestCaseVariantTitle,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseID", typeof(UniversalResources))]
        TestCaseID,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_Attributes", typeof(UniversalResources))]
        Attributes,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_QuickRows", typeof(UniversalResources))]
        QuickRows,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseUserCreated", typeof(UniversalResources))]
        TestCaseUserCreated,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_TestCaseUserModified", typeof(UniversalResources))]
        TestCaseUserModified,

        [LocalizableDescription("SR_TestCaseUniversalExportColumn_ReqChapterID", typeof(UniversalResources))]
        ReqChapterID,
    }
}
