namespace SybeNix.DynamicScripting.Code.Core
{
    using System;
    using System.IO;
    using Ralvenor.VoyagerLibrary.Logging;

    /// <summary>
    /// The base of the script interpreters: scripts are compiled into assemblies in a temporary
    /// folder of their own, which the program empties at its next start.
    /// </summary>
    public abstract class BaseInterpreter
    {
        public static string TemporaryAssembliesFolderPath => Path.Combine(Path.GetTempPath(), "SybeNix", "ScriptAssemblies");

        /// <summary>
        /// Deletes the assemblies earlier runs left behind; files still in use (by another running
        /// instance of the program) stay.
        /// </summary>
        public static void CleanupPreviousTemporaryAssemblies()
        {
            if (!Directory.Exists(TemporaryAssembliesFolderPath))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(TemporaryAssembliesFolderPath, "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
                {
                    LogCentral.Current.Info(x, "Temporary assembly '{0}' is in use and stays.", file);
                }
            }
        }
    }
}
