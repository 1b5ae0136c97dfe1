namespace SybeNix.DynamicScripting.Code.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Microsoft.CSharp;
    using Ralvenor.VoyagerLibrary.Logging;

    /// <summary>
    /// The base of the script interpreters: scripts are compiled into assemblies in a temporary
    /// folder of their own, one subfolder per running instance of the program, which a later
    /// start empties once that instance has ended.
    /// </summary>
    public abstract class BaseInterpreter
    {
        public static string TemporaryAssembliesFolderPath => Path.Combine(Path.GetTempPath(), "SybeNix", "ScriptAssemblies");

        /// <summary>
        /// Deletes the assemblies earlier runs left behind; those of another running instance of
        /// the program, or still in use, stay.
        /// </summary>
        public static void CleanupPreviousTemporaryAssemblies()
        {
            if (!Directory.Exists(TemporaryAssembliesFolderPath))
            {
                return;
            }

            var runningIDs = Process.GetProcesses().Select(process => process.Id.ToString()).ToArray();
            foreach (var file in Directory.GetFiles(TemporaryAssembliesFolderPath, "*", SearchOption.AllDirectories)
                .Where(file => !runningIDs.Contains(Path.GetFileName(Path.GetDirectoryName(file)))))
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

        /// <summary>
        /// Compiles the source against the assemblies the program has loaded and returns the type
        /// of that name; the errors are thrown, with their lines, under the name of what was
        /// compiled.
        /// </summary>
        protected static Type CompileType(string source, string typeName, string compiledName)
        {
            var folder = Directory.CreateDirectory(Path.Combine(TemporaryAssembliesFolderPath, Process.GetCurrentProcess().Id.ToString()));
            var parameters = new CompilerParameters
            {
                OutputAssembly = Path.Combine(folder.FullName, Guid.NewGuid().ToString("N") + ".dll"),
                GenerateInMemory = false
            };
            parameters.ReferencedAssemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location) && File.Exists(a.Location))
                .GroupBy(a => a.GetName().Name).Select(g => g.First().Location).ToArray());

            using (var provider = new CSharpCodeProvider())
            {
                var result = provider.CompileAssemblyFromSource(parameters, source);
                var errors = result.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).ToArray();
                if (errors.Length > 0)
                {
                    throw new InvalidOperationException(string.Format("{0} does not compile: {1}",
                        compiledName, string.Join(Environment.NewLine, errors.Select(e => string.Format("line {0}: {1}", e.Line, e.ErrorText)))));
                }

                return result.CompiledAssembly.GetType(typeName);
            }
        }
    }
}
