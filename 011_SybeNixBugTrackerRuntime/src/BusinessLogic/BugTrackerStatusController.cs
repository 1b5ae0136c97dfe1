using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using BugTrackerApi.Common.Params;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Data.Caching;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using BugTrackerModuleBase = SybeNix.BugTrackerRuntime.Module.BugTrackerModuleBase;
using SybeNix.Runtime.Code.BusinessLogic.Chaining;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.BugTrackerRuntime.BusinessLogic
{
    /// <summary>
    /// Reads the state of linked issues from the tracker and keeps it with the bug tracker items;
    /// an issue that can't be read counts as an error and the others go on.
    /// </summary>
    public class BugTrackerStatusController
    {
        private readonly Project _project;

        public BugTrackerStatusController(Project project)
        {
            _project = project;
        }

        public BugTrackerRefreshAllResult RefreshAllStatusFromBugTracker(BugTrackerModuleBase module, Func<IWebProxy> webProxy,
            Action<Action> remoteActionRunner, Cancelable cancelable, Action<string> progress)
        {
            var table = _project.DataQuerier.ExecuteTable("SELECT * FROM [BugTrackerItems] ORDER BY [DateCreated] ASC", null,
                new DataCacheInformation(new[] { "BugTrackerItems" }));
            var items = DBObjectsManagerBase.LoadArrayFromTable<BugTrackerItem>(module.BugTrackerItemManager, table);
            return refresh(items, module, webProxy, remoteActionRunner, cancelable, progress);
        }

        public BugTrackerRefreshAllResult RefreshStatusFromBugTracker(IBugTrackerAware bugTrackerAware, BugTrackerModuleBase module,
            Func<IWebProxy> webProxy, Action<Action> remoteActionRunner, Cancelable cancelable, Action<string> progress)
        {
            return refresh(module.BugTrackerItemManager.GetBugTrackerItemsForObject(bugTrackerAware), module, webProxy,
                remoteActionRunner, cancelable, progress);
        }

        private static BugTrackerRefreshAllResult refresh(IList<BugTrackerItem> items, BugTrackerModuleBase module,
            Func<IWebProxy> webProxy, Action<Action> remoteActionRunner, Cancelable cancelable, Action<string> progress)
        {
            var result = new BugTrackerRefreshAllResult();
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                CancelHelper.CheckThrowCancel(cancelable, item);
                progress?.Invoke(string.Format(CultureInfo.CurrentCulture, "{0}/{1}: {2}", i + 1, items.Count, item.AlternativeIssueIDIntelligent));

                var owner = item.OwnerObject;
                try
                {
                    BugTrackerApi.Common.BugTrackerApi api;
                    PlannedTestCaseResultItemPropertyGridProvider provider;
                    Dictionary<string, string> advancedSettings;
                    BugTrackerModuleBase.GetBugTrackerApiInstance(module, owner, null, webProxy(), out api, out provider, out advancedSettings);

                    SingleIssueResult issue = null;
                    remoteActionRunner(() => issue = api.GetIssue(new IssueInformation
                    {
                        ProjectID = provider.LookupBugTrackerProjectID().ToString(CultureInfo.InvariantCulture),
                        IssueID = item.IssueID.ToString(CultureInfo.InvariantCulture),
                        AdvancedSettings = advancedSettings
                    }));

                    var state = issue?.Issue?.State;
                    if (state == item.State)
                    {
                        result.UnchangedCount++;
                    }
                    else
                    {
                        item.State = state;
                        item.Store();
                        result.ChangedCount++;
                    }
                }
                catch (Exception x) when (!CancelHelper.IsOperationCanceledException(x))
                {
                    result.Errors.Add(new BugTrackerOneSyncError
                    {
                        ElementInfo = string.Format(CultureInfo.CurrentCulture, "{0} ({1})",
                            (owner as IChainElement)?.ChainItemName, item.AlternativeIssueIDIntelligent),
                        ErrorSummary = x.Message
                    });
                }
            }

            return result;
        }
    }
}
