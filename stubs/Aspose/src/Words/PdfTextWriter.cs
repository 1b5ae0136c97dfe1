// Part of the Aspose.Words stand-in, for PDF output: writes lines of text as a plain PDF (Helvetica, A4, wrapped and paged).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
    internal static class PdfTextWriter
    {
        private const int CharactersPerLine = 95;
        private const int LinesPerPage = 64;

        /// <summary>
        /// Characters outside code page 1252 are lost or replaced, wrapping counts characters
        /// instead of measuring text, and no tables, images or styles are drawn, unlike
        /// Aspose.Words' laid-out PDF output.
        /// </summary>
        public static void Write(string fileName, IEnumerable<string> lines)
        {
            var wrapped = lines.SelectMany(wrap).ToList();
            var pages = new List<List<string>>();
            for (var i = 0; i == 0 || i < wrapped.Count; i += LinesPerPage)
                pages.Add(wrapped.Skip(i).Take(LinesPerPage).ToList());

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content per page.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (var i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                foreach (var line in pages[i])
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            using (var stream = File.Create(fileName))
            {
                var offsets = new List<long>();
                writeText(stream, "%PDF-1.4\n");
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    writeText(stream, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                var xref = stream.Position;
                writeText(stream, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n")));
                writeText(stream, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        private static Encoding latin1 => Encoding.GetEncoding(1252);

        private static void writeText(Stream stream, string text)
        {
            var bytes = latin1.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static IEnumerable<string> wrap(string line)
        {
            line = line ?? string.Empty;
            do
            {
                var length = line.Length <= CharactersPerLine ? line.Length : line.LastIndexOf(' ', CharactersPerLine) is var space && space > 0 ? space : CharactersPerLine;
                yield return line.Substring(0, length);
                line = line.Substring(length).TrimStart();
            }
            while (line.Length > 0);
        }
    }
}
