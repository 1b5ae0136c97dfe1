using System.IO;
using System.Linq;
using System.Windows.Forms;
using SybeNix.Main.Attachments;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Attachments
{
    /// <summary>
    /// Builds a test unit with two test cases, each holding one attachment imported from the same
    /// source file. One AttachmentsControl is initialised with the first test case, shown, and then
    /// initialised with the second. The count of 1 shows that the list was replaced for the second
    /// test case rather than added to.
    /// </summary>
    public class AttachmentsControlTests
    {
        [Fact]
        public void The_shown_list_is_refilled_for_the_next_element()
        {
            using (var hostProject = new MainHostProject())
            using (var form = new Form())
            {
                var project = hostProject.MainHost.CurrentProject;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Login";
                unit.Store();
                var source = Path.Combine(project.BaseFolderPath.FullName, "screenshot.txt");
                File.WriteAllText(source, "error dialog");
                // Select is lazy, so ToList makes sure each test case and its attachment are
                // created exactly once.
                var testCases = new[] { "Valid password", "Wrong password" }.Select(title =>
                {
                    var testCase = project.TestCaseManager.CreateNewTestCase();
                    testCase.TestUnit = unit;
                    testCase.Title = title;
                    testCase.Store();
                    // Each test case gets its own attachment from the same file.
                    project.AttachmentManager.ImportFile(new FileInfo(source), false, testCase);
                    return testCase;
                }).ToList();

                // One control shows the attachments of one test case after the other, as the
                // perform tests wizard moves on.
                var control = new AttachmentsControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                control.Initialize(testCases[0]);
                form.Show();
                // Lets the shown form process its pending messages before the control is switched
                // to the next test case.
                Application.DoEvents();
                control.Initialize(testCases[1]);
                Application.DoEvents();

                // One attachment, not the two that both test cases hold together.
                Assert.Equal(1, control.AttachmentCount);
            }
        }
    }
}
