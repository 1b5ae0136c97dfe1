/*
 * Parses the Word file into headings, picks the target document, then walks the chosen headings in
 * document order and turns each one into a chapter. A dictionary from parsed heading to created or
 * reused chapter lets each later heading find its parent chapter, so the walk must keep that
 * order. Each chapter is stored as it is made. Failures other than cancellation are counted and
 * skipped, heading numbers are recalculated once at the end, and the result counts imported,
 * replaced, skipped and failed chapters.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.WordImporting.StructureParsing;
    using SybeNix.Runtime.Code.ThreadPooling;
    using ZetaAsync;

    /// <summary>
    /// Imports the chosen headings of a Word document as requirement chapters, each with the text
    /// below its heading. A heading goes below the nearest imported heading above it.
    /// </summary>
    public class RequirementsWordImportController
    {
        private readonly Project _project;
        private readonly Cancelable _cancelable;

        public RequirementsWordImportController(Project project, Cancelable cancelable)
        {
            _project = project;
            _cancelable = cancelable;
        }

        public WordImportResult Import(WordImportInformation information)
        {
            // The whole file is parsed before anything is written, so a cancel or read error here
            // leaves the project unchanged.
            var structure = WordStructureParser.Parse(_cancelable, information.WordDocumentFilePath);
            var manager = _project.RequirementsManager;
            // The target is chosen in this order: the given chapter's document, then the given
            // document, then a new document. An ID of 0 or below means none was given, and an ID
            // that finds nothing falls through the same way.
            var rootChapter = information.ReqChapterID > 0 ? manager.GetChapterByID(information.ReqChapterID) : null;
            var document = rootChapter?.Document ??
                (information.ReqDocumentID > 0 ? manager.GetReqDocumentByID(information.ReqDocumentID) : null) ??
                createDocument(information);

            var result = new WordImportResult { Document = document };
            var chapters = new Dictionary<WordStructureItem, ReqChapter>();
            // The uniques are the parser's paragraph indexes of the chosen headings.
            var uniques = new HashSet<int>(information.ChapterHeadlineUniquesToImport);

            foreach (var item in structure.Items.Where(i => uniques.Contains(i.Unique)))
            {
                CancelHelper.CheckThrowCancel(_cancelable, item.Name);

                var parentItem = item.ParentItem;
                // Climbs past headings that were not chosen or that failed. With H1 "A" not chosen
                // and H2 "B" chosen, B goes directly below rootChapter, or onto the document's top
                // level when rootChapter is null.
                while (parentItem != null && !chapters.ContainsKey(parentItem))
                {
                    parentItem = parentItem.ParentItem;
                }

                var parent = parentItem != null ? chapters[parentItem] : rootChapter;
                try
                {
                    var chapter = importChapter(information, item, document, parent, result);
                    if (chapter != null)
                    {
                        chapters[item] = chapter;
                    }
                }
                catch (Exception x) when (!(x is OperationCanceledException))
                {
                    LogCentral.Current.Warn(x, "Could not import the chapter '{0}' from a Word document.", item.Name);
                    result.ImportErrorCount++;
                }
            }

            // Numbers are recalculated once, after all chapters are stored.
            document.RecalculateHeadingNumbers(AsynchronousMode.Synchronous, null);
            return result;
        }

        /// <summary>
        /// The new document is stored at once, placed after its siblings, so chapters can be
        /// attached to it.
        /// </summary>
        private ReqDocument createDocument(WordImportInformation information)
        {
            var document = _project.RequirementsManager.CreateNewReqDocument();
            document.Title = Path.GetFileNameWithoutExtension(information.WordDocumentFilePath);
            document.FolderID = information.ReqFolderID;
            document.OrderPosition = nextOrderPosition(document.SiblingOrderPositionItems);
            document.Store();
            return document;
        }

        /// <summary>
        /// The chapter that the item's sub-headings go below: the imported one, or the existing one
        /// of the same title that was overwritten or skipped.
        /// </summary>
        private ReqChapter importChapter(WordImportInformation information, WordStructureItem item, ReqDocument document, ReqChapter parent, WordImportResult result)
        {
            // Null prefix and suffix count as empty, and the full title is what existing chapters
            // are matched against.
            var title = (information.ChapterNamePrefix ?? string.Empty) + item.Name + (information.ChapterNameSuffix ?? string.Empty);
            var siblings = parent != null ? parent.ChildChapters : document.ChildChapters;
            // Only siblings under the same parent are searched, ignoring case in the current
            // culture; with IgnoreExisting every heading becomes a new chapter even when a chapter
            // with the same title exists.
            var existing = information.ExistingChapterHandling == ExistingChapterHandling.IgnoreExisting
                ? null
                : siblings.FirstOrDefault(c => string.Equals(c.Title, title, StringComparison.CurrentCultureIgnoreCase));

            // A skipped chapter is returned unchanged so the heading's sub-headings still go below
            // it.
            if (existing != null && information.ExistingChapterHandling == ExistingChapterHandling.SkipExisting)
            {
                result.SkippedCount++;
                return existing;
            }

            // Any other matching chapter is overwritten in place: it keeps its title, position and
            // parent, and only its description and, when given, its review state change.
            var chapter = existing;
            if (chapter == null)
            {
                chapter = _project.RequirementsManager.CreateNewReqChapter();
                chapter.Document = document;
                chapter.ParentChapter = parent;
                chapter.Title = title;
                // Places the new chapter after the siblings found above.
                chapter.OrderPosition = nextOrderPosition(siblings.ToArray());
            }

            chapter.Description = item.Html;
            if (information.InitialReviewState.HasValue)
            {
                chapter.ReviewState = information.InitialReviewState.Value;
            }

            chapter.Store();

            if (existing != null)
            {
                result.ReplacedCount++;
                // The flag stays true once any replaced chapter has chained items.
                result.AreReplacedChaptersInUse |= ChainingManager.GetChainedItems(existing, false, false).Length > 0;
            }
            else
            {
                result.ImportedCount++;
            }

            return chapter;
        }

        private static int nextOrderPosition(IEnumerable<IOrderPosition> siblings)
        {
            // One past the highest sibling position: positions 0, 1 and 4 give 5, and no siblings
            // give -1 + 1 = 0.
            return siblings.Select(sibling => sibling.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
        }
    }
}
