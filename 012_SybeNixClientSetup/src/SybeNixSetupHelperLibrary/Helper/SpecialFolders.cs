using System;
using System.IO;

namespace SybeNixSetupHelperLibrary.Helper
{
	/// <summary>
	/// Paths of the shell folders that the setup puts shortcuts into.
	/// </summary>
	public static class SpecialFolders
	{
		public enum PhysicalLocation
		{
			CommonDesktopDirectory,
			CommonStartMenu
		}

		/// <summary>
		/// Empty when the system has no such folder. Where the system keeps no common Start menu
		/// (freedesktop systems), its shared applications menu folder stands for it.
		/// </summary>
		public static string GetSpecialFolderPath(PhysicalLocation location)
		{
			switch (location)
			{
				case PhysicalLocation.CommonDesktopDirectory:
					return Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);

				case PhysicalLocation.CommonStartMenu:
					var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);
					if (string.IsNullOrEmpty(path) && Environment.OSVersion.Platform == PlatformID.Unix)
					{
						path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "applications");
					}
					return path;

				default:
					throw new ArgumentOutOfRangeException(nameof(location), location, null);
			}
		}
	}
}
