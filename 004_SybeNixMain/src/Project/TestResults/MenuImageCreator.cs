/*
 * Turns color text into a 16-pixel menu icon with a centered colored square. MakeColor parses the
 * text via getColor and returns null for missing, empty or transparent colors. Otherwise it serves
 * a bitmap from a static cache, drawing it with createImage on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SybeNix.Main.Project.TestResults {
    internal class MenuImageCreator {
        /// <summary>
        /// Entries are only added, so each distinct color keeps one bitmap for the process
        /// lifetime.
        /// </summary>
        private static readonly Dictionary<Color, Image> PercentageImages =
            new Dictionary<Color, Image>();

        private const int ImageSize = 16;
        private const int ColorSize = 8;

        public static Image MakeColor(object html) {
            var color = getColor(html);
            if (!color.HasValue || (color == Color.Empty || color == Color.Transparent))
                return null;

            Image image;
            if (PercentageImages.TryGetValue(color.Value, out image))
                return image;

            image = createImage(color.Value);

            PercentageImages[color.Value] = image;

            return image;
        }

        private static Image createImage(Color color) {
            var image = new Bitmap(ImageSize, ImageSize, PixelFormat.Format32bppArgb);

            if (color != Color.Transparent) {
                using (var g = Graphics.FromImage(image)) {
                    using (var brush = new SolidBrush(color)) {
                        // The offset is 16/2 - 8/2 = 4, so the square covers pixels 4 to 11 and
                        // leaves a 4-pixel transparent margin on each side.
                        g.FillRectangle(brush, new Rectangle(ImageSize/2 - ColorSize/2, ImageSize/2 - ColorSize/2, ColorSize, ColorSize));
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                    }
                }
            }

            return image;
        }

        private static Color? getColor(object html) {

            // Any non-string object fails the as-cast and is treated like blank text.
            if (html == null  || string.IsNullOrWhiteSpace(html as string))
                return null;

            // Strips any leading '#' and adds exactly one to hex values, so "ff0000" and "#ff0000" resolve to
            // the same colour; named colours are passed through without a '#'.
            var value = ((string)html).TrimStart('#');
            return ColorTranslator.FromHtml(value.All(Uri.IsHexDigit) ? "#" + value : value);
        }
    }
}
