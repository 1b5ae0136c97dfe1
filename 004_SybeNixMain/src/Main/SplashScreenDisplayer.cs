/*
 * Runs at most once per process. It looks up the splash ID in the command line and, if one is
 * given, deletes the file named by that ID plus ".tmp" in the user's Personal folder.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using DevExpress.Utils;

namespace SybeNix.Main.Main
{
	public static class SplashScreenDisplayer
	{
		private static bool _hasHidden;
		internal static void HideSplashScreen()
		{
			if (_hasHidden)
			{
				return;
			}
			// The flag is set before the lookup, so a later call returns early even when no splash
			// ID was given.
			_hasHidden = true;
			var cl = new SybeNix.Runtime.Code.App.SybeNixCommandLineInfo(AppHost.MainHost.Current);
			if (string.IsNullOrEmpty(cl.SplashID))
			{
				return;
			}
			var fn = ZetaLongPaths.ZlpPathHelper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), cl.SplashID + ".tmp");
			ZetaLongPaths.ZlpSafeFileOperations.SafeDeleteFile(fn);
		}
	}
}
