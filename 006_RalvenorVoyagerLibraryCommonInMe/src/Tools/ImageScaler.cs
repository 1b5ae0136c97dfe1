using System;
using System.Drawing;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static class ImageScaler
    {
        /// <summary>
        /// A copy of the image that fits into the given size with its proportions kept; images
        /// already small enough are copied at their size. A bound of 0 or less does not limit.
        /// </summary>
        public static Image ReduceSizeProportionally(Image image, int maxWidth, int maxHeight)
        {
            var scaleX = maxWidth > 0 ? (double)maxWidth / image.Width : 1;
            var scaleY = maxHeight > 0 ? (double)maxHeight / image.Height : 1;
            var scale = Math.Min(1, Math.Min(scaleX, scaleY));
            var width = Math.Max(1, (int)Math.Round(image.Width * scale));
            var height = Math.Max(1, (int)Math.Round(image.Height * scale));

            var result = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
