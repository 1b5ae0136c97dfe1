using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Chaining
{
    /// <summary>
    /// Links a requirements chapter to a test case, and both get the same numeric ID in their
    /// separate tables. The linked items form is opened for the test case, and only the row of the
    /// current item may be drawn bold. Persistence storage is switched to an XML file in the
    /// project folder, with the linked items introduction marked as shown, only while the form is
    /// shown. The old storage is restored in finally.
    /// </summary>
    public class ShowChainedItemsFormTests
    {
        [Fact]
        public void Only_the_current_item_is_bold_not_a_linked_item_of_another_table_with_its_ID()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new ShowChainedItemsForm())
            {
                var project = hostProject.MainHost.CurrentProject;
                // Logs in as the project's auto-login user.
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Wrong password";
                testCase.Store();
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Title = "Login";
                document.Store();
                var chapter = project.RequirementsManager.CreateNewReqChapter();
                chapter.Document = document;
                chapter.Title = "Passwords";
                chapter.Store();
                new ChainingManager(project).LinkChainElementToOtherChainElement(chapter, testCase);

                form.Initialize(testCase);
                var storage = PersistanceHelper.Storage;
                PersistanceHelper.Storage = new PersistentXmlFilePairStorage { FilePath = project.BaseFolderPath.CombineFile("settings.xml").FullName };
                PersistanceHelper.SaveValue("IntroductionShown.LinkedItems", true);
                // The storage is put back right after Show, even if Show throws.
                try { form.Show(); } finally { PersistanceHelper.Storage = storage; }
                var grid = (DataGridView)form.Controls.Find("itemsGridControl", true)[0];
                var styles = new Dictionary<int, DataGridViewCellStyle>();
                // Records the cell style of each row. Reading each row's first FormattedValue
                // raises CellFormatting, so every row is formatted once.
                grid.CellFormatting += (s, e) => styles[e.RowIndex] = e.CellStyle;
                foreach (DataGridViewRow row in grid.Rows) _ = row.Cells[0].FormattedValue;

                // Makes sure the two items really share an ID, or the check below would prove
                // nothing.
                Assert.Equal(testCase.ID, chapter.ID);
                Assert.Equal(2, styles.Count);
                // Two rows were formatted, and exactly one of them has a bold font.
                Assert.Single(styles.Values, style => style.Font?.Bold == true);
            }
        }
    }
}
