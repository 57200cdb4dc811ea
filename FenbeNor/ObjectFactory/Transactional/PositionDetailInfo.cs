/*
 * Carries one position row: instrument identifiers; buy, sell, short-sell and net traded and
 * ordered quantities and values; closed amounts; margin and profit and loss figures; option and
 * derivative fields; and string flags for the position context menu. Almost every property reads
 * and writes its own field with no checks or derived math, so callers must supply consistent
 * numbers. PositionType is the one setter that rewrites its input. The constructor creates two
 * private lists, for position query entries and intraday positions, which are filled and emptied
 * only through the four public methods.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// Deriving from BaseObject is what lets a row be passed to AddPositionQueryInfo or placed in
    /// any other BindingList&lt;BaseObject&gt;.
    /// </summary>
    public class PositionDetailInfo : BaseObject, FenbeNor.Interfaces.ICurrencyFinder
    {
        #region Private members
        //Type : Position List 
        private short m_shRefSeqNoOfRecords = 1;
        //Private member for Competitors
        private string m_sExDestination, m_sSymbol, m_sDisplaySymbol, m_sSeries, m_sSettlement;
        /// <summary>
        /// Quantities are kept as long and values and prices as double. Setters take any value,
        /// including negatives, zero or NaN, without complaint.
        /// </summary>
        private long m_lBuyTradedQty;
        private double m_lBuyTradedValue, m_lBuyTradedPrice;
        private long m_lSellTradedQty;
        private double m_lSellTradedValue;
        private long m_lShortSellTradedQty;
        private double m_lSellTradedPrice;
        private long m_lNetTradedQty;
        private double m_lNetTradedValue, m_lNetAvgPrice, m_lMarginHeld, m_lNetProfitLoss, m_lMTMProfitLoss;
        private long m_lBuyOrderQty;
        private double m_lBuyOrderValue;
        private long m_lSellOrderQty;
        private double m_lSellOrderValue;
        private long m_lShortSellOrderQty;
        private double m_lClosedBuyValue, m_lClosedSellValue;
        private long m_lClosedQty, m_lBhoughtForwardQty;
        private string m_sPositionType;
        //  Dependent of MarketSnapshot Request 
        private double m_lSubTotal, m_lLastTradedPrice;
        //  8c segment
        private double m_lOptionAveragePrice;
        private string m_sContractID, m_sCashMargin;
        private double m_lPremiumPaid, m_lPremiumRecv, m_lSpotMTMPL, m_lMTMDerivativeProfitLoss;
        private string m_sExerciseAllowed;
        private double m_lSettlementPrice, m_lLastTradePrice;
        /// <summary>
        /// NoOfRecords is a short, so it cannot hold counts above 32767. It is separate from
        /// RefSeqNoOfRecords, which starts at 1 while this one starts at 0.
        /// </summary>
        private short m_shNoOfRecords;
        //Context Menu Flags for positions
        private string m_CTOD, m_Squareoff, m_Cancel, m_Excercise, m_Product, m_Check;
        //Dependent on Login Message Response  
        private string m_UniqueSymbol;
        private bool m_IsCurrency;
        /// <summary>
        /// Both lists are private and no property exposes them, so the add and clear methods below
        /// are the only way to reach them.
        /// </summary>
        private BindingList<BaseObject> m_PositionQueryInfoList;
        /// <summary>
        /// Typed to PositionDetailInfo, so an intraday list holds rows of this same class, each of
        /// which gets its own pair of lists from its constructor.
        /// </summary>
        private BindingList<PositionDetailInfo> m_IntradayPositionsList;
        #endregion
        #region Public Properties
        public double OptAveragePrice
        {
            get
            {
                return m_lOptionAveragePrice;
            }
            set
            {
                m_lOptionAveragePrice = value;
            }
        }
        /// <summary>
        /// Stores the price exactly as set. Nothing in this class refreshes it, so it stays at 0
        /// until a caller assigns it.
        /// </summary>
        public double LastTradePrice
        {
            get
            {
                return m_lLastTradePrice;
            }
            set
            {
                m_lLastTradePrice = value;
            }
        }
        /// <summary>
        /// Dependent on Login Message Response
        /// </summary>
        public bool IsCurrency
        {
            get
            {
                return m_IsCurrency;
            }
            set
            {
                m_IsCurrency = value;
            }
        }

        public string UniqueSymbol
        {
            get
            {
                return m_UniqueSymbol;
            }
            set
            {
                m_UniqueSymbol = value;
            }
        }

        /// <summary>
        /// Check, Product, Excercise, CTOD, Cancel and SquareOff are plain strings that default to
        /// null. This class gives their values no meaning, so whatever reads the flags decides what
        /// each string stands for.
        /// </summary>
        public string Check
        {
            get
            {
                return m_Check;
            }
            set
            {
                m_Check = value;
            }
        }

        public string Product
        {
            get
            {
                return m_Product;
            }
            set
            {
                m_Product = value;
            }
        }

        public string Excercise
        {
            get
            {
                return m_Excercise;
            }
            set
            {
                m_Excercise = value;
            }
        }

        public short NoOfRecords
        {
            get
            {
                return m_shNoOfRecords;
            }
            set
            {
                m_shNoOfRecords = value;
            }
        }

        //************ Start of Public  **********************//
        public string ExDestination
        {
            get
            {
                return m_sExDestination;
            }
            set
            {
                m_sExDestination = value;
            }
        }

        /// <summary>
        /// Symbol, DisplaySymbol and UniqueSymbol are independent fields; setting one never updates
        /// the others, so a caller that changes the instrument must set each one it needs.
        /// </summary>
        public string Symbol
        {
            get
            {
                return m_sSymbol;
            }
            set
            {
                m_sSymbol = value;
            }
        }

        public string DisplaySymbol
        {
            get
            {
                return m_sDisplaySymbol;
            }
            set
            {
                m_sDisplaySymbol = value;
            }
        }

        public string Series
        {
            get
            {
                return m_sSeries;
            }
            set
            {
                m_sSeries = value;
            }
        }

        public string Settlement
        {
            get
            {
                return m_sSettlement;
            }
            set
            {
                m_sSettlement = value;
            }
        }

        /// <summary>
        /// Buy quantity, value and price are stored apart, and none is computed from the others.
        /// Setting a quantity of 100 and a value of 5000 leaves BuyTradedPrice at whatever it was,
        /// not 50.
        /// </summary>
        public long BuyTradedQty
        {
            get
            {
                return m_lBuyTradedQty;
            }
            set
            {
                m_lBuyTradedQty = value;
            }
        }

        public double BuyTradedValue
        {
            get
            {
                return m_lBuyTradedValue;
            }
            set
            {
                m_lBuyTradedValue = value;
            }
        }

        public double BuyTradedPrice
        {
            get
            {
                return m_lBuyTradedPrice;
            }
            set
            {
                m_lBuyTradedPrice = value;
            }
        }

        public long SellTradedQty
        {
            get
            {
                return m_lSellTradedQty;
            }
            set
            {
                m_lSellTradedQty = value;
            }
        }

        public double SellTradedValue
        {
            get
            {
                return m_lSellTradedValue;
            }
            set
            {
                m_lSellTradedValue = value;
            }
        }

        /// <summary>
        /// Kept separate from SellTradedQty; neither setter adds into the other.
        /// </summary>
        public long ShortSellTradedQty
        {
            get
            {
                return m_lShortSellTradedQty;
            }
            set
            {
                m_lShortSellTradedQty = value;
            }
        }

        public double SellTradedPrice
        {
            get
            {
                return m_lSellTradedPrice;
            }
            set
            {
                m_lSellTradedPrice = value;
            }
        }

        /// <summary>
        /// Not derived from buy and sell. With BuyTradedQty 100 and SellTradedQty 40, NetTradedQty
        /// stays at its own set value, 0 by default, rather than 60.
        /// </summary>
        public long NetTradedQty
        {
            get
            {
                return m_lNetTradedQty;
            }
            set
            {
                m_lNetTradedQty = value;
            }
        }

        public double NetTradedValue
        {
            get
            {
                return m_lNetTradedValue;
            }
            set
            {
                m_lNetTradedValue = value;
            }
        }

        /// <summary>
        /// Stored as given. No division of NetTradedValue by NetTradedQty happens here, so a zero
        /// net quantity causes no error in this class.
        /// </summary>
        public double NetAvgPrice
        {
            get
            {
                return m_lNetAvgPrice;
            }
            set
            {
                m_lNetAvgPrice = value;
            }
        }

        public double MarginHeld
        {
            get
            {
                return m_lMarginHeld;
            }
            set
            {
                m_lMarginHeld = value;
            }
        }

        public double NetProfitLoss
        {
            get
            {
                return m_lNetProfitLoss;
            }
            set
            {
                m_lNetProfitLoss = value;
            }
        }

        public double MTMProfitLoss
        {
            get
            {
                return m_lMTMProfitLoss;
            }
            set
            {
                m_lMTMProfitLoss = value;
            }
        }

        /// <summary>
        /// Order quantities and values are tracked apart from the traded fields above, and no
        /// setter moves amounts between the two groups.
        /// </summary>
        public long BuyOrderQty
        {
            get
            {
                return m_lBuyOrderQty;
            }
            set
            {
                m_lBuyOrderQty = value;
            }
        }

        public double BuyOrderValue
        {
            get
            {
                return m_lBuyOrderValue;
            }
            set
            {
                m_lBuyOrderValue = value;
            }
        }

        public long SellOrderQty
        {
            get
            {
                return m_lSellOrderQty;
            }
            set
            {
                m_lSellOrderQty = value;
            }
        }

        public double SellOrderValue
        {
            get
            {
                return m_lSellOrderValue;
            }
            set
            {
                m_lSellOrderValue = value;
            }
        }

        public long ShortSellOrderQty
        {
            get
            {
                return m_lShortSellOrderQty;
            }
            set
            {
                m_lShortSellOrderQty = value;
            }
        }

        public double ClosedBuyValue
        {
            get
            {
                return m_lClosedBuyValue;
            }
            set
            {
                m_lClosedBuyValue = value;
            }
        }

        public double ClosedSellValue
        {
            get
            {
                return m_lClosedSellValue;
            }
            set
            {
                m_lClosedSellValue = value;
            }
        }

        /// <summary>
        /// ClosedQty is a long, while ClosedBuyValue and ClosedSellValue are doubles; none of them
        /// is checked against the traded fields.
        /// </summary>
        public long ClosedQty
        {
            get
            {
                return m_lClosedQty;
            }
            set
            {
                m_lClosedQty = value;
            }
        }

        public long BhoughtForwardQty
        {
            get
            {
                return m_lBhoughtForwardQty;
            }
            set
            {
                m_lBhoughtForwardQty = value;
            }
        }

        public string PositionType
        {
            get
            {
                return m_sPositionType;
            }
            set
            {
                m_sPositionType = value;
                // The setter rewrites its input. It stores value, reads it back through the
                // getter, then replaces it with "*" when it was exactly "I" and with an empty
                // string otherwise. Setting "I" makes the getter return "*", while setting "N",
                // "i", "" or null makes it return "", because the string comparison is
                // case-sensitive and null simply compares unequal. Since "*" is not "I", assigning
                // the getter's own result back, as a copy from one row to another would, turns "*"
                // into "".
                if (this.PositionType == "I")
                    m_sPositionType = "*";
                else
                    m_sPositionType = "";
            }
        }

        public string ContractID
        {
            get
            {
                return m_sContractID;
            }
            set
            {
                m_sContractID = value;
            }
        }

        public string CashMargin
        {
            get
            {
                return m_sCashMargin;
            }
            set
            {
                m_sCashMargin = value;
            }
        }

        public double PremiumPaid
        {
            get
            {
                return m_lPremiumPaid;
            }
            set
            {
                m_lPremiumPaid = value;
            }
        }

        public double PremiumRecv
        {
            get
            {
                return m_lPremiumRecv;
            }
            set
            {
                m_lPremiumRecv = value;
            }
        }

        public double SpotMTMPL
        {
            get
            {
                return m_lSpotMTMPL;
            }
            set
            {
                m_lSpotMTMPL = value;
            }
        }

        public double MTMDerivativeProfitLoss
        {
            get
            {
                return m_lMTMDerivativeProfitLoss;
            }
            set
            {
                m_lMTMDerivativeProfitLoss = value;
            }
        }

        public string ExerciseAllowed
        {
            get
            {
                return m_sExerciseAllowed;
            }
            set
            {
                m_sExerciseAllowed = value;
            }
        }

        public double SettlementPrice
        {
            get
            {
                return m_lSettlementPrice;
            }
            set
            {
                m_lSettlementPrice = value;
            }
        }

        public string CTOD
        {
            get
            {
                return m_CTOD;
            }
            set
            {
                m_CTOD = value;
            }
        }

        public string Cancel
        {
            get
            {
                return m_Cancel;
            }
            set
            {
                m_Cancel = value;
            }
        }

        public string SquareOff
        {
            get
            {
                return m_Squareoff;
            }
            set
            {
                m_Squareoff = value;
            }
        }
        /// <summary>
        /// Starts at 1 from the field initializer rather than 0, so a fresh row returns 1 here
        /// until a caller sets another value.
        /// </summary>
        public short RefSeqNoOfRecords
        {
            get
            {
                return m_shRefSeqNoOfRecords;
            }
            set
            {
                m_shRefSeqNoOfRecords = value;
            }
        }
        //************ End of Public  **********************//
        /// <summary>
        /// Dependent of MarketSnapshot Request
        /// </summary>
        public double SubTotal
        {
            // Nothing in this class fills it; it holds 0 until set.
            get { return m_lSubTotal; }
            set { m_lSubTotal = value; }
        }
        /// <summary>
        /// Declared next to its property rather than with the other fields, and defaults to null
        /// like the other strings.
        /// </summary>
        private string m_Board;
        public string Board
        {
            get { return m_Board; }
            set { m_Board = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public PositionDetailInfo()
        {
            // Creating both lists here means the add and clear methods can run on a new row
            // without meeting a null list.
            m_PositionQueryInfoList = new BindingList<BaseObject>();
            m_IntradayPositionsList = new BindingList<PositionDetailInfo>();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Accepts any BaseObject, including another PositionDetailInfo. The BindingList keeps
        /// duplicates, and each add raises a ListChanged event.
        /// </summary>
        public void AddPositionQueryInfo(BaseObject lPositionQueryInfoList)
        {
            m_PositionQueryInfoList.Add(lPositionQueryInfoList);
        }

        /// <summary>
        /// Empties the list in place, keeping the same list object, and raises one ListChanged
        /// Reset rather than one event per item.
        /// </summary>
        public void ClearPositionQueryInfo()
        {
            m_PositionQueryInfoList.Clear();
        }

        /// <summary>
        /// Adds the row by reference, so later changes to that PositionDetailInfo show through this
        /// list.
        /// </summary>
        public void AddIntradayPositionsList(PositionDetailInfo lIntradayPositions)
        {
            m_IntradayPositionsList.Add(lIntradayPositions);
        }

        /// <summary>
        /// Removes rows from this list only; the removed PositionDetailInfo objects and their own
        /// lists are left as they were.
        /// </summary>
        public void ClearIntradayPositionsList()
        {
            m_IntradayPositionsList.Clear();
        }
        #endregion
    }
}
