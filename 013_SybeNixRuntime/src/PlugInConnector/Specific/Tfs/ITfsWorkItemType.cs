/*
 * A work item's type, known by its name, listed per project.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsWorkItemType
    {
        string Name { get; }
    }
}
