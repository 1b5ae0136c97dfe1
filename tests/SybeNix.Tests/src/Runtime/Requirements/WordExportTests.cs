/*
 * Exports a requirements document with nested chapters to a Word file and parses the file again.
 * The checks are that headings keep their nesting, that descriptions keep their HTML, and that
 * starting the export at one chapter limits it to that chapter's subtree. Each export returns how
 * many chapters it wrote.
 */
using System.IO;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordExporting;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;
using Xunit;

namespace SybeNix.Tests.Runtime.Requirements
{
    public class WordExportTests
    {
        /// <summary>
        /// Like the chapter helper in the other requirements tests, but also stores a description,
        /// which the export writes as body text under the heading.
        /// </summary>
        private static ReqChapter addChapter(Project project, ReqDocument document, ReqChapter parent, string title, string description, int orderPosition)
        {
            var chapter = project.RequirementsManager.CreateNewReqChapter();
            chapter.Document = document;
            chapter.ParentChapter = parent;
            chapter.Title = title;
            chapter.Description = description;
            chapter.OrderPosition = orderPosition;
            chapter.Store();
            return chapter;
        }

        [Fact]
        public void An_exported_document_is_read_back_with_its_chapters_nested_and_described()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Title = "Specification";
                document.Store();
                var login = addChapter(project, document, null, "Login", "<p>The user logs in.</p>", 0);
                addChapter(project, document, login, "Passwords", "<p>At least 8 characters.</p>", 0);
                // Sessions has no description, so the export must handle a heading with no body.
                addChapter(project, document, null, "Sessions", null, 1);
                var path = Path.Combine(folder.Folder.FullName, "Export.docx");

                // Login, Passwords and Sessions make three written chapters.
                Assert.Equal(3, new RequirementsWordExportController(null).Export(document, null, path));
                var structure = WordStructureParser.Parse(null, path);
                // Only the two top-level chapters appear in ItemsTree. Passwords is found below
                // Login.
                Assert.Equal(new[] { "Login", "Sessions" }, structure.ItemsTree.Select(i => i.Name));
                var passwords = structure.ItemsTree[0].ChildItems.Single();
                Assert.Equal("Passwords", passwords.Name);
                // The description comes back with the same HTML it was stored with.
                Assert.Equal("<p>At least 8 characters.</p>", passwords.Html);

                // Starting at Login limits the export to Login and Passwords, so two chapters are
                // written and the file at the same path is replaced.
                Assert.Equal(2, new RequirementsWordExportController(null).Export(document, login, path));
                Assert.Equal("Login", WordStructureParser.Parse(null, path).ItemsTree.Single().Name);
            }
        }
    }
}
