namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordExporting
{
    using System;
    using Aspose.Words;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Writes a requirement document, or one chapter, with all chapters below it into a Word
    /// document: each chapter a heading of its depth followed by its description, so that the
    /// Word import reads the same chapters back.
    /// </summary>
    public class RequirementsWordExportController
    {
        private readonly Cancelable _cancelable;

        public RequirementsWordExportController(Cancelable cancelable)
        {
            _cancelable = cancelable;
        }

        /// <summary>
        /// A chapter is exported with its sub chapters, starting at heading 1; else the whole
        /// document. Returns the number of chapters written.
        /// </summary>
        public int Export(ReqDocument document, ReqChapter chapter, string wordDocumentFilePath)
        {
            var wordDocument = new Document();
            var builder = new DocumentBuilder(wordDocument);
            var count = 0;

            if (chapter != null)
            {
                writeChapter(builder, chapter, 1, ref count);
            }
            else
            {
                foreach (var child in document.ChildChapters)
                {
                    writeChapter(builder, child, 1, ref count);
                }
            }

            wordDocument.Save(wordDocumentFilePath);
            return count;
        }

        private void writeChapter(DocumentBuilder builder, ReqChapter chapter, int level, ref int count)
        {
            CancelHelper.CheckThrowCancel(_cancelable, chapter.Title);

            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1 + Math.Min(level, 9) - 1;
            builder.Writeln(chapter.Title);
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.Normal;
            if (!string.IsNullOrEmpty(chapter.Description))
            {
                builder.InsertHtml(chapter.Description);
            }

            count++;
            foreach (var child in chapter.ChildChapters)
            {
                writeChapter(builder, child, level + 1, ref count);
            }
        }
    }
}
