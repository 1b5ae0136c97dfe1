// Part of the Aspose.Words stand-in, for its fields: finds MERGEFIELD fields, turning Word's complex fields into simple ones, and replaces a field by text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using OxmlParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace Aspose.Words
{
    internal static class MergeFields
    {
        /// <summary>
        /// Switches after the name, such as \b and \f, are ignored, so no text is added before or
        /// after the value as Aspose.Words would do.
        /// </summary>
        private static readonly Regex NamePattern = new Regex(@"^\s*MERGEFIELD\s+(?:""([^""]*)""|(\S+))", RegexOptions.IgnoreCase);

        public static string NameOf(SimpleField field)
        {
            var match = NamePattern.Match(field.Instruction?.Value ?? string.Empty);
            return match.Success ? match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value : null;
        }

        public static IEnumerable<SimpleField> In(IEnumerable<OpenXmlElement> roots)
        {
            return roots.SelectMany(root => root is SimpleField field ? new[] { field } : root.Descendants<SimpleField>())
                .Where(field => NameOf(field) != null)
                .ToList();
        }

        public static SimpleField Find(IEnumerable<OpenXmlElement> roots, string name)
        {
            return In(roots).FirstOrDefault(field => string.Equals(NameOf(field), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A field written as begin, instruction, separator, result and end runs within one paragraph
        /// becomes one simple field holding its result runs.
        /// </summary>
        public static void Simplify(Body body)
        {
            foreach (var paragraph in body.Descendants<OxmlParagraph>().ToList())
            {
                var runs = paragraph.Elements<Run>().ToList();
                for (var i = 0; i < runs.Count; i++)
                {
                    if (runs[i].GetFirstChild<FieldChar>()?.FieldCharType?.Value != FieldCharValues.Begin)
                        continue;
                    var end = runs.FindIndex(i + 1, run => run.GetFirstChild<FieldChar>()?.FieldCharType?.Value == FieldCharValues.End);
                    if (end < 0 || runs.Skip(i + 1).Take(end - i - 1).Any(run => run.GetFirstChild<FieldChar>()?.FieldCharType?.Value == FieldCharValues.Begin))
                        continue;
                    var part = runs.GetRange(i, end - i + 1);
                    if (part.Any(run => run.Parent != paragraph))
                        continue;
                    var separator = part.FindIndex(run => run.GetFirstChild<FieldChar>()?.FieldCharType?.Value == FieldCharValues.Separate);
                    var field = new SimpleField { Instruction = string.Concat(part.SelectMany(run => run.Elements<FieldCode>()).Select(code => code.Text)) };
                    if (separator > 0)
                        field.Append(part.Skip(separator + 1).Take(part.Count - separator - 2).Select(run => run.CloneNode(true)));
                    part[0].InsertBeforeSelf(field);
                    part.ForEach(run => run.Remove());
                    i = end;
                }
            }
        }

        /// <summary>
        /// Puts text with the field's formatting where the field was; line breaks stay line breaks.
        /// </summary>
        public static Run Replace(OpenXmlElement field, string text)
        {
            var run = new Run();
            var properties = field.Descendants<RunProperties>().FirstOrDefault();
            if (properties != null)
                run.Append(properties.CloneNode(true));
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            for (var i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                    run.Append(new Break());
                run.Append(new Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            field.InsertBeforeSelf(run);
            field.Remove();
            return run;
        }
    }
}
