using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExtendedControlsLibrary.Specialized.MessageBox
{
    /// <summary>
    /// What MyMessageBox.Show shows: text, caption, buttons, icon, the default button, own
    /// button texts and an optional countdown after which the box closes by itself.
    /// </summary>
    public class MyMessageBoxInformation
    {
        public static readonly TimeSpan DefaultCloseCountDown = TimeSpan.FromSeconds(10);
        public static readonly TimeSpan DefaultCloseCountDownShort = TimeSpan.FromSeconds(5);

        private readonly Dictionary<DialogResult, string> _buttonTexts = new Dictionary<DialogResult, string>();

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }

        /// <summary>
        /// When set, the box closes after this time as if its default button were clicked.
        /// </summary>
        public TimeSpan? CloseCountDown { get; set; }

        /// <summary>
        /// Shows the seconds left on the default button.
        /// </summary>
        public bool VisualCloseCountDown { get; set; }

        public MyMessageBoxInformation SetButtonText(DialogResult result, string text)
        {
            _buttonTexts[result] = text;
            return this;
        }

        /// <summary>
        /// The results of the buttons, left to right.
        /// </summary>
        public DialogResult[] ButtonResults
        {
            get
            {
                switch (Buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore:
                        return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    case MessageBoxButtons.YesNoCancel:
                        return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo:
                        return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.RetryCancel:
                        return new[] { DialogResult.Retry, DialogResult.Cancel };
                    default:
                        return new[] { DialogResult.OK };
                }
            }
        }

        /// <summary>
        /// The result of the default button; a default button past the last one falls back to
        /// the first.
        /// </summary>
        public DialogResult DefaultResult
        {
            get
            {
                var results = ButtonResults;
                var index = DefaultButton == MessageBoxDefaultButton.Button3 ? 2 :
                    DefaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                return results[index < results.Length ? index : 0];
            }
        }

        /// <summary>
        /// The result that closing the box without a button gives: Cancel or No where there is
        /// such a button, else the only button's result.
        /// </summary>
        public DialogResult EscapeResult
        {
            get
            {
                var results = ButtonResults;
                if (Array.IndexOf(results, DialogResult.Cancel) >= 0) return DialogResult.Cancel;
                if (results.Length == 1) return results[0];
                return Array.IndexOf(results, DialogResult.No) >= 0 ? DialogResult.No : DialogResult.None;
            }
        }

        public string GetButtonText(DialogResult result)
        {
            if (_buttonTexts.TryGetValue(result, out var text)) return text;

            switch (result)
            {
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "&Abort";
                case DialogResult.Retry: return "&Retry";
                case DialogResult.Ignore: return "&Ignore";
                case DialogResult.Yes: return "&Yes";
                case DialogResult.No: return "&No";
                default: return "OK";
            }
        }
    }
}
