/*
 * Carries the details of one bank payment (bank, branch, instrument number, date value and amount)
 * and keeps a bindable list of further BaseObject entries. Callers fill that list with
 * AddBankTransferList and empty it with ClearBankTransferInfo. Most properties store their values
 * unchanged, but CashInstrType turns its input into one of three codes. The payment record count
 * is static, so every instance reads and writes the same value.
 */
using System;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    public class BankTransfer : BaseObject , INotifyPropertyChanged
    {
        #region Private Variables

        private string m_sBankName;
        private string m_sBranchName;
        private string m_sChequeorDDNo;
        private long m_lCheckOrDDdate;
        private double m_lAmount;
        private static short m_sNoOfPaymentRecs;
        private string m_sCashInstrType;
        /// <summary>
        /// Created in the constructor so the add and clear methods work on a new instance; a list
        /// assigned through BankTransferList replaces it, and both methods then act on that list.
        /// </summary>
        private BindingList<BaseObject> m_BankTransferList;
        #endregion
        #region public Properties
        public BindingList<BaseObject> BankTransferList
        {
            get { return m_BankTransferList; }
            set { m_BankTransferList = value; }
        }


        public BankTransfer()
        {
            m_BankTransferList = new BindingList<BaseObject>();
        }

        /// <summary>
        /// Starts at 1 rather than 0 for each new instance.
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;
        public short RefSeqNoOfRecords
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

        public string BankName
        {
            get
            {
                return m_sBankName;
            }

            set
            {
                m_sBankName = value;
            }

        }

        public string BranchName
        {
            get
            {

                return m_sBranchName;
            }

            set
            {
                m_sBranchName = value;
            }
        }
        public string ChequeorDDNo
        {

            get
            {

                return m_sChequeorDDNo;
            }

            set
            {

                m_sChequeorDDNo = value;
            }
        }

        public long CheckOrDDdate
        {

            get
            {

                return m_lCheckOrDDdate;
            }

            set
            {
                m_lCheckOrDDdate = value;


            }
        }

        public double Amount
        {
            get
            {

                return m_lAmount;
            }

            set
            {

                m_lAmount = value;
            }
        }
        public string CashInstrType
        {
            get
            {
                return m_sCashInstrType;
            }
            set
            {
                m_sCashInstrType = value;

                // The stored value is mapped: "4" becomes "YES", "CH" stays "CH", and anything
                // else, including null or "YES" itself, becomes "NO". The getter therefore may not
                // return what was assigned; for example, setting "4" reads back "YES", and
                // assigning that "YES" again reads back "NO".
                if (m_sCashInstrType == "4")
                    m_sCashInstrType = "YES";
                else if (m_sCashInstrType == "CH")
                    m_sCashInstrType = "CH";
                else
                    m_sCashInstrType = "NO";

            }
        }
        /// <summary>
        /// Static, so the count is shared by all BankTransfer instances and starts at 0.
        /// </summary>
        public static short NoOfPaymentRecs
        {

            get
            {
                return m_sNoOfPaymentRecs;
            }

            set
            {

                m_sNoOfPaymentRecs = value;
            }
        }

        #endregion

        public void AddBankTransferList(BaseObject lOnlineTransfer)
        {
            // Appends the entry without checking for null or duplicates.
            m_BankTransferList.Add(lOnlineTransfer);
        }

        public void ClearBankTransferInfo()
        {
            m_BankTransferList.Clear();
        }
        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;


        #endregion
    }

}
