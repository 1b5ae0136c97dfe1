using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SybeNix.Main.Helper.ExtendedControl
{
    /// <summary>
    /// A rich text box with links of its own: a link shows its text, and a click on it raises
    /// LinkClicked with "text#hyperlink", so that the control can carry a target that is not shown.
    /// </summary>
    public class ExtendedRichTextBox : RichTextBox
    {
        private readonly List<Link> _links = new List<Link>();

        public void InsertLink(string text, string hyperlink, int position)
        {
            Select(position, 0);
            SelectedText = text;
            foreach (var link in _links.Where(l => l.Start >= position))
            {
                link.Start += text.Length;
            }
            _links.Add(new Link { Start = position, Length = text.Length, LinkText = text + "#" + hyperlink });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var index = GetCharIndexFromPosition(e.Location);
            var link = _links.FirstOrDefault(l => index >= l.Start && index < l.Start + l.Length);
            if (link != null)
            {
                OnLinkClicked(new LinkClickedEventArgs(link.LinkText));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (TextLength == 0)
            {
                _links.Clear();
            }
            base.OnTextChanged(e);
        }

        private sealed class Link
        {
            public int Start;
            public int Length;
            public string LinkText;
        }
    }
}
