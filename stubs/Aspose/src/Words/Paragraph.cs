// Stand-in for Aspose.Words.Paragraph and ParagraphFormat: a paragraph of the document and its style, read from and written to its Office Open XML paragraph properties and the document's style definitions.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    public class Paragraph : Node
    {
        internal Paragraph(Document document, OxmlParagraph element) : base(document, element)
        {
            ParagraphFormat = new ParagraphFormat(document, element);
        }

        public ParagraphFormat ParagraphFormat { get; }

        public override string GetText()
        {
            return base.GetText() + "\r";
        }
    }

    public class ParagraphFormat
    {
        private static readonly Regex HeadingPattern = new Regex(@"^heading\s*([1-9])$", RegexOptions.IgnoreCase);
        private readonly Document _document;
        private readonly OxmlParagraph _paragraph;

        internal ParagraphFormat(Document document, OxmlParagraph paragraph)
        {
            _document = document;
            _paragraph = paragraph;
        }

        public bool IsHeading => StyleIdentifier >= StyleIdentifier.Heading1 && StyleIdentifier <= StyleIdentifier.Heading9;

        /// <summary>
        /// A heading level comes from the paragraph's own outline level, else from its style (by its
        /// outline level, its name "heading N" or its id "HeadingN", following the styles it is based on).
        /// Setting a heading gives the paragraph that style and outline level.
        /// </summary>
        public StyleIdentifier StyleIdentifier
        {
            get
            {
                var level = _paragraph.ParagraphProperties?.OutlineLevel?.Val?.Value;
                if (level.HasValue && level.Value < 9)
                    return StyleIdentifier.Heading1 + level.Value;
                var styleID = _paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
                return styleID == null ? StyleIdentifier.Normal : styleLevel(styleID, 0);
            }
            set
            {
                var properties = _paragraph.ParagraphProperties ?? _paragraph.PrependChild(new ParagraphProperties());
                if (value >= StyleIdentifier.Heading1 && value <= StyleIdentifier.Heading9)
                {
                    properties.ParagraphStyleId = new ParagraphStyleId { Val = value.ToString() };
                    properties.OutlineLevel = new OutlineLevel { Val = value - StyleIdentifier.Heading1 };
                }
                else
                {
                    properties.ParagraphStyleId = null;
                    properties.OutlineLevel = null;
                }
            }
        }

        private StyleIdentifier styleLevel(string styleID, int depth)
        {
            var style = _document.Styles?.Elements<Style>().FirstOrDefault(s => s.StyleId?.Value == styleID);
            var level = style?.StyleParagraphProperties?.OutlineLevel?.Val?.Value;
            if (level.HasValue && level.Value < 9)
                return StyleIdentifier.Heading1 + level.Value;
            var match = HeadingPattern.Match(style?.StyleName?.Val?.Value ?? styleID);
            if (match.Success)
                return StyleIdentifier.Heading1 + (int.Parse(match.Groups[1].Value) - 1);
            var basedOn = style?.BasedOn?.Val?.Value;
            return basedOn != null && depth < 10 ? styleLevel(basedOn, depth + 1) : StyleIdentifier.User;
        }
    }
}
