/*
 * Links existing bug tracker issues to a local object that can hold bug tracker items. Import
 * walks the issues and checks for cancellation before each one. For every issue, doProcessIssue
 * creates and stores a local bug tracker item, chains it to the owner object, and posts a note
 * back to the remote issue. Import returns a count of the issues that were handled.
 */
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using BugTrackerModuleBase = SybeNix.BugTrackerRuntime.Module.BugTrackerModuleBase;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.BugTracker.LinkingToExistingBugTrackerItems
    {
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public class BugTrackerImportLinkController
        {
        private readonly Project _project;

        public BugTrackerImportLinkController(Project project)
            {
            _project=project;
            }

        public BugTrackerImportLinkResult Import(BugTrackerImportLinkInformation importInformation,
                                       Cancelable cancelable)
            {
            BugTrackerImportLinkResult result=new BugTrackerImportLinkResult();
            foreach(ZbtIssue issue in importInformation.Issues)
                {
                // Cancellation is checked before each issue, so issues already linked stay linked,
                // and the exception skips the returned count.
                CancelHelper.CheckThrowCancel(cancelable);
                doProcessIssue(issue,importInformation.BugTrackerAware,importInformation.ZbtProjectID);

                // The counter goes up only after doProcessIssue returns. An exception from the
                // store, chaining or note call ends the whole import.
                result.LinkedIssuesCount++;
                }
           
            return result;
            }
        private void doProcessIssue(ZbtIssue issue,
                                    IBugTrackerAware bugTrackerAware,int zbtProjectID)
            {
            var manager=new BugTrackerItemManager(_project);
            BugTrackerItem item=manager.CreateNewBugTrackerItem();
            // The issue ID is converted to an integer here, and that integer value is also the bug
            // ID sent with the note further down.
            item.IssueID=Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToInt32(issue.IssueID);
            item.AlternativeIssueID = issue.AlternativeIssueID;
            item.OwnerObject=bugTrackerAware;
            item.State=issue.State;
            // The item is stored before it is chained to the owner, so the link refers to a stored
            // item.
            item.Store();

            (new ChainingManager(bugTrackerAware.Project)).
                LinkChainElementToOtherChainElement(item, (IChainElement)bugTrackerAware);
            // The direct cast throws InvalidCastException if the module returns a provider of
            // another type.
            var bt=((ProjectPropertyGridProvider)MainHost.Current.BugTrackerModule.GetPropertyGridProvider(_project)).BugTrackerApi;
            // The note goes to the remote project given in the import information. Its text is
            // built from the owner object.
            bt.AddNote(
                new NoteAddInformation()
                    {
                    ProjectID=zbtProjectID,
                    BugID=item.IssueID,
                    Note=BugTrackerModuleBase.MakeNote(bugTrackerAware)
                    });
            }


        }
    }
