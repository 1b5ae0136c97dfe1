// Stand-in for DevExpress Utils: super tool tips and the tool tip controller.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public class BaseToolTipItem {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem {
    }

    public class ToolTipTitleItem : BaseToolTipItem {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem {
    }

    public class SuperToolTip {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public int MaxWidth { get; set; }
        public override string ToString() => string.Join("\n", Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    /// <summary>Shows tool tips through a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component {
        readonly ToolTip toolTip = new ToolTip();

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }
        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public bool AllowHtmlText { get; set; }

        public void SetToolTip(Control control, string text) => toolTip.SetToolTip(control, text);
        /// <summary>
        /// These three bodies are empty, so the title, the icon type and the HTML setting are
        /// dropped and AllowHtmlText has no effect; DevExpress's ToolTipController keeps them for
        /// each control and shows them in the tip.
        /// </summary>
        public void SetTitle(Control control, string title) { }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }

        protected override void Dispose(bool disposing) {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
