namespace SybeNix.Runtime.Code.App
{
    using System.Diagnostics;

    /// <summary>
    /// A program or document to start, with its arguments.
    /// </summary>
    public class ShellExecuteInformation
    {
        public string FileName { get; set; }

        public string Arguments { get; set; }

        public Process Execute()
        {
            return Process.Start(new ProcessStartInfo(FileName, Arguments ?? string.Empty) { UseShellExecute = true });
        }
    }
}
