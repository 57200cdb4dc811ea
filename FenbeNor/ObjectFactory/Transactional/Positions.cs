using System.Collections.Generic;


namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// A positions query result. Besides its own header fields, it can carry a single position
    /// detail, F&amp;O positions and a list of query rows.
    /// </summary>
    public class Positions : BaseObject
    {
        #region Local Variables

        private string m_sPositionType;
        private string m_sProduct;
        private long m_lMKINumber;
        private string m_sCashMargin;
        private string m_sBoardID;
        private string m_sEndOfBlock;
        private short m_shNoOfRecords;

        private PositionDetailInfo m_PositionDetailInfo;
        private FnoPositions m_FnoPositions;
        /// <summary>
        /// This list belongs to each Positions instance. Each constructor call creates a new empty
        /// list for the new instance only.
        /// </summary>
        public List<BaseObject> m_PositionQueryInfoList;
        #endregion
        /// <summary>
        /// Reads and writes this instance's list.
        /// </summary>
        public List<BaseObject> PositionQueryInfoList
        {
            get { return m_PositionQueryInfoList; }
            set { m_PositionQueryInfoList = value; }

        }

        /// <summary>
        /// Creates an empty list for this instance.
        /// </summary>
        public Positions()
        {
            m_PositionQueryInfoList = new List<BaseObject> ();
        }

        public string PositionType
        {
            get { return m_sPositionType; }
            set { m_sPositionType = value; }
        }
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }
        public long MKINumber
        {
            get { return m_lMKINumber; }
            set { m_lMKINumber = value; }
        }
        public string CashMargin
        {
            get { return m_sCashMargin; }
            set { m_sCashMargin = value; }
        }
        public string BoardID
        {
            get { return m_sBoardID; }
            set { m_sBoardID = value; }
        }
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        public PositionDetailInfo PositionDetailInfo
        {
            get { return m_PositionDetailInfo; }
            set { m_PositionDetailInfo = value; }
        }

        public FnoPositions FnoPositions
        {
            get { return m_FnoPositions; }
            set { m_FnoPositions = value; }
        }

        /// <summary>
        /// Adds to this instance's list. Any BaseObject is accepted, including null and duplicates.
        /// </summary>
        public void AddPositionQueryInfo(BaseObject lPositionQueryInfoList)
        {
            m_PositionQueryInfoList.Add(lPositionQueryInfoList);
        }

        /// <summary>
        /// Clears this instance's list; rows added through other instances are not affected.
        /// </summary>
        public void ClearPositionQueryInfo()
        {
            m_PositionQueryInfoList.Clear();
        }
    }
}
