/*
 * Keeps a list of PriceInfo bid levels capped by NoofPositions. Shrinking NoofPositions trims the
 * list from the end, and zero or less clears it. AddIPOBidList either appends a new level or
 * copies price, size and order count into the entry already at that index. Notifications use
 * "AddBidList" and "ClearList" rather than property names. IsCurrency is always false, so every
 * appended PriceInfo gets IsCurrency false.
 */
using System;
using FenbeNor.Interfaces;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class IPOBidInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder
    {
        private short m_shNoofPositions = 0;
        private bool _segmentUpdated; 
        private BindingList<PriceInfo> m_IPOBidInfoList = null;

        public bool SegmentUpdated 
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }
        public BindingList<PriceInfo> IPOBidInfoList
        {
            get { return this.m_IPOBidInfoList; }
            set { this.m_IPOBidInfoList = value; }
        }
        public IPOBidInfo()
        {
            this.m_IPOBidInfoList = new BindingList<PriceInfo>();

        }

        public short NoofPositions
        {
            get { return this.m_shNoofPositions; }
            set 
            { 
                this.m_shNoofPositions = value;
                // Example: with 5 entries, setting 3 removes indexes 4 and 3 and keeps 0–2.
                // Setting 0 clears the list and raises "ClearList". Raising the count adds no
                // entries.
                if (m_shNoofPositions <= 0)
                    this.ClearIPOBidList();
                else if (this.m_IPOBidInfoList.Count > m_shNoofPositions)
                {
                    // Removing from the back keeps the indexes of the entries not yet visited
                    // valid.
                    for (int index = m_IPOBidInfoList.Count - 1; index >= m_shNoofPositions; index--)
                        m_IPOBidInfoList.RemoveAt(index);

                }

                _segmentUpdated = true;               
                
            }
        }

        public void AddIPOBidList(PriceInfo lBidPriceInfo, int Index)
        {
            // An index at or past Count appends rather than placing the item at that index. For
            // example, with Count 2 and Index 5, the item lands at position 2.
            if (this.m_IPOBidInfoList.Count <= Index) 
            {
                lBidPriceInfo.IsCurrency = IsCurrency;
                this.m_IPOBidInfoList.Add(lBidPriceInfo);
                _segmentUpdated = true;
            }
            else
            {
                // Updates the existing object in place, so holders of that PriceInfo keep their
                // reference; only these three values are copied.
                this.m_IPOBidInfoList[Index].MDEntryPx=lBidPriceInfo.MDEntryPx;
                this.m_IPOBidInfoList[Index].MDEntrySize=lBidPriceInfo.MDEntrySize;
                this.m_IPOBidInfoList[Index].NumberOfOrders = lBidPriceInfo.NumberOfOrders;
                _segmentUpdated = true;
            }

            Notify("AddBidList");
        }


        /// <summary>
        /// This overload leaves _segmentUpdated untouched and notifies only when the list goes from
        /// empty to one item.
        /// </summary>
        public void AddIPOBidList(PriceInfo lBidPriceInfo)
        {
            lBidPriceInfo.IsCurrency = IsCurrency;
            this.m_IPOBidInfoList.Add(lBidPriceInfo);
            if (m_IPOBidInfoList.Count==1)
                Notify("AddBidList");
        }

        /// <summary>
        /// Does not set _segmentUpdated; the NoofPositions setter sets it after calling this.
        /// </summary>
        public void ClearIPOBidList()
        {
            this.m_IPOBidInfoList.Clear();
            Notify("ClearList");
        }

        /// <summary>
        /// The getter always returns false and the setter discards its value.
        /// </summary>
        public bool IsCurrency
        {
            get { return false; }
            set { }
        }

        public string UniqueSymbol
        {
            get;
            set;
        }

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
