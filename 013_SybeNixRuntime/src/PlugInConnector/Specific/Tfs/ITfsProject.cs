/*
 * Server project handle passed to ITfsConnect's query methods.
 */
namespace SybeNix.PlugInConnector.Specific.Tfs
{
    public interface ITfsProject
    {
        string Name { get; }
    }
}
