/*
 * Shows a modal marquee progress dialog for one BackgroundWorkerLongProgress, which the worker
 * controls and the user can cancel. The constructor registers the form as the worker's OwningForm,
 * so text, show, hide and disable-cancel calls on the worker, and the worker's completion, all
 * reach this form. Load restores the recorded size, applies any deferred text sizing, then centers
 * and layers the window and starts the animation. coreDoUpdateUI lays out the cancel button from
 * the worker's WorkerSupportsCancellation flag. FormClosing refuses to close while work runs
 * unless cancelling is allowed, and a guard timer started by the cancel button forces the dialog
 * shut if completion does not arrive.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using ExtendedControlsLibrary.General.UIUpdating;

using JetBrains.Annotations;

using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;

using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;


namespace SybeNix.Main.Helper.Progress
{
    /// <summary>
    /// Diese Klasse kann als leeres Fenster verwendet werden, auf dem nur eine Progressbar zu sehen ist.
    /// Genutzt wird sie z.B. bei der Suche.
    /// </summary>
    public partial class BackgroundWorkerLongProgressForm : ExtendedFormBase
    {
        #region Fields

        /// <summary>
        /// May be null. Every read in this form checks for null first, so a form built without
        /// parameters falls back to defaults, such as keeping the close box.
        /// </summary>
        private readonly BackgroundWorkerLongProgressGuiParameters _information;
        /// <summary>
        /// Client size captured right after InitializeComponent. Load restores it, and HideText
        /// lowers its height so that the smaller layout survives the restore.
        /// </summary>
        private Size _initialClientSize;
        /// <summary>
        /// Right edge of the progress bar while the cancel button is shown. coreDoUpdateUI sizes
        /// the bar from it, and SizeChanged reads it again.
        /// </summary>
        private int _initialProgressBarRight;
        /// <summary>
        /// Set by HideText. It stops adjustSize from growing the form for text that is not
        /// displayed.
        /// </summary>
        private bool _wasHidden;
        /// <summary>
        /// Set when text arrives before the window handle exists. Load then runs adjustSize once
        /// and clears the flag.
        /// </summary>
        private bool _needAdjustSize;
        private BackgroundWorkerLongProgress _backgroundWorker;

        #endregion

        #region Constructor

        /// <summary>
        /// initialisiert eine neue instanz der <see cref="BackgroundWorkerLongProgressForm"/>-Klasse
        /// </summary>
        /// <param name="bw">the backgroundworker instance the progress should monitor</param>
        /// <param name="information">the gui parameters for the my progress windows</param>
        public BackgroundWorkerLongProgressForm([NotNull] BackgroundWorkerLongProgress bw, [CanBeNull] BackgroundWorkerLongProgressGuiParameters information)
        {
            // Only coreDisableCancelButton clears this flag. FormClosing checks it to refuse
            // closing while the worker is busy.
            this._cancelPossible = true;
            this._information = information;

            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started c'tor " + nameof(BackgroundWorkerLongProgressForm) + ".");

            try
            {
                this.InitializeComponent();

                if (!this.DesignMode)
                {
                    // Registering as OwningForm here lets the worker's OnRunWorkerCompleted call
                    // NotifyWorkerCompleted and Close on this form.
                    this._initialClientSize = this.ClientSize;
                    this._initialProgressBarRight = this.ProgressBarControl.Right;
                    this._backgroundWorker = bw;
                    this._backgroundWorker.OwningForm = this;
                }
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished c'tor " + nameof(BackgroundWorkerLongProgressForm) + ".");
            }
        }

        #endregion

        #region Public

        private bool _cancelPossible;

        /// <summary>
        /// Displays the form.
        /// </summary>
        public new void ShowDialog()
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.ShowDialog) + "().");
            try
            {
                base.ShowDialog();
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.ShowDialog) + "().");
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public new void ShowDialog(IWin32Window owner)
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.ShowDialog) + "(owner).");
            try
            {
                base.ShowDialog(owner);
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.ShowDialog) + "(owner).");
            }
        }

        /// <summary>
        /// Closes the form programatically.
        /// </summary>
        public new void Close()
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.Close) + "().");
            try
            {
                base.Close();
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.Close) + "().");
            }
        }

        /// <summary>
        /// Raises the <see cref="E:HandleCreated"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.OnHandleCreated) + "(e).");
            try
            {
                base.OnHandleCreated(e);
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.OnHandleCreated) + "(e).");
            }
        }

        #endregion

        /// <summary>
        /// Both refresh paths end in coreDoUpdateUI, so the cancel layout follows
        /// WorkerSupportsCancellation on every UI update. The IsCancelable setter and Load trigger
        /// such an update through PerformUpdateUI(null).
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            this.coreDoUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);

            this.coreDoUpdateUI();
        }

        /// <summary>
        /// Switches between two layouts. When cancelable, the button is visible, the close box
        /// follows the parameters (true without parameters), and the bar ends at the recorded edge
        /// left of the button. When not, the button is hidden with DialogResult.None so it cannot
        /// close the dialog, and the bar stretches to the button's right edge to fill its space.
        /// </summary>
        private void coreDoUpdateUI()
        {
            if (this.BackgroundWorker.WorkerSupportsCancellation)
            {
                this.ControlBox = this._information?.WindowHasCloseButton ?? true;
                this.CmdCancel.Visible = true;
                this.CmdCancel.DialogResult = DialogResult.Cancel;
                this.ProgressBarControl.Width = this._initialProgressBarRight - this.ProgressBarControl.Left;
            }
            else
            {
                this.ControlBox = false;
                this.CmdCancel.Visible = false;
                this.CmdCancel.DialogResult = DialogResult.None;
                this.ProgressBarControl.Width = this.CmdCancel.Right - this.ProgressBarControl.Left;
            }
        }

        protected override void WndProc(ref Message message)
        {
            // When moving is forbidden, WM_SYSCOMMAND (0x0112) carrying SC_MOVE (0xF010) is
            // dropped. Windows uses the low four bits of WParam internally, so they are masked off
            // before the comparison. Every other message reaches the base WndProc.
            if (this._information != null && !this._information.WindowIsMovable)
            {
                switch (message.Msg)
                {
                    case 0x0112:
                        {
                            if ((message.WParam.ToInt32() & 0xfff0) == 0xf010)
                            {
                                return;
                            }

                            break;
                        }
                }
            }

            base.WndProc(ref message);
        }

        #region Eigenschaften

        /// <summary>
        /// The setter registers this form with the new worker as well, so that worker's calls and
        /// completion reach it.
        /// </summary>
        internal BackgroundWorkerLongProgress BackgroundWorker
        {
            get
            {
                return this._backgroundWorker;
            }

            set
            {
                this._backgroundWorker = value;
                this._backgroundWorker.OwningForm = this;
            }
        }

        public object AsyncArgument { get; set; }

        /// <summary>
        /// Once the handle exists, a call from a worker thread is marshaled with a blocking Invoke
        /// and the form grows to fit the text. Before that, Invoke cannot be used, so the text is
        /// stored directly and sizing waits for Load through _needAdjustSize.
        /// </summary>
        public void SetProgressText([CanBeNull] string value)
        {
            if (this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.textControl.Text = value;
                        this.adjustSize();
                    }));
                }
                else
                {
                    this.textControl.Text = value;
                    this.adjustSize();
                }
            }
            else
            {
                this.textControl.Text = value;
                this._needAdjustSize = true;
            }
        }

        /// <summary>
        /// Uses only InvokeRequired, with no handle check. Before the handle exists InvokeRequired
        /// is false, so the change runs on the calling thread.
        /// </summary>
        public void DisableCancelButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.coreDisableCancelButton));
            }
            else
            {
                this.coreDisableCancelButton();
            }
        }

        /// <summary>
        /// Turns cancelling off for the rest of the run. The close box goes, and _cancelPossible
        /// makes FormClosing refuse while the worker is busy. Setting IsCancelable to false clears
        /// the worker's WorkerSupportsCancellation, and the resulting UI update then hides the
        /// disabled button and widens the bar.
        /// </summary>
        private void coreDisableCancelButton()
        {
            this.CmdCancel.Enabled = false;
            this.ControlBox = false;
            this.CmdCancel.DialogResult = DialogResult.None;
            this._cancelPossible = false;
            this.IsCancelable = false;
        }

        /// <summary>
        /// gets sets the flag that determines wether this progress gui has a
        /// cancel Button or not
        /// </summary>
        public bool IsCancelable
        {
            private get
            {
                return this.BackgroundWorker.WorkerSupportsCancellation;
            }

            // Writes straight through to the worker and redraws only when the value actually
            // changes. The getter reads the worker's flag itself, not a separate field.
            set
            {
                if (this.BackgroundWorker.WorkerSupportsCancellation != value)
                {
                    this.BackgroundWorker.WorkerSupportsCancellation = value;
                    this.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// gets sets the <see cref="CancelButtonClickedHandler"/>-delegate that will be used
        /// for firing the event
        /// </summary>
        internal CancelButtonClickedHandler CancelButtonClicked { private get; set; }

        /// <summary>
        /// These settings are copied from the parameters before ShowDialog and read only in Load.
        /// </summary>
        internal NeedCenterWindowDelegate NeedCenterWindow { private get; set; }

        internal CenterMode CenterMode { private get; set; }

        internal TopMode TopMode { private get; set; }

        #endregion

        #region EventHandler

        private void startProgressBarAnimation()
        {
            this.ProgressBarControl.Enabled = true;
            this.ProgressBarControl.Refresh();
        }

        private void stopProgressBarAnimation()
        {
            this.ProgressBarControl.Enabled = false;
            this.ProgressBarControl.Refresh();
        }

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::_Load().");
            try
            {
                if (!this.DesignMode)
                {
                    if (this._information != null && !this._information.WindowHasCloseButton)
                    {
                        this.ControlBox = false;
                    }

                    // Restores the constructor's size, which HideText may have reduced, before any
                    // deferred sizing, so adjustSize grows from the base layout.
                    this.ClientSize = this._initialClientSize;

                    if (this._needAdjustSize)
                    {
                        this._needAdjustSize = false;
                        this.adjustSize();
                    }

                    // Auto prefers the NeedCenterWindow delegate; without one, FindForm chooses
                    // between screen and parent. Delegate mode with no delegate leaves the
                    // position unchanged, and a value outside the enum throws.
                    switch (this.CenterMode)
                    {
                        case CenterMode.Auto:
                        {
                            if (this.NeedCenterWindow != null)
                            {
                                this.NeedCenterWindow(this);
                            }
                            else
                            {
                                if (this.FindForm() == null)
                                {
                                    this.CenterToScreen();
                                }
                                else
                                {
                                    this.CenterToParent();
                                }
                            }

                            break;
                        }

                        case CenterMode.Parent:
                        {
                            this.CenterToParent();
                            break;
                        }

                        case CenterMode.Screen:
                        {
                            this.CenterToScreen();
                            break;
                        }

                        case CenterMode.Delegate:
                        {
                            this.NeedCenterWindow?.Invoke(this);
                            break;
                        }

                        default:
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                    }

                    // Runs after centering, so the first visible layout matches the current cancel
                    // state.
                    this.PerformUpdateUI(null);

                    // Auto makes the window top-most only when FindForm returns null. Values
                    // outside the enum throw, as with CenterMode.
                    switch (this.TopMode)
                    {
                        case TopMode.Auto:
                        {
                            this.TopMost = this.FindForm() == null;
                            break;
                        }

                        case TopMode.TopMost:
                        {
                            this.TopMost = true;
                            break;
                        }

                        case TopMode.Normal:
                        {
                            this.TopMost = false;
                            break;
                        }

                        default:
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                    }

                    this.startProgressBarAnimation();
                }
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::_Load().");
            }
        }


        /// <summary>
        /// The button is disabled first so repeated clicks cannot queue more cancels, and DoEvents
        /// repaints it before any wait. CancelAsync only sets CancellationPending, which the work
        /// must observe. If the CancelButtonClicked delegate returns an object, the UI thread
        /// blocks in its WaitOne. The guard timer (5000 ms in the designer) then starts once;
        /// NotifyWorkerCompleted stops it, otherwise its tick forces the dialog closed.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            this.CmdCancel.Enabled = false;
            Application.DoEvents();
            if (this.BackgroundWorker.WorkerSupportsCancellation)
            {
                this.BackgroundWorker.CancelAsync();
            }

            this.CancelButtonClicked?.Invoke()?.WaitOne();
            if (this.cancelGuardTimer != null)
            {
                if (!this.cancelGuardTimer.Enabled)
                {
                    this.cancelGuardTimer.Start();
                }
            }
        }


        /// <summary>
        /// Closing a busy worker is refused when it does not support cancellation or
        /// coreDisableCancelButton has run. Setting e.Cancel and clearing DialogResult keeps
        /// ShowDialog running.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.BackgroundWorker.IsBusy)
            {
                if (!this.IsCancelable || !this._cancelPossible)
                {
                    e.Cancel = true;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // A busy, cancelable worker is told to stop and the dialog closes at once, without
            // waiting for the worker. BackgroundWorker clears IsBusy before raising completion, so
            // the Close issued by OnRunWorkerCompleted takes the final branch.
            if (this.BackgroundWorker.IsBusy && this.BackgroundWorker.WorkerSupportsCancellation)
            {
                this.stopProgressBarAnimation();
                this.BackgroundWorker.CancelAsync();
                e.Cancel = false;
                this.DialogResult = DialogResult.Cancel;
            }
            else if (this.BackgroundWorker.IsBusy)
            {
                if (this.cancelGuardTimer == null)
                {
                    e.Cancel = false;
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    e.Cancel = true;
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                e.Cancel = false;
                this.DialogResult = DialogResult.Cancel;
            }
        }


        /// <summary>
        /// If the worker is no longer busy when the dialog first appears, the form closes itself so
        /// ShowDialog returns at once.
        /// </summary>
        private void BackgroundWorkerProgressForm_Shown(object sender, EventArgs e)
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::_Shown().");
            try
            {
                if (!this._backgroundWorker.IsBusy)
                {
                    this.Close();
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::_Shown().");
            }
        }


        /// <summary>
        /// Fires when completion did not arrive within the guard interval after a cancel click. The
        /// timer is stopped, disposed and set to null first, so it cannot fire again and later
        /// clicks and NotifyWorkerCompleted skip it. The dialog is then closed and an
        /// ApplicationException carrying the time-out resource text is thrown from the tick handler
        /// on the UI thread.
        /// </summary>
        private void cancelGuardTimer_Tick(object sender, EventArgs e)
        {
            this.cancelGuardTimer.Stop();
            this.cancelGuardTimer.Dispose();
            this.cancelGuardTimer = null;
            this.BackgroundWorker.CancelAsync();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            throw new ApplicationException(Resources.BackgroundProcessingTimeOut);
        }


        #endregion

        public void ForceShow()
        {
            this.Activate();
            this.Visible = true;
            this.Opacity = 100;
        }

        /// <summary>
        /// The IsDisposed check matters because the worker keeps its OwningForm reference and can
        /// call this after the form is disposed.
        /// </summary>
        public void ForceHide()
        {
            if (!this.IsDisposed)
            {
                this.Opacity = 0;
                this.Visible = false;
            }
        }

        /// <summary>
        /// The label's bottom edge is the height removed. For example, with the bottom at 40 and a
        /// stored client height of 120, the form shrinks by 40 and Load later restores a height of
        /// 80.
        /// </summary>
        public void HideText()
        {
            int formDiff = this.textControl.Bottom;
            this.textControl.Visible = false;
            this.Height -= formDiff;
            this._wasHidden = true;
            this._initialClientSize.Height -= formDiff;
        }

        private void adjustSize()
        {
            Trace.TraceInformation("[BackgroundWorkerLongProgress] Started " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.adjustSize) + "().");
            try
            {
                // Runs only for non-blank, visible text. The measuring limits are the message-box
                // maxima minus the form's space outside the label. For example, a maximum of 600
                // with a form 400 wide and a label 300 wide lets the text take up to 500.
                if ((this.textControl.Text != null) && (this.textControl.Text.Trim().Length > 0) && !this._wasHidden)
                {
                    int formWidth = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxTemplateForm.MaximumFormWidth - (this.Width - this.textControl.Width);
                    int formHeight = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxTemplateForm.MaximumFormHeight - (this.Height - this.textControl.Height);

                    Size size = ExtendedControlsLibrary.General.TextMeasurement.TextMeasuringController.MeasureText(new ExtendedControlsLibrary.General.TextMeasurement.MeasureTextInformation() { Text = this.textControl.Text, Control = this.textControl, Font = ExtendedControlsLibrary.Skinning.SkinHelper.StandardFont, MaxWidth = formWidth, MaxHeight = formHeight}).Size;

                    // The form only grows, never shrinks. For example, text measured 360 wide
                    // against a 300-wide label widens the form by 60; a smaller measurement
                    // changes nothing. Height follows the same rule.
                    int widthDiff = size.Width - this.textControl.Width;

                    // resize the form if needed

                    if (widthDiff > 0)
                    {
                        this.Width = this.Width + widthDiff;
                    }

                    int heightDiff = size.Height - this.textControl.Height;
                    if (heightDiff > 0)
                    {
                        this.Height = this.Height + heightDiff;
                    }
                }
            }
            finally
            {
                Trace.TraceInformation("[BackgroundWorkerLongProgress] Finished " + nameof(BackgroundWorkerLongProgressForm) + "::" + nameof(this.adjustSize) + "().");
            }
        }


        /// <summary>
        /// Reads the bar's right edge again after every resize, so coreDoUpdateUI sizes the bar
        /// against the current layout rather than the constructor's.
        /// </summary>
        private void BackgroundWorkerLongProgressForm_SizeChanged(object sender, EventArgs e)
        {
            this._initialProgressBarRight = this.ProgressBarControl.Right;
        }

        /// <summary>
        /// The worker's OnRunWorkerCompleted calls this on the form before closing it. Stopping the
        /// guard timer here prevents the time-out exception when a cancelled run completes in time.
        /// </summary>
        public void NotifyWorkerCompleted()
        {
            if (this.cancelGuardTimer != null)
            {
                this.cancelGuardTimer.Stop();
            }
        }
    }
}
