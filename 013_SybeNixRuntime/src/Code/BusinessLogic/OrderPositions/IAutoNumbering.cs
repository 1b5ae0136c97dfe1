namespace SybeNix.Runtime.Code.BusinessLogic.OrderPositions
{
    /// <summary>
    /// An object numbered by its place among its siblings and parents ("1.2.3"), which its title
    /// shows; the number changes when the order does.
    /// </summary>
    public interface IAutoNumbering
    {
        string HeadingNumber { get; }
    }
}
