// Stand-in for DevExpress XtraEditors: buttons, labels, panels, group boxes and split containers over their Windows Forms likes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum DropDownArrowStyle { Default, Show, SplitButton, Hide, ShowFocusDarkBorder }

    public class BaseStyleControl : Button {
        public BaseStyleControl() {
            Appearance = new AppearanceObject().BindTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ToolTip, SuperTip and ToolTipController are only stored in this stub; DevExpress shows
        /// them when the pointer rests on the control.
        /// </summary>
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
    }

    public class SimpleButtonImageOptions {
        readonly Button owner;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image { get => owner.Image; set => owner.Image = value; }
        public ImageLocation Location { get; set; }
        public int ImageIndex { get => owner.ImageIndex; set => owner.ImageIndex = value; }
        public ImageList ImageList { get => owner.ImageList; set => owner.ImageList = value; }
        /// <summary>
        /// SvgImage is kept but never drawn, unlike DevExpress, which paints it on the button.
        /// </summary>
        public SvgImage SvgImage { get; set; }
    }

    public class SimpleButton : BaseStyleControl {
        public SimpleButton() {
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public SimpleButtonImageOptions ImageOptions { get; }
        public bool AllowFocus { get => TabStop; set { TabStop = value; SetStyle(ControlStyles.Selectable, value); } }

        public ImageLocation ImageLocation {
            get => ImageOptions.Location;
            set {
                ImageOptions.Location = value;
                switch (value) {
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    // Image locations other than MiddleCenter, MiddleRight and TopCenter all fall
                    // back to an image on the left before the text, while DevExpress places the
                    // image at each named location.
                    default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }
    }

    /// <summary>A button with an arrow on its right that opens its drop-down control (a popup menu); the rest of it clicks, or opens the menu too when nobody handles Click.</summary>
    public class DropDownButton : SimpleButton {
        int clickHandlers;

        public new event EventHandler Click {
            add { clickHandlers++; base.Click += value; }
            remove { clickHandlers--; base.Click -= value; }
        }

        bool onArrow;

        protected override void OnClick(EventArgs e) {
            if (onArrow) return;
            base.OnClick(e);
            if (clickHandlers <= 0) ShowDropDown();
        }

        public IDXDropDownControl DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public event EventHandler ArrowButtonClick;

        const int ArrowWidth = 16;

        public void ShowDropDown() => DropDownControl?.Show(this, new Point(0, Height));

        protected override void OnMouseUp(MouseEventArgs e) {
            var arrow = DropDownArrowStyle != DropDownArrowStyle.Hide && e.Button == MouseButtons.Left && e.X >= Width - ArrowWidth && DropDownControl != null;
            onArrow = arrow;
            base.OnMouseUp(e);
            onArrow = false;
            if (!arrow) return;
            ArrowButtonClick?.Invoke(this, EventArgs.Empty);
            ShowDropDown();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (DropDownArrowStyle == DropDownArrowStyle.Hide || DropDownControl == null) return;
            int x = Width - ArrowWidth / 2 - 2, y = Height / 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }

    public class LabelControlAppearanceObject : AppearanceObject {
        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
    }

    public class LabelControl : Label {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl() {
            Appearance = (LabelControlAppearanceObject)new LabelControlAppearanceObject().BindTo(this);
            AutoSize = true;
        }

        public LabelControlAppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>
        /// AllowHtmlString is only stored, so tags in Text show as typed, unlike DevExpress, which
        /// renders them as formatting when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public object HtmlImages { get; set; }

        public LabelAutoSizeMode AutoSizeMode {
            get => autoSizeMode;
            // Vertical turns AutoSize off here, whereas in DevExpress it keeps the width and grows
            // the height to fit wrapped text.
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        BorderStyles borderStyle;

        public PanelControl() {
            Appearance = new AppearanceObject().BindTo(this);
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
        public bool AllowHtmlText { get; set; }

        public new BorderStyles BorderStyle {
            get => borderStyle;
            set {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    /// <summary>A panel with a caption bar on top.</summary>
    public class GroupControl : PanelControl {
        bool showCaption = true;
        const int CaptionHeight = 20;

        public GroupControl() {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdatePadding();
        }

        public AppearanceObject AppearanceCaption { get; }
        public bool ShowCaption { get => showCaption; set { showCaption = value; UpdatePadding(); Invalidate(); } }

        void UpdatePadding() => Padding = new Padding(2, showCaption ? CaptionHeight : 2, 2, 2);

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.GetFont(Font), new Rectangle(4, 0, Width - 8, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SplitContainerControl : SplitContainer {
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl() {
            Appearance = new AppearanceObject().BindTo(this);
            Orientation = Orientation.Vertical;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>True when the two panels stand side by side.</summary>
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }

        public int SplitterPosition {
            get => fixedPanel == SplitFixedPanel.Panel2 ? (Horizontal ? Width : Height) - SplitterDistance - SplitterWidth : SplitterDistance;
            set {
                var d = fixedPanel == SplitFixedPanel.Panel2 ? (Horizontal ? Width : Height) - value - SplitterWidth : value;
                if (d > 0 && d < (Horizontal ? Width : Height)) SplitterDistance = d;
            }
        }

        public new SplitFixedPanel FixedPanel {
            get => fixedPanel;
            set { fixedPanel = value; base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }

        public SplitPanelVisibility PanelVisibility {
            get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }

        public bool Collapsed {
            get => fixedPanel == SplitFixedPanel.Panel2 ? Panel2Collapsed : Panel1Collapsed;
            set { if (fixedPanel == SplitFixedPanel.Panel2) Panel2Collapsed = value; else Panel1Collapsed = value; }
        }

        /// <summary>
        /// ShowCaption is only stored; DevExpress draws caption bars over the panels when it is
        /// true.
        /// </summary>
        public bool ShowCaption { get; set; }

        public new SplitGroupPanel Panel1 => panel1 ?? (panel1 = new SplitGroupPanel(this, true));
        public new SplitGroupPanel Panel2 => panel2 ?? (panel2 = new SplitGroupPanel(this, false));
        SplitGroupPanel panel1, panel2;
    }

    /// <summary>One panel of a SplitContainerControl: its controls and layout are the SplitterPanel's; MinSize is the container's Panel1MinSize / Panel2MinSize.</summary>
    public class SplitGroupPanel {
        readonly SplitContainer owner;
        readonly bool first;

        internal SplitGroupPanel(SplitContainer owner, bool first) { this.owner = owner; this.first = first; }

        SplitterPanel Panel => first ? owner.Panel1 : owner.Panel2;
        public Control.ControlCollection Controls => Panel.Controls;
        public void SuspendLayout() => Panel.SuspendLayout();
        public void ResumeLayout(bool performLayout) => Panel.ResumeLayout(performLayout);
        public void PerformLayout() => Panel.PerformLayout();

        public int MinSize {
            get => first ? owner.Panel1MinSize : owner.Panel2MinSize;
            set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
        }
    }

    public class XtraForm : Form {
        public XtraForm() {
            Appearance = new AppearanceObject().BindTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl {
        public XtraUserControl() {
            Appearance = new AppearanceObject().BindTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraScrollableControl : ScrollableControl {
        public XtraScrollableControl() {
            Appearance = new AppearanceObject().BindTo(this);
            AutoScroll = true;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>
    /// Each overload shows the standard Windows Forms message box, not the skinned dialog that
    /// DevExpress draws.
    /// </summary>
    public static class XtraMessageBox {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}
