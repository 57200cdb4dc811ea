/*
 * Holds a futures-and-options position snapshot: a record count, a cash margin string, one
 * position detail object, and a list of intraday position objects that starts empty when the
 * instance is built.
 */
namespace FenbeNor.ObjectFactory.Transactional
{
	/// <summary>
	/// Futures-and-options positions container.
	/// </summary>
	public class FnoPositions : BaseObject
	{

		short m_shNoOfRecords;
		string m_sCashMargin;
		PositionDetailInfo m_PositionDetailInfo;

		System.ComponentModel.BindingList<BaseObject> m_IntradayPositionsList;

		public PositionDetailInfo PositionDetailInfo
		{
			get { return m_PositionDetailInfo; }
			set { m_PositionDetailInfo = value; }
		}
		public short NoOfRecords
		{
			get { return m_shNoOfRecords; }
			set { m_shNoOfRecords = value; }
		}

		public string CashMargin
		{
			get { return m_sCashMargin; }
			set { m_sCashMargin = value; }
		}



		public FnoPositions()
		{
			// This list is filled by AddIntradayPositionsList.
			m_IntradayPositionsList = new System.ComponentModel.BindingList<BaseObject>();
		}

		/// <summary>
		/// Nothing here checks the item, so duplicates are kept, and the BindingList raises a
		/// ListChanged event for each item added.
		/// </summary>
		public void AddIntradayPositionsList(BaseObject lIntradayPositions)
		{
			// Adds to this instance's intraday positions list.
			m_IntradayPositionsList.Add(lIntradayPositions);
		}

		public void ClearIntradayPositionsList()
		{
		}

		public void AddFnoCarryFwdList(BaseObject lFnoCarryFwd)
		{
		}

		public void ClearFnoCarryFwdList()
		{
		}

	}
}
