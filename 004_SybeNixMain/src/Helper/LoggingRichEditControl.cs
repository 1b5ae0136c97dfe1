/*
 * Shows a running log in a read-only rich text box and copies each entry to the application log
 * (LogCentral) and to an in-memory text buffer. Every public log call builds a LogItem in DoLog,
 * which counts errors and warnings, records the item and its disk line, and then, only if the
 * item's level passes MinimumLogLevel, splits it at <a href="…">…</a> tags into fragments.
 * DoLogFragments appends plain fragments in the colour chosen by SetSelectionColor and inserts
 * links under random markers kept in _urlMap. OnLinkClicked later resolves those markers back to
 * URLs. Init must run once the window handle exists, because switching off automatic URL detection
 * sends a message to that handle.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Sys.Logging;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.Helper.ExtendedControl;

#endregion


namespace SybeNix.Main.Helper
{
    public class LoggingRichEditControl : ExtendedRichTextBox, ILogTarget, ILogTargetSimple
    {
        /// <summary>
        /// Sends a raw Win32 message to the rich edit window, used here only for EM_AUTOURLDETECT.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        private const uint WmUser = 0x400;
        /// <summary>
        /// Rich edit message that switches the control's own recognition of URLs in plain text on
        /// (wParam 1) or off (wParam 0).
        /// </summary>
        private const uint EmAutourldetect = WmUser + 91;

        private enum LogType
        {
            Normal,
            Error,
            Warning,
            HyperLink,
            Colored
        }

        /// <summary>
        /// One log entry, or one piece of an entry after it is split around its links; Clone copies
        /// all six fields so each fragment keeps the source's time, level, type and colour.
        /// </summary>
        private class LogItem : ICloneable
        {
            public DateTime TimeStamp = DateTime.Now;
            public Color ExplicitTextColor;
            public LogLevel Level;
            public string Text;
            public LogType Type;
            public string Url;

            public object Clone()
            {
                return new LogItem
                {
                    TimeStamp = TimeStamp,
                    Level = Level,
                    Type = Type,
                    Text = Text,
                    Url = Url,
                    ExplicitTextColor = ExplicitTextColor,
                };
            }
        }

        /// <summary>
        /// Every item passed to DoLog is appended here, whatever its level; only ClearLog empties
        /// it.
        /// </summary>
        private readonly List<LogItem> _items = new List<LogItem>();
        /// <summary>
        /// One line per logged item, built by DoCollectForWriteToDisk before level filtering, so it
        /// also holds entries the box does not show.
        /// </summary>
        private readonly StringBuilder _logToWriteToDisk = new StringBuilder();

        /// <summary>
        /// Stays null in design mode; string.Format then writes it as an empty string in disk
        /// lines.
        /// </summary>
        private readonly string _buildInformationString;
        /// <summary>
        /// Maps the random marker string of each inserted link to its URL; filled by DoLogFragments
        /// and read by OnLinkClicked.
        /// </summary>
        private readonly Dictionary<string, string> _urlMap = new Dictionary<string, string>();
        private bool _autoBreak = true;
        private int _errorCount;
        /// <summary>
        /// Last pointer position over the control, kept by the MouseMove handler so link-click
        /// events can report where the click happened.
        /// </summary>
        private Point _mouseLocation;
        private const string ErrorPrefix = "!!!";
        private const string WarningPrefix = "***";
        private int _warningCount;
        private bool _wasInitialized;
        private LogLevel _minimumLogLevel = LogLevel.Information;
        private IContainer components;

        public LoggingRichEditControl()
        {
            InitializeComponent();
            // Reading MainHost.Current is skipped in the designer, where the host values are not
            // set up.
            if (!DesignMode && !MainHost.IsDesignMode)
            {
                string buildVersion = MainHost.Current.ApplicationBuildVersion.ToString();
                string buildDate = MainHost.Current.ApplicationBuildDate.ToString(CultureInfo.InvariantCulture);
                string buildFlvour = MainHost.Current.ApplicationBuildFlavour;
                _buildInformationString = string.Format("{0}, {1} ({2})", buildVersion, buildDate, buildFlvour);
            }
        }

        public LogLevel MinimumLogLevel
        {
            get { return _minimumLogLevel; }
            set { _minimumLogLevel = value; }
        }

        /// <summary>
        /// Incremented by DoLog for each warning, even one below MinimumLogLevel, and reset by
        /// ClearLog.
        /// </summary>
        public int WarningCount
        {
            get
            {
                return _warningCount;
            }
            set
            {
                _warningCount = value;
            }
        }
        public int ErrorCount
        {
            get
            {
                return _errorCount;
            }
            set
            {
                _errorCount = value;
            }
        }

        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasErrors
        {
            get { return ErrorCount > 0; }
        }
        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasWarnings
        {
            get { return WarningCount > 0; }
        }
        [Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasErrorsOrWarnings
        {
            get { return HasErrors || HasWarnings; }
        }
        /// <summary>
        /// Write-only; reading Handle creates the window if it does not exist yet, so setting this
        /// before the control is shown still reaches the rich edit.
        /// </summary>
        public bool AutoUrlDetect
        {
            set
            {
                SendMessage(Handle, EmAutourldetect, value ? 1 : 0, 0);
            }
        }

        /// <summary>
        /// Plain overloads without a level log at LogLevel.Information.
        /// </summary>
        public void Log(string text)
        {
            Log(LogLevel.Information, text);
        }
        public void Log(LogLevel level, string text)
        {
            DoLog(LogType.Normal, level, text, Color.Empty);
        }
        public void LogError(string text)
        {
            LogError(LogLevel.Information, text);
        }
        public void LogError(LogLevel level, string text)
        {
            DoLog(LogType.Error, level, text, Color.Empty);
        }
        public void LogWarning(string text)
        {
            LogWarning(LogLevel.Information, text);
        }
        public void LogWarning(LogLevel level, string text)
        {
            DoLog(LogType.Warning, level, text, Color.Empty);
        }

        [DefaultValue(true)]
        public bool AutoBreak
        {
            get { return _autoBreak; }
            set { _autoBreak = value; }
        }

        /// <summary>
        /// Resets the visible text, stored items, link map, disk buffer and both counters together,
        /// so a link clicked afterwards can no longer resolve an old marker.
        /// </summary>
        public void ClearLog()
        {
            Clear();
            _items.Clear();
            _urlMap.Clear();
            _logToWriteToDisk.Length = 0;
            ErrorCount = 0;
            WarningCount = 0;
        }

        public event LinkClickedExHandler LinkClickedEx;
        public static event LinkClickedExHandler GlobalLinkClickedEx;

        protected override void OnLinkClicked(LinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);

            // Link text is only parsed when at least one handler, per instance or static, is
            // attached.
            if (LinkClickedEx != null || GlobalLinkClickedEx != null)
            {
                string url;
                string text;
                // Inserted links read "display text#marker". For "Open log#48213" the last '#' is
                // at 8, so text is "Open log" and url is _urlMap["48213"]; a '#' at index 0 or as
                // the last character falls through to using the whole text for both.
                var markerStart = e.LinkText.LastIndexOf('#');
                if (markerStart > 0 && markerStart < (e.LinkText.Length - 1))
                {
                    // Really new format with location! This must be!
                    text = e.LinkText.Substring(0, markerStart);
                    // A marker that is not in _urlMap makes the indexer throw
                    // KeyNotFoundException.
                    url = _urlMap[e.LinkText.Substring(markerStart + 1)];
                }
                else // old format
                {
                    url = text = e.LinkText;
                }

                // The location comes from the last MouseMove, not from the click message itself.
                var location = _mouseLocation;

                if (LinkClickedEx != null)
                {
                    LinkClickedEx(this, new LinkClickedExEventArgs(e, text, url, location));
                }
                if (GlobalLinkClickedEx != null)
                {
                    GlobalLinkClickedEx(this, new LinkClickedExEventArgs(e, text, url, location));
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs Init on each handle creation, but the _wasInitialized flag limits its work to
            // the first time.
            Init();
        }

        public void LogColored(string text, Color color)
        {
            LogColored(LogLevel.Information, text, color);
        }

        public void LogColored(LogLevel level, string text, Color color)
        {
            DoLog(LogType.Colored, level, text, color);
        }

        private void Init()
        {
            if (!_wasInitialized)
            {
                _wasInitialized = true;
                // With the control's own URL detection off, only links added through
                // DoLogFragments become clickable, so clicks carry a marker that _urlMap can
                // resolve.
                AutoUrlDetect = false;
            }
        }

        private void DoLog(LogType type, LogLevel level, string text, Color color)
        {
            // Counting happens before the level filter in DoLog(LogItem), so a suppressed error
            // still raises ErrorCount and HasErrors.
            if (type == LogType.Error)
                _errorCount++;
            else if (type == LogType.Warning)
                _warningCount++;

            var item = new LogItem { TimeStamp = DateTime.Now, Level = level, Type = type, Text = text, ExplicitTextColor = color };
            // With AutoBreak on, every entry ends in Environment.NewLine, so consecutive calls
            // land on separate lines.
            if (_autoBreak)
                item.Text += Environment.NewLine;

            DoLog(item);
        }

        private void DoLog(LogItem item)
        {
            // Colored and Normal entries both go to LogInfo; only Error and Warning change the
            // LogCentral call.
            switch (item.Type)
            {
                case LogType.Error:
                    LogCentral.Current.LogError(item.Text);
                    break;
                case LogType.Warning:
                    LogCentral.Current.LogWarn(item.Text);
                    break;
                default:
                    LogCentral.Current.LogInfo(item.Text);
                    break;
            }

            _items.Add(item);

            DoCollectForWriteToDisk(item);
            // Storing, forwarding and buffering are already done; the level test only decides
            // whether the entry appears in the box.
            if (item.Level < _minimumLogLevel)
                return;

            string prefix;
            // An error reads "!!! (<build version>) - text"; a warning reads "*** - text"; other
            // types get no prefix.
            if (item.Type == LogType.Error)
                prefix = ErrorPrefix + " (" + MainHost.Current.ApplicationBuildVersion + ") - ";
            else if (item.Type == LogType.Warning)
                prefix = WarningPrefix + " - ";
            else
                prefix = string.Empty;

            var text = prefix + item.Text;

            // Captures the double-quoted href value as group 1 and the tag's inner text, which may
            // not contain '<', as group 2; matching ignores case.
            var regex = new Regex(@"<a\s+href\s*=\s*""([^""]*)""[^\>]*>([^<]*)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var matches = regex.Matches(text);

            if (matches.Count <= 0)
            {
                var newItem = item.Clone() as LogItem;
                if (newItem != null)
                {
                    newItem.Text = text;
                    var list = new List<LogItem> { newItem };
                    DoLogFragments(list);
                }
            }
            else
            {
                var list = new List<LogItem>();

                var lastIndex = 0;
                // For "See <a href=\"x\">here</a> now" the loop yields "See " (original type), a
                // HyperLink fragment "here" with Url "x", and then the tail " now" from the check
                // after the loop.
                foreach (Match match in matches)
                {
                    var groups = SybeNixStringHelper.GetEffectiveMatchGroups(match);
                    var url = groups[1].Value;
                    var description = groups[2].Value;

                    // Adds the plain text between the previous match (or the start) and this one;
                    // adjacent links produce no empty fragment.
                    if (lastIndex < match.Index)
                    {
                        var newItem = item.Clone() as LogItem;
                        if (newItem != null)
                        {
                            newItem.Text = text.Substring(lastIndex, match.Index - lastIndex);
                            list.Add(newItem);
                        }
                    }
                    {
                        var newItem = item.Clone() as LogItem;
                        if (newItem != null)
                        {
                            newItem.Text = description;
                            newItem.Url = url;
                            newItem.Type = LogType.HyperLink;
                            list.Add(newItem);
                        }
                    }
                    lastIndex = match.Index + match.Length;
                }

                // True only when some text remains after the last link, including the trailing
                // newline added by AutoBreak.
                if (lastIndex <= (text.Length - 1))
                {
                    var newItem = item.Clone() as LogItem;
                    if (newItem != null)
                    {
                        newItem.Text = text.Substring(lastIndex);
                        list.Add(newItem);
                    }
                }

                DoLogFragments(list);
            }
        }
        private void DoCollectForWriteToDisk(LogItem item)
        {
            // The disk line uses the whole unsplit text, so raw <a> markup is kept, and the time
            // is formatted with the current culture.
            var sb = string.Format("[{0}, {1}] ", item.TimeStamp, _buildInformationString);
            if (item.Type == LogType.Error)
                sb += "!!! - ";
            else if (item.Type == LogType.Warning)
                sb += "*** - ";
            sb += item.Text;
            // Trim removes the newline that AutoBreak appended, so AppendLine does not leave a
            // blank line.
            _logToWriteToDisk.AppendLine(sb.Trim());
        }

        private void DoLogFragments(IEnumerable<LogItem> logItems)
        {
            foreach (var fragment in logItems)
            {
                if (fragment.Type == LogType.HyperLink)
                {
                    var displayText = fragment.Text;
                    // A link written with empty inner text shows its URL instead.
                    if (string.IsNullOrEmpty(displayText))
                    {
                        displayText = fragment.Url;
                    }

                    // Reusing a marker number replaces the earlier entry in _urlMap, so the older
                    // link would then open the newer URL.
                    var marker = RandomNumberHelper.GetNextRandomNumber().ToString(CultureInfo.InvariantCulture);

                    _urlMap[marker] = fragment.Url;
                    var currentPosition = TextLength;
                    InsertLink(displayText, marker, currentPosition);
                }
                else
                {
                    var currentPosition = TextLength;
                    // Moves the caret to the end with an empty selection; the colour set next
                    // applies to the text that SelectedText then inserts there.
                    Select(currentPosition, currentPosition);
                    SetSelectionColor(fragment);
                    SelectedText = fragment.Text;
                }
            }
            // Scrolls once after all fragments of the entry, not per fragment.
            ScrollIt();
        }

        private void SetSelectionColor(LogItem item)
        {
            if (item.Type == LogType.Error)
            {
                SelectionColor = Color.Red;
                return;
            }

            if (item.Type == LogType.Warning)
            {
                SelectionColor = Color.DarkOrange;
                return;
            }

            if (item.Type == LogType.HyperLink)
            {
                SelectionColor = Color.Blue;
                SelectionFont = new Font(Font, FontStyle.Underline);
                return;
            }

            if (item.Type == LogType.Colored)
            {
                // A Colored entry with no usable colour (Empty or Transparent) falls back to the
                // default window text colour.
                if (item.ExplicitTextColor == Color.Empty || item.ExplicitTextColor == Color.Transparent)
                {
                    SelectionColor = SystemColors.WindowText;
                    return;
                }
                SelectionColor = item.ExplicitTextColor;
                return;
            }

            SelectionColor = SystemColors.WindowText;
        }

        private void ScrollIt()
        {
            // Takes input focus on every logged entry, then places the caret after the last
            // character so ScrollToCaret brings the newest line into view.
            Focus();
            Select(TextLength, 0);
            ScrollToCaret();
        }

        private void LoggingRichEditControl_MouseMove(object sender, MouseEventArgs e)
        {
            _mouseLocation = e.Location;
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container when there is one, then lets the base class
            // release the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Makes the box read-only and hooks MouseMove, which keeps _mouseLocation current for link
        /// clicks.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // LoggingRichEditControl
            // 
            this.ReadOnly = true;
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(LoggingRichEditControl_MouseMove);
            ResumeLayout(false);

        }
    }
}
