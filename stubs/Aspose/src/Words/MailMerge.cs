// Stand-in for Aspose.Words.MailMerge: fills a document's MERGEFIELD fields from table rows, repeating the document or its TableStart/TableEnd regions per row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Aspose.Words.Reporting;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    public class MailMerge
    {
        private readonly Document _document;
        private readonly HashSet<OxmlParagraph> _mergedParagraphs = new HashSet<OxmlParagraph>();

        internal MailMerge(Document document)
        {
            _document = document;
        }

        public IFieldMergingCallback FieldMergingCallback { get; set; }

        public MailMergeCleanupOptions CleanupOptions { get; set; }

        /// <summary>
        /// The first row fills the document; each further row adds a page with a filled copy of it.
        /// </summary>
        public void Execute(DataTable table)
        {
            var body = _document.Body;
            MergeFields.Simplify(body);
            var template = body.ChildElements.Where(element => !(element is SectionProperties)).ToList();
            var copies = new List<List<OpenXmlElement>> { template };
            for (var i = 1; i < table.Rows.Count; i++)
            {
                _document.InsertBeforeSectionEnd(new OxmlParagraph(new Run(new Break { Type = BreakValues.Page })));
                var copy = template.Select(element => element.CloneNode(true)).ToList();
                copy.ForEach(_document.InsertBeforeSectionEnd);
                copies.Add(copy);
            }
            for (var i = 0; i < table.Rows.Count; i++)
                mergeFields(copies[i], table.Rows[i]);
            cleanup();
        }

        /// <summary>
        /// Repeats the part between the fields TableStart:Name and TableEnd:Name (Name being the table's
        /// name) once per row, or the table row that holds both.
        /// </summary>
        public void ExecuteWithRegions(DataTable table)
        {
            var body = _document.Body;
            MergeFields.Simplify(body);
            SimpleField start;
            while ((start = MergeFields.Find(new[] { body }, "TableStart:" + table.TableName)) != null)
            {
                var end = MergeFields.In(new[] { body }).SkipWhile(field => field != start)
                    .FirstOrDefault(field => string.Equals(MergeFields.NameOf(field), "TableEnd:" + table.TableName, StringComparison.OrdinalIgnoreCase));
                if (end == null)
                    throw new InvalidOperationException("Mail merge region '" + table.TableName + "' has no end.");

                var region = regionBetween(start, end);
                foreach (DataRow row in table.Rows)
                {
                    var copy = region.Select(element => element.CloneNode(true)).ToList();
                    copy.ForEach(element => region[0].InsertBeforeSelf(element));
                    foreach (var field in MergeFields.In(copy).Where(field => isRegionMark(field, table.TableName)))
                        _mergedParagraphs.Add(MergeFields.Replace(field, string.Empty).Ancestors<OxmlParagraph>().FirstOrDefault());
                    mergeFields(copy, row);
                }
                region.ForEach(element => element.Remove());
            }
            cleanup();
        }

        private static bool isRegionMark(SimpleField field, string tableName)
        {
            var name = MergeFields.NameOf(field);
            return string.Equals(name, "TableStart:" + tableName, StringComparison.OrdinalIgnoreCase) || string.Equals(name, "TableEnd:" + tableName, StringComparison.OrdinalIgnoreCase);
        }

        private static List<OpenXmlElement> regionBetween(OpenXmlElement start, OpenXmlElement end)
        {
            var startRow = start.Ancestors<TableRow>().FirstOrDefault();
            if (startRow != null && startRow == end.Ancestors<TableRow>().FirstOrDefault())
                return new List<OpenXmlElement> { startRow };

            var endChain = new HashSet<OpenXmlElement>(end.Ancestors());
            var first = start;
            while (!endChain.Contains(first.Parent))
                first = first.Parent;
            var last = end;
            while (last.Parent != first.Parent)
                last = last.Parent;

            var region = new List<OpenXmlElement> { first };
            for (var element = first; element != last;)
                region.Add(element = element.NextSibling());
            return region;
        }

        private void mergeFields(IEnumerable<OpenXmlElement> roots, DataRow row)
        {
            foreach (var field in MergeFields.In(roots))
            {
                if (field.Parent == null)
                    continue;
                var name = MergeFields.NameOf(field);
                var column = row.Table.Columns[name];
                var value = column == null ? null : row[column];
                var paragraph = field.Ancestors<OxmlParagraph>().FirstOrDefault();
                if (name.StartsWith("Image:", StringComparison.OrdinalIgnoreCase))
                {
                    // The image a handler sets on its arguments is never read back; the field just
                    // becomes empty text, whereas Aspose.Words inserts that image.
                    FieldMergingCallback?.ImageFieldMerging(new ImageFieldMergingArgs(_document, name, value));
                    if (field.Parent != null)
                        MergeFields.Replace(field, string.Empty);
                    _mergedParagraphs.Add(paragraph);
                    continue;
                }

                var args = new FieldMergingArgs(_document, name, value);
                FieldMergingCallback?.FieldMerging(args);
                var text = args.Text ?? (column == null ? null : Convert.ToString(value));
                if (field.Parent != null && text != null)
                    MergeFields.Replace(field, text);
                if (field.Parent == null)
                    _mergedParagraphs.Add(paragraph);
            }
        }

        private void cleanup()
        {
            // Only RemoveEmptyParagraphs is acted on; flags such as RemoveUnusedFields,
            // RemoveUnusedRegions and RemoveContainingFields have no effect here, unlike
            // Aspose.Words.
            if ((CleanupOptions & MailMergeCleanupOptions.RemoveEmptyParagraphs) != 0)
            {
                foreach (var paragraph in _mergedParagraphs.Where(p => p?.Parent != null && Document.TextOf(p).Trim().Length == 0 && !p.Descendants<Drawing>().Any()))
                {
                    if (paragraph.Parent is TableCell cell && cell.Elements<OxmlParagraph>().Count() == 1)
                        continue;
                    paragraph.Remove();
                }
            }
            _mergedParagraphs.Clear();
        }
    }
}
