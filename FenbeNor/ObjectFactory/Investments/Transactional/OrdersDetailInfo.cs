/*
 * Carries the request fields and results of an orders detail query: scalar query attributes, three
 * linked order objects, and a bindable list of result rows. Callers fill the list through
 * AddIPOOrdersInfo and empty it through ClearIPOOrdersInfo. Both work on the list the constructor
 * creates or on whatever list the OrdersDetailInfoList setter last assigned. None of the setters
 * raise PropertyChanged, so a change to a scalar property reaches no listener through this
 * object's event.
 */
using System;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    public class OrdersDetailInfo : BaseObject ,INotifyPropertyChanged 
    {
        /// <summary>
        /// The list is created here so the add and clear methods work on a fresh instance without
        /// any separate setup call.
        /// </summary>
        public OrdersDetailInfo()
        {
            m_OrdersDetailInfoList = new BindingList<BaseObject>();
        }

        #region Local Varaibles
        #region Quest Attributes
        private String m_sQueryType;
        private String m_sCIFFCode;
        private String m_sDescriptionRequiredFlag;
        private String m_sEndOfBlock;
        private Int16 m_shNoOfRecords;
        /// <summary>
        /// Both sequence counters start at 1 rather than 0, so they read 1 until a caller assigns
        /// another value.
        /// </summary>
        private Int64 m_shNoOfSequenceRecords=1;
        private Int16 m_shRefSeqNoOfRecords = 1;
        #endregion

        /// <summary>
        /// Items are typed as BaseObject, so rows of different derived types can sit in one list.
        /// </summary>
        private BindingList<BaseObject> m_OrdersDetailInfoList;
        private OrdersDetail m_OrdersDetail;
        private OrdersDetailQueryInfo m_OrdersDetailQueryInfo;
        private SystematicOrders m_SystematicOrders;
        #endregion

        #region Public Properties
        public SystematicOrders SystematicOrders
        {
            get
            {
                return m_SystematicOrders;
            }

            set
            {
                m_SystematicOrders = value;
            }
        }

        public OrdersDetailQueryInfo OrdersDetailQueryInfo
        {
            get
            {
                return m_OrdersDetailQueryInfo;
            }

            set
            {
                m_OrdersDetailQueryInfo = value;
            }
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
        /// Assigning here replaces the list that the add and clear methods use, and assigning null
        /// makes both of them throw on their next call.
        /// </summary>
        public BindingList<BaseObject> OrdersDetailInfoList
        {
            get
            {
                return m_OrdersDetailInfoList;
            }

            set
            {
                m_OrdersDetailInfoList = value;
            }
        }

        #endregion
        #region Quest Attributes
        public String QueryType
        {
            get
            {
                return m_sQueryType;
            }
            set
            {
                m_sQueryType = value;
            }
        }
        
        public String CIFFCode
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
        
        public String DescriptionRequiredFlag
        {
            get
            {
                return m_sDescriptionRequiredFlag;
            }
            set
            {
                m_sDescriptionRequiredFlag = value;
            }
        }

        public String EndOfBlock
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
        
        public Int16 NoOfRecords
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

        public Int64 NoOfSequenceRecords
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

        public Int16 RefSeqNoOfRecords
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
        #endregion

        #region Public Functions
        /// <summary>
        /// Appends at the end with no duplicate check, so adding the same object twice gives two
        /// rows.
        /// </summary>
        public void AddIPOOrdersInfo(BaseObject lOrdersDetailInfo)
        {
            m_OrdersDetailInfoList.Add(lOrdersDetailInfo);
        }

        /// <summary>
        /// Empties the list in place, so anyone holding the same list reference or bound to it sees
        /// it emptied.
        /// </summary>
        public void ClearIPOOrdersInfo()
        {
            m_OrdersDetailInfoList.Clear();
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Keeps subscribers out of serialization of the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


}
