/*
 * Renders a template file made of text, an expression and a loop. It then overwrites the file with
 * a template that names an unknown member and expects an error. The selection is empty, so
 * SelectedObjects.Count renders 0 and the loop writes "x" twice, giving "<p class="n">0</p>xx".
 */
using System;
using System.IO;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Xunit;

namespace SybeNix.Tests.Runtime.DynamicScripting
{
    public class RenderInterpreterTests
    {
        private sealed class Selection : IRenderScopeContextProvider
        {
            public object[] SelectedObjectTypes => new object[0];

            public DBObjectBaseCollection SelectedObjects { get; } = new DBObjectBaseCollection();
        }

        [Fact]
        public void A_template_writes_its_text_expressions_and_code_and_a_broken_one_names_its_error()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), "sybenix-template-" + Guid.NewGuid().ToString("N") + ".html"));
            try
            {
                File.WriteAllText(file.FullName, "<p class=\"n\"><%= SelectedObjects.Count %></p><% for (var i = 0; i < 2; i++) { %>x<% } %>");
                Assert.Equal("<p class=\"n\">0</p>xx", RenderInterpreter.QuickRender(null, file, new Selection(), null));

                File.WriteAllText(file.FullName, "<%= Missing %>");
                // Moving the write time forward marks the file as changed since the first render,
                // even when both writes fall in the same clock tick.
                file.LastWriteTimeUtc = DateTime.UtcNow.AddMinutes(1);
                // A template that does not compile raises InvalidOperationException, and the
                // message says that it does not compile.
                Assert.Contains("does not compile", Assert.Throws<InvalidOperationException>(() => RenderInterpreter.QuickRender(null, file, new Selection(), null)).Message);
            }
            finally
            {
                file.Delete();
            }
        }
    }
}
