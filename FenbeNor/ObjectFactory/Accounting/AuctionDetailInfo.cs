using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// One auction detail row of a stock and auction statement (StockAndAuction).
    /// </summary>
    [Serializable]
    public class AuctionDetailInfo : BaseObject
    {
    }
}
