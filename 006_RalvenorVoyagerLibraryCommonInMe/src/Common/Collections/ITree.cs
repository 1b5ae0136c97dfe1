namespace Ralvenor.VoyagerLibrary.Common.Collections
{
    /// <summary>
    /// The root of a tree of nodes; it holds no data of its own.
    /// </summary>
    public interface ITree<T> : INode<T>
    {
    }
}
