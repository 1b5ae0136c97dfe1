namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsWorkItem
    {
        int ID { get; }

        ITfsWorkItemType Type { get; }

        string Title { get; }

        string State { get; }

        ITfsField[] Fields { get; }

        /// <summary>
        /// Null when the work item has no field of that name.
        /// </summary>
        ITfsField GetFieldByName(string name);
    }
}
