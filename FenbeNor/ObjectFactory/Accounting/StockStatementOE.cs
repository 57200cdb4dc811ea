/*
 * Data holder deriving from BaseObject that pairs a string Key with one StockStatementDetailInfo;
 * both are plain get/set properties with no checks, so either stays null until a caller sets it.
 */
using FenbeNor.ObjectFactory.Accounting;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class StockStatementOE : BaseObject
    {
        #region Instance Variables

        private string _Key;
        private StockStatementDetailInfo _StockStatementDetailInfo;

        #endregion

        #region Constructor

        public StockStatementOE()
        {
        }

        #endregion 

        #region Public Properites

        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        public StockStatementDetailInfo StockStatementDetailInfo
        {
            get { return _StockStatementDetailInfo; }
            set { _StockStatementDetailInfo = value; }
        }

        #endregion 
    }
}
