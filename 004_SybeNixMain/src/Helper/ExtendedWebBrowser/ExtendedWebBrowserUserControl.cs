/*
 * Hosts an ExtendedWebBrowserControl that fills the whole control, and passes printing, border and
 * UI refresh through to it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// The web browser as a control to place on forms, with an optional border.
    /// </summary>
    public class ExtendedWebBrowserUserControl : XtraUserControl
    {
        public ExtendedWebBrowserUserControl()
        {
            WebBrowser = new ExtendedWebBrowserControl { Dock = DockStyle.Fill };
            Controls.Add(WebBrowser);
        }

        /// <summary>
        /// The browser is created once in the constructor, so the designer neither shows nor
        /// serializes it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExtendedWebBrowserControl WebBrowser { get; }

        [DefaultValue(true)]
        public bool AllowPrint
        {
            get => WebBrowser.AllowPrint;
            set => WebBrowser.AllowPrint = value;
        }

        [DefaultValue(false)]
        public bool ShowBorder
        {
            // Any border style other than None reads as shown; setting true always picks
            // FixedSingle.
            get => BorderStyle != BorderStyle.None;
            set => BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        public void UpdateUI() => WebBrowser.UpdateUI();
    }
}
