/*
 * Holds the state and results of a stock and auction account query. Scalar settings such as query
 * type, view type, end-of-block marker, last section, last INS code, last client ID, last
 * instrument number and record count are public fields, each also wrapped by a pass-through
 * property. Auction detail entries build up in a per-instance BindingList through
 * AddStockAuctionDetail and are emptied by ClearStockAuctionDetailList. Statement entries live in
 * a static list that every instance shares.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class StockAndAuction : BaseObject
    {
        /// <summary>
        /// These fields are public and also exposed by properties, so writes through either route
        /// hit the same storage; the properties add no checks or change notification.
        /// </summary>
        public string m_sAccountQueryType;
        public string m_sViewType; 
        public string m_sEndOfBlock;
        public string m_sLastSectionRcvdCha;
        public string m_sLastINSCode;
        public long m_lLastMktInstrNo;
        public Int16 m_shNoOfRecords;
        public string _lastClientID;

        /// <summary>
        /// Neither section object is created here, so both stay null until assigned through their
        /// properties.
        /// </summary>
        private StockAndAuctionSections m_StockAndAuctionSections;
        private StockAuctionAution m_StockAuctionAution;
        /// <summary>
        /// Created in the constructor, so it is non-null unless a caller assigns null through this
        /// field or StockAuctionInfoList.
        /// </summary>
        public BindingList<BaseObject> m_StockAuctionInfoList;
        /// <summary>
        /// Static, so one list serves the whole process: every instance reads and writes the same
        /// statement entries, and assigning StockStatementInfoList on any instance replaces it for
        /// all of them.
        /// </summary>
        public static BindingList<BaseObject> m_StockStatementInfoList = new BindingList<BaseObject>();

        public BindingList<BaseObject> StockStatementInfoList
        {
            get { return m_StockStatementInfoList; }
            set { m_StockStatementInfoList = value; }
        }

        public BindingList<BaseObject> StockAuctionInfoList
        {
            get { return m_StockAuctionInfoList; }
            set { m_StockAuctionInfoList = value; }
        }

        public StockAndAuctionSections StockAndAuctionSections
        {
            get { return m_StockAndAuctionSections; }
            set { m_StockAndAuctionSections = value; }
        }

        public StockAuctionAution StockAuctionAution
        {
            get { return m_StockAuctionAution; }
            set { m_StockAuctionAution = value; }
        }

        public string AccountQueryType
        {
            get { return m_sAccountQueryType; }
            set { m_sAccountQueryType = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

     
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }
        public long LastMktInstrNo
        {
            get { return m_lLastMktInstrNo; }
            set { m_lLastMktInstrNo = value; }
        }
        public string LastSectionRcvdCha
        {
            get { return m_sLastSectionRcvdCha; }
            set { m_sLastSectionRcvdCha = value; }
        }

        public string LastINSCode
        {
            get { return m_sLastINSCode; }
            set { m_sLastINSCode = value; }
        }

        public string LastClientID
        {
            get { return _lastClientID; }
            set { _lastClientID = value; }
        }

        public Int16 NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        public StockAndAuction()
        {
            m_StockAuctionInfoList = new BindingList<BaseObject>();
        }

        /// <summary>
        /// The parameter is typed to AuctionDetailInfo although the list stores BaseObject; items
        /// added directly through StockAuctionInfoList are not limited to that type.
        /// </summary>
        public void AddStockAuctionDetail(AuctionDetailInfo lStockAuctionDetailInfo)
        {
            m_StockAuctionInfoList.Add(lStockAuctionDetailInfo);
        }

        /// <summary>
        /// Clears the existing list in place rather than replacing it, so anything bound to the
        /// same BindingList sees the reset.
        /// </summary>
        public void ClearStockAuctionDetailList()
        {
            m_StockAuctionInfoList.Clear();
        }


    }
}
