/*
 * Lets a user pull bug tracker comments into a test-run item and then view what the last pull
 * produced. SyncCommentsFromBugTracker runs the check in a background worker behind a cancelable
 * progress window. It shares the result and a cancel flag with the worker through closure
 * variables, which are read only after the progress window's using block ends. Depending on how
 * many notes were imported, it then hands off to ShowLastCommentSyncResultFromBugTracker or shows
 * an information box. That second method reads the stored last result, shows it in a dialog, and
 * can select an object in the main tree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Main.WebAccess;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.ImportIntoPlannedTestCases;
using SybeNix.Runtime.Code.ThreadPooling;
using ExtendedControlsLibrary.Specialized.MessageBox;

namespace SybeNix.Main.BugTracker.ImportOfCommentsIntoTestRuns
    {
    internal static class BugTrackerEditHelper
        {
        public static void SyncCommentsFromBugTracker(
            IWin32Window owner,
            DBObjectBase item)
            {
            // Both locals are written inside the worker delegate and read after the progress
            // window is gone, so the worker must have finished by the end of the using block.
            BugTrackerModificationResult result=null;
            bool cancelled=false;
            BackgroundWorkerLongProgressGuiParameters parameters=new BackgroundWorkerLongProgressGuiParameters();
            parameters.Worker=delegate(Object s1,DoWorkEventArgs e1)
                {
                try
                    {
                    // A new controller is built per run for the host's current project, so the run
                    // has no state left over from earlier runs.
                    BugTrackerImportIntoPlannedTestCasesController controller=new BugTrackerImportIntoPlannedTestCasesController(MainHost.Current.CurrentProject);
                    result=
                        controller.
                            CheckForModifiedBugTrackerIssues(
                                item,
                                MainHost.Current.BugTrackerModule,
                                ()=>WebServiceManager.Current.WebProxy,
                                (a) => ProxyProtect.DoProxyProtect(
                                    (System.Web.Services.Protocols.HttpWebClientProtocol)null,
                                    // ReSharper disable AccessToModifiedClosure
                                    Control.FromHandle(owner.Handle),
                                    (() => a())),
                                new AsynchronousCancelWrapper(
                                    () =>
                                        ((BackgroundWorkerLongProgress)s1).
                                            CancellationPending));
                    }
                catch(OperationCanceledException)
                    {
                    // The flag is set before rethrowing, so the code after the progress window
                    // skips the result handling when the run was canceled.
                    cancelled=true;
                    throw;
                    }
                };
            
            parameters.Text=Resources.SyncCommentsFromBugTrackerToTestRun;
            parameters.CancellationMode=ProgressCancellationMode.Cancelable;
            parameters.OwnerForm=owner;
            parameters.ShowIfWorksLongerThan=BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
            // The body is empty: creating and disposing the progress window is what runs the
            // worker.
            using(var gui=new BackgroundWorkerLongProgressGui(parameters))
                {
                }

            if(!cancelled)
                {
                // When at least one note was imported, the stored last result is shown in detail;
                // otherwise the box reports the count, which in this branch is not above zero.
                if (result.ImportedNoteCount > 0)
                    ShowLastCommentSyncResultFromBugTracker(owner, item);
                else
                    {
                    MyMessageBox.Show(
                        new MyMessageBoxInformation()
                            {
                            Owner=owner,                
                            Text=String.Format(Resources.MainForm_syncFromBugTracker_ItemClick__0__new_items_were_imported_from_the_bug_tracker_,result.ImportedNoteCount),
                            Caption=String.Format("SybeNix Management {0}",
                                                  AppVersionInfo.Version.Major),
                            Buttons=MessageBoxButtons.OK,
                            Icon=MessageBoxIcon.Information
                            });
                    }
                }
            }
        /// <summary>
        /// Reads the last check result stored for the item instead of running a new check, so it
        /// can also be called on its own.
        /// </summary>
        public static void ShowLastCommentSyncResultFromBugTracker(IWin32Window owner,DBObjectBase item)
            {
            BugTrackerImportIntoPlannedTestCasesController controller=new BugTrackerImportIntoPlannedTestCasesController(MainHost.Current.CurrentProject);
            var result=controller.GetLastCheckResult(item);
            // A null result means no check has been stored for this item yet, and only an
            // information box is shown.
            if(result==null)
                {
                MyMessageBox.Show(
                    new MyMessageBoxInformation()
                        {
                        Owner=owner,                
                        Text=Resources.MainForm_openLastBugTrackerSyncResultButton_ItemClick_No_last_sync_result_is_present_,
                        Caption=String.Format("SybeNix Management {0}",
                                              AppVersionInfo.Version.Major),
                        Buttons=MessageBoxButtons.OK,
                        Icon=MessageBoxIcon.Information
                        });
                }

            else
                {
                using(var form=new LastBugTrackerSyncResultForm())
                    {
                    form.Initialize(result);
                    // The tree selection happens only when the dialog is closed with OK and the
                    // form names a target object. Any other close leaves the tree unchanged.
                    if(form.ShowDialog(owner)==DialogResult.OK)
                        {
                        if(form.ObjectToGoTo!=null)
                            {
                            MainHost.Current.MainForm.MainTree.TreeView.
                                SelectOneObjectIntelligent(form.ObjectToGoTo);
                            }
                        }
                    
                    }
                }
           }

        }
    }
