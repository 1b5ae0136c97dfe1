/*
 * Runs bug-tracker status refreshes for the current project behind a cancelable progress dialog.
 * Each method builds a DoWork handler that creates a BugTrackerStatusController and passes it
 * several things: the bug tracker module, a proxy getter, a proxy-protection wrapper bound to the
 * owner window, a cancel check tied to the worker's CancellationPending, and a progress-text
 * callback. The handler goes to BackgroundWorkerLongProgressGui, and local variables it captures
 * carry the cancellation flag and the result back afterwards. The full refresh then shows its
 * result in a sync-result dialog, while the single-item refresh only returns whether it ran
 * without cancelling.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.BugTrackerRuntime.BusinessLogic;

namespace SybeNix.Main.BugTracker
{
    /// <summary>
    /// GUI controller for the BugTracker status updating.
    /// </summary>
    public static class BugTrackerUIStatusController
    {
        /// <summary>
        /// Refresh all status by bugtracker connect.
        /// </summary>
        /// <param name="window">The owner window.</param>
        public static void RefreshAllStatusFromBugTracker(IWin32Window window)
        {
            // Stays null until the worker assigns it; it is read only after the progress block,
            // when the sync-result form is filled.
            BugTrackerRefreshAllResult result = null;

            // Written by the handler only when OperationCanceledException is caught; decides below
            // whether any result is shown.
            bool cancelled = false;

            System.ComponentModel.DoWorkEventHandler progress = delegate(
                object s1,
                System.ComponentModel.DoWorkEventArgs e1)
            {
                try
                {
                    // The sender is cast so the handler can read CancellationPending and push
                    // progress text to the dialog.
                    BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)s1;

                    result =
                        new BugTrackerStatusController(AppHost.MainHost.Current.CurrentProject
                            ).RefreshAllStatusFromBugTracker(
                                 AppHost.MainHost.Current.BugTrackerModule,
                                 () => WebAccess.WebServiceManager.Current.WebProxy,
                                 (a) =>
                                 {
                                     // Each action the controller hands in runs inside
                                     // ProxyProtect, with the control behind the owner window's
                                     // handle as its parent; no web client protocol is passed.
                                     WebAccess.ProxyProtect.DoProxyProtect((System.Web.Services.Protocols.HttpWebClientProtocol)null, Control.FromHandle(window.Handle), delegate
                                     {
                                         a();
                                     });
                                 },
                                 new Ralvenor.VoyagerLibrary.Common.IO.Cancelable(
                                     state =>
                                         bw.CancellationPending ?
                                         Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Cancelled : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.None),
                                 delegate(string message)
                                 {
                                     // Forwards the controller's status messages to the progress
                                     // dialog text.
                                     bw.SetProgressText(message);
                                 }
                            );
                }
                catch (OperationCanceledException)
                {
                    // The flag is recorded before rethrowing so the caller can tell cancellation
                    // apart from completion, while the exception still reaches the worker
                    // infrastructure.
                    cancelled = true;
                    throw;
                }
            };

            BackgroundWorkerLongProgressGuiParameters parameters =
                new BackgroundWorkerLongProgressGuiParameters();

            parameters.Worker = progress;
            parameters.Text = Properties.Resources.SyncStatusFromBugTracker;
            // Cancelable mode lets the dialog raise CancellationPending, which the Cancelable
            // wrapper above turns into CancelMode.Cancelled.
            parameters.CancellationMode = ProgressCancellationMode.Cancelable;
            parameters.OwnerForm = window;

            // The form is only constructed and disposed here; the code after this block reads
            // result and cancelled, so it depends on the worker having finished when the block
            // exits.
            using (BackgroundWorkerLongProgressGui progressForm =
                       new BackgroundWorkerLongProgressGui(parameters))
            {
            }


            // A cancelled run shows nothing; only an uncancelled run shows its result.
            if (!cancelled)
            {
                using (BugTrackerSyncResultForm form = new BugTrackerSyncResultForm())
                {
                    form.Initialize(result);
                    form.ShowDialog(window);
                }
            }
        }

        /// <summary>
        /// Shows form that start the refreshing of the status for a testcase or a testplan
        /// </summary>
        public static bool RefreshStatusFromBugTracker(IWin32Window window, IBugTrackerAware bugTrackerAware)
        {
            // Same role as in the full refresh: set only when the worker catches
            // OperationCanceledException.
            bool cancelled = false;

            System.ComponentModel.DoWorkEventHandler progress = delegate(
                object s1,
                System.ComponentModel.DoWorkEventArgs e1)
            {
                try
                {
                    BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)s1;

                    // No result is kept from this call; the caller learns only whether it was
                    // cancelled.
                    new BugTrackerStatusController(AppHost.MainHost.Current.CurrentProject
                        ).RefreshStatusFromBugTracker(
                             bugTrackerAware,
                             AppHost.MainHost.Current.BugTrackerModule,
                             () => WebAccess.WebServiceManager.Current.WebProxy,
                             (a) =>
                             {
                                 WebAccess.ProxyProtect.DoProxyProtect((System.Web.Services.Protocols.HttpWebClientProtocol)null, Control.FromHandle(window.Handle), delegate
                                 {
                                     a();
                                 });
                             },
                             new Ralvenor.VoyagerLibrary.Common.IO.Cancelable(
                                 state =>
                                     bw.CancellationPending ?
                                     Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Cancelled : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.None),
                             delegate(string message)
                             {
                                 bw.SetProgressText(message);
                             }
                        );
                }
                catch (OperationCanceledException)
                {
                    cancelled = true;
                    throw;
                }
            };

            BackgroundWorkerLongProgressGuiParameters parameters =
                new BackgroundWorkerLongProgressGuiParameters();

            parameters.Worker = progress;
            parameters.Text = Resources.SyncStatusFromBugTracker;
            parameters.CancellationMode = ProgressCancellationMode.Cancelable;
            parameters.OwnerForm = window;

            using (BackgroundWorkerLongProgressGui progressForm =
                       new BackgroundWorkerLongProgressGui(parameters))
            {
            }

            // True when the worker ended without OperationCanceledException, false when it was
            // cancelled.
            return !cancelled;
        }
    }
}
