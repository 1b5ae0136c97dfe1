/*
 * A named field of a work item with its untyped value.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsField
    {
        string Name { get; }

        object Value { get; }
    }
}
