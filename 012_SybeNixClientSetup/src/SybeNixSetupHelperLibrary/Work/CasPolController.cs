using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using SybeNixSetupHelperLibrary.Helper;

namespace SybeNixSetupHelperLibrary.Work
{
	/// <summary>
	/// Grants full trust to the Applications folder in the machine's .NET code access security
	/// policy with the framework's caspol.exe, so the program also runs from a network share.
	/// </summary>
	public static class CasPolController
	{
		private const string GroupName = "SybeNix Management";

		/// <summary>
		/// A runtime that enforces no code access security, or has no caspol.exe, has no policy to
		/// adjust. Throws when caspol.exe fails to add the group.
		/// </summary>
		public static void PerformActionAdjustCasPol(string applicationsFolderPath)
		{
			if (!SecurityManager.SecurityEnabled)
			{
				QuickLogger.Log("This runtime enforces no code access security; the .NET security policy is not adjusted.");
				return;
			}

			var casPolPath = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "caspol.exe");
			if (!File.Exists(casPolPath))
			{
				QuickLogger.Log("No '{0}' in this runtime; the .NET security policy is not adjusted.", casPolPath);
				return;
			}

			// An earlier group of the same name is removed first; its absence is no error.
			runCasPol(casPolPath, string.Format("-quiet -machine -remgroup \"{0}\"", GroupName));

			var url = new Uri(applicationsFolderPath).AbsoluteUri.TrimEnd('/') + "/*";
			var exitCode = runCasPol(casPolPath, string.Format("-quiet -machine -addgroup 1.2 -url \"{0}\" FullTrust -name \"{1}\"", url, GroupName));
			if (exitCode != 0)
			{
				throw new Exception(string.Format("'{0}' ended with exit code {1}.", casPolPath, exitCode));
			}
		}

		private static int runCasPol(string casPolPath, string arguments)
		{
			QuickLogger.Log("Running '{0}' {1}", casPolPath, arguments);
			var info = new ProcessStartInfo(casPolPath, arguments)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true
			};
			using (var process = Process.Start(info))
			{
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				QuickLogger.Log("caspol.exe ended with exit code {0}: {1}", process.ExitCode, output.Trim());
				return process.ExitCode;
			}
		}
	}
}
