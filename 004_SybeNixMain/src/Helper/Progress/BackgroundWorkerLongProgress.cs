using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

using JetBrains.Annotations;

using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Common;

using SybeNix.Main.Helper;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;


namespace SybeNix.Main.Helper.Progress
{
    /// <summary>
    /// Contains the settings used to construct a <see cref="BackgroundWorkerLongProgressGui"/>-Object.
    /// </summary>
    public class BackgroundWorkerLongProgressGuiParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundWorkerLongProgressGuiParameters"/> class.
        /// </summary>
        public BackgroundWorkerLongProgressGuiParameters()
        {
            // On a UI thread the defaults run the work on a worker thread behind a progress
            // dialog. On a background thread the worker delegate is called inline instead.
            this.CallAsynchronWithGui = !Thread.CurrentThread.IsBackground;
            this.ImmediateWaitCursor = !Thread.CurrentThread.IsBackground;
            // The defaults give a cancelable dialog with automatic centering, visible text, a wait
            // cursor on the owner form, and a movable window with a close box.
            // ShowIfWorksLongerThan stays zero, so the dialog appears at once unless a delay is
            // set.
            this.CancellationMode = ProgressCancellationMode.Cancelable;
            this.CenterMode = CenterMode.Auto;
            this.TextVisible = true;
            this.UseWaitCursor = true;
            this.WaitCursorOption = WaitCursorOption.OwnerForm;
            this.WindowIsMovable = true;
            this.WindowHasCloseButton = true;
        }

        #region "Fields"

        /// <summary>
        /// gets or sets the delegate which will be called by the worker thread
        /// </summary>
        public DoWorkEventHandler Worker { get; set; }

        /// <summary>
        /// gets or sets the eventhandler which will be called on progress changes
        /// </summary>
        public ProgressChangedEventHandler ProgressChanged { get; set; }

        /// <summary>
        /// gets or sets the eventhandler which will be called after the worker thread finished
        /// </summary>
        public RunWorkerCompletedEventHandler RunWorkerCompleted { get; set; }

        /// <summary>
        /// gets or sets the instance that will be used for firing the Cancel-Button-Click-Event
        /// </summary>
        public CancelButtonClickedHandler CancelButtonClicked { get; set; }

        /// <summary>
        /// gets or sets the displayed text in the dialog window while the progress is running
        /// </summary>
        [CanBeNull]
        public string Text { get; set; }

        /// <summary>
        /// gets or sets the default visibility state of the text
        /// </summary>
        public bool TextVisible { get; set; }

        /// <summary>
        /// Determines whether the progress-dialog should be started asynchronous
        /// </summary>
        public bool CallAsynchronWithGui { get; set; }

        /// <summary>
        /// Gets or sets the immediate wait cursor.
        /// </summary>
        /// <value>The immediate wait cursor.</value>
        private bool ImmediateWaitCursor { get; set; }

        /// <summary>
        /// Gets or sets the cancellation mode.
        /// </summary>
        /// <value>The cancellation mode.</value>
        public ProgressCancellationMode CancellationMode { get; set; }

        /// <summary>
        /// Gets or sets the center mode.
        /// </summary>
        /// <value>The center mode.</value>
        public CenterMode CenterMode { get; set; }

        /// <summary>
        /// Gets or sets the delegate which will be used to center the window.
        /// </summary>
        /// <value>The need center window.</value>
        [CanBeNull]
        public NeedCenterWindowDelegate NeedCenterWindow { get; set; }

        /// <summary>
        /// Gets or sets the top mode.
        /// </summary>
        /// <value>The top mode.</value>
        public TopMode TopMode { get; set; }

        /// <summary>
        /// gets or sets the form displayed during processing
        /// </summary>
        [CanBeNull]
        public IWin32Window OwnerForm { get; set; }

        /// <summary>
        /// Gets or sets the flag that reflects wether the user should be able to modify the location of the progress
        /// form by windows drag or not.
        /// </summary>
        public bool WindowIsMovable { get; set; }

        /// <summary>
        /// Gets or sets the flag that reflects wether the user should be able to see a close button in the progress
        /// form windows toolbar or not.
        /// </summary>
        public bool WindowHasCloseButton { get; set; }

        /// <summary>
        /// Gets and sets the flag that determines wether a wait cursor should be displayed uner the windows mouse
        /// pointer while the gui is displayed.
        /// </summary>
        public bool UseWaitCursor { get; set; }

        /// <summary>
        /// Gets and sets the flag that determines wether the exceptions that come from our background thread will be
        /// forwarded to the caller of the async operation. By default this setting is true.
        /// </summary>
        public bool WantForwardCancelExceptions { get; set; } = true;

        /// <summary>
        /// Gets and sets the information about the wait cursor mode that should be applied if the gui wants to display
        /// a wait cursor under the windows mouse pointer.
        /// </summary>
        public WaitCursorOption WaitCursorOption { get; set; }

        /// <summary>
        /// Gets or sets the show dialog delay.
        /// </summary>
        /// <value>The show dialog delay.</value>
        public TimeSpan ShowIfWorksLongerThan { get; set; }

        /// <summary>The default show delay.</summary>
        public static TimeSpan DefaultShowDelay = TimeSpan.FromSeconds(2);

        #endregion
    }

    /// <summary>
    /// A BackgroundWorker that knows the progress form showing it. The work code receives this
    /// worker as the DoWork sender and can use it to change the form's text, visibility and cancel
    /// state.
    /// </summary>
    public class BackgroundWorkerLongProgress : BackgroundWorker
    {
        /// <summary>
        /// Set by the form's constructor and by its BackgroundWorker setter. It is null until a
        /// form exists, and a form exists only once the dialog is actually shown. Until then every
        /// forwarding member below does nothing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal BackgroundWorkerLongProgressForm OwningForm { private get; set; }

        /// <summary>
        /// Does nothing while no form is attached. The form marshals to its own UI thread, so the
        /// worker thread may call this.
        /// </summary>
        public void SetProgressText(string text)
        {
            this.OwningForm?.SetProgressText(text);
        }

        public void ForceShowOwningForm()
        {
            this.OwningForm?.ForceShow();
        }

        public void ForceHideOwningForm()
        {
            this.OwningForm?.ForceHide();
        }

        /// <summary>
        /// Once disabled, the form refuses to close while the worker is still busy.
        /// </summary>
        public void DisableCancelButton()
        {
            this.OwningForm?.DisableCancelButton();
        }

        /// <summary>
        /// Closes the progress form from whatever thread raises completion. The close is requested
        /// asynchronously on the form's thread, so completion does not wait for the UI.
        /// </summary>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            BackgroundWorkerLongProgressForm form = this.OwningForm;

            // A disposed form has no handle to invoke on, so it is skipped.
            if ((form != null) && !(form.IsDisposed))
            {
                FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Asynchronous, new Action(delegate
                {
                    // Stops the cancel guard timer first, so a pending cancel no longer runs into
                    // the timeout after a normal finish.
                    form.NotifyWorkerCompleted();
                    // ShowDialog returns with Cancel once this close goes through.
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                }));
            }

            // The base raises RunWorkerCompleted, where the GUI wrapper records the result and
            // marks the run as finished.
            base.OnRunWorkerCompleted(e);
        }
    }
}
