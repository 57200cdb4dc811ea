/*
 * Holds the data of one transfer record as plain fields behind get/set properties, built on
 * BaseObject so that it also carries APITopic, APIVersion and ParamObject. No setter validates,
 * converts or links its value to another field, so any value, including null strings, is stored
 * exactly as given. Building the first instance also caches property accessors for this type
 * through the base constructor.
 */
using System;
using Dapfor.Net.Data;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
namespace FenbeNor.ObjectFactory.Transfers
{
    public class Transfers : BaseObject
    {
        private string m_sClientID;
        private string m_sCurrencyCode;
        private string m_sTransactionType;
        private string m_sInvBankAccNo;
        private string m_sBrokerBankAccNo;
        private string m_sBankID;
        private string m_sInFavourOf;
        private string m_sClearFlag;
        private Int64 m_lDate;
        private Double m_lAmount;
        private string m_sCashInstType;
        private string m_sCashRefID;
        private string m_sCashSourceID;
        private string m_sBranchName;
        private string m_sTxnReferenceNo;
        private Int16 m_shResponseCode;
        private string m_sResponseMessage;
        private Int64 m_lGroupType;
        private string m_sInvDPAccNo;
        private string m_sBrokerDPAccNo;
        private string m_sDPID;
        private string m_sTradingCode;
        private Int64 m_lQuantity;
        private Int64 m_lFromGroupNo;
        private Int64 m_lToGroupNo;

        #region Constructor

        /// <summary>
        /// The base constructor runs first and registers accessors for all of this class's public
        /// properties under the key "Transfers"; later instances find that key and skip the
        /// reflection.
        /// </summary>
        public Transfers()
            : base()
        {

        }
        #endregion

         /// <summary>
         /// Like the other string properties, this one starts as null and accepts null or empty
         /// values unchanged.
         /// </summary>
         public string ClientID
        {
            get { return m_sClientID; }
            set { m_sClientID = value; }
        }

        public string CurrencyCode
        {
            get { return m_sCurrencyCode; }
            set { m_sCurrencyCode = value; }
        }

        public string TransactionType
        {
            get { return m_sTransactionType; }
            set { m_sTransactionType = value; }
        }

        public string InvBankAccNo
        {
            get { return m_sInvBankAccNo; }
            set { m_sInvBankAccNo = value; }
        }

        public string BrokerBankAccNo
        {
            get { return m_sBrokerBankAccNo; }
            set { m_sBrokerBankAccNo = value; }
        }

        public string BankID
        {
            get { return m_sBankID; }
            set { m_sBankID = value; }
        }

        public string InFavourOf
        {
            get { return m_sInFavourOf; }
            set { m_sInFavourOf = value; }
        }

        public string ClearFlag
        {
            get { return m_sClearFlag; }
            set { m_sClearFlag = value; }
        }

        /// <summary>
        /// Stored as a 64-bit integer with no conversion in either direction, so whatever encoding
        /// callers use is kept as given.
        /// </summary>
        public Int64 Date
        {
            get { return m_lDate; }
            set { m_lDate = value; }
        }

        /// <summary>
        /// A Double, so a value such as 0.1 is held as the nearest binary fraction rather than
        /// exactly; any rounding for display or comparison is left to callers.
        /// </summary>
        public Double Amount
        {
            get { return m_lAmount; }
            set { m_lAmount = value; }
        }

        public string CashInstType
        {
            get { return m_sCashInstType; }
            set { m_sCashInstType = value; }
        }

        public string CashRefID
        {
            get { return m_sCashRefID; }
            set { m_sCashRefID = value; }
        }

        public string CashSourceID
        {
            get { return m_sCashSourceID; }
            set { m_sCashSourceID = value; }
        }

        public string BranchName
        {
            get { return m_sBranchName; }
            set { m_sBranchName = value; }
        }

        public string TxnReferenceNo
        {
            get { return m_sTxnReferenceNo; }
            set { m_sTxnReferenceNo = value; }
        }

        /// <summary>
        /// An Int16, so it holds only values from -32768 to 32767; a wider value must be cast down
        /// before it can be assigned here.
        /// </summary>
        public Int16 ResponseCode
        {
            get { return m_shResponseCode; }
            set { m_shResponseCode = value; }
        }

        public string ResponseMessage
        {
            get { return m_sResponseMessage; }
            set { m_sResponseMessage = value; }
        }

        public Int64 GroupType
        {
            get { return m_lGroupType; }
            set { m_lGroupType = value; }
        }

        public string InvDPAccNo
        {
            get { return m_sInvDPAccNo; }
            set { m_sInvDPAccNo = value; }
        }

        public string BrokerDPAccNo
        {
            get { return m_sBrokerDPAccNo; }
            set { m_sBrokerDPAccNo = value; }
        }

        public string DPID
        {
            get { return m_sDPID; }
            set { m_sDPID = value; }
        }

        public string TradingCode
        {
            get { return m_sTradingCode; }
            set { m_sTradingCode = value; }
        }

        /// <summary>
        /// Int64 with no range check, so zero and negative counts are stored as given.
        /// </summary>
        public Int64 Quantity
        {
            get { return m_lQuantity; }
            set { m_lQuantity = value; }
        }

        /// <summary>
        /// Independent of ToGroupNo: nothing here checks the pair against each other or against
        /// GroupType.
        /// </summary>
        public Int64 FromGroupNo
        {
            get { return m_lFromGroupNo; }
            set { m_lFromGroupNo = value; }
        }

        public Int64 ToGroupNo
        {
            get { return m_lToGroupNo; }
            set { m_lToGroupNo = value; }
        }
    }
}
