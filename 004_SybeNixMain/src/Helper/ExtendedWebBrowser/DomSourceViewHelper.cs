/*
 * Writes an HTML document's current DOM markup to a temp file and opens it in the registered
 * view-source editor, or in Notepad if none is found. The caller can take over deleting the file;
 * otherwise deletion is scheduled for after a reboot.
 */
using Microsoft.Win32;
using mshtml;
using System;
using System.Diagnostics;
using ZetaLongPaths;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
	internal static class DomSourceViewHelper
	{
		private const string Prefix = "ZTM-DOM-Source-";

		public static void ViewDomSource(IHTMLDocument2 htmlDocument, Action<string> wantLaterDeleteFile)
		{
			// The tick count makes each call's file name distinct, for example the prefix followed
			// by the current ticks and ".html".
			var temp = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Prefix + DateTime.Now.Ticks + ".html");
			var source = coreGetDomSource(htmlDocument);
			ZlpIOHelper.WriteAllText(temp, source, null);
			// When a callback is given, the caller owns cleanup of the file and no reboot deletion
			// is scheduled.
			if (wantLaterDeleteFile is object)
			{
				wantLaterDeleteFile(temp);
			}
			else
			{
				ZlpIOHelper.DeleteFileAfterReboot(temp, false);
			}

			Process.Start(getIeEditorFilePath(), temp);
		}

		private static string getIeEditorFilePath()
		{
			var filePath = string.Empty;
			// The lookups run in priority order, and the first non-blank result wins.
			doReadRegistry(ref filePath, Registry.LocalMachine, @"Software\Wow6432Node\Microsoft\Internet Explorer\View Source Editor\Editor Name");
			doReadRegistry(ref filePath, Registry.CurrentUser, @"Software\Microsoft\Internet Explorer\View Source Editor\Editor Name");
			doReadRegistry(ref filePath, Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer\View Source Editor");
			doReadRegistry(ref filePath, Registry.CurrentUser, @"\Software\Microsoft\Internet Explorer\View Source Editor\Editor Name");
			if (string.IsNullOrWhiteSpace(filePath))
			{
				filePath = "notepad.exe";
			}
			return filePath;
		}

		private static void doReadRegistry(ref string filePath, RegistryKey key, string regPath)
		{
			// Once an earlier lookup has produced a path, this lookup is skipped.
			if (string.IsNullOrWhiteSpace(filePath))
			{
				try
				{
					using (var regKey = key.OpenSubKey(regPath))
					{
						// This reads the key's default value. A missing key or a non-string value
						// sets the path to null, so later lookups still run.
						filePath = regKey?.GetValue(string.Empty) as string;
					}
				}
				catch (System.Security.SecurityException)
				{
				}
			}
		}

		private static string coreGetDomSource(IHTMLDocument2 htmlDocument)
		{
			// Taking the outer HTML of the body's parent rather than the body keeps markup outside
			// the body in the output.
			return htmlDocument.body.parentElement.outerHTML;
		}
	}
}
