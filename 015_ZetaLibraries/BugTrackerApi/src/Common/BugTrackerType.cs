namespace BugTrackerApi.Common
{
    /// <summary>
    /// The kind of tracker service behind BugTrackerApiSettings.WebServiceUrl. Stored by number.
    /// </summary>
    public enum BugTrackerType
    {
        Generic = 0
    }
}
