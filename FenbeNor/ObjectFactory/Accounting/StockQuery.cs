/*
 * Holds one stock query's values and two child collections, so that a caller can build a tree of
 * results. Each StockQuery can collect further StockQuery rows in StockQueryInfoList and
 * StockDetailQuery rows in StockDetailQueryInfoList. Both collections are BindingList instances,
 * so Add and Clear raise ListChanged for anything bound to them. The Add and Clear methods, the
 * properties and the public fields all reach the same two list objects.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
	public class StockQuery  : BaseObject{
		private short m_shAccCount;
		private string m_sDPNumber;
		private string m_sInvDPAccNo;
		private string m_sBenDPAccNo;
		private string m_sDPAccountType;
		private short m_shNoOfRecords;
		private string m_sRecordsMore;
        public BindingList<BaseObject> m_StockDetailQueryInfoList;
        public BindingList<BaseObject> m_StockQueryInfoList;
		
		/// <summary>
		/// Creating both lists here lets AddStockQuery and AddStockDetailQuery work on a fresh
		/// instance. The lists stay non-null until a setter assigns null.
		/// </summary>
		public StockQuery()
		{
			m_StockQueryInfoList = new BindingList<BaseObject>();
			m_StockDetailQueryInfoList = new BindingList<BaseObject>();
		}
        public BindingList<BaseObject> StockQueryInfoList
        {
            get { return m_StockQueryInfoList; }
            // Assigning a new list replaces the reference, so anything still bound to the old list
            // keeps showing it and does not see later Adds.
            set { m_StockQueryInfoList = value; }
        }
        public BindingList<BaseObject> StockDetailQueryInfoList
        {
            get { return m_StockDetailQueryInfoList; }
            set { m_StockDetailQueryInfoList = value; }
        }

		public short AccCount
		{
			set
			{
				m_shAccCount=value;
			}
			get
			{
				return(m_shAccCount);
			}
		}
		
		public string DPNumber
		{
			set
			{
				m_sDPNumber=value;
			}
			get
			{
				return(m_sDPNumber);
			}
		}
		
		public string InvDPAccNo
		{
			set
			{
				m_sInvDPAccNo=value;
			}
			get
			{
				return(m_sInvDPAccNo);
			}
		}
		
		public string BenDPAccNo
		{
			set
			{
				m_sBenDPAccNo=value;
			}
			get
			{
				return(m_sBenDPAccNo);
			}
		}
		
		public string DPAccountType
		{
			set
			{
				m_sDPAccountType=value;
			}
			get
			{
				return(m_sDPAccountType);
			}
		}
		
		public short NoOfRecords
		{
			set
			{
				m_shNoOfRecords=value;
			}
			get
			{
				return(m_shNoOfRecords);
			}
		}
			
		public string RecordsMore
		{
			set
			{
				m_sRecordsMore=value;
			}
			get
			{
				return(m_sRecordsMore);
			}
		}

        public void AddStockQuery(StockQuery lStockQuery)
        {
            m_StockQueryInfoList.Add(lStockQuery);
        }

        public void ClearStockQuery()
        {
            m_StockQueryInfoList.Clear();
        }

        public void AddStockDetailQuery(StockDetailQuery lStockDetailQuery)
        {
            m_StockDetailQueryInfoList.Add(lStockDetailQuery);
        }

        public void ClearStockDetailQuery()
        {
            m_StockDetailQueryInfoList.Clear();
        }
	}
}
