/*
 * Columns of the test unit selection tree. Each value names a key in the project resources for its
 * localized column caption.
 */
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public enum TestUnitSelectTreeControlColumns
    {
        [LocalizableDescription("NameColumn", typeof(Properties.Resources))]
        NameColumn,

        /// <summary>
        /// Keys match the member names except for LastTest and LastTester, whose keys add a Column
        /// suffix.
        /// </summary>
        [LocalizableDescription("LastTestColumn", typeof(Properties.Resources))]
        LastTest,

        [LocalizableDescription("LastTesterColumn", typeof(Properties.Resources))]
        LastTester,

        [LocalizableDescription("UsedInTestRun", typeof(Properties.Resources))]
        UsedInTestRun,

        [LocalizableDescription("TestRunSuccess", typeof(Properties.Resources))]
        TestRunSuccess,

        [LocalizableDescription("LastTestRun", typeof(Properties.Resources))]
        LastTestRun,
    }
}
