/*
 * Wraps an HtmlEditControl with a toolbar whose buttons call its editing methods: wrapping the
 * selection in b, i or u tags, making lists, inserting a line break, inserting the host's text
 * modules and showing a preview. The text-module list is rebuilt from the configured provider each
 * time it opens, and Configure passes the configuration on and takes the border colour from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZetaHtmlEditControl.Code.Configuration;

namespace ZetaHtmlEditControl.UI
{
    /// <summary>
    /// The HTML editor with its toolbar: text formatting, lists, the host's text modules and a
    /// preview in the browser.
    /// </summary>
    public class HtmlEditUserControl : UserControl
    {
        private readonly ToolStrip _toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly ToolStripDropDownButton _textModulesButton = new ToolStripDropDownButton("Text modules");
        private bool _isToolbarVisible = true;

        public HtmlEditUserControl()
        {
            // Created before the buttons, since the Preview button binds
            // HtmlEditControl.ShowPreview as a method group, which reads the property at that
            // moment.
            HtmlEditControl = new HtmlEditControl { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

            addButton("B", FontStyle.Bold, () => HtmlEditControl.WrapSelection("<b>", "</b>"));
            addButton("I", FontStyle.Italic, () => HtmlEditControl.WrapSelection("<i>", "</i>"));
            addButton("U", FontStyle.Underline, () => HtmlEditControl.WrapSelection("<u>", "</u>"));
            _toolStrip.Items.Add(new ToolStripSeparator());
            addButton("• List", FontStyle.Regular, () => HtmlEditControl.MakeList(false));
            addButton("1. List", FontStyle.Regular, () => HtmlEditControl.MakeList(true));
            addButton("Line break", FontStyle.Regular, () => HtmlEditControl.InsertHtml("<br />"));
            _toolStrip.Items.Add(new ToolStripSeparator());
            _textModulesButton.DropDownOpening += (s, e) => fillTextModules();
            // A placeholder so the list is not empty; fillTextModules replaces it on each opening.
            _textModulesButton.DropDownItems.Add(new ToolStripMenuItem());
            _toolStrip.Items.Add(_textModulesButton);
            addButton("Preview", FontStyle.Regular, HtmlEditControl.ShowPreview);

            // The one-pixel padding lets this control's BackColor show around the editor, which is
            // how Configure's border colour appears.
            Padding = new Padding(1);
            // The editor is added before the toolbar, so the toolbar docks at the top first and
            // the editor fills the rest.
            Controls.Add(HtmlEditControl);
            Controls.Add(_toolStrip);
        }

        public HtmlEditControl HtmlEditControl { get; }

        public bool IsToolbarVisible
        {
            get { return _isToolbarVisible; }
            set
            {
                _isToolbarVisible = value;
                _toolStrip.Visible = value;
            }
        }

        public void Configure(HtmlEditControlConfiguration configuration)
        {
            HtmlEditControl.Configure(configuration);
            var borderColor = configuration?.ExternalInformationProvider?.ControlBorderColor;
            // Without a border colour from the provider, BackColor keeps its current value.
            if (borderColor != null)
            {
                BackColor = borderColor.Value;
            }
        }

        private void addButton(string text, FontStyle style, Action action)
        {
            var button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Font = new Font(button.Font, style);
            button.Click += (s, e) => action();
            _toolStrip.Items.Add(button);
        }

        private void fillTextModules()
        {
            // Rebuilt on each opening, so changes in the provider's modules show without a
            // restart.
            _textModulesButton.DropDownItems.Clear();
            var modules = HtmlEditControl.Configuration.ExternalInformationProvider?.GetTextModules();
            if (modules == null || modules.Length == 0)
            {
                // A disabled entry tells the user there is nothing to insert.
                _textModulesButton.DropDownItems.Add(new ToolStripMenuItem("(No text modules)") { Enabled = false });
                return;
            }
            foreach (var module in modules)
            {
                var html = module.Html;
                _textModulesButton.DropDownItems.Add(module.Name, null, (s, e) => HtmlEditControl.InsertHtml(html));
            }
        }
    }
}
