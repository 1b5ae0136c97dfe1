/*
 * Runs a long operation either inline on the calling thread or on a BackgroundWorkerLongProgress,
 * optionally behind a modal progress dialog. start wires the caller's work, progress and
 * completion handlers and launches the worker. It then either polls until a delay has passed or
 * shows the dialog at once, and ShowDialog blocks until completion or cancellation closes it.
 * Completion results are stored in fields and passed on by handlePostCompleted, which first
 * rethrows any captured worker exception on the caller's thread.
 */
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
    /// repräsentiert eine GUI-Instanz die dazu dient im Programm lange andauernde Aktionen ansprechend zu gestalten
    /// </summary>
    public class BackgroundWorkerLongProgressGui : IDisposable
    {
        #region Fields

        /// <summary>
        /// Created by coreDoShowForm only when the dialog is actually shown. ProgressText and
        /// DisableCancelButton do nothing while it is null.
        /// </summary>
        private BackgroundWorkerLongProgressForm _progressWindow;
        /// <summary>
        /// Static, so it is shared by all instances. Each start overwrites it, and the DoWork
        /// wrapper and defaultRunWorkerCompleted read the value the most recent start set.
        /// </summary>
        private static bool _wantForwardCancelExceptions;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundWorkerLongProgressGui"/> class.
        /// </summary>
        /// <param name="information">The info.</param>
        public BackgroundWorkerLongProgressGui(BackgroundWorkerLongProgressGuiParameters information)
        {
            // All the work happens inside the constructor, which returns only after the operation
            // and its completion handling have finished.
            this.start(information);
        }

        #endregion

        #region Public

        public void Dispose()
        {
            if (this._progressWindow != null)
            {
                // Verstecken, um einen flackernden selbstschliessden Dialog zu vermeiden...
                this._progressWindow.Hide();
                this._progressWindow.Close();
                this._progressWindow.Dispose();
                // Set to null so that a second Dispose does nothing.
                this._progressWindow = null;
            }

            GC.SuppressFinalize(this);
        }

        #endregion

        #region Properties

        public string ProgressText
        {
            set
            {
                this._progressWindow?.SetProgressText(value);
            }
        }

        public void DisableCancelButton()
        {
            this._progressWindow?.DisableCancelButton();
        }

        #endregion

        #region Helpers

        private void start(BackgroundWorkerLongProgressGuiParameters information)
        {
            // The wait cursor covers the whole run, including polling and the dialog, and the
            // finally block disposes it even when an exception is rethrown.
            WaitCursor waitCursor = information.UseWaitCursor ? new WaitCursor(information.OwnerForm, information.WaitCursorOption) : null;

            try
            {
                BackgroundWorkerLongProgressGui._wantForwardCancelExceptions = information.WantForwardCancelExceptions;

                if (information.CallAsynchronWithGui)
                {
                    // Cancellation starts enabled. coreDoShowForm turns it off for non-cancelable
                    // modes through IsCancelable.
                    this._centralBackgroundWorker = new BackgroundWorkerLongProgress { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

                    this._centralBackgroundWorker.DoWork += (sender, e) =>
                    {
                        try
                        {
                            information.Worker(sender, e);
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Warn(ex, "Exception during background processing.");

                            // With forwarding on, the exception is captured so handlePostCompleted
                            // can rethrow it with its original stack, and the worker completes
                            // without an Error. With forwarding off, it is rethrown so
                            // BackgroundWorker reports it in RunWorkerCompletedEventArgs.Error.
                            if (BackgroundWorkerLongProgressGui._wantForwardCancelExceptions)
                            {
                                // Außerhalb des doWork-Handlers will ich die Exceptions gerne "früher" ausgekatscht haben. Hier ist dafür die beste Stelle.
                                this._exception = ExceptionDispatchInfo.Capture(ex);
                            }
                            else
                            {
                                throw;
                            }
                        }
                    };

                    if (information.ProgressChanged != null)
                    {
                        this._centralBackgroundWorker.ProgressChanged += information.ProgressChanged;
                    }

                    // BackgroundWorker raises this through the starting thread's synchronization
                    // context. That is why the waiting loops pump messages with DoEvents, and
                    // _finished is what they wait for.
                    this._centralBackgroundWorker.RunWorkerCompleted += (sender, e) =>
                    {
                        this._finished = true;
                        this._rwcSender = sender;
                        this._rwcE = e;
                    };

                    if ((information.ShowIfWorksLongerThan > TimeSpan.Zero))
                    {
                        // start processing
                        this.doStart();

                        // The loop sleeps in 100 ms steps while i counts milliseconds. A 2 s delay
                        // gives at most 20 steps, and 250 ms gives 3 steps, about 300 ms. It stops
                        // early on completion, an idle worker or a pending cancel.
                        double intervalLength = information.ShowIfWorksLongerThan.TotalMilliseconds;

                        for (int i = 0; i < intervalLength; i += 100)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();

                            if (this._finished || !this._centralBackgroundWorker.IsBusy || this._centralBackgroundWorker.CancellationPending)
                            {
                                break;
                            }
                        }

                        // The work ended or is cancelling within the delay, so the dialog is
                        // skipped and the code waits for the completion handler to set _finished
                        // before passing on results.
                        if (this._finished || !this._centralBackgroundWorker.IsBusy || this._centralBackgroundWorker.CancellationPending)
                        {
                            while (!this._finished)
                            {
                                Thread.Sleep(100);
                                Application.DoEvents();
                            }

                            this.handlePostCompleted(information);
                        }
                        else
                        {
                            // show dialog

                            try
                            {
                                this.doShowForm(information);
                            }
                            finally
                            {
                                this.handlePostCompleted(information);
                            }
                        }
                    }
                    else
                    {
                        // With no positive delay, the dialog is created at once on the current
                        // thread. Its ShowDialog returns after completion or cancellation closes
                        // it.
                        this.doStart();
                        this.coreDoShowForm(information);
                        this.handlePostCompleted(information);
                    }
                }
                else
                {
                    // Runs the work inline with a null sender: no dialog, no progress or
                    // completion handlers, and exceptions propagate directly. This is the default
                    // on background threads, per the parameters' constructor.
                    information.Worker(null, new DoWorkEventArgs(null));
                }
            }
            finally
            {
                waitCursor?.Dispose();
            }
        }

        private void doStart()
        {
            this._centralBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// A captured worker exception is rethrown first, so no completion handler runs in that
        /// case. Without a caller-supplied handler, defaultRunWorkerCompleted turns errors into
        /// exceptions.
        /// </summary>
        private void handlePostCompleted(BackgroundWorkerLongProgressGuiParameters information)
        {
            if (BackgroundWorkerLongProgressGui._wantForwardCancelExceptions)
            {
                this._exception?.Throw();
            }

            if (information.RunWorkerCompleted == null)
            {
                BackgroundWorkerLongProgressGui.defaultRunWorkerCompleted(this._rwcE);
                return;
            }

            information.RunWorkerCompleted(this._rwcSender, this._rwcE);
        }

        private void doShowForm(BackgroundWorkerLongProgressGuiParameters information)
        {
            // The owner is OwnerForm if it is a Form, otherwise the active form. SyncInvoke
            // creates and shows the dialog on that control's thread.
            Control dialogOwner = (information.OwnerForm as Form) ?? Form.ActiveForm;
            if (dialogOwner == null)
            {
                // Without an owner window, the dialog is shown on the current thread.
                this.coreDoShowForm(information);
                return;
            }
            dialogOwner.SyncInvoke(() => this.coreDoShowForm(information));
        }

        private void coreDoShowForm(BackgroundWorkerLongProgressGuiParameters information)
        {
            // The initializer runs after the constructor registered the worker, so this setter
            // changes the worker's flag. Non-cancelable modes turn WorkerSupportsCancellation off.
            this._progressWindow = new BackgroundWorkerLongProgressForm(this._centralBackgroundWorker, information) { IsCancelable = information.CancellationMode == ProgressCancellationMode.Cancelable };

            if (information.Text != null)
            {
                // No handle exists yet, so sizing for this text is deferred until Load.
                this._progressWindow.SetProgressText(information.Text);
            }

            if (!information.TextVisible)
            {
                this._progressWindow.HideText();
            }

            this._progressWindow.CancelButtonClicked = information.CancelButtonClicked;
            this._progressWindow.CenterMode = information.CenterMode;
            this._progressWindow.NeedCenterWindow = information.NeedCenterWindow;
            this._progressWindow.TopMode = information.TopMode;

            // Dialog starten
            if (information.OwnerForm == null)
            {
                // Blocks until the form closes, normally through the worker's completion or a user
                // cancel.
                this._progressWindow.ShowDialog();
            }
            else
            {
                this._progressWindow.ShowDialog(information.OwnerForm);
            }
        }

        /// <summary>
        /// Set only by the RunWorkerCompleted handler; the waiting loops in start poll it.
        /// </summary>
        private bool _finished;

        /// <summary>
        /// Completion sender and arguments, stored for handlePostCompleted.
        /// </summary>
        private object _rwcSender;

        private RunWorkerCompletedEventArgs _rwcE;

        private ExceptionDispatchInfo _exception;

        private BackgroundWorkerLongProgress _centralBackgroundWorker;

        /// <summary>
        /// Null arguments or no error do nothing. Errors that are not cancellations are wrapped in
        /// BackgroundProcessingException. Cancellation errors are rethrown only while forwarding is
        /// on and are otherwise ignored.
        /// </summary>
        private static void defaultRunWorkerCompleted(AsyncCompletedEventArgs e)
        {
            if (e?.Error != null)
            {
                if (!CancelHelper.IsOperationCanceledException(e.Error))
                {
                    throw new BackgroundProcessingException(Resources.SR_BackgroundWorkerLongProgressGui_DefaultRunWorkerCompleted_ErrorDuringProcessing, e.Error);
                }
                
                if (_wantForwardCancelExceptions)
                {
                    throw e.Error;
                }
            }
        }

        #endregion
    }
}
