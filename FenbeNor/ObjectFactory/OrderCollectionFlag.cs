namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// OrderCollectionFlag defines Collection of orders such as AllowOrdCollection, DontAllowOrdCollection
    /// </summary>
    public enum OrderCollectionFlag
    {
        /// <summary>
        /// Allow Collection of orders
        /// </summary>
        AllowOrdCollection,
        /// <summary>
        /// Dont Allow Collection of orders
        /// </summary>
        DontAllowOrdCollection,
        /// <summary>
        /// CurrCommodity
        /// </summary>
        CurrCommodity,
        /// <summary>
        /// None comes last, so it is not the zero value.
        /// </summary>
        None
    }
}
