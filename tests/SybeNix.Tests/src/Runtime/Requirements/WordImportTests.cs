/*
 * Builds small Word files with the Open XML SDK, runs them through preparation, structure parsing
 * and import, and checks the requirements chapters that result. The first test covers a numbered
 * plain paragraph becoming a heading, partial selection of headings, a name prefix, HTML escaping
 * and the initial review state. The second covers how ExistingChapterHandling treats a chapter
 * whose title already exists in the target document.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using Xunit;

namespace SybeNix.Tests.Runtime.Requirements
{
    public class WordImportTests
    {
        /// <summary>
        /// A null style becomes Normal, and each paragraph gets one run of plain text. Disposing
        /// the package writes it to the file before the path is returned. The file name is always
        /// Specification.docx.
        /// </summary>
        private static string writeDocument(string folder, params (string style, string text)[] paragraphs)
        {
            var path = Path.Combine(folder, "Specification.docx");
            using (var package = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                package.AddMainDocumentPart().Document = new Document(new Body(paragraphs.Select(p => new Paragraph(
                    new ParagraphProperties(new ParagraphStyleId { Val = p.style ?? "Normal" }),
                    new Run(new Text(p.text))))));
            }
            return path;
        }

        [Fact]
        public void A_word_document_is_prepared_read_and_its_chosen_headings_imported_as_chapters()
        {
            using (var folder = new ProjectFolder())
            {
                // 1 Login is a plain Normal paragraph, not a heading, and Preface stands before
                // any heading at all.
                var path = writeDocument(folder.Folder.FullName,
                    ("Normal", "Preface"),
                    ("Normal", "1 Login"),
                    ("Normal", "The user logs in."),
                    ("Heading2", "Passwords"),
                    ("Normal", "At least <8> characters."),
                    ("Heading1", "Sessions"),
                    ("Heading2", "Timeout"),
                    ("Normal", "After 10 minutes."));

                var preparation = new WordDocumentPreparationController(folder.Project, null)
                    .Prepare(new WordDocumentPreparationInformation { WordDocumentFilePath = path });
                // Exactly one paragraph is changed. Afterwards 1 Login is parsed as a top-level
                // heading, so the numbered paragraph is what preparation turned into a heading.
                Assert.Equal(1, preparation.ProcessedItemCount);

                var structure = WordStructureParser.Parse(null, path);
                // The heading name keeps its leading number, as the REQ 1 Login title below shows,
                // so Replace strips it only for this comparison.
                Assert.Equal(new[] { "Login", "Sessions" }, structure.ItemsTree.Select(i => i.Name.Replace("1 ", "")));
                Assert.Equal("Passwords", structure.ItemsTree[0].ChildItems.Single().Name);

                // No target document is given, so the import creates one. Every imported chapter
                // gets the title prefix and the review state set here.
                var information = new WordImportInformation
                {
                    WordDocumentFilePath = path,
                    ChapterNamePrefix = "REQ ",
                    InitialReviewState = ReviewItemState.InReview
                };
                // Headings are chosen by their Unique. Every item except Sessions is chosen:
                // Login, Passwords and Timeout.
                information.ChapterHeadlineUniquesToImport.AddRange(structure.Items.Where(i => i.Name != "Sessions").Select(i => i.Unique));
                var result = new RequirementsWordImportController(folder.Project, null).Import(information);

                Assert.Equal(3, result.ImportedCount);
                var chapters = result.Document.ChildChapters;
                // No title was given, and the expected title matches the file name that
                // writeDocument always uses.
                Assert.Equal("Specification", result.Document.Title);
                // Timeout becomes a top-level chapter because its parent Sessions was not
                // imported. Both titles gain the REQ prefix.
                Assert.Equal(new[] { "REQ 1 Login", "REQ Timeout" }, chapters.Select(c => c.Title));
                var passwords = chapters[0].ChildChapters.Single();
                // The paragraph text is wrapped in a p element, and its angle brackets are escaped
                // rather than read as markup.
                Assert.Equal("<p>At least &lt;8&gt; characters.</p>", passwords.Description);
                Assert.Equal(ReviewItemState.InReview, passwords.ReviewState);
            }
        }

        [Fact]
        public void An_import_into_a_document_overwrites_or_skips_chapters_of_the_same_title()
        {
            using (var folder = new ProjectFolder())
            {
                // One heading titled Login, the same as the chapter stored below, with new text
                // under it.
                var path = writeDocument(folder.Folder.FullName, ("Heading1", "Login"), ("Normal", "New text."));
                var document = folder.Project.RequirementsManager.CreateNewReqDocument();
                document.Store();
                var existing = folder.Project.RequirementsManager.CreateNewReqChapter();
                existing.Document = document;
                existing.Title = "Login";
                existing.Description = "Old text.";
                existing.Store();

                // Imports into the existing document by ReqDocumentID. It selects Unique 0, the
                // only heading in the file.
                WordImportResult import(ExistingChapterHandling handling)
                {
                    var information = new WordImportInformation { WordDocumentFilePath = path, ReqDocumentID = document.ID, ExistingChapterHandling = handling };
                    information.ChapterHeadlineUniquesToImport.Add(0);
                    return new RequirementsWordImportController(folder.Project, null).Import(information);
                }

                // Skipping leaves the stored chapter and its old description untouched.
                Assert.Equal(1, import(ExistingChapterHandling.SkipExisting).SkippedCount);
                Assert.Equal("Old text.", document.ChildChapters.Single().Description);

                var overwritten = import(ExistingChapterHandling.OverwriteExisting);
                // Overwriting replaces the description in place, counts one replacement and
                // reports the chapter as not in use.
                Assert.Equal(1, overwritten.ReplacedCount);
                Assert.False(overwritten.AreReplacedChaptersInUse);
                Assert.Equal("<p>New text.</p>", document.ChildChapters.Single().Description);

                import(ExistingChapterHandling.IgnoreExisting);
                // The IgnoreExisting import on the line above disregards the same-titled chapter
                // and adds a new one beside it, leaving two.
                Assert.Equal(2, document.ChildChapters.Count);
            }
        }
    }
}
