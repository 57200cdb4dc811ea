/*
 * Holds one row of a stock statement for a single symbol: holdings, settlement balances, sale
 * limits, prices and profit or loss. Most setters raise PropertyChanged with the property's name
 * so bound views refresh. Some setters derive other state: Product turns a code into a category
 * label, Description splits into a description and an instrument group, and BalanceNetQty and
 * ShortSellFlag set the Options and OptionsBuy labels. Per-exchange rows are kept in a
 * BindingList. AddStockAuctionStmtDetInfoList copies each row's settlement figures into the First,
 * Second or Third slot, chosen by the row's ExDestination.
 */
using System;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory.Accounting
{
	public class StockStatementDetailInfo : BaseObject, INotifyPropertyChanged
	{
        private string m_sSymbol;
        private string m_sProduct;
        private string m_sDescription;
        private string m_sInstrumentGroup;
        private string m_lUserDPAccNo;
        private Int64 m_lBalancePOA;
        private Int64 m_lBalanceMargin;
        private Int64 m_lDPQty;
        private Int64 m_lBalanceUnderStlBought;
        private Int64 m_lBalanceUnderStlSold;
        private Int64 m_lBalanceUnderStlShortSold;
        private Int64 m_lBalanceNetQty;
        /// <summary>
        /// Market value is a double while the quantity fields beside it are Int64, so fractional
        /// amounts are kept here.
        /// </summary>
        private double m_lBalanceMktValue;
        private Int64 m_lLmtNetAvailOrBlkUnderStl;
        private Int64 m_LmtFreeStkPOA;
        private Int64 m_lLmtFreeStkMargin;
        private string m_sShortSellFlag;
        private short m_shNoOfSections;
        private short m_shNoOfRecords;
        /// <summary>
        /// Sell action label, written directly by the BalanceNetQty and ShortSellFlag setters as
        /// well as through Options.
        /// </summary>
        private string m_sOptions;
        /// <summary>
        /// Buy action label; the BalanceNetQty setter always sets it to "BUY", and ShortSellFlag
        /// does so when the flag is "0".
        /// </summary>
        private string m_sOptionsBuy;        
        private double m_lStockAvgPrice;
        private double m_lLastTradePrice;
        private double m_lRealisedProfitLoss;
        private double m_lUnRealisedProfitLoss;
        private string m_sViewType;
        private string _clientID;
        private string _clientName;
        private double _previousClosePrice;

        /// <summary>
        /// This property and the ones through UnRealisedProfitLoss raise no PropertyChanged, so a
        /// bound view shows a new value only when it reads the row again.
        /// </summary>
        public double PreviousClosePrice
        {
            get { return _previousClosePrice; }
            set { _previousClosePrice = value; }
        }

        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        public double StockAvgPrice
        {
            get { return m_lStockAvgPrice; }
            set{ m_lStockAvgPrice = value; }
        }
        public double LastTradePrice
        {
            get { return m_lLastTradePrice; }
            set { m_lLastTradePrice = value; }
        }
        public double RealisedProfitLoss
        {
            get { return m_lRealisedProfitLoss; }
            set { m_lRealisedProfitLoss = value; }
        }
        public double UnRealisedProfitLoss
        {
            get { return m_lUnRealisedProfitLoss; }
            set { m_lUnRealisedProfitLoss = value; }
        }
        /// <summary>
        /// Per-exchange rows for this symbol, appended by AddStockAuctionStmtDetInfoList; assigning
        /// a new list through the setter sends later adds and clears to that list.
        /// </summary>
        private BindingList<StockStmtExchangeWiseInfo> m_StockStmtExchangeWiseInfoList;
        public BindingList<StockStmtExchangeWiseInfo> StockStmtExchangeWiseInfoList
        {
            get { return m_StockStmtExchangeWiseInfoList; }
            set { m_StockStmtExchangeWiseInfoList = value; }
        }

        /// <summary>
        /// Creating the list here lets AddStockAuctionStmtDetInfoList and
        /// ClearStockAuctionStmtDetInfoList work on a new object without setup.
        /// </summary>
        public StockStatementDetailInfo()
		{
            m_StockStmtExchangeWiseInfoList = new BindingList<StockStmtExchangeWiseInfo>();
		}

        public string Symbol
        {
            get { return m_sSymbol; }
            set
            {
                m_sSymbol = value;
                Notify("Symbol");
            }
        }

        /// <summary>
        /// The raw code is not kept: "9" is stored as "DEBT" and any other value, null included, as
        /// "EQUITY". Setting "9" and reading back gives "DEBT", and assigning that "DEBT" again
        /// gives "EQUITY".
        /// </summary>
        public string Product
        {
            get { return m_sProduct; }
            set
            {
                if (value == "9")
                    m_sProduct = "DEBT";
                else
                    m_sProduct = "EQUITY";
                Notify("Product");
            }
        }

        /// <summary>
        /// The incoming value must contain a '~'. "Name~Group" gives Description "Name" and
        /// InstrumentGroup "Group", and any further segments are dropped. With no '~', indexing
        /// Descpt[1] throws, and a null value throws at Split.
        /// </summary>
        public string Description
        {
            get { return m_sDescription; }
            set
            {
                m_sDescription = value;
                string[] Descpt = m_sDescription.Split('~');
                m_sDescription = Descpt[0];
                // Assigning through the property makes InstrumentGroup notify before Description
                // does.
                this.InstrumentGroup = Descpt[1];
                Notify("Description");
            }
        }

        public string InstrumentGroup
        {
            get { return m_sInstrumentGroup; }
            set
            {
                m_sInstrumentGroup = value;
                Notify("InstrumentGroup");
            }
        }

        public string UserDPAccNo
        {
            get { return m_lUserDPAccNo; }
            set
            {
                m_lUserDPAccNo = value;
                Notify("UserDPAccNo");
            }
        }

        public Int64 BalancePOA
        {
            get { return m_lBalancePOA; }
            set
            {
                m_lBalancePOA = value;
                Notify("BalancePOA");
            }
        }

        public Int64 BalanceMargin
        {
            get { return m_lBalanceMargin; }
            set
            {
                m_lBalanceMargin = value;
                Notify("BalanceMargin");
            }
        }

        public Int64 DPQty
        {
            get { return m_lDPQty; }
            set
            {
                m_lDPQty = value;
                Notify("DPQty");
            }
        }

        public Int64 BalanceUnderStlBought
        {
            get { return m_lBalanceUnderStlBought; }
            set
            {
                m_lBalanceUnderStlBought = value;
                Notify("BalanceUnderStlBought");
            }
        }

        public Int64 BalanceUnderStlSold
        {
            get { return m_lBalanceUnderStlSold; }
            set
            {
                m_lBalanceUnderStlSold = value;
                Notify("BalanceUnderStlSold");
            }
        }

        public Int64 BalanceUnderStlShortSold
        {
            get { return m_lBalanceUnderStlShortSold; }
            set
            {
                m_lBalanceUnderStlShortSold = value;
                Notify("BalanceUnderStlShortSold");
            }
        }

        /// <summary>
        /// A positive net quantity offers "SELL" in Options, while zero or a negative quantity
        /// clears it to empty. OptionsBuy is "BUY" either way. For example, 100 gives "SELL" and 0
        /// gives "". The labels are written to the fields, so only BalanceNetQty is notified, not
        /// Options or OptionsBuy.
        /// </summary>
        public Int64 BalanceNetQty
        {
            get { return m_lBalanceNetQty; }
            set
            {
                m_lBalanceNetQty = value;
                if (value > 0)
                {
                    this.m_sOptions = "SELL";
                    m_sOptionsBuy = "BUY";
                }
                else
                {
                    this.m_sOptions = string.Empty;
                    m_sOptionsBuy = "BUY";
                }                                                    
                Notify("BalanceNetQty");
            }
        }

        public double BalanceMktValue
        {
            get { return m_lBalanceMktValue; }
            set
            {
                m_lBalanceMktValue = value;
                Notify("BalanceMktValue");
            }
        }

        public Int64 LmtNetAvailOrBlkUnderStl
        {
            get { return m_lLmtNetAvailOrBlkUnderStl; }
            set
            {
                m_lLmtNetAvailOrBlkUnderStl = value;
                Notify("LmtNetAvailOrBlkUnderStl");
            }
        }

        public Int64 LmtFreeStkPOA
        {
            get { return m_LmtFreeStkPOA; }
            set
            {
                m_LmtFreeStkPOA = value;
                Notify("LmtFreeStkPOA");
            }
        }

        public Int64 LmtFreeStkMargin
        {
            get { return m_lLmtFreeStkMargin; }
            set
            {
                m_lLmtFreeStkMargin = value;
                Notify("LmtFreeStkMargin");
            }
        }

        /// <summary>
        /// A flag of "0" forces Options to "SELL" even when the net quantity is zero or below, and
        /// any other flag leaves the labels as they were. The order of assignment decides the
        /// result: setting BalanceNetQty to 0 after a "0" flag clears Options again.
        /// </summary>
        public string ShortSellFlag
        {
            get { return m_sShortSellFlag; }
            set
            {
                m_sShortSellFlag = value;
                if (value == "0")
                {
                    this.m_sOptions = "SELL";
                    m_sOptionsBuy = "BUY";
                }
                Notify("ShortSellFlag");
            }
        }

        public short NoOfSections
        {
            get { return m_shNoOfSections; }
            set
            {
                m_shNoOfSections = value;
                Notify("NoOfSections");
            }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set
            {
                m_shNoOfRecords = value;
                Notify("NoOfRecords");
            }
        }

        /// <summary>
        /// Setting Options here notifies, but the writes from BalanceNetQty and ShortSellFlag do
        /// not.
        /// </summary>
        public string Options
        {
            get { return m_sOptions; }
            set
            {
                m_sOptions = value;
                Notify("Options");
            }
        }

        public string OptionsBuy
        {
            get { return m_sOptionsBuy; }
            set
            {
                m_sOptionsBuy = value;
                Notify("OptionsBuy");
            }
        }

        /// <summary>
        /// The five settlement values come in three groups with _First, _Second and _Third
        /// suffixes, one group per exchange slot. AddStockAuctionStmtDetInfoList fills them from a
        /// per-exchange row.
        /// </summary>
        private Int64 m_lBalanceCurrentStlBought_First;

        public Int64 BalanceCurrentStlBought_First
        {
            get { return m_lBalanceCurrentStlBought_First; }
            set { m_lBalanceCurrentStlBought_First = value;
            Notify("BalanceCurrentStlBought_First");
            }
        }

        private Int64 m_lBalanceCurrentStlSold_First;

        public Int64 BalanceCurrentStlSold_First
        {
            get { return m_lBalanceCurrentStlSold_First; }
            set { m_lBalanceCurrentStlSold_First = value;
            Notify("BalanceCurrentStlSold_First");
            }
        }

        private Int64 m_lBalanceCurrentSettlementShortSold_First;

        public Int64 BalanceCurrentSettlementShortSold_First
        {
            get { return m_lBalanceCurrentSettlementShortSold_First; }
            set { m_lBalanceCurrentSettlementShortSold_First = value;
            Notify("BalanceCurrentSettlementShortSold_First");
            }
        }

        private Int64 m_lLmtNetAvailOrBlkCurrentStl_First;

        public Int64 LmtNetAvailOrBlkCurrentStl_First
        {
            get { return m_lLmtNetAvailOrBlkCurrentStl_First; }
            set { m_lLmtNetAvailOrBlkCurrentStl_First = value;
            Notify("LmtNetAvailOrBlkCurrentStl_First");
            }
        }

        private Int64 m_lLmtMaxAvailForSale_First;

        public Int64 LmtMaxAvailForSale_First
        {
            get { return m_lLmtMaxAvailForSale_First; }
            set { m_lLmtMaxAvailForSale_First = value;
            Notify("LmtMaxAvailForSale_First");
            }
        }

        private Int64 m_lBalanceCurrentStlBought_Second;

        public Int64 BalanceCurrentStlBought_Second
        {
            get { return m_lBalanceCurrentStlBought_Second; }
            set { m_lBalanceCurrentStlBought_Second = value;
            Notify("BalanceCurrentStlBought_Second");
            }
        }

        private Int64 m_lBalanceCurrentStlSold_Second;

        public Int64 BalanceCurrentStlSold_Second
        {
            get { return m_lBalanceCurrentStlSold_Second; }
            set { m_lBalanceCurrentStlSold_Second = value;
            Notify("BalanceCurrentStlSold_Second");
            }
        }

        private Int64 m_lBalanceCurrentSettlementShortSold_Second;

        public Int64 BalanceCurrentSettlementShortSold_Second
        {
            get { return m_lBalanceCurrentSettlementShortSold_Second; }
            set { m_lBalanceCurrentSettlementShortSold_Second = value;
            Notify("BalanceCurrentSettlementShortSold_Second");
            }
        }

        private Int64 m_lLmtNetAvailOrBlkCurrentStl_Second;

        public Int64 LmtNetAvailOrBlkCurrentStl_Second
        {
            get { return m_lLmtNetAvailOrBlkCurrentStl_Second; }
            set { m_lLmtNetAvailOrBlkCurrentStl_Second = value;
            Notify("LmtNetAvailOrBlkCurrentStl_Second");
            }
        }

        private Int64 m_lLmtMaxAvailForSale_Second;

        public Int64 LmtMaxAvailForSale_Second
        {
            get { return m_lLmtMaxAvailForSale_Second; }
            set { m_lLmtMaxAvailForSale_Second = value;
            Notify("LmtMaxAvailForSale_Second");
            }
        }

        private Int64 m_lBalanceCurrentStlBought_Third;

        public Int64 BalanceCurrentStlBought_Third
        {
            get { return m_lBalanceCurrentStlBought_Third; }
            set
            {
                m_lBalanceCurrentStlBought_Third = value;
                Notify("BalanceCurrentStlBought_Third");
            }
        }

        private Int64 m_lBalanceCurrentStlSold_Third;

        public Int64 BalanceCurrentStlSold_Third
        {
            get { return m_lBalanceCurrentStlSold_Third; }
            set 
            { 
                m_lBalanceCurrentStlSold_Third = value;
                Notify("BalanceCurrentStlSold_Third");
            }
        }

        private Int64 m_lBalanceCurrentSettlementShortSold_Third;

        public Int64 BalanceCurrentSettlementShortSold_Third
        {
            get { return m_lBalanceCurrentSettlementShortSold_Third; }
            set 
            { 
                m_lBalanceCurrentSettlementShortSold_Third = value;
                Notify("BalanceCurrentSettlementShortSold_Third");
            }
        }

        private Int64 m_lLmtNetAvailOrBlkCurrentStl_Third;

        public Int64 LmtNetAvailOrBlkCurrentStl_Third
        {
            get { return m_lLmtNetAvailOrBlkCurrentStl_Third; }
            set { m_lLmtNetAvailOrBlkCurrentStl_Third = value; Notify("LmtNetAvailOrBlkCurrentStl_Third"); }
        }

        private Int64 m_lLmtMaxAvailForSale_Third;

        public Int64 LmtMaxAvailForSale_Third
        {
            get { return m_lLmtMaxAvailForSale_Third; }
            set { m_lLmtMaxAvailForSale_Third = value; Notify("LmtMaxAvailForSale_Third"); }
        }


        /// <summary>
        /// Appends the row, then copies its five settlement figures into one slot chosen by an
        /// exact, case-sensitive match on ExDestination. "NSE" goes to First, "BSE" to Second and
        /// "MCX" to Third, and any other value, null included, also goes to First. A later row for
        /// the same slot overwrites the earlier one. For example, adding an "NSE" row and then an
        /// "X" row leaves the "X" row's figures in First.
        /// </summary>
        public void AddStockAuctionStmtDetInfoList(StockStmtExchangeWiseInfo lStockStmtExchangeWiseInfo)
        {
            m_StockStmtExchangeWiseInfoList.Add(lStockStmtExchangeWiseInfo);

            if (lStockStmtExchangeWiseInfo.ExDestination == "NSE")
            {
                // First and Second are written to the fields directly, so no PropertyChanged is
                // raised for those ten values.
                m_lBalanceCurrentStlBought_First = lStockStmtExchangeWiseInfo.BalanceCurrentStlBought;
                m_lBalanceCurrentStlSold_First = lStockStmtExchangeWiseInfo.BalanceCurrentStlSold;
                m_lBalanceCurrentSettlementShortSold_First = lStockStmtExchangeWiseInfo.BalanceCurrentSettlementShortSold;
                m_lLmtNetAvailOrBlkCurrentStl_First = lStockStmtExchangeWiseInfo.LmtNetAvailOrBlkCurrentStl;
                m_lLmtMaxAvailForSale_First = lStockStmtExchangeWiseInfo.m_lLmtMaxAvailForSale;
            }
            else if (lStockStmtExchangeWiseInfo.ExDestination == "BSE")
            {
                m_lBalanceCurrentStlBought_Second = lStockStmtExchangeWiseInfo.BalanceCurrentStlBought;
                m_lBalanceCurrentStlSold_Second = lStockStmtExchangeWiseInfo.BalanceCurrentStlSold;
                m_lBalanceCurrentSettlementShortSold_Second = lStockStmtExchangeWiseInfo.BalanceCurrentSettlementShortSold;
                m_lLmtNetAvailOrBlkCurrentStl_Second = lStockStmtExchangeWiseInfo.LmtNetAvailOrBlkCurrentStl;
                m_lLmtMaxAvailForSale_Second = lStockStmtExchangeWiseInfo.m_lLmtMaxAvailForSale;
            }
            else if (lStockStmtExchangeWiseInfo.ExDestination == "MCX")
            {
                // Third is written through its properties, so each of these five assignments
                // raises PropertyChanged.
                BalanceCurrentStlBought_Third = lStockStmtExchangeWiseInfo.BalanceCurrentStlBought;
                BalanceCurrentStlSold_Third = lStockStmtExchangeWiseInfo.BalanceCurrentStlSold;
                BalanceCurrentSettlementShortSold_Third = lStockStmtExchangeWiseInfo.BalanceCurrentSettlementShortSold;
                LmtNetAvailOrBlkCurrentStl_Third = lStockStmtExchangeWiseInfo.LmtNetAvailOrBlkCurrentStl;
                LmtMaxAvailForSale_Third = lStockStmtExchangeWiseInfo.m_lLmtMaxAvailForSale;

            }
            else
            {
                m_lBalanceCurrentStlBought_First = lStockStmtExchangeWiseInfo.BalanceCurrentStlBought;
                m_lBalanceCurrentStlSold_First = lStockStmtExchangeWiseInfo.BalanceCurrentStlSold;
                m_lBalanceCurrentSettlementShortSold_First = lStockStmtExchangeWiseInfo.BalanceCurrentSettlementShortSold;
                m_lLmtNetAvailOrBlkCurrentStl_First = lStockStmtExchangeWiseInfo.LmtNetAvailOrBlkCurrentStl;
                m_lLmtMaxAvailForSale_First = lStockStmtExchangeWiseInfo.m_lLmtMaxAvailForSale;
            }
        }

        /// <summary>
        /// Empties the per-exchange list only; figures already copied into the First, Second and
        /// Third slots stay as they were.
        /// </summary>
        public void ClearStockAuctionStmtDetInfoList()
        {
            m_StockStmtExchangeWiseInfoList.Clear();
        }
        /// <summary>
        /// Adds the given row to StockAndAuction.m_StockStatementInfoList rather than to this
        /// object's own state. The argument need not be the instance this is called on.
        /// </summary>
        public void AddStockStatementDetail(StockStatementDetailInfo lStockStatementDetailInfo)
        {
            StockAndAuction.m_StockStatementInfoList.Add(lStockStatementDetailInfo);
        }

        /// <summary>
        /// Clears that same StockAndAuction list, which affects every row added through
        /// AddStockStatementDetail.
        /// </summary>
        public void ClearStockStatementDetailList()
        {
            StockAndAuction.m_StockStatementInfoList.Clear();
        }            

        /// <summary>
        /// Marking the backing field NonSerialized keeps subscribed handlers out of any serialized
        /// copy of this row.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed in must match the property name exactly for a binding to refresh that
        /// property. Nothing is raised when there are no subscribers.
        /// </summary>
        private void Notify(string property)
        {
            if( PropertyChanged != null ) 
                PropertyChanged( this,new PropertyChangedEventArgs(property) );
        }
	}
}
