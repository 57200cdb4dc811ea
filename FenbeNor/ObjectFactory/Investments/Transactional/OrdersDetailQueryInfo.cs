/*
 * Gathers a query's inputs and results for order details: a CIF code, one OrdersDetail, two record
 * counters and a BindingList of result items. The constructor creates the list. AddIPOOrdersInfo
 * and ClearIPOOrdersInfo reach the list through the OrdersDetailInfoList property, so they act on
 * whatever list is assigned at the time. Because it is a BindingList, each add or clear raises
 * ListChanged for any bound view.
 */
using System.ComponentModel;
using System;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    public class OrdersDetailQueryInfo : BaseObject, INotifyPropertyChanged
    {
        string m_sCIFFCode;
        OrdersDetail m_OrdersDetail;
        BindingList<BaseObject> m_OrdersDetailInfoList;
        public BindingList<BaseObject> OrdersDetailInfoList
        {
            get
            {
                return m_OrdersDetailInfoList;
            }
            // Replacing the list leaves views bound to the old one behind. Assigning null makes
            // later AddIPOOrdersInfo and ClearIPOOrdersInfo calls throw NullReferenceException.
            set
            {
                m_OrdersDetailInfoList = value;
            }
        }
        public OrdersDetailQueryInfo()
        {
            m_OrdersDetailInfoList = new BindingList<BaseObject>();
        }
        public OrdersDetail OrdersDetail
        {
            get
            {
                return m_OrdersDetail;
            }
            set
            {
                m_OrdersDetail = value;
            }
        }
        /// <summary>
        /// Both counters start at 1, not 0. This one is a long despite its prefix, and the other is
        /// a short.
        /// </summary>
        long m_shNoOfSequenceRecords = 1;
        short m_shRefSeqNoOfRecords = 1;

        public string CIFFCode
        {
            get
            {
                return m_sCIFFCode;
            }
            set
            {
                m_sCIFFCode = value;
            }
        }
        public long NoOfSequenceRecords
        {
            get
            {
                return m_shNoOfSequenceRecords;
            }
            set
            {
                m_shNoOfSequenceRecords = value;
            }
        }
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



        public void AddIPOOrdersInfo(BaseObject lOrdersDetailInfo)
        {
            OrdersDetailInfoList.Add(lOrdersDetailInfo);
        }

        public void ClearIPOOrdersInfo()
        {
            OrdersDetailInfoList.Clear();
        }


        #region Implementation of the INotifyPropertyChanged interface
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
