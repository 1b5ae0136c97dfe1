namespace SybeNixSetupHelperLibrary.Work
{
	/// <summary>
	/// Lets links of the program's URL scheme open the program.
	/// </summary>
	public static class UrlSchemeRegistrationController
	{
		public const string Scheme = "sybenix";

		public static void Register(string applicationsFolderPath)
		{
			using (var key = ShellRegistration.WriteOpenCommand(Scheme, "URL:SybeNix Management", applicationsFolderPath))
			{
				key.SetValue("URL Protocol", string.Empty);
			}
		}
	}
}
