/*
 * Runs the scheduler as a separate mono process against a project placed where the scheduler
 * searches for projects. Afterwards it reopens the project to check that both tasks took effect:
 * heading numbers are recalculated and inline image links are cut down to the file name. HOME and
 * XDG_CONFIG_HOME point at a new temporary folder, so the child process finds only this project.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Scheduler.Code.Tasks;
using Xunit;
using ZetaLongPaths;

namespace SybeNix.Tests.Scheduler
{
    public class SchedulerTests
    {
        [Fact]
        public void The_scheduler_recalculates_and_adjusts_every_project_in_its_search_folders()
        {
            var home = Path.Combine(Path.GetTempPath(), "sybenix-scheduler-" + Guid.NewGuid().ToString("N"));
            // The project lies under config/SybeNix/Projects inside the temporary home, which the
            // child process is expected to search once XDG_CONFIG_HOME points at the config
            // folder.
            var folder = new ZlpDirectoryInfo(Path.Combine(home, "config", "SybeNix", "Projects", "Web shop"));
            try
            {
                folder.CheckCreate();
                Project.CreateNew(folder);
                var project = new Project();
                project.Load(folder);
                foreach (var title in new[] { "Login", "Checkout" })
                {
                    var unit = project.TestUnitManager.CreateNewTestUnit();
                    unit.Title = title;
                    // The order position is the title's length, 5 for the first unit and 8 for the
                    // second, so the first unit is expected to get heading 1.
                    unit.OrderPosition = title.Length;
                    unit.Description = "<p><img src=\"http://localhost:8123/inline/17/cart.png\"></p>";
                    unit.Store();
                }

                // All heading numbers are overwritten with 9, so only the recalculation can
                // produce 1 and 2; the project is closed before the child process starts.
                project.DataQuerier.ExecuteNonQuery("UPDATE [TestSuits] SET [HeadingNumber]='9'");
                project.Close(null, false);

                var start = new ProcessStartInfo("mono",
                    "\"" + typeof(Runner).Assembly.Location + "\" -" + RecalculateProjectTask.CommandLineFlag + " -" + AdjustInlineImagesTask.CommandLineFlag)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };
                start.EnvironmentVariables["HOME"] = home;
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, "config");
                using (var process = Process.Start(start))
                {
                    // The output is read to its end before waiting, so a full output pipe cannot
                    // stall the child process.
                    var output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    Assert.Contains("Finished inline-image-adjustment task.", output);
                }

                project.Load(folder);
                var units = project.TestUnitManager.GetRootTestUnits().OrderBy(u => u.HeadingNumber).ToArray();
                Assert.Equal(new[] { "1", "2" }, units.Select(u => u.HeadingNumber));
                // The image source keeps only the file name once host and path are removed.
                Assert.Equal("<p><img src=\"cart.png\"></p>", units[0].Description);
                project.Close(null, false);
            }
            finally
            {
                // Connection pools are cleared before the temporary folder is deleted, because
                // pooled connections may still hold the database file.
                VistaDB.Provider.VistaDBConnection.ClearAllPools();
                Directory.Delete(home, true);
            }
        }
    }
}
