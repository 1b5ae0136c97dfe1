namespace SybeNix.DynamicScripting.Code.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Linq;
    using Microsoft.CSharp;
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

        /// <summary>
        /// Compiles the source against the assemblies the program has loaded and returns the type
        /// of that name; the errors are thrown, with their lines, under the name of what was
        /// compiled.
        /// </summary>
        protected static Type CompileType(string source, string typeName, string compiledName)
        {
            Directory.CreateDirectory(TemporaryAssembliesFolderPath);
            var parameters = new CompilerParameters
            {
                OutputAssembly = Path.Combine(TemporaryAssembliesFolderPath, Guid.NewGuid().ToString("N") + ".dll"),
                GenerateInMemory = false
            };
            parameters.ReferencedAssemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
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
