#region

using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

#endregion

namespace SybeNix.BugTrackerRuntime.Module
{
    /// <summary>
    /// Contract every bug tracker module implements for creating and updating tracker issues from
    /// test results.
    /// </summary>
    public interface IBugTrackerModuleBase
    {
        bool IsEnabled { get; }

        BugTrackerPropertyGridProviderBase GetPropertyGridProvider(IDynamicSettingsProvider settings);

        /// <summary>
        /// The scope element selects whose settings the value is read for; the expected object type
        /// depends on the module.
        /// </summary>
        object GetDiscreteValue(DiscreteBugTrackerItem key, object scopeElement);

        /// <summary>
        /// Builds the issue summary, description and attachments from a test result, and they are
        /// then handed to DoAddBugTrackerItem.
        /// </summary>
        void ExtractInformation(PlannedTestCaseResultItem plannedTestCaseResultItem,
                                out string summary,
                                out string description,
                                out AttachmentCollection attachments);

        /// <summary>
        /// The proxy is used for the module's web calls and may be null when no proxy is
        /// configured.
        /// </summary>
        void DoAddBugTrackerItem(PlannedTestCaseResultItem plannedTestCaseResultItem,
                                 string summary,
                                 string description,
                                 AttachmentCollection attachments,
                                 Dictionary<string, string> advancedSettings,
                                 IWebProxy proxy);

        void DoUpdateBugTrackerItem(BugTrackerItem bugTrackerItem,
                                    string description,
                                    Dictionary<string, string> advancedSettings,
                                    IWebProxy proxy);
        }
}
