namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// What a script of an external tool call works with: it starts programs, waiting for them
    /// while the test goes on, and asks whether the user has cancelled.
    /// </summary>
    public class DefaultExternalToolCallScriptExecutionEnvironment
    {
        private readonly bool _killExternalProgramOnCancel;
        private readonly Cancelable _cancelable;

        public DefaultExternalToolCallScriptExecutionEnvironment(bool killExternalProgramOnCancel, Cancelable cancelable,
            IWin32Window owner, PlannedTestCaseResultItem resultItem)
        {
            _killExternalProgramOnCancel = killExternalProgramOnCancel;
            _cancelable = cancelable;
            Owner = owner;
            ResultItem = resultItem;
        }

        /// <summary>
        /// The window that messages of the script belong to.
        /// </summary>
        public IWin32Window Owner { get; }

        /// <summary>
        /// The result being recorded; the script may set it.
        /// </summary>
        public PlannedTestCaseResultItem ResultItem { get; }

        /// <summary>
        /// Throws OperationCanceledException once the user has cancelled.
        /// </summary>
        public void CheckCancel()
        {
            CancelHelper.CheckThrowCancel(_cancelable, ResultItem);
        }

        /// <summary>
        /// Runs the program and returns its exit code. Cancelling stops the wait, and the program
        /// too where the call says so.
        /// </summary>
        public int RunProgram(string fileName, string arguments = null)
        {
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments ?? string.Empty) { UseShellExecute = false }))
            {
                while (!process.WaitForExit(200))
                {
                    try
                    {
                        CheckCancel();
                    }
                    catch (OperationCanceledException)
                    {
                        if (_killExternalProgramOnCancel)
                        {
                            process.Kill();
                        }

                        throw;
                    }
                }

                return process.ExitCode;
            }
        }
    }
}
