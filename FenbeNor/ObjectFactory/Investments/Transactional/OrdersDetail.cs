using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// One IPO or mutual fund order of the investment order book
    /// (CacheManager.IPOOrderBookSelectedItem): the order and its instrument, amounts and units,
    /// payment details, the investor's DP and bank details and the bid legs. The lists start empty.
    /// </summary>
    [Serializable]
    public class OrdersDetail : BaseObject
    {
        private string m_OrderCode;
        private string m_ApplicationNO;
        private string m_ExchangeRefNo;
        private string m_UserCode;
        private string m_ClientName;
        private string m_InvTaxStatus;
        private string m_fenbeNorUniqueSymbol;
        private string m_Symbol;
        private string m_Series;
        private string m_ExDestination;
        private string m_FundValue;
        private string m_SchemeValue;
        private string m_Side;
        private string m_BidType;
        private string m_BookBuildingFlag;
        private string m_IPOStatus;
        private string m_PaymentMode;
        private string m_PartPaymentFlag;
        private double m_PartPaymentAmount;
        private double m_Amount;
        private double m_HighValue;
        private string m_CuttofFlag;
        private double m_MFAmount;
        private double m_MFUnits;
        private short m_NoOfOrdLegs;
        private short m_NoOfPaymentRecs;
        private string m_DPID;
        private string m_DPAccountNo;
        private BankTransfer m_BankTransfer;
        private OnlineTransfer m_OnlineTransfer;
        private BindingList<BaseObject> m_OrdersLegRecordInfoList = new BindingList<BaseObject>();
        private BindingList<BaseObject> m_OrdersDetailInfoList = new BindingList<BaseObject>();
        private BindingList<BaseObject> m_JointDPDetailInfoList = new BindingList<BaseObject>();
        private BindingList<BaseObject> m_AdditionalBankInfoList = new BindingList<BaseObject>();
        private BindingList<BaseObject> m_HoldingInfoList = new BindingList<BaseObject>();

        public string OrderCode
        {
            get { return m_OrderCode; }
            set { m_OrderCode = value; }
        }

        public string ApplicationNO
        {
            get { return m_ApplicationNO; }
            set { m_ApplicationNO = value; }
        }

        public string ExchangeRefNo
        {
            get { return m_ExchangeRefNo; }
            set { m_ExchangeRefNo = value; }
        }

        public string UserCode
        {
            get { return m_UserCode; }
            set { m_UserCode = value; }
        }

        public string ClientName
        {
            get { return m_ClientName; }
            set { m_ClientName = value; }
        }

        public string InvTaxStatus
        {
            get { return m_InvTaxStatus; }
            set { m_InvTaxStatus = value; }
        }

        public string fenbeNorUniqueSymbol
        {
            get { return m_fenbeNorUniqueSymbol; }
            set { m_fenbeNorUniqueSymbol = value; }
        }

        public string Symbol
        {
            get { return m_Symbol; }
            set { m_Symbol = value; }
        }

        public string Series
        {
            get { return m_Series; }
            set { m_Series = value; }
        }

        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; }
        }

        public string FundValue
        {
            get { return m_FundValue; }
            set { m_FundValue = value; }
        }

        public string SchemeValue
        {
            get { return m_SchemeValue; }
            set { m_SchemeValue = value; }
        }

        public string Side
        {
            get { return m_Side; }
            set { m_Side = value; }
        }

        public string BidType
        {
            get { return m_BidType; }
            set { m_BidType = value; }
        }

        public string BookBuildingFlag
        {
            get { return m_BookBuildingFlag; }
            set { m_BookBuildingFlag = value; }
        }

        public string IPOStatus
        {
            get { return m_IPOStatus; }
            set { m_IPOStatus = value; }
        }

        public string PaymentMode
        {
            get { return m_PaymentMode; }
            set { m_PaymentMode = value; }
        }

        public string PartPaymentFlag
        {
            get { return m_PartPaymentFlag; }
            set { m_PartPaymentFlag = value; }
        }

        public double PartPaymentAmount
        {
            get { return m_PartPaymentAmount; }
            set { m_PartPaymentAmount = value; }
        }

        public double Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        public double HighValue
        {
            get { return m_HighValue; }
            set { m_HighValue = value; }
        }

        /// <summary>
        /// The cut-off flag of the order's bids, taken from its first joint DP entry when the IPO
        /// order book shows the order (IPOOrderBookDetails).
        /// </summary>
        public string CuttofFlag
        {
            get { return m_CuttofFlag; }
            set { m_CuttofFlag = value; }
        }

        public double MFAmount
        {
            get { return m_MFAmount; }
            set { m_MFAmount = value; }
        }

        public double MFUnits
        {
            get { return m_MFUnits; }
            set { m_MFUnits = value; }
        }

        public short NoOfOrdLegs
        {
            get { return m_NoOfOrdLegs; }
            set { m_NoOfOrdLegs = value; }
        }

        public short NoOfPaymentRecs
        {
            get { return m_NoOfPaymentRecs; }
            set { m_NoOfPaymentRecs = value; }
        }

        public string DPID
        {
            get { return m_DPID; }
            set { m_DPID = value; }
        }

        public string DPAccountNo
        {
            get { return m_DPAccountNo; }
            set { m_DPAccountNo = value; }
        }

        public BankTransfer BankTransfer
        {
            get { return m_BankTransfer; }
            set { m_BankTransfer = value; }
        }

        public OnlineTransfer OnlineTransfer
        {
            get { return m_OnlineTransfer; }
            set { m_OnlineTransfer = value; }
        }

        public BindingList<BaseObject> OrdersLegRecordInfoList
        {
            get { return m_OrdersLegRecordInfoList; }
            set { m_OrdersLegRecordInfoList = value; }
        }

        public BindingList<BaseObject> OrdersDetailInfoList
        {
            get { return m_OrdersDetailInfoList; }
            set { m_OrdersDetailInfoList = value; }
        }

        public BindingList<BaseObject> JointDPDetailInfoList
        {
            get { return m_JointDPDetailInfoList; }
            set { m_JointDPDetailInfoList = value; }
        }

        public BindingList<BaseObject> AdditionalBankInfoList
        {
            get { return m_AdditionalBankInfoList; }
            set { m_AdditionalBankInfoList = value; }
        }

        public BindingList<BaseObject> HoldingInfoList
        {
            get { return m_HoldingInfoList; }
            set { m_HoldingInfoList = value; }
        }
    }
}
