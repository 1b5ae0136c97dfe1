using Microsoft.Win32;
using SybeNixSetupHelperLibrary.Helper;

namespace SybeNixSetupHelperLibrary.Work
{
	/// <summary>
	/// Writes shell registrations for the current user under Software\Classes, which needs no
	/// administrator rights and takes precedence over the machine-wide ones.
	/// </summary>
	internal static class ShellRegistration
	{
		public const string ProgramFileName = "sybenix.exe";

		/// <summary>
		/// Sets the key's default value and its shell\open\command to start the program with the
		/// opened item as its argument; returns the key for further values.
		/// </summary>
		public static RegistryKey WriteOpenCommand(string className, string description, string applicationsFolderPath)
		{
			var exePath = applicationsFolderPath + ProgramFileName;
			var key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + className);
			key.SetValue(string.Empty, description);
			using (var icon = key.CreateSubKey("DefaultIcon"))
			{
				icon.SetValue(string.Empty, "\"" + exePath + "\",0");
			}
			using (var command = key.CreateSubKey(@"shell\open\command"))
			{
				command.SetValue(string.Empty, "\"" + exePath + "\" \"%1\"");
			}
			QuickLogger.Log("Registered '{0}' to open with '{1}'.", className, exePath);
			return key;
		}
	}
}
