#region

using System.Collections.Generic;
using BugTrackerApi.Common;
using SybeNix.BugTrackerRuntime.BusinessObjectProperties;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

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
        /// Builds the issue summary, description and attachments from an object, and they are
        /// then handed to DoAddBugTrackerItem.
        /// </summary>
        void ExtractInformation(IBugTrackerAware bugTrackerAware,
                                out string summary,
                                out string description,
                                out AttachmentCollection attachments);

        /// <summary>
        /// Files a new issue for the object and links it; the module's web proxy is used.
        /// </summary>
        void DoAddBugTrackerItem(IBugTrackerAware bugTrackerAware,
                                 string summary,
                                 string description,
                                 AttachmentCollection attachments,
                                 Dictionary<string, string> advancedSettings);

        void DoUpdateBugTrackerItem(BugTrackerItem bugTrackerItem,
                                    string description,
                                    AttachmentCollection attachments,
                                    Dictionary<string, string> advancedSettings);
    }
}
