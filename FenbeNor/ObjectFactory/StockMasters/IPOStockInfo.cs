/*
 * Holds one IPO record's master data as a flat set of fields and tells listeners about changes
 * through INotifyPropertyChanged. Most public properties carry a Field attribute, store the value
 * as given and call Notify, which raises PropertyChanged only when someone has subscribed. Two
 * setters change the value on the way in: IPOBookBuildingFlag turns a flag into display text, and
 * IPORetailDisVal parses and formats a number. IPORetailDisVal also reads IPORetailDisAvil, so
 * that property has to be set first. Subscribers sit in one delegate field, updated by
 * compare-and-swap loops so that concurrent add and remove calls don't overwrite each other.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.StockMasters
{
    public class IPOStockInfo : BaseObject, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Backing fields for the Field-tagged properties further down. Most hold the value exactly
        /// as their setter received it, but m_IPOBookBuildingFlag and m_IPORetailDisVal hold text
        /// the setter produced.
        /// </summary>
        private string m_IPOCoyName;
        /// <summary>
        /// Issue size, lot size and tick size are decimal, while face value, floor price, cap price
        /// and retail maximum are long, so fractional parts survive only in the decimal ones.
        /// </summary>
        private decimal m_IPOIssueSize;
        private long m_IPOFaceValue;
        private string m_IPOIpoType;
        private decimal m_IPOLotSize;
        private decimal m_IPOTicksize;
        private long m_IPOFloorPrice;
        private long m_IPOCapPrice;
        /// <summary>
        /// Quantities, dates, times and flags like these are kept as plain strings, so setting them
        /// does no parsing, range check or date validation.
        /// </summary>
        private string m_IPOMinOrdQty;
        private string m_IPOBidStartDate;
        private string m_IPOBidEndDate;
        private string m_IPOBookBuildingFlag;
        private string m_IPOURL;
        private string m_IPOPANReqAmt;
        private string m_IPOCurrencyCode;
        private long m_IPORetailInvMaxVal;
        private string m_IPONIInvMinVal;
        private string m_IPOMaxBidsPerApp;
        private string m_IPOAllowRetailBidatCutoff;
        private string m_IPOAllowNIBidAtcutoff;
        private string m_IPOPurchasefromMargin;
        private string m_IPOPurchasefromBankTransfer;
        private string m_IPOPurchasethruCashInstruments;
        private string m_IPOSbiInstrNo;
        private string m_IPOSbiNooftimesSubscribed;
        private string m_IPOPsipCutoffTime;
        private string m_IPOActionFlag;
        private string m_IPOPromofferText;
        private string m_IPOPromOfferLastDate;
        private string m_IPOPsipCutoffTime2;
        private string m_IPOLastAllocationDate;
        private string m_IPOResearch_recomLink;
        private string m_IPOIpoOneLiner;
        private string m_IPOEscrowBankName;
        private string m_IPOEscrowBankID;
        private string m_IPOEscrowBankAccNo;
        private string m_IPOEscrowBranchCode;
        private string m_IPOPurchasethruEscrowBankTrans;
        private string m_IPORegistrarName;
        private string m_IPOOnlineBankDetails;
        private string m_Exchange;
        private string m_IPOSymbol;
        private string m_Series_Group;
        private string m_DisplayName;
        private string m_Exchange_Product;
        private string m_Product;
        private string m_IPOStDtCutoffTime;
        private string m_IPORetailDisAvil;
        private string m_IPORetailDisVal;
        private string m_IPORetailPartPayAvil;
        private string m_IPORetailPartPayVal;
        private string m_IPONIDisAvil;
        private string m_IPONIDisVal;
        private string m_IPONIPartPayAvil;
        private string m_IPONIPartPayVal;
        private string m_IPORanking;
        private string m_IPOCatagoryReturn;
        private string m_IPOCutOffTime;


        /// <summary>
        /// IssuePrice and IPOPriceBand have no Field attribute, and their setters don't call
        /// Notify. PropertyChanged subscribers are therefore not told when either changes.
        /// </summary>
        public string IssuePrice
        {
            get { return m_IssuePrice; }
            set { m_IssuePrice = value; }
        }
        /// <summary>
        /// Backs BookBuilding and is separate from m_IPOBookBuildingFlag, so setting one property
        /// leaves the other unchanged.
        /// </summary>
        private string m_BookBuilding;
        private string m_IssuePrice;

        public string IPOPriceBand
        {
            get { return m_IPOPriceBand; }
            set { m_IPOPriceBand = value; }
        }
        private string m_IPOPriceBand;
        private string m_IPOBuyQty;
        private string m_IPOBuyPrice;

        private long m_IPOEntrySize1;
        private long m_IPOEntrySize2;
        private long m_IPOEntrySize3;
        private long m_IPOEntrySize4;
        private long m_IPOEntrySize5;

        private long m_IPOquantity;

        private long m_IPOEntryPx1;
        private long m_IPOEntryPx2;
        private long m_IPOEntryPx3;
        private long m_IPOEntryPx4;
        private long m_IPOEntryPx5;

        private long m_IPONumberOfOrders1;
        private long m_IPONumberOfOrders2;
        private long m_IPONumberOfOrders3;
        private long m_IPONumberOfOrders4;
        private long m_IPONumberOfOrders5;

        private short m_BIPONumberOfOrders2;
        private long m_BIPODEntryPx3;
        private long m_BIPODEntrySize3;
        private short m_BIPONumberOfOrders3;

        private long m_BIPODEntryPx4;

        private long m_BIPODEntrySize4;
        private short m_BIPONumberOfOrders4;

        private long m_BIPODEntryPx5;

        private long m_BIPOEntrySize5;
        private short m_BIPONumberOfOrders5;

      

        /// <summary>
        /// Holds the combined subscriber list for PropertyChanged. NonSerialized keeps the handlers
        /// out of any serialized copy of this object.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;


        /// <summary>
        /// In each Field attribute below the string equals the property name, except on
        /// UniqueSymbol, which carries IPOSbiInstrNo.
        /// </summary>
        [Field("Exchange_Product")]
        public string Exchange_Product
        {
            get { return m_Exchange_Product; }
            set
            {
                // No setter in this class compares against the old value, so assigning the same
                // value again still raises PropertyChanged.
                m_Exchange_Product = value;
                Notify("Exchange_Product");
            }
        }
        [Field("Product")]
        public string Product
        {
            get { return m_Product; }
            set
            {
                m_Product = value;
                Notify("Product");
            }
        }
        [Field("IPOActionFlag")]
        public string IPOActionFlag
        {
            get { return m_IPOActionFlag; }
            set
            {
                m_IPOActionFlag = value;
                Notify("IPOActionFlag");
            }
        }
        [Field("DisplayName")]
        public string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                m_DisplayName = value;
                Notify("DisplayName");
            }
        }
        [Field("IPOAllowRetailBidatCutoff")]
        public string IPOAllowRetailBidatCutoff
        {
            get { return m_IPOAllowRetailBidatCutoff; }
            set
            {
                m_IPOAllowRetailBidatCutoff = value;
                Notify("IPOAllowRetailBidatCutoff");
            }
        }
        [Field("IPOCoyName")]
        public string IPOCoyName
        {
            get { return m_IPOCoyName; }
            set
            {
                m_IPOCoyName = value;
                Notify("IPOCoyName");
            }
        }
        [Field("IPOIssueSize")]
        public decimal IPOIssueSize
        {
            get { return m_IPOIssueSize; }
            set
            {
                // Stored as a decimal, so a value such as 12.5 keeps its fraction, unlike the
                // long-typed properties.
                m_IPOIssueSize = value;
                Notify("IPOIssueSize");
            }
        }
        [Field("IPOFaceValue")]
        public long IPOFaceValue
        {
            get { return m_IPOFaceValue; }
            set
            {
                m_IPOFaceValue = value;
                Notify("IPOFaceValue");
            }
        }
        [Field("IPOIpoType")]
        public string IPOIpoType
        {
            get { return m_IPOIpoType; }
            set
            {
                m_IPOIpoType = value;
                Notify("IPOIpoType");
            }
        }
        [Field("IPOLotSize")]
        public decimal IPOLotSize
        {
            get { return m_IPOLotSize; }
            set
            {
                m_IPOLotSize = value;
                Notify("IPOLotSize");
            }
        }
        [Field("IPOTicksize")]
        public decimal IPOTicksize
        {
            get { return m_IPOTicksize; }
            set
            {
                m_IPOTicksize = value;
                Notify("IPOTicksize");
            }
        }
        /// <summary>
        /// Floor and cap prices are whole numbers in a long. Nothing here checks that the floor is
        /// at or below the cap, or that either is positive.
        /// </summary>
        [Field("IPOFloorPrice")]
        public long IPOFloorPrice
        {
            get { return m_IPOFloorPrice; }
            set
            {
                m_IPOFloorPrice = value;
                Notify("IPOFloorPrice");
            }
        }
        [Field("IPOCapPrice")]
        public long IPOCapPrice
        {
            get { return m_IPOCapPrice; }
            set
            {
                m_IPOCapPrice = value;
                Notify("IPOCapPrice");
            }
        }
        [Field("IPOMinOrdQty")]
        public string IPOMinOrdQty
        {
            get { return m_IPOMinOrdQty; }
            set
            {
                m_IPOMinOrdQty = value;
                Notify("IPOMinOrdQty");
            }
        }
        [Field("IPOBidStartDate")]
        public string IPOBidStartDate
        {
            get { return m_IPOBidStartDate; }
            set
            {
                m_IPOBidStartDate = value;
                Notify("IPOBidStartDate");
            }
        }
        [Field("IPOBidEndDate")]
        public string IPOBidEndDate
        {
            get { return m_IPOBidEndDate; }
            set
            {
                m_IPOBidEndDate = value;
                Notify("IPOBidEndDate");
            }
        }
        [Field("BookBuilding")]
        public string BookBuilding
        {
            get { return m_BookBuilding; }
            set
            {
                m_BookBuilding = value;
                Notify("BookBuilding");
            }
        }

        /// <summary>
        /// Unlike its neighbours, this setter stores display text rather than the raw flag, so
        /// reading the property never returns the value that was assigned.
        /// </summary>
        [Field("IPOBookBuildingFlag")]
        public string IPOBookBuildingFlag
        {
            get { return m_IPOBookBuildingFlag; }
            set
            {
                m_IPOBookBuildingFlag = value;
                // The comparison is exact and case-sensitive. "Y" gives "Book Building", while
                // "y", "N", null or the text "Book Building" itself all give "Fixed Price".
                // Reading the property and writing it back therefore turns a book-building record
                // into fixed price.
                if (m_IPOBookBuildingFlag == "Y")
                {
                    m_IPOBookBuildingFlag = "Book Building";
                }
                else
                {
                    m_IPOBookBuildingFlag = "Fixed Price";
                }
                Notify("IPOBookBuildingFlag");
            }
        }
        [Field("IPOURL")]
        public string IPOURL
        {
            get { return m_IPOURL; }
            set
            {
                m_IPOURL = value;
                Notify("IPOURL");
            }
        }
        [Field("IPOPANReqAmt")]
        public string IPOPANReqAmt
        {
            get { return m_IPOPANReqAmt; }
            set
            {
                m_IPOPANReqAmt = value;
                Notify("IPOPANReqAmt");
            }
        }
        [Field("IPOCurrencyCode")]
        public string IPOCurrencyCode
        {
            get { return m_IPOCurrencyCode; }
            set
            {
                m_IPOCurrencyCode = value;
                Notify("IPOCurrencyCode");
            }
        }
        /// <summary>
        /// The retail maximum is a long, while the IPONIInvMinVal limit below is a string.
        /// Arithmetic on the second needs parsing by the caller.
        /// </summary>
        [Field("IPORetailInvMaxVal")]
        public long IPORetailInvMaxVal
        {
            get { return m_IPORetailInvMaxVal; }
            set
            {
                m_IPORetailInvMaxVal = value;
                Notify("IPORetailInvMaxVal");
            }
        }
        [Field("IPONIInvMinVal")]
        public string IPONIInvMinVal
        {
            get { return m_IPONIInvMinVal; }
            set
            {
                m_IPONIInvMinVal = value;
                Notify("IPONIInvMinVal");
            }
        }
        [Field("IPOMaxBidsPerApp")]
        public string IPOMaxBidsPerApp
        {
            get { return m_IPOMaxBidsPerApp; }
            set
            {
                m_IPOMaxBidsPerApp = value;
                Notify("IPOMaxBidsPerApp");
            }
        }
        [Field("IPOAllowNIBidAtcutoff")]
        public string IPOAllowNIBidAtcutoff
        {
            get { return m_IPOAllowNIBidAtcutoff; }
            set
            {
                m_IPOAllowNIBidAtcutoff = value;
                Notify("IPOAllowNIBidAtcutoff");
            }
        }
        [Field("IPOPurchasefromMargin")]
        public string IPOPurchasefromMargin
        {
            get { return m_IPOPurchasefromMargin; }
            set
            {
                m_IPOPurchasefromMargin = value;
                Notify("IPOPurchasefromMargin");
            }
        }
        [Field("IPOPurchasefromBankTransfer")]
        public string IPOPurchasefromBankTransfer
        {
            get { return m_IPOPurchasefromBankTransfer; }
            set
            {
                m_IPOPurchasefromBankTransfer = value;
                Notify("IPOPurchasefromBankTransfer");
            }
        }
        [Field("IPOPurchasethruCashInstruments")]
        public string IPOPurchasethruCashInstruments
        {
            get { return m_IPOPurchasethruCashInstruments; }
            set
            {
                m_IPOPurchasethruCashInstruments = value;
                Notify("IPOPurchasethruCashInstruments");
            }
        }
        /// <summary>
        /// The property is named UniqueSymbol, but it reads and writes m_IPOSbiInstrNo and carries
        /// the IPOSbiInstrNo Field name.
        /// </summary>
        [Field("IPOSbiInstrNo")]
        public string UniqueSymbol
        {
            get { return m_IPOSbiInstrNo; }
            set
            {
                m_IPOSbiInstrNo = value;
                // The change is raised under the name IPOSbiInstrNo rather than UniqueSymbol. A
                // listener that filters PropertyChanged by name must look for IPOSbiInstrNo.
                Notify("IPOSbiInstrNo");
            }
        }
        [Field("IPOSbiNooftimesSubscribed")]
        public string IPOSbiNooftimesSubscribed
        {
            get { return m_IPOSbiNooftimesSubscribed; }
            set
            {
                m_IPOSbiNooftimesSubscribed = value;
                Notify("IPOSbiNooftimesSubscribed");
            }
        }
        [Field("IPOPsipCutoffTime")]
        public string IPOPsipCutoffTime
        {
            get { return m_IPOPsipCutoffTime; }
            set
            {
                m_IPOPsipCutoffTime = value;
                Notify("IPOPsipCutoffTime");
            }
        }
        [Field("IPOPromofferText")]
        public string IPOPromofferText
        {
            get { return m_IPOPromofferText; }
            set
            {
                m_IPOPromofferText = value;
                Notify("IPOPromofferText");
            }
        }
        [Field("IPOPromOfferLastDate")]
        public string IPOPromOfferLastDate
        {
            get { return m_IPOPromOfferLastDate; }
            set
            {
                m_IPOPromOfferLastDate = value;
                Notify("IPOPromOfferLastDate");
            }
        }
        [Field("IPOPsipCutoffTime2")]
        public string IPOPsipCutoffTime2
        {
            get { return m_IPOPsipCutoffTime2; }
            set
            {
                m_IPOPsipCutoffTime2 = value;
                Notify("IPOPsipCutoffTime2");
            }
        }
        [Field("IPOLastAllocationDate")]
        public string IPOLastAllocationDate
        {
            get { return m_IPOLastAllocationDate; }
            set
            {
                m_IPOLastAllocationDate = value;
                Notify("IPOLastAllocationDate");
            }
        }
        [Field("IPOResearch_recomLink")]
        public string IPOResearch_recomLink
        {
            get { return m_IPOResearch_recomLink; }
            set
            {
                m_IPOResearch_recomLink = value;
                Notify("IPOResearch_recomLink");
            }
        }
        [Field("IPOIpoOneLiner")]
        public string IPOIpoOneLiner
        {
            get { return m_IPOIpoOneLiner; }
            set
            {
                m_IPOIpoOneLiner = value;
                Notify("IPOIpoOneLiner");
            }
        }
        [Field("IPOEscrowBankName")]
        public string IPOEscrowBankName
        {
            get { return m_IPOEscrowBankName; }
            set
            {
                m_IPOEscrowBankName = value;
                Notify("IPOEscrowBankName");
            }
        }
        [Field("IPOEscrowBankID")]
        public string IPOEscrowBankID
        {
            get { return m_IPOEscrowBankID; }
            set
            {
                m_IPOEscrowBankID = value;
                Notify("IPOEscrowBankID");
            }
        }
        [Field("IPOEscrowBankAccNo")]
        public string IPOEscrowBankAccNo
        {
            get { return m_IPOEscrowBankAccNo; }
            set
            {
                m_IPOEscrowBankAccNo = value;
                Notify("IPOEscrowBankAccNo");
            }
        }
        [Field("IPOEscrowBranchCode")]
        public string IPOEscrowBranchCode
        {
            get { return m_IPOEscrowBranchCode; }
            set
            {
                m_IPOEscrowBranchCode = value;
                Notify("IPOEscrowBranchCode");
            }
        }
        [Field("IPOPurchasethruEscrowBankTrans")]
        public string IPOPurchasethruEscrowBankTrans
        {
            get { return m_IPOPurchasethruEscrowBankTrans; }
            set
            {
                m_IPOPurchasethruEscrowBankTrans = value;
                Notify("IPOPurchasethruEscrowBankTrans");
            }
        }
        [Field("IPORegistrarName")]
        public string IPORegistrarName
        {
            get { return m_IPORegistrarName; }
            set
            {
                m_IPORegistrarName = value;
                Notify("IPORegistrarName");
            }
        }
        [Field("IPOOnlineBankDetails")]
        public string IPOOnlineBankDetails
        {
            get { return m_IPOOnlineBankDetails; }
            set
            {
                m_IPOOnlineBankDetails = value;
                Notify("IPOOnlineBankDetails");
            }
        }
        [Field("Exchange")]
        public string Exchange
        {
            get { return m_Exchange; }
            set
            {
                m_Exchange = value;
                Notify("Exchange");
            }
        }
        [Field("IPOSymbol")]
        public string IPOSymbol
        {
            get { return m_IPOSymbol; }
            set
            {
                m_IPOSymbol = value;
                Notify("IPOSymbol");
            }
        }
        [Field("Series_Group")]
        public string Series_Group
        {
            get { return m_Series_Group; }
            set
            {
                m_Series_Group = value;
                Notify("Series_Group");
            }
        }
        [Field("IPOStDtCutoffTime")]
        public string IPOStDtCutoffTime
        {
            get { return m_IPOStDtCutoffTime; }
            set
            {
                m_IPOStDtCutoffTime = value;
                Notify("IPOStDtCutoffTime");
            }
        }
        [Field("IPORetailDisAvil")]
        public string IPORetailDisAvil
        {
            get { return m_IPORetailDisAvil; }
            set
            {
                m_IPORetailDisAvil = value;
                Notify("IPORetailDisAvil");
            }
        }
        /// <summary>
        /// The getter returns either "NA" or a number formatted with two decimals, never the raw
        /// string that was assigned.
        /// </summary>
        [Field("IPORetailDisVal")]
        public string IPORetailDisVal
        {
            get { return m_IPORetailDisVal; }
            set
            {

                // Parsing runs before the availability check, so a non-numeric value throws a
                // FormatException even when the result would be "NA". On that throw the field and
                // the notification are both left untouched. A null value parses to 0. The parse
                // and the later format both use the current culture, so the decimal separator
                // depends on the machine's settings.
                double parsedValue = System.Convert.ToDouble(value);
                // Reads IPORetailDisAvil at this moment, so that property must be assigned before
                // this one. If IPORetailDisAvil is changed afterwards, the stored text is not
                // recomputed. Only the exact string "N" yields "NA"; null, "n" or "Y" all take the
                // formatting branch.
                if (IPORetailDisAvil == "N")
                {
                    m_IPORetailDisVal = "NA";
                }
                else
                {
                    // The format always shows two decimal places. For example, "12.5" becomes
                    // "12.50", "3" becomes "3.00" and a null value becomes "0.00".
                    m_IPORetailDisVal = string.Format("{0:0.00}", parsedValue);
                }
                Notify("IPORetailDisVal");
            }
        }
        [Field("IPORetailPartPayAvil")]
        public string IPORetailPartPayAvil
        {
            get { return m_IPORetailPartPayAvil; }
            set
            {
                m_IPORetailPartPayAvil = value;
                Notify("IPORetailPartPayAvil");
            }
        }
        /// <summary>
        /// This value and the IPONIDisVal and IPONIPartPayVal values below are stored as given.
        /// They get no parsing or formatting, and no setter reads its matching Avil flag.
        /// </summary>
        [Field("IPORetailPartPayVal")]
        public string IPORetailPartPayVal
        {
            get { return m_IPORetailPartPayVal; }
            set
            {
                m_IPORetailPartPayVal = value;
                Notify("IPORetailPartPayVal");
            }
        }
        [Field("IPONIDisAvil")]
        public string IPONIDisAvil
        {
            get { return m_IPONIDisAvil; }
            set
            {
                m_IPONIDisAvil = value;
                Notify("IPONIDisAvil");
            }
        }
        [Field("IPONIDisVal")]
        public string IPONIDisVal
        {
            get { return m_IPONIDisVal; }
            set
            {
                m_IPONIDisVal = value;
                Notify("IPONIDisVal");
            }
        }
        [Field("IPONIPartPayAvil")]
        public string IPONIPartPayAvil
        {
            get { return m_IPONIPartPayAvil; }
            set
            {
                m_IPONIPartPayAvil = value;
                Notify("IPONIPartPayAvil");
            }
        }
        [Field("IPONIPartPayVal")]
        public string IPONIPartPayVal
        {
            get { return m_IPONIPartPayVal; }
            set
            {
                m_IPONIPartPayVal = value;
                Notify("IPONIPartPayVal");
            }
        }
        [Field("IPORanking")]
        public string IPORanking
        {
            get { return m_IPORanking; }
            set
            {
                m_IPORanking = value;
                Notify("IPORanking");
            }
        }
        [Field("IPOCatagoryReturn")]
        public string IPOCatagoryReturn
        {

            get { return m_IPOCatagoryReturn; }
            set
            {

                m_IPOCatagoryReturn = value;
                Notify("IPOCatagoryReturn");
            }
        }
        [Field("IPOCutOffTime")]
        public string IPOCutOffTime
        {

            get { return m_IPOCutOffTime; }
            set
            {
                m_IPOCutOffTime = value;
                Notify("IPOCutOffTime");
            }
        }
        /// <summary>
        /// The buy quantity and buy price are strings, so a caller building an order must parse
        /// them and handle empty or null values itself.
        /// </summary>
        [Field("IPOBuyQty")]
        public string IPOBuyQty
        {

            get { return m_IPOBuyQty; }
            set
            {
                m_IPOBuyQty = value;
                Notify("IPOBuyQty");
            }
        }
        [Field("IPOBuyPrice")]
        public string IPOBuyPrice
        {
            get { return m_IPOBuyPrice; }
            set
            {
                m_IPOBuyPrice = value;
             
                Notify("IPOBuyPrice");
            }
        }
        /// <summary>
        /// Explicit accessors replace the default event storage so that the private
        /// PropertyChangedEvent field can be read directly by Notify.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Takes a snapshot of the current list, and each loop pass builds the new list
                // from that snapshot.
                PropertyChangedEventHandler propertyChangedEvent
                  = this.PropertyChangedEvent;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEvent;
                    // CompareExchange writes the combined list only if the field still equals the
                    // snapshot, and it always returns what the field held. Suppose another thread
                    // added handler B after the snapshot was taken. The returned value then
                    // differs from the snapshot, the loop runs again with the list that includes
                    // B, and B is kept. Combining with a null value leaves the list as it was, and
                    // the first pass succeeds.
                    propertyChangedEvent
                      = System.Threading.Interlocked.
                          CompareExchange< PropertyChangedEventHandler>(
                          ref this.PropertyChangedEvent, ( 
                            PropertyChangedEventHandler )
                            System.Delegate.Combine(comparand, value),
                          comparand);
                }
                while (propertyChangedEvent != comparand);
            }
            // Uses the same retry loop as add, but with Delegate.Remove. That call takes out the
            // last occurrence of the given handler and leaves the list unchanged if the handler
            // was never added. Removing the only handler sets the field to null.
            remove
            {
                PropertyChangedEventHandler propertyChangedEvent
                  = this.PropertyChangedEvent;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEvent;
                    propertyChangedEvent
                      = System.Threading.Interlocked.
                          CompareExchange<
                            PropertyChangedEventHandler>(
                          ref this.PropertyChangedEvent, ( 
                            PropertyChangedEventHandler )
                            System.Delegate.Remove( comparand, 
                              value), comparand);
                }
                while (propertyChangedEvent != comparand);
            }
        }
        /// <summary>
        /// Every notifying setter calls this after its field is already updated, so handlers that
        /// read the property see the new value.
        /// </summary>
        private void Notify(string property)
        {
            // With no subscribers the field is null, and the call is skipped rather than throwing.
            if (PropertyChangedEvent != null)
            {
                // Passes this object as the sender and the given name in the event arguments.
                // Handlers run synchronously on the thread that called the setter, before the
                // setter returns.
                PropertyChangedEvent(this, new
                  PropertyChangedEventArgs(property));
            }

        }
    }
}
