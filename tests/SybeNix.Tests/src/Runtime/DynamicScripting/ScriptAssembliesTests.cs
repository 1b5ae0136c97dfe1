/*
 * Renders a template, then removes the temporary script assemblies that several instances share,
 * as another instance's cleanup would. It then renders a changed template and expects the new
 * output, "b2", which shows that compiling still works once those assemblies are gone.
 */
using System;
using System.IO;
using SybeNix.DynamicScripting.Code.Core;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Xunit;

namespace SybeNix.Tests.Runtime.DynamicScripting
{
    public class ScriptAssembliesTests
    {
        private sealed class Selection : IRenderScopeContextProvider
        {
            public object[] SelectedObjectTypes => new object[0];

            public DBObjectBaseCollection SelectedObjects { get; } = new DBObjectBaseCollection();
        }

        [Fact]
        public void Templates_still_compile_after_another_instance_cleaned_up_the_shared_script_assemblies()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), "sybenix-template-" + Guid.NewGuid().ToString("N") + ".html"));
            try
            {
                File.WriteAllText(file.FullName, "a<%= 1 %>");
                Assert.Equal("a1", RenderInterpreter.QuickRender(null, file, new Selection(), null));

                // The cleanup runs between two renders, so the second render has to compile
                // without anything the first one left behind.
                BaseInterpreter.CleanupPreviousTemporaryAssemblies();
                File.WriteAllText(file.FullName, "b<%= 2 %>");
                // The later write time makes the second render treat the file as changed and not
                // reuse the output of the first.
                file.LastWriteTimeUtc = DateTime.UtcNow.AddMinutes(1);
                Assert.Equal("b2", RenderInterpreter.QuickRender(null, file, new Selection(), null));
            }
            finally
            {
                file.Delete();
            }
        }
    }
}
