/*
 * Holds a list of trade records together with the symbol, product and destination they belong to,
 * plus the block's transaction date, time, end-of-block marker and record count as plain stored
 * values. Trades are appended with AddTimeInSales and dropped with ClearTimeInSalesList. Both
 * methods act on the same BindingList that TimeInSalesInfoList exposes, so any control bound to it
 * sees each change through ListChanged events.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class TimeinSales : BaseObject
    {
        private string m_sSymbol;
        private string m_sProduct;
        private string m_sExDestination;
        private long m_lTransactionDate;
        private long m_lTransactionTime;
        private string m_sEndOfBlock;
        /// <summary>
        /// NoOfRecords is stored as given and is not kept in step with the list; after three
        /// AddTimeInSales calls it still holds whatever was last set.
        /// </summary>
        private short m_shNoOfRecords;
        /// <summary>
        /// Per-instance list, so each TimeinSales holds its own trade records. Add and Clear affect
        /// only this instance, and the setter replaces the list for this instance only.
        /// </summary>
        public BindingList<BaseObject> m_TimeInSalesInfoList = new BindingList<BaseObject>();

        /// <summary>
        /// Getter and setter expose the very field the add and clear methods use, so a list
        /// assigned here receives later additions. Assigning null makes AddTimeInSales and
        /// ClearTimeInSalesList throw NullReferenceException.
        /// </summary>
        public BindingList<BaseObject> TimeInSalesInfoList
        {
            get { return m_TimeInSalesInfoList; }
            set { m_TimeInSalesInfoList = value; }
        }

        public long TransactionDate
        {
            get
            {
                return m_lTransactionDate;
            }
            set
            {
                m_lTransactionDate = value;
            }
        }

        public long TransactionTime
        {
            get
            {
                return m_lTransactionTime;
            }
            set
            {
                m_lTransactionTime = value;
            }
        }

        public string EndOfBlock
        {
            get
            {
                return m_sEndOfBlock;
            }
            set
            {
                m_sEndOfBlock = value;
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

        public string Product
        {
            get
            {
                return m_sProduct;
            }
            set
            {
                m_sProduct = value;
            }
        }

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
        /// Add record to the List oject.
        /// </summary>
        /// <param name="lTradeInfo"></param>
        public void AddTimeInSales(TradeInfo lTradeInfo)
        {
            // TradeInfo can go into a BindingList<BaseObject> only because it is a BaseObject. The
            // list keeps duplicates, so adding the same trade twice leaves two entries and raises
            // two ListChanged events.
            m_TimeInSalesInfoList.Add(lTradeInfo);
        }

        /// <summary>
        /// Clear list object.
        /// </summary>
        public void ClearTimeInSalesList()
        {
            // Clears this instance's list and raises a ListChanged
            // Reset.
            m_TimeInSalesInfoList.Clear();
        }
    }
}
