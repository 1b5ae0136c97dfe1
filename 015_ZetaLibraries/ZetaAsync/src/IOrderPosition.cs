namespace ZetaAsync
{
    /// <summary>
    /// An item with a position among its siblings that can be changed and stored, e.g. after
    /// the user moved it in a tree.
    /// </summary>
    public interface IOrderPosition
    {
        int OrderPosition { get; set; }

        void StoreOrderPosition(OrderPositionStoreInformation storeInformation);
    }
}
