/*
 * Runs a script that starts "sleep 30" in an environment whose progress callback always answers
 * CancelNow. The run must end with OperationCanceledException in under 20 seconds, well before the
 * program would finish by itself.
 */
using System;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution;
using Xunit;

namespace SybeNix.Tests.Runtime.ExternalTools
{
    public class ExternalToolCallScriptExecutorTests
    {
        [Fact]
        public void Cancelling_a_script_stops_the_program_it_waits_for()
        {
            var environment = new DefaultExternalToolCallScriptExecutionEnvironment(true, state => CancelMode.CancelNow, null, null);
            var started = DateTime.UtcNow;

            Assert.Throws<OperationCanceledException>(() => new ExternalToolCallScriptExecutor(environment)
                .RunScript("Environment.RunProgram(\"sleep\", \"30\");", new ExternalToolCallScriptExecutorInformation()));
            // The limit of 20 seconds is below the 30 the program sleeps, so passing means it was
            // stopped rather than waited out.
            Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(20));
        }
    }
}
