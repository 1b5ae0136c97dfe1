using System;
using System.Diagnostics;
using ZetaLongPaths;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static class ShellExecuteHelper
    {
        /// <summary>
        /// Shows the file in the system's file manager: Explorer selects it on Windows, elsewhere
        /// the folder that holds it is opened.
        /// </summary>
        public static void OpenExplorerAndSelectFile(ZlpFileInfo file)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start("explorer.exe", "/select,\"" + file.FullName + "\"");
            }
            else
            {
                Process.Start("xdg-open", "\"" + file.DirectoryName + "\"");
            }
        }
    }
}
