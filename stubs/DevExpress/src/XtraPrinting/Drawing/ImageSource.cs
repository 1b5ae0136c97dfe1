// Stand-in for DevExpress XtraPrinting.Drawing: an image given as an image or as resource text (base64).
using System;
using System.Drawing;
using System.IO;

namespace DevExpress.XtraPrinting.Drawing {
    public class ImageSource {
        public ImageSource(Image image) { Image = image; }

        /// <summary>An image kept as text: its bytes in base64.</summary>
        public ImageSource(string kind, string data) {
            if (string.IsNullOrEmpty(data)) return;
            try { Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(data))); } catch (Exception ex) when (ex is FormatException || ex is ArgumentException) { }
        }

        public Image Image { get; }
    }
}
