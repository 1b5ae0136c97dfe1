/*
 * Builds a modal colour dialog in code: swatch groups in a scrolling panel, a row with the current
 * colour's preview, HTML code and display text, and the command buttons. Every way of picking ends
 * by setting _selectedColor and calling updateCurrent, which refreshes that row.
 * ExternalColorEditorInformationProvider supplies schemes, naming rules and per-user storage of
 * recent colours; it should be set before the form loads, as OnLoad builds the swatches from it
 * once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZetaColorEditor.Runtime.ColorSchemes;

namespace ZetaColorEditor.Runtime
{
    /// <summary>
    /// Lets the user pick a colour from the host's schemes, the standard colours, the recently
    /// picked ones, by HTML code or from the system colour dialog. The colours picked with OK are
    /// kept per user as recent colours.
    /// </summary>
    public class ColorEditorForm : Form
    {
        /// <summary>
        /// Key under which recent colours are stored as HTML codes joined by semicolons.
        /// </summary>
        private const string RecentColorsKey = "ZetaColorEditor.RecentColors";
        private const int MaxRecentColors = 12;

        private static readonly Color[] standardColors =
        {
            Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red,
            Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.Olive, Color.Green, Color.LimeGreen,
            Color.Lime, Color.Teal, Color.Aqua, Color.Navy, Color.Blue, Color.RoyalBlue, Color.Purple,
            Color.Fuchsia, Color.Pink, Color.Brown
        };

        private readonly FlowLayoutPanel _swatches = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(6) };
        private readonly Panel _preview = new Panel { Size = new Size(40, 24), BorderStyle = BorderStyle.FixedSingle };
        private readonly Label _displayText = new Label { AutoSize = true, Margin = new Padding(6, 8, 6, 0) };
        private readonly TextBox _htmlTextBox = new TextBox { Width = 80 };
        private readonly Button _noColorButton = new Button { Text = "No colour", AutoSize = true };
        /// <summary>
        /// Starts as default(Color), which is Color.Empty, so the form opens on "No colour" until a
        /// colour is set.
        /// </summary>
        private Color _selectedColor;
        private bool _isUpdating;

        public ColorEditorForm()
        {
            Text = "Colour";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);

            var moreButton = new Button { Text = "More colours...", AutoSize = true };
            moreButton.Click += (s, e) => pickWithColorDialog();
            _noColorButton.Click += (s, e) => SelectedColor = Color.Empty;
            _htmlTextBox.TextChanged += (s, e) => takeHtmlCode();
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = okButton;
            CancelButton = cancelButton;

            var current = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(6) };
            current.Controls.AddRange(new Control[] { _preview, _htmlTextBox, _displayText });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(6), FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancelButton, okButton, moreButton, _noColorButton });

            // The fill panel goes in first: WinForms docks the last added control first, so the
            // buttons take the bottom edge, the current-colour row sits above them and the
            // swatches fill the rest.
            Controls.Add(_swatches);
            Controls.Add(current);
            Controls.Add(buttons);
        }

        public IExternalColorEditorInformationProvider ExternalColorEditorInformationProvider { get; set; }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                updateCurrent();
            }
        }

        /// <summary>
        /// The first name the lookup order yields: from a scheme, a known colour's name, or the
        /// HTML code; then as the host formats it.
        /// </summary>
        public string GetDisplayText(Color color)
        {
            var order = new List<ColorLookupElement> { ColorLookupElement.ColorSchemes, ColorLookupElement.KnownColors, ColorLookupElement.HtmlCode };
            // The provider may reorder, remove or add elements of this list before it is walked.
            ExternalColorEditorInformationProvider?.AdjustColorSettingLookupOrder(order);

            // An empty colour is named at once, so the loop below stops before any lookup.
            string text = color.IsEmpty ? "No colour" : null;
            foreach (var element in order)
            {
                if (text != null) break;
                text = lookupName(element, color);
            }
            // Reached with null only when the provider removed HtmlCode from the order and nothing
            // else matched.
            text = text ?? htmlCode(color);

            ExternalColorEditorInformationProvider?.FormatDisplayText(color, ref text);
            return text;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _noColorButton.Visible = ExternalColorEditorInformationProvider?.AllowNoColorSelectable ?? false;

            // Groups appear as each provider scheme, then the standard colours, then the recent
            // ones if any.
            foreach (var scheme in ExternalColorEditorInformationProvider?.ColorSchemes ?? new IColorScheme[0])
            {
                addSwatchGroup(scheme.Name, scheme.Colors.Values);
            }
            addSwatchGroup("Standard colours", standardColors);
            var recent = readRecentColors();
            if (recent.Count > 0)
            {
                addSwatchGroup("Recent colours", recent);
            }
            // Refreshes again now that the provider is known, since SelectedColor may have been
            // set before loading.
            updateCurrent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Only a confirmed, non-empty choice is remembered, and only when a provider can store
            // it.
            if (DialogResult == DialogResult.OK && !_selectedColor.IsEmpty && ExternalColorEditorInformationProvider != null)
            {
                var recent = readRecentColors();
                // Matching by ARGB moves a repeated pick to the front instead of duplicating it:
                // stored #FF0000;#00FF00 and a pick of #00FF00 save #00FF00;#FF0000.
                recent.RemoveAll(c => c.ToArgb() == _selectedColor.ToArgb());
                recent.Insert(0, _selectedColor);
                // Each save writes at most MaxRecentColors codes, dropping the oldest.
                ExternalColorEditorInformationProvider.SavePerUserPerWorkstationValue(RecentColorsKey,
                    string.Join(";", recent.Take(MaxRecentColors).Select(htmlCode)));
            }
        }

        private string lookupName(ColorLookupElement element, Color color)
        {
            switch (element)
            {
                case ColorLookupElement.ColorSchemes:
                    // Returns the name of the first scheme entry with the same ARGB, or null when
                    // none matches or no provider is set.
                    return (ExternalColorEditorInformationProvider?.ColorSchemes ?? new IColorScheme[0])
                        .SelectMany(s => s.Colors)
                        .Where(p => p.Value.ToArgb() == color.ToArgb())
                        .Select(p => p.Key)
                        .FirstOrDefault();
                case ColorLookupElement.KnownColors:
                    // Leaves out system colours, so only fixed named colours match; where several
                    // share a value, the first in enum order wins.
                    return Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                        .Select(Color.FromKnownColor)
                        .Where(c => !c.IsSystemColor && c.ToArgb() == color.ToArgb())
                        .Select(c => c.Name)
                        .FirstOrDefault();
                default:
                    // HtmlCode, and any element not handled above, always yields a name here.
                    return htmlCode(color);
            }
        }

        private static string htmlCode(Color color)
        {
            // Rebuilding from the ARGB value drops the colour's name, so ToHtml gives a hex code
            // such as #FF0000 instead of Red; alpha is not kept.
            return ColorTranslator.ToHtml(Color.FromArgb(color.ToArgb()));
        }

        private List<Color> readRecentColors()
        {
            var stored = ExternalColorEditorInformationProvider?.RestorePerUserPerWorkstationValue(RecentColorsKey, string.Empty);
            var result = new List<Color>();
            // Empty entries, as from an empty stored value or no provider, are skipped.
            foreach (var code in (stored ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    result.Add(ColorTranslator.FromHtml(code));
                }
                catch (Exception)
                {
                    // A stored code that no longer parses is dropped.
                }
            }
            return result;
        }

        private void addSwatchGroup(string name, IEnumerable<Color> colors)
        {
            var label = new Label { Text = name, AutoSize = true, Margin = new Padding(0, 6, 0, 2) };
            _swatches.Controls.Add(label);
            _swatches.SetFlowBreak(label, true);
            Control last = null;
            foreach (var color in colors)
            {
                var swatch = new Button { BackColor = color, Size = new Size(24, 24), FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
                // The foreach variable is fresh for each pass, so each swatch selects its own
                // colour.
                swatch.Click += (s, e) => SelectedColor = color;
                _swatches.Controls.Add(swatch);
                last = swatch;
            }
            // Flow breaks after the label and after the last swatch keep each group on its own
            // lines; an empty group shows only its label.
            if (last != null)
            {
                _swatches.SetFlowBreak(last, true);
            }
        }

        private void pickWithColorDialog()
        {
            // Opens on the current colour; only the system dialog's OK changes the selection.
            using (var dialog = new ColorDialog { Color = _selectedColor, FullOpen = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
        }

        private void takeHtmlCode()
        {
            if (_isUpdating) return;
            try
            {
                var color = ColorTranslator.FromHtml(_htmlTextBox.Text.Trim());
                // An empty result is not taken, so clearing the box keeps the current colour.
                if (!color.IsEmpty)
                {
                    // Sets the field and skips rewriting the text box, so the code being typed is
                    // not replaced under the cursor.
                    _selectedColor = color;
                    updateCurrent(false);
                }
            }
            catch (Exception)
            {
                // Incomplete codes are ignored while typing.
            }
        }

        private void updateCurrent(bool withHtmlCode = true)
        {
            // Set before the text box is written so that takeHtmlCode ignores the resulting
            // TextChanged; the finally clears it even if the provider throws.
            _isUpdating = true;
            try
            {
                _preview.BackColor = _selectedColor.IsEmpty ? SystemColors.Control : _selectedColor;
                if (withHtmlCode)
                {
                    _htmlTextBox.Text = _selectedColor.IsEmpty ? string.Empty : htmlCode(_selectedColor);
                }
                _displayText.Text = GetDisplayText(_selectedColor);
            }
            finally
            {
                _isUpdating = false;
            }
        }
    }
}
