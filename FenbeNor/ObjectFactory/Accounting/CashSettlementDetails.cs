/*
 * Carries one cash settlement record's figures and identifiers, and can also act as a parent that
 * gathers other records of the same type in two bindable lists: one for settlement detail rows and
 * one for section status rows. Callers fill the child lists through the Add methods and empty them
 * through the Clear methods. Both lists exist from construction. The settlement type setter keeps
 * only the part of the value before the first dash, so the stored type can differ from what was
 * assigned.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class CashSettlementDetails : BaseObject
    {
        #region Local Variables
        private short m_shCountOfSections;
        private string m_sEndOfBlock;
        private string m_sSectionStatus;
        private double m_lNetCash;
        private short m_shNoOfExchWiseSect;
        private string m_sExDestination;
        private string m_sSettlementType;
        private long m_lSettlementNumber;
        private double m_lReceviables;
        private double m_lPayables;
        private double m_lNetReceiveOrPay;
        private long m_lSettlementDate;
        private string m_sViewType;
        private string m_sDisplayExDestination;
        private string m_sDisplaySettlementType;
        /// <summary>
        /// Child records of this same type. Because this is a BindingList, each Add or Clear raises
        /// ListChanged, so controls bound to it refresh.
        /// </summary>
        private BindingList<CashSettlementDetails> m_CashSettlementDetailsList;
        /// <summary>
        /// Second child collection, separate from the detail list. The Add and Clear methods for
        /// each list touch only that list.
        /// </summary>
        private BindingList<CashSettlementDetails> m_CashSectionStatusSettlementList;
        #endregion

        public string DisplayExDestination
        {
            get { return m_sDisplayExDestination; }
            set { m_sDisplayExDestination = value; }
        }

        public string DisplaySettlementType
        {
            get { return m_sDisplaySettlementType; }
            set { m_sDisplaySettlementType = value; }
        }

        public BindingList<CashSettlementDetails> CashSettlementDetailsList
        {
            get { return m_CashSettlementDetailsList; }
            set { m_CashSettlementDetailsList = value; }
        }

        public BindingList<CashSettlementDetails> CashSectionStatusSettlementList
        {
            get { return m_CashSectionStatusSettlementList; }
            set { m_CashSectionStatusSettlementList = value; }
        }

        /// <summary>
        /// Both lists start empty rather than null, so Add and Clear can be called right after
        /// construction.
        /// </summary>
        public CashSettlementDetails()
        {
            m_CashSettlementDetailsList = new BindingList<CashSettlementDetails>();
            m_CashSectionStatusSettlementList = new BindingList<CashSettlementDetails>();
        }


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

        public double NetCash
        {
            get { return m_lNetCash; }
            set { m_lNetCash = value; }
        }

        public short NoOfExchWiseSect
        {
            get { return m_shNoOfExchWiseSect; }
            set { m_shNoOfExchWiseSect = value; }
        }

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public string SettlementType
        {
            get { return m_sSettlementType; }
            set
            {
                // Split always returns at least one element, so index 0 exists. "N-Normal" stores
                // "N" and "A-B-C" stores "A". A value without a dash is kept whole and an empty
                // string stays empty. A null value throws before anything is stored.
                string[] sSplitSettlementType = value.Split('-');                
                m_sSettlementType = sSplitSettlementType[0];
            }
        }

        public long SettlementNumber
        {
            get { return m_lSettlementNumber; }
            set { m_lSettlementNumber = value; }
        }

        public double Receviables
        {
            get { return m_lReceviables; }
            set { m_lReceviables = value; }
        }
        
        public double Payables
        {
            get { return m_lPayables; }
            set { m_lPayables = value; }
        }

        public double NetReceiveOrPay
        {
            get { return m_lNetReceiveOrPay; }
            set { m_lNetReceiveOrPay = value; }
        }

        /// <summary>
        /// Held as a raw long; this class applies no date format or conversion to it.
        /// </summary>
        public long SettlementDate
        {
            get { return m_lSettlementDate; }
            set { m_lSettlementDate = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        /// <summary>
        /// Accepts any instance, including null and duplicates, and checks none of its fields.
        /// </summary>
        public void AddCashSettlementDetailsList(CashSettlementDetails lCashSettlementDetails)
        {
            m_CashSettlementDetailsList.Add(lCashSettlementDetails);
        }

        /// <summary>
        /// Empties only the detail list; the section status list keeps its rows.
        /// </summary>
        public void ClearCashSettlementDetailsList()
        {
            m_CashSettlementDetailsList.Clear();
        }

        /// <summary>
        /// Accepts null and duplicates, like the detail list's Add.
        /// </summary>
        public void AddCashSectionStatusSettlementList(CashSettlementDetails lCashSettlementDetails)
        {
            m_CashSectionStatusSettlementList.Add(lCashSettlementDetails);
        }

        /// <summary>
        /// Empties only the section status list; the detail list keeps its rows.
        /// </summary>
        public void ClearCashSectionStatusSettlementList()
        {
            m_CashSectionStatusSettlementList.Clear();
        }
    }
}
