namespace SybeNix.LegacyUi
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A drop-down list of ImageComboBoxItems, each drawn with its image and colour.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ImageComboBox(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        [DefaultValue(null)]
        public ImageList ImageList { get; set; }

        [Browsable(false)]
        public new ImageComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as ImageComboBoxItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>
        /// The tag of the selected item; setting it selects the first item with that tag.
        /// </summary>
        [Browsable(false)]
        public object SelectedTag
        {
            get { return SelectedItem?.Tag; }
            set { SelectedItem = Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Tag, value)); }
        }

        /// <summary>
        /// The text of the selected item; setting it selects the first item with that text.
        /// </summary>
        [Browsable(false)]
        public string ControlValue
        {
            get { return SelectedItem?.Text ?? string.Empty; }
            set { SelectedItem = Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => i.Text == value); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && Items[e.Index] is ImageComboBoxItem item)
            {
                var left = e.Bounds.Left;
                if (ImageList != null)
                {
                    var image = item.GetImage(ImageList);
                    if (image != null)
                        e.Graphics.DrawImage(image, left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
                    left += e.Bounds.Height + 2;
                }

                var color = item.ForeColor.IsEmpty || (e.State & DrawItemState.Selected) != 0 ? e.ForeColor : item.ForeColor;
                TextRenderer.DrawText(e.Graphics, item.Text, e.Font, new Rectangle(left, e.Bounds.Top, e.Bounds.Right - left, e.Bounds.Height),
                    color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }
    }
}
