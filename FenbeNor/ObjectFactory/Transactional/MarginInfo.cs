/*
 * Holds margin data: a margin type string, a reference record count and a DetailedMarginInfo
 * object. The DetailedMarginInfo stays null until assigned, because the constructor does nothing.
 */
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Transactional
{
    public class MarginInfo : BaseObject
    {
        
        #region Defining Varibles
        
        private       string  m_sMarginType;
        /// <summary>
        /// Starts at 1, not 0, so an object that never sets RefSeqNoOfRecords reports one record.
        /// </summary>
        private short m_shRefSeqNoOfRecords =1 ;
        private DetailedMarginInfo m_DetailedMarginInfo;

        public DetailedMarginInfo DetailedMarginInfo
        {
            get { return m_DetailedMarginInfo; }
            set { m_DetailedMarginInfo = value; }
        }
        #endregion

        #region MetaDataForMembers
        
        public string MarginType
        {
            get { return m_sMarginType; }
            set { m_sMarginType = value; }
        }
        public short RefSeqNoOfRecords
        {
            get { return m_shRefSeqNoOfRecords; }
            set { m_shRefSeqNoOfRecords = value; }
        }
        
        #endregion
     
        public MarginInfo()
        {
        }
     }
}
