/*
 * Holds one cash-account result as plain data. AccountsCash keeps scalar balances, dates and
 * counts in public fields that its properties read and write directly. It also owns three
 * BindingLists of child rows, which change only through its Add and Clear methods.
 * AccountsCashInvest and AccountsCashDeduct are row types with the same four members, and
 * AccountsCashSettlementDet is the settlement-detail row. No member computes or checks anything,
 * so any totals or agreement between values depend on whoever fills the object.
 */
#region Namespace inclusion
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
#endregion

namespace FenbeNor.ObjectFactory   
{
    public class AccountsCash:BaseObject
    {
        #region Class constructor
        /// <summary>
        /// Creates all three lists up front so every Add and Clear method can be called on a new
        /// instance without a null check; the numeric members start at 0 and the string members at
        /// null.
        /// </summary>
        public AccountsCash()
        {
            m_AccountsCashInvestInfoList = new BindingList<AccountsCashInvest>();
            m_AccountsCashDeductInfoList = new BindingList<AccountsCashDeduct>();
            m_AccountsCashSettlementDetList = new BindingList<AccountsCashSettlementDet>();
        }
        #endregion

        #region Data members
        /// <summary>
        /// Each public field here is also exposed by a property with no extra logic, so writing the
        /// field or the property changes the same value.
        /// </summary>
        public string m_sAccountQueryType;
        public string m_sViewType;

        /// <summary>
        /// Amounts are stored as long integers; nothing in this class applies a scale or unit, so
        /// any conversion to a decimal amount happens outside it.
        /// </summary>
        public long m_llPreSettlementBalance;
        public long m_llBrokerage;
        public long m_llNetCashSettled;
        public long m_llPreviousClosingCleaedCash;        

        public long m_llOpeningClearedCash;
        public long m_llTransfers;
        public long m_llWithDrawls;
        public long m_llCashEXceptions;
        public long m_llCurrentClosingClearedCash;

        public long m_llNetCashUnderOrCurrentSettlement;
        public long m_llTotalCashProjection;
        public long m_llNetBlockedOrAddAvail;
        public long m_llFreeCashAvail;
        /// <summary>
        /// The two date members are longs, so they hold whatever numeric encoding the caller
        /// writes; this class neither parses nor validates them.
        /// </summary>
        public long m_lPreviousSYPDate;
        public long m_lCurrentSYPDate;

        /// <summary>
        /// These short counts are set independently of the lists: adding to or clearing the invest
        /// or deduct list leaves them unchanged, and a short cannot exceed 32767.
        /// </summary>
        public short m_shCurrentOfPaymentsToInv;
        public short m_shCountOfPaymentsToDeducted;
        #endregion

        /// <summary>
        /// Assigned only in the constructor, so the same list instances last for the object's
        /// lifetime; from outside they change only through the Add and Clear methods below.
        /// </summary>
        private BindingList<AccountsCashInvest> m_AccountsCashInvestInfoList;
        private BindingList<AccountsCashDeduct> m_AccountsCashDeductInfoList;
        private BindingList<AccountsCashSettlementDet> m_AccountsCashSettlementDetList;        
               

        #region Public members
        public string AccountQueryType
        {
            get { return m_sAccountQueryType; }
            set { m_sAccountQueryType = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        public long PreSettlementBalance
        {
            get { return m_llPreSettlementBalance; }
            set { m_llPreSettlementBalance = value; }
        }

        public long Brokerage
        {
            get { return m_llBrokerage; }
            set { m_llBrokerage = value; }
        }
        public long NetCashSettled
        {
            get { return m_llNetCashSettled; }
            set { m_llNetCashSettled = value; }
        }
        public long PreviousClosingCleaedCash
        {
            get { return m_llPreviousClosingCleaedCash; }
            set { m_llPreviousClosingCleaedCash = value; }
        }

        public long OpeningClearedCash
        {
            get { return m_llOpeningClearedCash; }
            set { m_llOpeningClearedCash = value; }
        }
        public long Transfers
        {
            get { return m_llTransfers; }
            set { m_llTransfers = value; }
        }
        public long WithDrawls
        {
            get { return m_llWithDrawls; }
            set { m_llWithDrawls = value; }
        }
        public long CashEXceptions
        {
            get { return m_llCashEXceptions; }
            set { m_llCashEXceptions = value; }
        }
        public long CurrentClosingClearedCash
        {
            get { return m_llCurrentClosingClearedCash; }
            set { m_llCurrentClosingClearedCash = value; }
        }



        public long NetCashUnderOrCurrentSettlement
        {
            get { return m_llNetCashUnderOrCurrentSettlement; }
            set { m_llNetCashUnderOrCurrentSettlement = value; }
        }
        public long TotalCashProjection
        {
            get { return m_llTotalCashProjection; }
            set { m_llTotalCashProjection = value; }
        }
        public long NetBlockedOrAddAvail
        {
            get { return m_llNetBlockedOrAddAvail; }
            set { m_llNetBlockedOrAddAvail = value; }
        }
        public long FreeCashAvail
        {
            get { return m_llFreeCashAvail; }
            set { m_llFreeCashAvail = value; }
        }
        public long PreviousSYPDate
        {
            get { return m_lPreviousSYPDate; }
            set { m_lPreviousSYPDate = value; }
        }
        public long CurrentSYPDate
        {
            get { return m_lCurrentSYPDate; }
            set { m_lCurrentSYPDate = value; }
        }

        public short CurrentOfPaymentsToInv
        {
            get { return m_shCurrentOfPaymentsToInv; }
            set { m_shCurrentOfPaymentsToInv = value; }
        }
        public short CountOfPaymentsToDeducted
        {
            get { return m_shCountOfPaymentsToDeducted; }
            set { m_shCountOfPaymentsToDeducted = value; }
        }



        /// <summary>
        /// Appends the row as given, with no null or duplicate check, so the same row can be added
        /// twice and a null entry is accepted.
        /// </summary>
        public void AddAccountsCashInvestList(AccountsCashInvest lAccountsCashInvest)
        {
            m_AccountsCashInvestInfoList.Add(lAccountsCashInvest);
        }

        public void ClearAccountsCashInvestList()
        {
            m_AccountsCashInvestInfoList.Clear();
        }

        /// <summary>
        /// This overload shares the AddAccountsCashInvestList name but takes an AccountsCashDeduct,
        /// and the compiler picks the overload by argument type, so passing a deduct row appends it
        /// to the deduct list, not the invest list.
        /// </summary>
        public void AddAccountsCashInvestList(AccountsCashDeduct lAccountsCashDeduct)
        {
            m_AccountsCashDeductInfoList.Add(lAccountsCashDeduct);
        }

        /// <summary>
        /// Empties only the deduct list; CountOfPaymentsToDeducted keeps its value.
        /// </summary>
        public void ClearAccountsCashDeductList()
        {
            m_AccountsCashDeductInfoList.Clear();
        }

        /// <summary>
        /// Appends in call order; the row's own counts, such as CountOfSections, are not compared
        /// with the list size.
        /// </summary>
        public void AddAccountsCashSettlementDetList(AccountsCashSettlementDet lAccountsCashSettlementDet)
        {
            m_AccountsCashSettlementDetList.Add(lAccountsCashSettlementDet);
        }

        public void ClearAccountsCashSettlementDetList()
        {
            m_AccountsCashSettlementDetList.Clear();
        }
        #endregion        
    }

    /// <summary>
    /// One invest row: Value is kept as a string, so no numeric format is enforced, and NoOfRecords
    /// is a separate short not derived from any list.
    /// </summary>
    public class AccountsCashInvest:BaseObject
    {
        #region Data members
        public string m_sExchangeID;
        public short m_shNoOfRecords;
        public string m_sTxnTypeChar;
        public string m_sValue;

        #endregion
        #region Public members
        public string ExchangeID
        {
            get { return m_sExchangeID; }
            set { m_sExchangeID = value; }
        }
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        public string TxnTypeChar
        {
            get { return m_sTxnTypeChar; }
            set { m_sTxnTypeChar = value; }
        }
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }
        #endregion
    }

    /// <summary>
    /// One deduct row with the same four members as AccountsCashInvest; the two types are distinct,
    /// so each list accepts only its own row type.
    /// </summary>
    public class AccountsCashDeduct: BaseObject
    {
        #region Data members
        public string m_sExchangeID;
        public short m_shNoOfRecords;
        public string m_sTxnTypeChar;
        public string m_sValue;

        #endregion
        #region Public members
        public string ExchangeID
        {
            get { return m_sExchangeID; }
            set { m_sExchangeID = value; }
        }
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        public string TxnTypeChar
        {
            get { return m_sTxnTypeChar; }
            set { m_sTxnTypeChar = value; }
        }
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }
        #endregion
    }

    /// <summary>
    /// One settlement-detail row whose amounts and date are longs with no derived values:
    /// NetReceiveOrPay, for example, is stored as set rather than computed from NetCash and
    /// Payables.
    /// </summary>
    public class AccountsCashSettlementDet : BaseObject
    {
        #region Data members
        public short m_shCountOfSections;
        public string m_sEndOfBlock;
        public string m_sSectionStatus;

        public long m_llNetCash;
        public short m_shNoOfExchWiseSect;
        public string m_sSettlementType;

        public long m_llPayables;
        public long m_llNetReceiveOrPay;
        public long m_lSettlementDate;

        #endregion
        #region Public members
        public short CountOfSections
        {
            get { return m_shCountOfSections; }
            set { m_shCountOfSections = value; }
        }
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }
        public string SectionStatus
        {
            get { return m_sSectionStatus; }
            set { m_sSectionStatus = value; }
        }
        public long NetCash
        {
            get { return m_llNetCash; }
            set { m_llNetCash = value; }
        }
        public short NoOfExchWiseSect
        {
            get { return m_shNoOfExchWiseSect; }
            set { m_shNoOfExchWiseSect = value; }
        }
        public string SettlementType
        {
            get { return m_sSettlementType; }
            set { m_sSettlementType = value; }
        }
        public long Payables
        {
            get { return m_llPayables; }
            set { m_llPayables = value; }
        }
        public long NetReceiveOrPay
        {
            get { return m_llNetReceiveOrPay; }
            set { m_llNetReceiveOrPay = value; }
        }
        public long SettlementDate
        {
            get { return m_lSettlementDate; }
            set { m_lSettlementDate = value; }
        }
        #endregion
    }

}
