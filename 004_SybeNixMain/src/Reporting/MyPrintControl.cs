/*
 * Sends print control exceptions to the application host's notification instead of the default
 * display.
 */
using DevExpress.XtraPrinting.Control;
using System;
using SybeNix.Main.AppHost;
namespace SybeNix.Main.Reporting
{
	public class MyPrintControl : PrintControl{
		/// <summary>
		/// Base ShowException is never called.
		/// </summary>
		protected override void ShowException(Exception ex)
		{
			global::SybeNix.Main.AppHost.MainHost.Current.NotifyAboutException(ex);
		}
	}
}
