namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.WordDocumentPreparation
{
    using System.Linq;
    using System.Text.RegularExpressions;
    using Aspose.Words;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Prepares a Word document for the import of its chapters: paragraphs that are numbered by
    /// hand like headings ("2.1 Login") become headings of the level their number gives, so that
    /// reading the structure finds them. The document is saved in place.
    /// </summary>
    public class WordDocumentPreparationController
    {
        private const int MaximumHeadingLength = 150;
        private static readonly Regex NumberedHeading = new Regex(@"^(\d{1,3}(?:\.\d{1,3}){0,8})\.?\s+\S");

        private readonly Cancelable _cancelable;

        public WordDocumentPreparationController(Project project, Cancelable cancelable)
        {
            _cancelable = cancelable;
        }

        public WordDocumentPreparationResult Prepare(WordDocumentPreparationInformation information)
        {
            var result = new WordDocumentPreparationResult();
            var document = new Document(information.WordDocumentFilePath);

            foreach (var paragraph in document.GetChildNodes(NodeType.Paragraph, true).Cast<Paragraph>())
            {
                CancelHelper.CheckThrowCancel(_cancelable);

                var text = paragraph.GetText().Trim();
                var match = NumberedHeading.Match(text);
                if (paragraph.ParagraphFormat.IsHeading || !match.Success || text.Length > MaximumHeadingLength)
                {
                    continue;
                }

                paragraph.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1 + match.Groups[1].Value.Split('.').Length - 1;
                result.ProcessedItemCount++;
            }

            if (result.ProcessedItemCount > 0)
            {
                document.Save(information.WordDocumentFilePath);
            }

            return result;
        }
    }
}
