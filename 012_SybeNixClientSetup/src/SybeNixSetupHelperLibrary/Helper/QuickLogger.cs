using System;
using System.Diagnostics;
using System.IO;

namespace SybeNixSetupHelperLibrary.Helper
{
	/// <summary>
	/// Appends time-stamped lines to the setup's log file in the temporary folder, shared by all
	/// runs. Logging never fails the setup: a line that cannot be written goes to the trace only.
	/// </summary>
	public static class QuickLogger
	{
		private static readonly object _lock = new object();

		public static string LogFilePath => Path.Combine(Path.GetTempPath(), "SybeNix-ClientSetup.log");

		/// <summary>
		/// Without args the text is written as it is, so braces in it need no escaping.
		/// </summary>
		public static void Log(string format, params object[] args)
		{
			var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, args == null || args.Length == 0 ? format : string.Format(format, args));
			Trace.WriteLine(line);
			lock (_lock)
			{
				try
				{
					File.AppendAllText(LogFilePath, line + Environment.NewLine);
				}
				catch (IOException x)
				{
					Trace.WriteLine("Cannot write to setup log: " + x.Message);
				}
				catch (UnauthorizedAccessException x)
				{
					Trace.WriteLine("Cannot write to setup log: " + x.Message);
				}
			}
		}
	}
}
