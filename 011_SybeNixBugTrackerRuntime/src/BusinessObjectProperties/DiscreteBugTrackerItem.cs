/*
 * Names the discrete values, such as URLs, activity state and collection, that a bug tracker
 * module can be asked for.
 */
#region

using SybeNix.BugTrackerRuntime.Properties;
using SybeNix.Runtime.Code.Localization;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessObjectProperties
{
    public enum DiscreteBugTrackerItem
    {
        IsActive,
        RootUrl,
        RawProjectUrl,
        RawTicketUrl,
        Collection,
        RelatedItem
    }
}
