/*
 * Names the columns a universal test case export can produce, each with a localized caption taken
 * from UniversalResources. Every member has an explicit number from 0 to 12, so reordering the
 * declarations keeps each column's numeric value unchanged.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Universal
{
    /// <summary>
    /// Determines the universal export column type.
    /// </summary>
    public enum TestCaseUniversalExportColumn
    {
        /// <summary>
        /// The explicit numbers run without gaps from this member through QuickRows. A new column
        /// needs the next free number, 13, so that it does not collide with an existing value.
        /// </summary>
        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestUnitTitle", typeof (UniversalResources))]
        TestUnitTitle = 0,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestUnitDescription", typeof (UniversalResources))]
        TestUnitDescription = 1,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseHierarchy", typeof (UniversalResources))]
        TestCaseHierarchy = 2,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseTitle", typeof (UniversalResources))]
        TestCaseTitle = 3,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseDescription", typeof (UniversalResources))]
        TestCaseDescription = 4,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseDateModified", typeof (UniversalResources))]
        TestCaseDateModified = 5,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCasePrerequisites", typeof (UniversalResources))]
        TestCasePrerequisites = 6,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseTestSteps", typeof (UniversalResources))]
        TestCaseTestSteps = 7,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseExpectedResults", typeof (UniversalResources))]
        TestCaseExpectedResults = 8,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseVariantTitle", typeof (UniversalResources))]
        TestCaseVariantTitle = 9,

        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_TestCaseID", typeof (UniversalResources))]
        TestCaseID = 10,

        /// <summary>
        /// Attributes is one enum value, not one value per attribute, so this member alone stands
        /// for the whole group.
        /// </summary>
        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_Attributes", typeof (UniversalResources))]
        Attributes = 11,

        /// <summary>
        /// QuickRows is the highest value, 12. Any code that relies on the members forming one
        /// unbroken run of numbers ends here.
        /// </summary>
        [LocalizableDescription(@"SR_TestCaseUniversalExportColumn_QuickRows", typeof (UniversalResources))]
        QuickRows = 12,
    }
}
