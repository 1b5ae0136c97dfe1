using System;
using System.Drawing;
using System.Windows.Forms;

namespace SybeNix.Main.Helper
{
    /// <summary>
    /// A clicked link of a rich text box, split into its visible text and the URL it stands for,
    /// with the place of the click in the control's client coordinates.
    /// </summary>
    public class LinkClickedExEventArgs : EventArgs
    {
        public LinkClickedExEventArgs(LinkClickedEventArgs originalArgs, string linkText, string linkUrl, Point location)
        {
            OriginalArgs = originalArgs;
            LinkText = linkText;
            LinkUrl = linkUrl;
            Location = location;
        }

        public LinkClickedEventArgs OriginalArgs { get; }

        public string LinkText { get; }

        public string LinkUrl { get; }

        public Point Location { get; }
    }
}
