/*
 * A plain data holder that derives from BaseObject and exposes an instrument code and ten long
 * quantities. Each property reads or writes its own backing field directly, with no other logic,
 * so callers can set values in any order.
 */
namespace FenbeNor.ObjectFactory.Accounting
{
    #region StockDetailQuery Class

    /// <summary>
    /// Holds one stock holding query row per instrument code, with separate POA and pool (BEN)
    /// quantities. Every quantity is a long and is kept exactly as assigned, with no range check.
    /// </summary>
    public class StockDetailQuery : BaseObject
    {
        #region Local Variables

        /// <summary>
        /// The code field stays null until INSCode is set, while every quantity field starts at
        /// zero.
        /// </summary>
        private string m_sINSCode;
        /// <summary>
        /// These five fields mirror the five pool fields below, in the same order: opening, inward,
        /// outward or withdrawal, available to withdraw, and blocked for sale.
        /// </summary>
        private long m_lPOAOPeningQty;
        private long m_lInwardTransfer;
        private long m_lOutwardTrnsORWithDrawals;
        private long m_lAvlWithDrawPOA;
        private long m_lBlockForSalePOA;
        private long m_lPoolOpeningQty;
        private long m_lPoolInwardTrans;
        private long m_lPoolOutwardTrnsORWithDrawals;
        private long m_lAvlWithDrawBEN;
        private long m_lBlockForSaleBEN;
        #endregion

        #region Get / Set Properties

        /// <summary>
        /// The setter stores any string as given, including null or empty, with no trimming or
        /// check.
        /// </summary>
        public string INSCode
        {
            get { return m_sINSCode; }
            set { m_sINSCode = value; }
        }

        public long POAOPeningQty
        {
            get { return m_lPOAOPeningQty; }
            set { m_lPOAOPeningQty = value; }
        }

        public long InwardTransfer
        {
            get { return m_lInwardTransfer; }
            set { m_lInwardTransfer = value; }
        }

        public long OutwardTrnsORWithDrawals
        {
            get { return m_lOutwardTrnsORWithDrawals; }
            set { m_lOutwardTrnsORWithDrawals = value; }
        }

        public long AvlWithDrawPOA
        {
            get { return m_lAvlWithDrawPOA; }
            set { m_lAvlWithDrawPOA = value; }
        }

        public long BlockForSalePOA
        {
            get { return m_lBlockForSalePOA; }
            set { m_lBlockForSalePOA = value; }
        }

        /// <summary>
        /// The block-bodied setter is still a plain assignment, so changing an opening or transfer
        /// value does not recompute the available or blocked quantities.
        /// </summary>
        public long PoolOpeningQty
        {
            get { return m_lPoolOpeningQty; }
            set 
            { 
                m_lPoolOpeningQty = value;
            }
        }

        public long PoolInwardTrans
        {
            get { return m_lPoolInwardTrans; }
            set { m_lPoolInwardTrans = value; }
        }

        public long PoolOutwardTrnsORWithDrawals
        { 
            get { return m_lPoolOutwardTrnsORWithDrawals; }
            set { m_lPoolOutwardTrnsORWithDrawals = value; }
        }

        public long AvlWithDrawBEN
        {
            get { return m_lAvlWithDrawBEN; }
            set { m_lAvlWithDrawBEN = value; }
        }

        /// <summary>
        /// No property ties the quantities together. For example, an opening of 100 with 30 outward
        /// leaves AvlWithDrawBEN at whatever value was assigned, not 70.
        /// </summary>
        public long BlockForSaleBEN
        {
            get { return m_lBlockForSaleBEN; }
            set { m_lBlockForSaleBEN = value; }
        }
        #endregion
    }

    #endregion
}
