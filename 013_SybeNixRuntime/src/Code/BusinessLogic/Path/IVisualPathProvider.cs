namespace SybeNix.Runtime.Code.BusinessLogic.Path
{
    /// <summary>
    /// Something shown at a place in the tree: the titles of the items above it, joined by " / ".
    /// </summary>
    public interface IVisualPathProvider
    {
        string FullVisualParentPath { get; }
    }
}
