using System;
using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.General.TextMeasurement;
using ExtendedControlsLibrary.Skinning;

namespace ExtendedControlsLibrary.Specialized.MessageBox
{
    /// <summary>
    /// The form that MyMessageBox shows: icon and text above a row of buttons, sized to the text
    /// up to the maximum size.
    /// </summary>
    public class MyMessageBoxTemplateForm : Form
    {
        public const int MaximumFormWidth = 640;
        public const int MaximumFormHeight = 480;

        private const int Gap = 12;
        private const int ButtonWidth = 88;
        private const int ButtonHeight = 26;
        private const int MinimumTextWidth = 220;

        private readonly MyMessageBoxInformation _information;
        private readonly Timer _countDownTimer;
        private Button _defaultButton;
        private DateTime _closeTime;
        private bool _answered;

        public MyMessageBoxTemplateForm(MyMessageBoxInformation information)
        {
            _information = information;
            Result = information.EscapeResult;

            Text = information.Caption ?? string.Empty;
            Font = SkinHelper.StandardFont;
            BackColor = SkinHelper.DialogBackgroundColor;
            ForeColor = SkinHelper.DialogTextColor;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = information.Owner == null;
            StartPosition = information.Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            KeyPreview = true;

            buildControls();

            if (information.CloseCountDown.HasValue)
            {
                _countDownTimer = new Timer { Interval = 250 };
                _countDownTimer.Tick += countDownTimer_Tick;
            }
        }

        /// <summary>
        /// The result the box closed with.
        /// </summary>
        public DialogResult Result { get; private set; }

        private void buildControls()
        {
            var icon = getIcon(_information.Icon);
            var textLeft = Gap;
            if (icon != null)
            {
                Controls.Add(new PictureBox
                {
                    Image = icon.ToBitmap(),
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Location = new Point(Gap, Gap)
                });
                textLeft = Gap * 2 + icon.Width;
            }

            var results = _information.ButtonResults;
            var buttonsWidth = results.Length * ButtonWidth + (results.Length - 1) * Gap / 2;
            var frame = SizeFromClientSize(Size.Empty);

            var textSize = TextMeasuringController.MeasureText(new MeasureTextInformation
            {
                Text = _information.Text,
                Font = Font,
                MaxWidth = MaximumFormWidth - frame.Width - textLeft - Gap,
                MaxHeight = MaximumFormHeight - frame.Height - ButtonHeight - Gap * 4
            }).Size;

            var textWidth = Math.Max(textSize.Width, MinimumTextWidth);
            var label = new Label
            {
                Text = _information.Text ?? string.Empty,
                UseMnemonic = false,
                AutoSize = false,
                Location = new Point(textLeft, Gap),
                Size = new Size(textWidth, Math.Max(textSize.Height, icon?.Height ?? 0))
            };
            Controls.Add(label);

            var clientWidth = Math.Max(label.Right + Gap, buttonsWidth + Gap * 2);
            var buttonTop = label.Bottom + Gap * 2;
            ClientSize = new Size(clientWidth, buttonTop + ButtonHeight + Gap);

            var defaultResult = _information.DefaultResult;
            var left = clientWidth - Gap - buttonsWidth;
            foreach (var result in results)
            {
                var button = new Button
                {
                    Text = _information.GetButtonText(result),
                    Tag = result,
                    Location = new Point(left, buttonTop),
                    Size = new Size(ButtonWidth, ButtonHeight),
                    FlatStyle = FlatStyle.System
                };
                button.Click += button_Click;
                Controls.Add(button);
                left += ButtonWidth + Gap / 2;

                if (result == defaultResult)
                {
                    _defaultButton = button;
                    AcceptButton = button;
                }
            }
        }

        private static Icon getIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            closeWith((DialogResult)((Button)sender).Tag);
        }

        private void closeWith(DialogResult result)
        {
            _answered = true;
            Result = result;
            DialogResult = result == DialogResult.None ? DialogResult.Cancel : result;
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _defaultButton?.Focus();

            if (_countDownTimer != null)
            {
                _closeTime = DateTime.Now + _information.CloseCountDown.Value;
                showCountDown();
                _countDownTimer.Start();
            }
        }

        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now >= _closeTime)
            {
                _countDownTimer.Stop();
                closeWith(_information.DefaultResult);
            }
            else
            {
                showCountDown();
            }
        }

        private void showCountDown()
        {
            if (_information.VisualCloseCountDown && _defaultButton != null)
            {
                var seconds = (int)Math.Ceiling((_closeTime - DateTime.Now).TotalSeconds);
                _defaultButton.Text = $"{_information.GetButtonText(_information.DefaultResult)} ({seconds})";
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && _information.EscapeResult != DialogResult.None)
            {
                closeWith(_information.EscapeResult);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the title bar counts only where an escape result exists; a Yes/No box
            // must be answered.
            if (e.CloseReason == CloseReason.UserClosing && !_answered)
            {
                e.Cancel = _information.EscapeResult == DialogResult.None;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _countDownTimer?.Dispose();
            base.Dispose(disposing);
        }
    }
}
