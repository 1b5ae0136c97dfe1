namespace SybeNix.LegacyUi
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// An item of an ImageComboBox: its text, in its own colour where set, after the image of its
    /// key or index in the box's image list.
    /// </summary>
    public class ImageComboBoxItem
    {
        public string Text { get; set; }

        public object Tag { get; set; }

        public Color ForeColor { get; set; } = Color.Empty;

        public int ImageIndex { get; set; } = -1;

        public string ImageKey { get; set; }

        public Image GetImage(ImageList imageList)
        {
            if (imageList == null)
                return null;
            if (!string.IsNullOrEmpty(ImageKey))
                return imageList.Images[ImageKey];
            return ImageIndex >= 0 && ImageIndex < imageList.Images.Count ? imageList.Images[ImageIndex] : null;
        }

        public override string ToString() => Text ?? string.Empty;
    }
}
