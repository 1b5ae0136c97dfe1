using System;
using System.Data;
using System.Linq;
using Aspose.Cells;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Filler;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Main.Project
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Writes the progress of a test container or test plan to an Excel file: one row per planned
    /// test case variant with its latest result, as the item's dashboard lists them.
    /// </summary>
    public class ProjectProgressExcelExporter
    {
        private static readonly string[] ExportedColumns =
            { "TestCase", "Path", "Environment", "Result", "Date", "Duration", "Tester", "Description", "BugTrackerId" };

        private readonly Project _project;

        public ProjectProgressExcelExporter(Project project)
        {
            _project = project;
        }

        public void ExportTestContainerProgressToFile(TestContainer testContainer, string filePath)
        {
            var grid = new CumulatedGrid(_project);
            new CumulatedGridFillerTestContainer().Fill(DashboardUsage.Grid, null, grid, testContainer, out TimeSpan _);
            save(grid.CumulatedTable, testContainer.Title, filePath);
        }

        public void ExportTestPlanProgressToFile(TestPlan testPlan, string filePath)
        {
            var grid = new CumulatedGrid(_project);
            new CumulatedGridFillerTestPlan().Fill(DashboardUsage.Grid, null, grid, testPlan, out TimeSpan _);
            save(grid.CumulatedTable, testPlan.Title, filePath);
        }

        private static void save(DataTable table, string title, string filePath)
        {
            var workbook = new Workbook();
            workbook.Worksheets.Clear();
            var sheet = workbook.Worksheets.Add(sheetName(title));
            sheet.Cells.ImportDataTable(table.DefaultView.ToTable(false, ExportedColumns), true, 0, 0, false);
            sheet.AutoFitColumns();
            workbook.Save(filePath, FileFormatType.Excel97To2003);
        }

        /// <summary>
        /// The title without the characters a sheet name may not hold, cut to the 31 it may have.
        /// </summary>
        private static string sheetName(string title)
        {
            var name = new string((title ?? string.Empty).Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray()).Trim();
            return name.Length == 0 ? "Sheet1" : name.Substring(0, Math.Min(31, name.Length));
        }
    }
}
