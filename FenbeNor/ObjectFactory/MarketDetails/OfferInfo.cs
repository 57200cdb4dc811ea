/*
 * Keeps the offer side of one instrument as an ordered list of OfferPriceInfo levels, with index 0
 * as the first level. The AddOfferList overloads append or overwrite levels, NoofOfferPositions
 * trims the list to a count, and ClearOfferList empties it. Every one of these changes sets
 * SegmentUpdated, which nothing in this class resets. New levels take this object's IsCurrency and
 * IsSpread flags as they stand when added, and events are raised as AddOfferList or ClearOfferList
 * rather than per property.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.Xml.Serialization;


namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class OfferInfo : BaseObject, INotifyPropertyChanged,ICurrencyFinder,ISpreadFinder
    {


        #region Local Variables
        private Int16 m_shNoofOfferPositions;
        private bool _segmentUpdated = false;
        #endregion
        #region Constructor
        public OfferInfo()
        {
            m_OfferInfoList = new ThreadSafeBindingList<OfferPriceInfo>();
        }
        #endregion

        #region Public Properties
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }
        /// <summary>
        /// This public field is excluded from XML serialization by the attribute, and callers that
        /// change it directly do not set SegmentUpdated.
        /// </summary>
        [XmlIgnore]
        public ThreadSafeBindingList<OfferPriceInfo> m_OfferInfoList;

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        public Int16 NoofOfferPositions
        {
            get
            {
                return m_shNoofOfferPositions;
            }
            set
            {
                // Trims from the end. With five levels and a value of 3, iPos is 3 and iCnt is 2,
                // so RemoveAt(3) runs twice and removes the fourth and fifth levels. A value of 0
                // or less empties the list and raises ClearOfferList, while trimming to a positive
                // count raises nothing. A value at or above the count removes nothing.
                m_shNoofOfferPositions = value;
                if (m_OfferInfoList.Count > m_shNoofOfferPositions)
                {
                    if (m_shNoofOfferPositions <= 0)
                    {
                        m_OfferInfoList.Clear();
                        Notify("ClearOfferList");
                    }
                    else
                    {
                        int iPos = m_shNoofOfferPositions;
                        int iCnt = m_OfferInfoList.Count - m_shNoofOfferPositions;
                        for (int i = 0; i < iCnt;i++ )
                            m_OfferInfoList.RemoveAt(iPos);
                    }
                }
                _segmentUpdated = true;
            }
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Raises AddOfferList only when this add leaves the list holding exactly one level.
        /// </summary>
        public void AddOfferList(OfferPriceInfo lOfferPriceInfo)
        {
            lOfferPriceInfo.IsCurrency = this.IsCurrency;
            lOfferPriceInfo.IsSpread = this.IsSpread;
            m_OfferInfoList.Add(lOfferPriceInfo);
            if (m_OfferInfoList.Count == 1)
                Notify("AddOfferList");
            _segmentUpdated = true;
        }

        /// <summary>
        /// An index at or past the end appends instead of placing the level at that index, so with
        /// two levels an index of 5 lands at position 2. Otherwise the existing level keeps its
        /// flags and only its price, size and order count are overwritten. Index 0 raises
        /// AddOfferList in both cases.
        /// </summary>
        public void AddOfferList(OfferPriceInfo lOfferPriceInfo ,int Index)
        {
            if (m_OfferInfoList.Count <= Index)
            {
                lOfferPriceInfo.IsCurrency = this.IsCurrency;
                lOfferPriceInfo.IsSpread = this.IsSpread;
                m_OfferInfoList.Add(lOfferPriceInfo);
                _segmentUpdated = true;
            }
            else
            {
                m_OfferInfoList[Index].MDEntryOfferPx = lOfferPriceInfo.MDEntryOfferPx;
                m_OfferInfoList[Index].MDEntryOfferSize = lOfferPriceInfo.MDEntryOfferSize;
                m_OfferInfoList[Index].NumberOfOfferOrders = lOfferPriceInfo.NumberOfOfferOrders;
                _segmentUpdated = true;
            }
            if (Index == 0)
                Notify("AddOfferList");
        }

        /// <summary>
        /// Works like the previous overload but builds any new level from the raw values.
        /// </summary>
        public void AddOfferList(double OfferPx, double OfferSize, double OfferOrders, int Index)
        {
            if (m_OfferInfoList.Count <= Index)
            {
                OfferPriceInfo lOfferPriceInfo = new OfferPriceInfo();
                lOfferPriceInfo.IsCurrency = this.IsCurrency;
                lOfferPriceInfo.IsSpread = this.IsSpread;
                lOfferPriceInfo.MDEntryOfferPx = OfferPx;
                lOfferPriceInfo.MDEntryOfferSize = OfferSize;
                lOfferPriceInfo.NumberOfOfferOrders = OfferOrders;
                m_OfferInfoList.Add(lOfferPriceInfo);
                _segmentUpdated = true;
            }
            else
            {
                m_OfferInfoList[Index].MDEntryOfferPx = OfferPx;
                m_OfferInfoList[Index].MDEntryOfferSize = OfferSize;
                m_OfferInfoList[Index].NumberOfOfferOrders = OfferOrders;
                _segmentUpdated = true;
            }
            if (Index == 0)
                Notify("AddOfferList");
        }

        public void ClearOfferList()
        {
            m_OfferInfoList.Clear();
            Notify("ClearOfferList");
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
