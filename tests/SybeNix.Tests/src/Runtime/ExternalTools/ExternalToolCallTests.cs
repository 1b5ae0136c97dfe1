/*
 * Uses a canned external tool call as a template for the call kept by one test case. The template
 * is found by name without regard to case, and its code and cancel flag are copied into a new call
 * tied to the case. The test reads the call back by test case and checks that the list of
 * templates holds only the canned one.
 */
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;
using Xunit;

namespace SybeNix.Tests.Runtime.ExternalTools
{
    public class ExternalToolCallTests
    {
        [Fact]
        public void A_test_case_keeps_its_external_tool_call_made_from_a_template_found_by_name()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var unit = project.TestUnitManager.CreateNewTestUnit();
                unit.Title = "Unit";
                unit.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.TestUnit = unit;
                testCase.Title = "Case";
                testCase.Store();
                var manager = new ExternalToolCallManager(project);
                var template = manager.CreateNewCannedExternalToolCall();
                template.Name = "Start app";
                template.StartupCode = "run('app.exe')";
                template.ScriptIsCancellable = true;
                template.Store();
                // Before a call is stored, the lookup by test case gives null.
                Assert.Null(manager.GetExternalToolCallByTestCase(testCase));

                // "START APP" finds the template named "Start app", so the lookup by name ignores
                // case.
                var found = manager.GetCannedExternalToolCallByName("START APP");
                var call = manager.CreateNewExternalToolCall();
                call.TestCaseID = testCase.ID;
                call.CannedExternalToolCallID = found.ID;
                // The template's values are copied, so the stored call keeps them even though it
                // also records the template's ID.
                call.StartupCode = found.StartupCode;
                call.ScriptIsCancellable = found.ScriptIsCancellable;
                call.Store();

                var stored = manager.GetExternalToolCallByTestCase(testCase);
                Assert.Equal(template.ID, stored.CannedExternalToolCallID);
                Assert.Equal("run('app.exe')", stored.StartupCode);
                Assert.True(stored.ScriptIsCancellable);
                // Only the template is listed, which shows that the call made for the test case is
                // not counted among the canned calls.
                Assert.Equal(new[] { "Start app" }, System.Array.ConvertAll(manager.GetAllCannedExternalToolCalls(), c => c.Name));
            }
        }
    }
}
