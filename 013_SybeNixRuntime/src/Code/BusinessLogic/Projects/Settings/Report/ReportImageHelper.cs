/*
 * Decodes a Base64 string into an image for reports.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Report
{
    using System;
    using System.Drawing;
    using System.IO;

    public static class ReportImageHelper
    {
        public static Image GetImageFromBase64(string base64)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                // Image.FromStream needs its stream for the image's whole life, so the image is
                // copied into a new Bitmap before the stream is disposed. Invalid Base64 throws a
                // FormatException.
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
