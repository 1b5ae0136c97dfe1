/*
 * Compiles an HTML template file into a class derived from RenderScope and runs it to produce a
 * string. QuickRender gets the compiled type from getTemplateType, which caches types in a static
 * dictionary keyed by full path plus last write time, so an edited file is compiled again.
 * GenerateCode turns literal text into Write calls, expression blocks into Write(expression) and
 * statement blocks into raw code, all inside an override of Render. compile gives each generated
 * class a fresh name and passes the source to CompileType.
 */
namespace SybeNix.DynamicScripting.Code.TemplateScripting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using SybeNix.DynamicScripting.Code.Core;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Renders HTML templates: the text of a template is written as it stands, "&lt;%= expression %&gt;"
    /// writes the expression's value and "&lt;% statements %&gt;" runs C# code, with the members of
    /// RenderScope (Project, Host, Context, SelectedObjects, Write) at hand. A template is compiled
    /// once per version of its file.
    /// </summary>
    public class RenderInterpreter : BaseInterpreter
    {
        /// <summary>
        /// The match is non-greedy and Singleline, so a block may span lines and ends at the first
        /// "%&gt;". Group 1 is "=" for expression blocks; group 2 is the code. For example, "&lt;%=
        /// x %&gt;" gives "=" and " x ".
        /// </summary>
        private static readonly Regex CodeBlockRegex = new Regex(@"<%(=?)(.*?)%>", RegexOptions.Singleline);
        /// <summary>
        /// Shared by all callers; getTemplateType locks it for every read and write.
        /// </summary>
        private static readonly Dictionary<string, Type> CompiledTemplates = new Dictionary<string, Type>();

        public static string QuickRender(FileInfo templateFile, IRenderScopeContextProvider context)
        {
            // Uses the host's current project and the current host.
            return QuickRender(Host.Current.CurrentProject, templateFile, context, Host.Current);
        }

        public static string QuickRender(Project project, FileInfo templateFile, IRenderScopeContextProvider context, Host host)
        {
            // Each call makes a new instance, so every render gets its own output buffer. The
            // properties are set before RenderToString so that Render sees them.
            var scope = (RenderScope)Activator.CreateInstance(getTemplateType(templateFile));
            scope.Project = project;
            scope.Host = host;
            scope.Context = context;
            return scope.RenderToString();
        }

        private static Type getTemplateType(FileInfo templateFile)
        {
            // Refresh rereads the file's attributes from disk, so a reused FileInfo does not
            // report an old write time and return the previously compiled type.
            templateFile.Refresh();
            var key = templateFile.FullName + "|" + templateFile.LastWriteTimeUtc.Ticks;
            // Compiling inside the lock means that concurrent first renders of the same file
            // version compile it only once.
            lock (CompiledTemplates)
            {
                if (!CompiledTemplates.TryGetValue(key, out var type))
                {
                    type = compile(File.ReadAllText(templateFile.FullName), templateFile.FullName);
                    CompiledTemplates[key] = type;
                }

                return type;
            }
        }

        private static string GenerateCode(string template, string className)
        {
            var body = new StringBuilder();
            var position = 0;
            foreach (Match match in CodeBlockRegex.Matches(template))
            {
                writeText(body, template.Substring(position, match.Index - position));
                // For example, "<%= Project.Name %>" becomes "Write( Project.Name );". "<% if (x)
                // { %>" is copied as it stands, so a statement block may open a brace that a later
                // block closes.
                body.AppendLine(match.Groups[1].Value == "=" ? "Write(" + match.Groups[2].Value + ");" : match.Groups[2].Value);
                position = match.Index + match.Length;
            }

            // This writes the text after the last block. A template with no blocks becomes a
            // single Write call, and an empty template gives an empty Render.
            writeText(body, template.Substring(position));
            return "namespace SybeNix.DynamicScripting.Templates { public class " + className +
                " : SybeNix.DynamicScripting.Code.TemplateScripting.RenderScope { protected override void Render() {" +
                Environment.NewLine + body + "} } }";
        }

        private static void writeText(StringBuilder body, string text)
        {
            if (text.Length > 0)
            {
                // The text is emitted as a verbatim string, so line breaks carry over as they are
                // and quotes are doubled: a"b becomes Write(@"a""b");.
                body.AppendLine("Write(@\"" + text.Replace("\"", "\"\"") + "\");");
            }
        }

        private static Type compile(string template, string templateFilePath)
        {
            // The "N" format gives 32 hex digits with no dashes, so the name is a valid identifier
            // and is new for every compile.
            var className = "Template" + Guid.NewGuid().ToString("N");
            // The full name must match the namespace that GenerateCode writes.
            return CompileType(GenerateCode(template, className), "SybeNix.DynamicScripting.Templates." + className,
                string.Format("The template '{0}'", templateFilePath));
        }
    }
}
