/*
 * Loads, measures, names and saves images with System.Drawing, working only from file paths and
 * Image objects. LoadImage detaches the picture from its file, GetImageDimensions reads just the
 * size, and SaveImage picks the encoder from the path's extension. The methods share no state.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static class ImageHelper
    {
        /// <summary>
        /// The image read into memory, so the file is not kept open or locked.
        /// </summary>
        public static Image LoadImage(string filePath)
        {
            // The whole file is read first, so its handle is closed before decoding starts.
            using (var stream = new MemoryStream(File.ReadAllBytes(filePath)))
            using (var image = Image.FromStream(stream))
            {
                // GDI+ needs the source stream for as long as an image made from it lives; the
                // copy lets both usings dispose the stream and the decoded image.
                return new Bitmap(image);
            }
        }

        public static Size GetImageDimensions(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            using (var image = Image.FromStream(stream, false, false))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// ".jpg" for JPEG images, ".gif" for GIF images, else ".png".
        /// </summary>
        public static string SuggestFileExtension(Image image)
        {
            if (image.RawFormat.Equals(ImageFormat.Jpeg)) return ".jpg";
            if (image.RawFormat.Equals(ImageFormat.Gif)) return ".gif";
            return ".png";
        }

        /// <summary>
        /// Saves in the format the file extension names; jpegQuality 1 to 100 sets the JPEG
        /// quality, 0 keeps the default.
        /// </summary>
        public static void SaveImage(Image image, string filePath, long jpegQuality)
        {
            // Lower-casing makes "photo.JPEG" match ".jpeg"; a path without an extension gives an
            // empty string and is saved as PNG.
            switch (Path.GetExtension(filePath).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    var codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    // With no JPEG encoder or a quality of 0, GDI+'s default JPEG quality is used.
                    if (codec == null || jpegQuality <= 0)
                    {
                        image.Save(filePath, ImageFormat.Jpeg);
                        return;
                    }
                    using (var parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
                        image.Save(filePath, codec, parameters);
                    }
                    return;
                case ".gif":
                    image.Save(filePath, ImageFormat.Gif);
                    return;
                case ".bmp":
                    image.Save(filePath, ImageFormat.Bmp);
                    return;
                default:
                    image.Save(filePath, ImageFormat.Png);
                    return;
            }
        }
    }
}
