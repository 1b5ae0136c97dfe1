/*
 * A stored query, listed per project, that returns work items.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsStoredQuery
    {
        string Name { get; }
    }
}
