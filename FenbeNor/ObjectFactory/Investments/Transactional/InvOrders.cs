/*
 * Holds one order record as a mutable object: each field has a property whose getter and setter
 * only read and write that field, except LastTransactionTime, which also writes a formatted
 * display string into ExchLMTimeFormatted. Leg records are kept in a private list that callers
 * fill with AddLegList, empty with ClearLegList and read back by position with GetObjectFromList.
 * Listeners subscribe through the PropertyChanged event, whose handlers live in a delegate field
 * that is excluded from serialization. Apart from the legs, the fields have no links between them,
 * so callers keep related values consistent themselves.
 */
using System;
using System.Collections.Generic;
using FenbeNor.CacheManager;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// Both the order and each leg stored in its list are BaseObject instances, so a leg can be any
    /// BaseObject subtype and callers cast it back when reading.
    /// </summary>
    public class InvOrders : BaseObject, INotifyPropertyChanged
    {
        private String m_sDescriptionRequiredFlag;
        private String m_sClientID;
        private String m_sInvestorID;
        private String m_sClientName;
        /// <summary>
        /// Defaults to 0 and is set only through NoOfOrderLegs; AddLegList and ClearLegList never
        /// change it, so it can differ from the real number of stored legs unless callers update it
        /// alongside the list.
        /// </summary>
        private Int16 m_shNoOfOrderLegs = 0;
        private String m_sIpoMfUniqueSymbol;
        private String m_sSymbol;
        private String m_sSeries;
        private String m_sCIFFCode;
        private String m_sExDestination;
        private String m_sSide;
        private String m_sAppNoPrefix;
        private String m_sBidTypeorDividentReinvestFlag;
        private String m_sIpoMfUniqueSymbolforSwitchto;
        private String m_sCurrency;
        /// <summary>
        /// Both MF fields are double, so fractional units and amounts are kept; they start at 0
        /// rather than being unset, so a zero can mean either "not supplied" or a real zero.
        /// </summary>
        private double m_lMFUnits = 0;
        private double m_lMFAmount = 0;
        private String m_sMfAccNo;
        private String m_sBidderType;
        private String m_sInvestorTaxStatus;
        private String m_sPANNumber;
        private String m_sPaymentMode;
        private String m_sClientAppType;
        private String m_sAddnlInfoAvalorMFInfoAvail;
        /// <summary>
        /// These Int64 date and time fields, like the others of that type here, default to 0; only
        /// LastTransactionTime is ever converted, the rest are passed through as raw numbers.
        /// </summary>
        private Int64 m_lTransactDate = 0;
        private Int64 m_lTransacttime = 0;
        private String m_sMapInId;
        private String m_sPhoneNo;
        private String m_sMFToAccNo;
        private String m_sPartPaymentAvilFlag;
        private double m_lPartPaymentAmt = 0;
        private Int64 m_lResponseCode = 0;
        private String m_sExchangeRefNo;
        private String m_sBehalfOfUser;
        private Int64 m_lRecSize = 0;
        private String m_sOrderStatus;
        private Int64 m_lExchLMDate = 0;
        private Int64 m_lExchLMTime = 0;
        /// <summary>
        /// The only string field with an initial value: ApplicationNumber reads "0" on a new
        /// object, while every other string property reads null until assigned.
        /// </summary>
        private string m_lApplicationNumber = "0";
        private string m_sOrderID;
        private string m_sClientOrderID;
        private string m_RejReason;
        private string m_sNationality;
        private string m_sProduct;
        private String m_sQueryType;
        private String m_sOrderCode;
        private String m_sUserCode;
        private String m_sgoTXUniqueSymbol;
        /// <summary>
        /// The length fields are independent of their matching value strings; assigning FundValue,
        /// SchemeValue or NewSchemeValue does not recompute FundLength, SchemeLength or
        /// NewSchemeLength.
        /// </summary>
        private Int16 m_shFundLength = 0;
        private String m_sFundValue;
        private Int16 m_shSchemeLength = 0;
        private String m_sSchemeValue;
        private Int64 m_lStartDate = 0;
        private Int64 m_lEndDate = 0;
        private String m_sIPOStatus;
        private String m_sDPID;
        private String m_sDPAccountNo;
        private Int64 m_lMkiNo = 0;
        private Int64 m_lLastTransactionDate = 0;
        private Int64 m_lLastTransactionTime = 0;
        private String m_sIpoMfModel;
        private String m_sClientType;
        private String m_sZeroHoldFlag;
        private String m_sSettlementType;
        private String m_sDpNo;
        private String m_sInvDpAccNo;
        private String m_sInvBankID;
        private String m_sInvBankAccNo;
        private String m_sBankAccountNo;
        private String m_sgoTXUniqueSymbolSwitchTo;
        private Int16 m_shNewSchemeLength = 0;
        private String m_sNewSchemeValue;
        private string m_sBids;
        private string m_sPrice;
        private string m_sValue;
        private string m_svYesNo;
        /// <summary>
        /// Holds the display text built by the LastTransactionTime setter, not anything derived
        /// from ExchLMTime; it stays null until that setter or ExchLMTimeFormatted is assigned.
        /// </summary>
        private string m_dExchLMTime;
        /// <summary>
        /// Created in the constructor, so for objects built through it the leg methods never see a
        /// null list; insertion order is the index order used by GetObjectFromList.
        /// </summary>
        private List<BaseObject> LegList;
        private String m_sNomineFlag;
        private String m_sCloseAllUnitsFlag;
        private String m_sPayoutMechanism;

        public String QueryType
        {
            get { return m_sQueryType; }
            set { m_sQueryType = value; }
        }
        public String OrderCode
        {
            get { return m_sOrderCode; }
            set { m_sOrderCode = value; }
        }
        public String UserCode
        {
            get { return m_sUserCode; }
            set { m_sUserCode = value; }
        }
        public String fenbeNorUniqueSymbol
        {
            get { return m_sgoTXUniqueSymbol; }
            set { m_sgoTXUniqueSymbol = value; }
        }
        /// <summary>
        /// Stored as given; nothing checks that it matches FundValue's actual length or that it is
        /// non-negative.
        /// </summary>
        public Int16 FundLength
        {
            get { return m_shFundLength; }
            set { m_shFundLength = value; }
        }
        public String FundValue
        {
            get { return m_sFundValue; }
            set { m_sFundValue = value; }
        }
        public Int16 SchemeLength
        {
            get { return m_shSchemeLength; }
            set { m_shSchemeLength = value; }
        }
        public String SchemeValue
        {
            get { return m_sSchemeValue; }
            set { m_sSchemeValue = value; }
        }
        public Int64 StartDate
        {
            get { return m_lStartDate; }
            set { m_lStartDate = value; }
        }
        public Int64  EndDate
        {
            get { return m_lEndDate; }
            set { m_lEndDate = value; }
        }
        public String  IPOStatus
        {
            get { return m_sIPOStatus; }
            set { m_sIPOStatus = value; }
        }
        public String DPID
        {
            get { return m_sDPID; }
            set { m_sDPID = value;}
        }

        public String DPAccountNo
        {
            get { return m_sDPAccountNo; }
            set { m_sDPAccountNo = value; }
        }
        public Int64 MkiNo
        {
            get { return m_lMkiNo; }
            set { m_lMkiNo = value; }
        }
        public Int64 LastTransactionDate
        {
            get { return m_lLastTransactionDate; }
            set { m_lLastTransactionDate = value; }
        }
        public Int64 LastTransactionTime
        {
            get { return m_lLastTransactionTime; }
            set { m_lLastTransactionTime = value; 
            // The raw value is stored first, so if the conversion or formatting throws,
            // LastTransactionTime still holds the new number while ExchLMTimeFormatted keeps its
            // previous text. ToString without a culture uses the current culture, so the '/' and
            // ':' in "dd/MM/yyyy HH:mm:ss" become that culture's date and time separators; a
            // converted moment of 5 March at 14:07:09 gives "05/03/… 14:07:09" with a 24-hour
            // clock.
            ExchLMTimeFormatted = CacheManager.CacheManager.ConvertServerTimeToLocal(value).ToString("dd/MM/yyyy HH:mm:ss");
            }
        }
        public String IpoMfModel
        {
            get { return m_sIpoMfModel; }
            set { m_sIpoMfModel = value; }
        }
        public String ClientType
        {
            get { return m_sClientType; }
            set { m_sClientType = value; }
        }
        public String ZeroHoldFlag
        {
            get { return m_sZeroHoldFlag; }
            set { m_sZeroHoldFlag = value; }
        }
        public String SettlementType
        {
            get { return m_sSettlementType; }
            set { m_sSettlementType = value; }
        }
        public String DescriptionRequiredFlag
        {
            get { return m_sDescriptionRequiredFlag; }
            set { m_sDescriptionRequiredFlag = value; }
        }
        public String ClientID
        {
            get { return m_sClientID; }
            set { m_sClientID = value; }
        }
        
        public String InvestorID
        {
            get { return m_sInvestorID; }
            set { m_sInvestorID = value; }
        }
        public String ClientName
        {
            get { return m_sClientName; }
            set { m_sClientName = value; }
        }
        /// <summary>
        /// Plain counter with no link to the leg list; see the field note for how it can fall out
        /// of step.
        /// </summary>
        public Int16 NoOfOrderLegs
        {
            get { return m_shNoOfOrderLegs; }
            set { m_shNoOfOrderLegs = value; }
        }
        public String IpoMfUniqueSymbol
        {
            get { return m_sIpoMfUniqueSymbol; }
            set { m_sIpoMfUniqueSymbol = value; }
        }
        public String Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; }
        }
        public String Series
        {
            get { return m_sSeries; }
            set { m_sSeries = value; }
        }
        public String CIFFCode
        {
            get { return m_sCIFFCode; }
            set { m_sCIFFCode = value; }
        }
        public String ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }
        public String Side
        {
            get { return m_sSide; }
            set { m_sSide = value; }
        }
        public String AppNoPrefix
        {
            get { return m_sAppNoPrefix; }
            set { m_sAppNoPrefix = value; }
        }
        /// <summary>
        /// Backed by a string field, so leading zeros or a prefix are kept exactly as assigned; the
        /// initial value is the text "0", not a number.
        /// </summary>
        public String ApplicationNumber
        {
            get { return m_lApplicationNumber; }
            set { m_lApplicationNumber = value; }
        }
        public String BidTypeorDividentReinvestFlag
        {
            get { return m_sBidTypeorDividentReinvestFlag; }
            set { m_sBidTypeorDividentReinvestFlag = value; }
        }
        public String IpoMfUniqueSymbolforSwitchto
        {
            get { return m_sIpoMfUniqueSymbolforSwitchto; }
            set { m_sIpoMfUniqueSymbolforSwitchto = value; }
        }
        public String Currency
        {
            get { return m_sCurrency; }
            set { m_sCurrency = value; }
        }
        public double MFUnits
        {
            get { return m_lMFUnits; }
            set { m_lMFUnits = value; }
        }
        public double MFAmount
        {
            get { return m_lMFAmount; }
            set { m_lMFAmount = value; }
        }
        public String MfAccNo
        {
            get { return m_sMfAccNo; }
            set { m_sMfAccNo = value; }
        }
        public String BidderType
        {
            get { return m_sBidderType; }
            set { m_sBidderType = value; }
        }
        public String InvestorTaxStatus
        {
            get { return m_sInvestorTaxStatus; }
            set { m_sInvestorTaxStatus = value; }
        }
        public String PANNumber
        {
            get { return m_sPANNumber; }
            set { m_sPANNumber = value; }
        }
        public String PaymentMode
        {
            get { return m_sPaymentMode; }
            set { m_sPaymentMode = value; }
        }
        public String ClientAppType
        {
            get { return m_sClientAppType; }
            set { m_sClientAppType = value; }
        }
        public String AddnlInfoAvalorMFInfoAvail
        {
            get { return m_sAddnlInfoAvalorMFInfoAvail; }
            set { m_sAddnlInfoAvalorMFInfoAvail = value; }
        }
        public Int64 TransactDate
        {
            get { return m_lTransactDate; }
            set { m_lTransactDate = value; }
        }
        public Int64 Transacttime
        {
            get { return m_lTransacttime; }
            set { m_lTransacttime = value; }
        }
        public String MapInId
        {
            get { return m_sMapInId; }
            set { m_sMapInId = value; }
        }
        public String PhoneNo
        {
            get { return m_sPhoneNo; }
            set { m_sPhoneNo = value; }
        }
        public String MFToAccNo
        {
            get { return m_sMFToAccNo; }
            set { m_sMFToAccNo = value; }
        }
        public String PartPaymentAvilFlag
        {
            get { return m_sPartPaymentAvilFlag; }
            set { m_sPartPaymentAvilFlag = value; }
        }
        /// <summary>
        /// Stored as double like the MF amounts; nothing ties it to PartPaymentAvilFlag, so a
        /// nonzero amount can coexist with any flag value.
        /// </summary>
        public double PartPaymentAmt
        {
            get { return m_lPartPaymentAmt; }
            set { m_lPartPaymentAmt = value; }
        }
        public Int64 ResponseCode
        {
            get { return m_lResponseCode; }
            set { m_lResponseCode = value; }
        }
        public String DpNo
        {
            get { return m_sDpNo; }
            set { m_sDpNo = value; }
        }
        public String InvDpAccNo
        {
            get { return m_sInvDpAccNo; }
            set { m_sInvDpAccNo = value; }
        }
        public String InvBankAccNo
        {
            get { return m_sInvBankAccNo; }
            set { m_sInvBankAccNo = value; }
        }
        public String InvBankID
        {
            get { return m_sInvBankID; }
            set { m_sInvBankID = value; }
        }
        public String BankAccountNo
        {
            get { return m_sBankAccountNo; }
            set { m_sBankAccountNo = value; }
        }
        public String BehalfOfUser
        {
            get { return m_sBehalfOfUser; }
            set { m_sBehalfOfUser = value; }
        }
        public String ExchangeRefNo
        {
            get { return m_sExchangeRefNo; }
            set { m_sExchangeRefNo = value; }
        }
        public Int64 RecSize
        {
            get { return m_lRecSize; }
            set { m_lRecSize = value; }
        }
        public String OrderStatus
        {
            get { return m_sOrderStatus; }
            set { m_sOrderStatus = value; }
        }
        public Int64 ExchLMDate
        {
            get { return m_lExchLMDate; }
            set { m_lExchLMDate = value; }
        }
        /// <summary>
        /// Assigning ExchLMTime or ExchLMDate does not refresh ExchLMTimeFormatted; only
        /// LastTransactionTime does.
        /// </summary>
        public Int64 ExchLMTime
        {
            get { return m_lExchLMTime; }
            set { m_lExchLMTime = value; }
        }
        public String Nationality
        {
            get { return m_sNationality; }
            set { m_sNationality = value; }
        }
        public String NomineFlag
        {
            get { return m_sNomineFlag; }
            set { m_sNomineFlag = value; }
        }
        public String CloseAllUnitsFlag
        {
            get { return m_sCloseAllUnitsFlag; }
            set { m_sCloseAllUnitsFlag = value; }
        }
        public String PayoutMechanism
        {
            get { return m_sPayoutMechanism; }
            set { m_sPayoutMechanism = value; }
        }
        public String RejReason
        {
            get { return m_RejReason; }
            set { m_RejReason = value; }
        }
        public String ClientOrderID
        {
            get { return m_sClientOrderID; }
            set { m_sClientOrderID = value; }
        }

        public String OrderID
        {
            get { return m_sOrderID; }
            set { m_sOrderID = value; }
        }
        public String Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }

        public String vYesNo
        {
            get { return m_svYesNo ; }
            set { m_svYesNo= value; }
        }
        public String Price
        {
            get { return m_sPrice ; }
            set { m_sPrice= value; }
        }
        public String Bids
        {
            get { return m_sBids ; }
            set { m_sBids= value; }
        }
        /// <summary>
        /// Named Values but backed by the single m_sValue field; it is one string, not a
        /// collection.
        /// </summary>
        public String Values
        {
            get { return m_sValue ; }
            set { m_sValue= value; }
        }
        /// <summary>
        /// Backed by m_sgoTXUniqueSymbolSwitchTo, the same way fenbeNorUniqueSymbol is backed by
        /// m_sgoTXUniqueSymbol.
        /// </summary>
        public String fenbeNorUniqueSymbolSwitchTo
        {
            get { return m_sgoTXUniqueSymbolSwitchTo ; }
            set { m_sgoTXUniqueSymbolSwitchTo= value; }
        }
        public Int16 NewSchemeLength
        {
            get { return m_shNewSchemeLength; }
            set { m_shNewSchemeLength = value; }
        }
        public String NewSchemeValue
        {
            get { return m_sNewSchemeValue; }
            set { m_sNewSchemeValue = value; }
        }
        /// <summary>
        /// Only the leg list is created here; every other field keeps its declared default until a
        /// property is set.
        /// </summary>
        public InvOrders()
        {
            LegList = new List<BaseObject>();
        }
        /// <summary>
        /// Can also be assigned directly, but the next assignment to LastTransactionTime overwrites
        /// whatever was set here.
        /// </summary>
        public string ExchLMTimeFormatted
        {
            get { return m_dExchLMTime; }
            set { m_dExchLMTime = value; }
        }
        #region Custom methods
        /// <summary>
        /// Removes every leg but keeps the same list instance, so later AddLegList calls start
        /// again at index 0; NoOfOrderLegs is left unchanged.
        /// </summary>
        public void ClearLegList()
        {
            LegList.Clear();
        }
        /// <summary>
        /// Appends to the end with no checks: duplicates and null references are accepted, and the
        /// new leg's index equals the count before the call.
        /// </summary>
        public void AddLegList(BaseObject lLegRecord)
        {
            LegList.Add(lLegRecord);
        }
        /// <summary>
        /// Index is zero-based in insertion order; an index below 0 or at or above the number of
        /// stored legs makes the List indexer throw ArgumentOutOfRangeException. The cast is to the
        /// list's own element type, so it returns the stored reference unchanged.
        /// </summary>
        public BaseObject GetObjectFromList(int lIndex)
        {
            return (BaseObject)LegList[lIndex];
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// NonSerialized can only target fields, which is why the event uses this explicit delegate
        /// field with custom accessors; subscribers are then left out when the object is serialized
        /// by a formatter that honours the attribute, and after such deserialization the field is
        /// null until a handler is added again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Delegate combination appends the handler, so handlers would run in subscription
                // order; adding the same handler twice registers it twice, and adding null leaves
                // the field unchanged.
                _PropertyChanged = _PropertyChanged + value;
            }
            remove
            {
                // Removes the last matching registration only; removing a handler that was never
                // added, or from a null field, has no effect and does not throw.
                _PropertyChanged -= value;
            }
        }
        #endregion
    }
}
