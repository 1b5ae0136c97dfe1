// Stand-in for Aspose.Words.Document: a Word document kept as Office Open XML through DocumentFormat.OpenXml; HTML is loaded as an embedded HTML part, and PDF is written as the document's plain text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    public class Document
    {
        private readonly MemoryStream _stream = new MemoryStream();
        private readonly WordprocessingDocument _package;

        public Document() : this((byte[])null)
        {
        }

        public Document(string fileName) : this(File.ReadAllBytes(fileName))
        {
        }

        public Document(Stream stream) : this(readAll(stream))
        {
        }

        /// <summary>
        /// A zip package is opened as a Word document; any other content is taken as HTML.
        /// </summary>
        private Document(byte[] content)
        {
            // Only a zip signature is checked, so a binary .doc, RTF or plain-text file is
            // embedded as if it were HTML, whereas Aspose.Words detects and reads those formats.
            if (content != null && content.Length > 1 && content[0] == 'P' && content[1] == 'K')
            {
                _stream.Write(content, 0, content.Length);
                _package = WordprocessingDocument.Open(_stream, true);
            }
            else
            {
                _package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
                _package.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body());
                _package.MainDocumentPart.AddNewPart<StyleDefinitionsPart>().Styles = builtInStyles();
                if (content != null && content.Length > 0)
                {
                    // The HTML stays a separate part that Word converts on opening, so its
                    // paragraphs are not in Body and neither GetChildNodes nor merge fields see
                    // them, whereas Aspose.Words imports HTML as real nodes.
                    var part = _package.MainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Html);
                    using (var partStream = part.GetStream(FileMode.Create))
                        partStream.Write(content, 0, content.Length);
                    Body.AppendChild(new AltChunk { Id = _package.MainDocumentPart.GetIdOfPart(part) });
                }
            }
            MailMerge = new MailMerge(this);
        }

        public MailMerge MailMerge { get; }

        internal Body Body => _package.MainDocumentPart.Document.Body;

        internal Styles Styles => _package.MainDocumentPart.StyleDefinitionsPart?.Styles;

        /// <summary>
        /// The paragraphs of the body in document order; deep takes also those in tables and other containers.
        /// </summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            // nodeType is ignored here: paragraphs come back whatever node type is asked for,
            // unlike Aspose.Words.
            var paragraphs = isDeep ? Body.Descendants<OxmlParagraph>() : Body.Elements<OxmlParagraph>();
            return new NodeCollection(paragraphs.Select(p => (Node)new Paragraph(this, p)).ToList());
        }

        /// <summary>
        /// The format follows the file name's extension: ".pdf" gives PDF, anything else a Word document.
        /// </summary>
        public void Save(string fileName)
        {
            // Only .pdf is told apart; .html, .rtf or .txt names still get a Word package, whereas
            // Aspose.Words picks those formats from the extension.
            Save(fileName, string.Equals(Path.GetExtension(fileName), ".pdf", StringComparison.OrdinalIgnoreCase) ? SaveFormat.Pdf : SaveFormat.Docx);
        }

        /// <summary>
        /// Doc and Docx are both written as Office Open XML, which Word opens under either name.
        /// </summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Pdf)
            {
                PdfTextWriter.Write(fileName, textLines());
            }
            else
            {
                using (_package.Clone(fileName))
                {
                }
            }
        }

        internal void InsertBeforeSectionEnd(OpenXmlElement element)
        {
            var sectionProperties = Body.Elements<SectionProperties>().LastOrDefault();
            if (sectionProperties == null)
                Body.AppendChild(element);
            else
                sectionProperties.InsertBeforeSelf(element);
        }

        private IEnumerable<string> textLines()
        {
            foreach (var element in Body.ChildElements)
            {
                if (element is OxmlParagraph paragraph)
                {
                    yield return TextOf(paragraph);
                }
                else if (element is Table table)
                {
                    foreach (var row in table.Descendants<TableRow>())
                        yield return string.Join(" | ", row.Elements<TableCell>().Select(cell => string.Join(" ", cell.Elements<OxmlParagraph>().Select(TextOf))));
                }
                else if (element is AltChunk chunk)
                {
                    using (var reader = new StreamReader(_package.MainDocumentPart.GetPartById(chunk.Id).GetStream(), Encoding.Default, true))
                    {
                        foreach (var line in HtmlText.ToPlainText(reader.ReadToEnd()).Split('\n'))
                            yield return line;
                    }
                }
            }
        }

        internal static string TextOf(OpenXmlElement element)
        {
            return string.Concat(element.Descendants().Select(e => e is Text text ? text.Text : e is Break || e is TabChar ? " " : string.Empty));
        }

        /// <summary>
        /// Normal and the nine headings, as a new Word document has them.
        /// </summary>
        private static Styles builtInStyles()
        {
            var styles = new Styles(new Style(new StyleName { Val = "Normal" }, new PrimaryStyle()) { Type = StyleValues.Paragraph, StyleId = "Normal", Default = true });
            for (var level = 1; level <= 9; level++)
            {
                styles.AppendChild(new Style(
                    new StyleName { Val = "heading " + level },
                    new BasedOn { Val = "Normal" },
                    new NextParagraphStyle { Val = "Normal" },
                    new PrimaryStyle(),
                    new StyleParagraphProperties(new KeepNext(), new SpacingBetweenLines { Before = "240", After = "60" }, new OutlineLevel { Val = level - 1 }),
                    new StyleRunProperties(new Bold(), new FontSize { Val = (Math.Max(22, 36 - 4 * (level - 1))).ToString() }))
                { Type = StyleValues.Paragraph, StyleId = "Heading" + level });
            }
            return styles;
        }

        private static byte[] readAll(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
