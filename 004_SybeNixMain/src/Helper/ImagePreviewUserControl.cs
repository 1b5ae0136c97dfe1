using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// Shows an image scaled to fit, or a message where a chosen file can't be shown.
    /// </summary>
    public class ImagePreviewUserControl : ExtendedUserControlBase
    {
        private readonly PictureBox _pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label _messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Visible = false };

        public ImagePreviewUserControl()
        {
            Controls.Add(_pictureBox);
            Controls.Add(_messageLabel);
        }

        /// <summary>
        /// The image shown; null where none is shown or the chosen file could not be read.
        /// </summary>
        [DefaultValue(null)]
        public Image Image
        {
            get { return _pictureBox.Image; }
            set { DisplayImage(value); }
        }

        public void DisplayImage(Image image)
        {
            _messageLabel.Visible = false;
            _pictureBox.Image = image;
        }

        public void DisplayFile(FileInfo file)
        {
            if (!file.Exists)
            {
                showMessage(Resources.SR_ImagePreviewUserControl_DisplayFile_ImageFileNotFound);
                return;
            }

            try
            {
                // A copy, so that the file is not held open while the image is shown.
                using (var loaded = Image.FromFile(file.FullName))
                {
                    DisplayImage(new Bitmap(loaded));
                }
            }
            catch (Exception x) when (x is OutOfMemoryException || x is ArgumentException || x is IOException)
            {
                // GDI+ reports a file that holds no image it knows as out of memory.
                showMessage(Resources.SR_ImagePreviewUserControl_ShowError_CannotBeDisplayed);
            }
        }

        private void showMessage(string text)
        {
            _pictureBox.Image = null;
            _messageLabel.Text = text;
            _messageLabel.Visible = true;
            _messageLabel.BringToFront();
        }
    }
}
