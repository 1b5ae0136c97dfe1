using Microsoft.Win32;
using SybeNixSetupHelperLibrary.Helper;

namespace SybeNixSetupHelperLibrary.Work
{
	/// <summary>
	/// Lets the shell open SybeNix Management project files with the program.
	/// </summary>
	public static class RegisterFileExtensionController
	{
		public const string FileExtension = ".sybenix";
		public const string ProgId = "SybeNix.Project";

		public static void DoRegisterFileExtension(string applicationsFolderPath)
		{
			using (var extension = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + FileExtension))
			{
				extension.SetValue(string.Empty, ProgId);
			}
			QuickLogger.Log("File extension '{0}' points to '{1}'.", FileExtension, ProgId);

			ShellRegistration.WriteOpenCommand(ProgId, "SybeNix Management project", applicationsFolderPath).Close();
		}
	}
}
