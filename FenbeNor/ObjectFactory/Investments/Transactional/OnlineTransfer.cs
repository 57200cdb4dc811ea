using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// This class holds the data request for Online fund Transfer
    /// </summary>
    /// 
    [Serializable()]
    public class OnlineTransfer : BaseObject, INotifyPropertyChanged
    {
        /// <summary>
        /// None of these setters raise PropertyChanged. Only the list below reports changes,
        /// through its own ListChanged events.
        /// </summary>
        private string m_sBankID;
        private string m_sBankAccountNo;
        private string m_sInvBankAccNo;
        private double m_lAmount;
        private string m_sBankTransactionID;
        private string m_sUniqBnkTxnNoGenByBnk;
        private string m_sPayeeID;
        private string m_sOrderStatus;
        // Deposit To be Epaid list
        private BindingList<BaseObject> m_OnlineTransferList;

        public OnlineTransfer()
        {
            // The list is created here so that AddOnlineTransferList and ClearOnlineTransferInfo
            // work on a new object without a separate setup step.
            m_OnlineTransferList = new BindingList<BaseObject>();
        }

        public BindingList<BaseObject> OnlineTransferList
        {
            get { return m_OnlineTransferList; }
            // Replacing the list hands out a different instance, and views bound to the old list
            // are not told. Assigning null here makes the add and clear methods throw
            // NullReferenceException.
            set { m_OnlineTransferList = value; }
        }
        /// <summary>
        /// Gets or sets the BankID.
        /// </summary>
        public string BankID
        {
            get { return m_sBankID; }
            set { m_sBankID = value; }
        }
        /// <summary>
        /// Gets or sets the BankAccountNo.
        /// </summary>
        public string BankAccountNo
        {
            get { return m_sBankAccountNo; }
            set { m_sBankAccountNo = value; }
        }
        /// <summary>
        /// Gets or sets the InvBankAccNo.
        /// </summary>
        public string InvBankAccNo
        {
            get { return m_sInvBankAccNo; }
            set { m_sInvBankAccNo = value; }
        }
        /// <summary>
        /// Gets or sets the Amount.
        /// </summary>
        public double Amount
        {
            get { return m_lAmount; }
            set { m_lAmount = value; }
        }
        /// <summary>
        /// Gets or sets the BankTransactionID.
        /// </summary>
        public string BankTransactionID
        {
            get { return m_sBankTransactionID; }
            set { m_sBankTransactionID = value; }
        }
        /// <summary>
        /// Gets or sets the UniqBnkTxnNoGenByBnk.
        /// </summary>
        public string UniqBnkTxnNoGenByBnk
        {
            get { return m_sUniqBnkTxnNoGenByBnk; }
            set { m_sUniqBnkTxnNoGenByBnk = value; }
        }
        /// <summary>
        /// Gets or sets the PayeeID.
        /// </summary>
        public string PayeeID
        {
            get { return m_sPayeeID; }
            set { m_sPayeeID = value; }
        }
        /// <summary>
        /// Gets or sets the OrderStatus.
        /// </summary>
        public string OrderStatus
        {
            get { return m_sOrderStatus; }
            set { m_sOrderStatus = value; }
        }

        public void AddOnlineTransferList(BaseObject lOnlineTransfer)
        {
            // Duplicates are not checked, so the same object can be added twice.
            m_OnlineTransferList.Add(lOnlineTransfer);
        }
        public void ClearOnlineTransferInfo()
        {
            // This empties the list in place, so views bound to it see a reset rather than a new
            // list.
            m_OnlineTransferList.Clear();
        }
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
