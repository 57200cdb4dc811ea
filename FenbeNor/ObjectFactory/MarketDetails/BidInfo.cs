using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Bid side of market depth: an ordered list of BidPriceInfo levels, index 0 being the top
    /// level. Mirrors OfferInfo; MarketInfo follows "AddBidList" and "ClearBidList" to keep the
    /// touchline's best bid.
    /// </summary>
    [Serializable]
    public class BidInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Local Variables
        private Int16 m_shNoofBidPositions;
        private bool _segmentUpdated = false;
        #endregion

        #region Constructor
        public BidInfo()
        {
            m_BidInfoList = new ThreadSafeBindingList<BidPriceInfo>();
        }
        #endregion

        #region Public Properties
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }
        [XmlIgnore]
        public ThreadSafeBindingList<BidPriceInfo> m_BidInfoList;

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        /// <summary>
        /// Trims the list to the new count but never pads it; zero or less clears it and sends
        /// ClearBidList.
        /// </summary>
        public Int16 NoofBidPositions
        {
            get { return m_shNoofBidPositions; }
            set
            {
                m_shNoofBidPositions = value;
                if (m_BidInfoList.Count > m_shNoofBidPositions)
                {
                    if (m_shNoofBidPositions <= 0)
                    {
                        m_BidInfoList.Clear();
                        Notify("ClearBidList");
                    }
                    else
                    {
                        int iPos = m_shNoofBidPositions;
                        int iCnt = m_BidInfoList.Count - m_shNoofBidPositions;
                        for (int i = 0; i < iCnt; i++)
                            m_BidInfoList.RemoveAt(iPos);
                    }
                }
                _segmentUpdated = true;
            }
        }
        #endregion

        #region Public Functions
        public void AddBidList(BidPriceInfo lBidPriceInfo)
        {
            lBidPriceInfo.IsCurrency = this.IsCurrency;
            lBidPriceInfo.IsSpread = this.IsSpread;
            m_BidInfoList.Add(lBidPriceInfo);
            if (m_BidInfoList.Count == 1)
                Notify("AddBidList");
            _segmentUpdated = true;
        }

        public void AddBidList(BidPriceInfo lBidPriceInfo, int Index)
        {
            if (m_BidInfoList.Count <= Index)
            {
                lBidPriceInfo.IsCurrency = this.IsCurrency;
                lBidPriceInfo.IsSpread = this.IsSpread;
                m_BidInfoList.Add(lBidPriceInfo);
            }
            else
            {
                m_BidInfoList[Index].MDEntryBidPx = lBidPriceInfo.MDEntryBidPx;
                m_BidInfoList[Index].MDEntryBidSize = lBidPriceInfo.MDEntryBidSize;
                m_BidInfoList[Index].NumberOfBidOrders = lBidPriceInfo.NumberOfBidOrders;
            }
            _segmentUpdated = true;
            if (Index == 0)
                Notify("AddBidList");
        }

        public void AddBidList(double BidPx, double BidSize, double BidOrders, int Index)
        {
            if (m_BidInfoList.Count <= Index)
            {
                BidPriceInfo lBidPriceInfo = new BidPriceInfo();
                lBidPriceInfo.IsCurrency = this.IsCurrency;
                lBidPriceInfo.IsSpread = this.IsSpread;
                lBidPriceInfo.MDEntryBidPx = BidPx;
                lBidPriceInfo.MDEntryBidSize = BidSize;
                lBidPriceInfo.NumberOfBidOrders = BidOrders;
                m_BidInfoList.Add(lBidPriceInfo);
            }
            else
            {
                m_BidInfoList[Index].MDEntryBidPx = BidPx;
                m_BidInfoList[Index].MDEntryBidSize = BidSize;
                m_BidInfoList[Index].NumberOfBidOrders = BidOrders;
            }
            _segmentUpdated = true;
            if (Index == 0)
                Notify("AddBidList");
        }

        public void ClearBidList()
        {
            m_BidInfoList.Clear();
            Notify("ClearBidList");
        }
        #endregion

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(String property)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
