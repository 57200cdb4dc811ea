using System;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// One bid leg of an IPO or mutual fund order: quantity and price, its status and exchange
    /// reference. The *2 and *Display members carry the second leg's text for the one-row MF detail
    /// grid.
    /// </summary>
    [Serializable]
    public class LegRecord : BaseObject
    {
        private short m_LegNo;
        private short m_OrderLegNo;
        private string m_TxnSubType;
        private long m_BidQty;
        private double m_BidPrice;
        private string m_IpoBidStatus;
        private string m_IpoBidStatus2;
        private string m_ExchangeRefNo;
        private string m_FolioAccountNo;
        private string m_FolioAccountNo2;
        private string m_BidQtyDisplay;
        private string m_BidQtyDisplay2;

        public short LegNo
        {
            get { return m_LegNo; }
            set { m_LegNo = value; }
        }

        public short OrderLegNo
        {
            get { return m_OrderLegNo; }
            set { m_OrderLegNo = value; }
        }

        public string TxnSubType
        {
            get { return m_TxnSubType; }
            set { m_TxnSubType = value; }
        }

        public long BidQty
        {
            get { return m_BidQty; }
            set { m_BidQty = value; }
        }

        public double BidPrice
        {
            get { return m_BidPrice; }
            set { m_BidPrice = value; }
        }

        public string IpoBidStatus
        {
            get { return m_IpoBidStatus; }
            set { m_IpoBidStatus = value; }
        }

        public string IpoBidStatus2
        {
            get { return m_IpoBidStatus2; }
            set { m_IpoBidStatus2 = value; }
        }

        public string ExchangeRefNo
        {
            get { return m_ExchangeRefNo; }
            set { m_ExchangeRefNo = value; }
        }

        public string FolioAccountNo
        {
            get { return m_FolioAccountNo; }
            set { m_FolioAccountNo = value; }
        }

        public string FolioAccountNo2
        {
            get { return m_FolioAccountNo2; }
            set { m_FolioAccountNo2 = value; }
        }

        public string BidQtyDisplay
        {
            get { return m_BidQtyDisplay; }
            set { m_BidQtyDisplay = value; }
        }

        public string BidQtyDisplay2
        {
            get { return m_BidQtyDisplay2; }
            set { m_BidQtyDisplay2 = value; }
        }
    }
}
