using System.ComponentModel;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.ObjectFactory;

namespace FenbeNor.InvestmentBaseUI.MF
{
    /// <summary>
    /// The bid history of a mutual fund order (the MF order book's History button): the bid
    /// history grid, bound to the rows that the history query fills, with the query it was
    /// opened for.
    /// </summary>
    public class MFBidHistory : IPOBidHistory
    {
        public MFBidHistory(BindingList<BaseObject> DataSource, BaseObject RequestObject)
            : base(DataSource)
        {
            this.RequestObject = RequestObject;
        }
    }
}
