/*
 * Compiles the script text of an external tool call into a subclass of ExternalToolCallScriptScope
 * and runs a new instance of that class with the given context and environment. Compiled types are
 * kept in a static dictionary keyed by the exact script text, so every executor in the process
 * shares it and each distinct text is compiled only once.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution
{
    using System;
    using System.Collections.Generic;
    using SybeNix.DynamicScripting.Code.Core;

    /// <summary>
    /// Runs the script of an external tool call: C# statements, with the members of
    /// ExternalToolCallScriptScope (Context, Environment) at hand. A script is compiled once.
    /// </summary>
    public class ExternalToolCallScriptExecutor : BaseInterpreter
    {
        /// <summary>
        /// Shared by all instances and guarded by a lock on itself. Entries are never removed, and
        /// texts that differ only in whitespace are compiled separately.
        /// </summary>
        private static readonly Dictionary<string, Type> CompiledScripts = new Dictionary<string, Type>();
        private readonly DefaultExternalToolCallScriptExecutionEnvironment _environment;

        public ExternalToolCallScriptExecutor(DefaultExternalToolCallScriptExecutionEnvironment environment)
        {
            _environment = environment;
        }

        public void RunScript(string code, ExternalToolCallScriptExecutorInformation context)
        {
            Type type;
            // Compiling inside the lock means two threads running the same new text compile it
            // only once.
            lock (CompiledScripts)
            {
                if (!CompiledScripts.TryGetValue(code, out type))
                {
                    // The GUID in "N" format consists of hex digits only, so it can be part of a
                    // class name, and each compiled script gets a unique type.
                    var className = "Script" + Guid.NewGuid().ToString("N");
                    // The script text becomes the body of Run, with line breaks around it, so a
                    // line comment on the last line of the script cannot hide the closing braces.
                    type = CompileType("namespace SybeNix.DynamicScripting.Scripts { public class " + className + " : " +
                        typeof(ExternalToolCallScriptScope).FullName + " { protected override void Run() {" + System.Environment.NewLine +
                        code + System.Environment.NewLine + "} } }", "SybeNix.DynamicScripting.Scripts." + className, "The external tool call's script");
                    CompiledScripts[code] = type;
                }
            }

            // Each run creates a fresh scope, so no state from an earlier run is left in its
            // members. Context and Environment are set before Execute is called.
            var scope = (ExternalToolCallScriptScope)Activator.CreateInstance(type);
            scope.Context = context;
            scope.Environment = _environment;
            scope.Execute();
        }
    }
}
