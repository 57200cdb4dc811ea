/*
 * Holds one mutual fund scheme's master and price data as plain properties, each reading and
 * writing its own private field with no validation, conversion or cross-field checks. It derives
 * from BaseObject and implements INotifyPropertyChanged, exposing the PropertyChanged event and a
 * private Notify helper that raises it. Every property except NameSearch carries XmlIgnore, so
 * XmlSerializer writes and reads only NameSearch among the properties declared here. Dates are
 * kept as strings, amounts and the numeric scheme ID as long, and prices as double.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.InvestmentMaster
{
    /// <summary>
    /// A new instance starts with every string null, every long and double at zero and the bool
    /// false. Callers fill values in through the setters, and no value here is derived from
    /// another.
    /// </summary>
    public class MFMaster : BaseObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields, one per property. The declared type, not the prefix letter, tells what
        /// each holds: for example, m_sScheme_AMFi_ID is a long and m_sKarvy_Rec_Flag is a bool.
        /// </summary>
        private string m_sFund_Name;
        private string m_sSchemeName;
        private string m_sScheme_Type;
        private string m_sScheme_Category;
        private string m_sScheme_Plan;
        private string m_sScheme_Option;
        private long m_sScheme_AMFi_ID;
        /// <summary>
        /// Date fields such as this one are plain strings, so no format is enforced. Comparing or
        /// sorting them compares text, not dates.
        /// </summary>
        private string m_sScheme_Inception_Date;
        private string m_sgoTX_Uniquesymbol;
        private string m_sEntry_Load;
        private string m_sExit_Load;
        private long m_sMinimum_Subscription_Amount;
        private string m_sOffer_Doc_URL;
        private long m_sPAN_Requirement_Amt;
        private string m_sCurrency_Code;
        private long m_sIncremental_Subscription_Amount;
        private string m_sFundLaunchDate;
        private string m_sFundEndDate;
        private string m_sProtfolio_Url;
        private string m_sReg_Product_Code;
        private string m_sAmc_Name;
        private string m_sReserch_URL;
        private string m_sPerformance_URL;
        private long m_sUinNo_Req_Amount;
        private string m_sSub_Category;
        private bool m_sKarvy_Rec_Flag;
        private string m_sDiv_Re_Inv_Flag;
        private string m_sReg_Amc_Code;
        private string m_sReg_No;
        private string m_sIsNFO;
        private string m_sRanking;
        private string m_sCategory;
        private string m_sIsinKey;
        /// <summary>
        /// Price fields are double, so values such as NAV carry binary floating-point rounding. A
        /// stored 0.0 cannot be told apart from a price that was never set.
        /// </summary>
        private double m_dNAV;
        private double m_dPurchasePrice;
        private double m_dRedemtionPrice;
        private string m_sNAVDate;
        private double m_d52WeakHigh;
        private double m_d52WeakLow;
        private double m_dMfChangeInPrice;
        /// <summary>
        /// Backs NameSearch, the only property in this class that XmlSerializer does not skip.
        /// </summary>
        private string m_sNameSearch;

        /// <summary>
        /// As the one property without XmlIgnore, NameSearch is written as an element when an
        /// MFMaster is serialized with XmlSerializer and restored on deserialization. The other
        /// properties declared here come back at their defaults after such a round trip.
        /// </summary>
        public string NameSearch
        {
            get { return m_sNameSearch; }
            set { m_sNameSearch = value; }
        }

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this property when writing and when reading. The same
        /// attribute appears on every property below.
        /// </summary>
        [XmlIgnore]
        public string Ranking
        {
            get { return m_sRanking; }
            set { m_sRanking = value; }
        }
     
        [XmlIgnore]
        public string Category
        {
            get { return m_sCategory; }
            set { m_sCategory = value; }
        }

        [XmlIgnore]
        public string IsinKey
        {
            get { return m_sIsinKey; }
            set { m_sIsinKey = value; }
        }

        /// <summary>
        /// Setting NAV, like every setter here, only stores the value and does not call Notify.
        /// </summary>
        [XmlIgnore]
        public double NAV
        {
            get { return m_dNAV; }
            set { m_dNAV = value; }
        }

        [XmlIgnore]
        public double PurchasePrice
        {
            get { return m_dPurchasePrice; }
            set { m_dPurchasePrice = value; }
        }

        [XmlIgnore]
        public double RedemtionPrice
        {
            get { return m_dRedemtionPrice; }
            set { m_dRedemtionPrice = value; }
        }

        [XmlIgnore]
        public double WeakHigh52
        {
            get { return m_d52WeakHigh; }
            set { m_d52WeakHigh = value; }
        }

        [XmlIgnore]
        public double WeakLow52
        {
            get { return m_d52WeakLow; }
            set { m_d52WeakLow = value; }
        }

        [XmlIgnore]
        public double MfChangeInPrice
        {
            get { return m_dMfChangeInPrice; }
            set { m_dMfChangeInPrice = value; }
        }

        [XmlIgnore]
        public string Fund_Name
        {
            get { return m_sFund_Name; }
            set { m_sFund_Name = value; }
        }
        [XmlIgnore]
        public string NAVDate
        {
            get { return m_sNAVDate; }
            set { m_sNAVDate = value; }
        }
        [XmlIgnore]
        public string SchemeName
        {
            get { return m_sSchemeName; }
            set { m_sSchemeName = value; }
        }
        [XmlIgnore]
        public string SchemeType
        {
            get { return m_sScheme_Type; }
            set { m_sScheme_Type = value; }
        }
        [XmlIgnore]
        public string SchemeCategory
        {
            get { return m_sScheme_Category; }
            set { m_sScheme_Category = value; }
        }
        [XmlIgnore]
        public string SchemePlan
        {
            get { return m_sScheme_Plan; }
            set { m_sScheme_Plan = value; }
        }
        [XmlIgnore]
        public string SchemeOption
        {
            get { return m_sScheme_Option; }
            set { m_sScheme_Option = value; }
        }
        /// <summary>
        /// The ID is a long, so a value that was never assigned reads as 0 rather than null.
        /// </summary>
        [XmlIgnore]
        public long SchemeAMFiID
        {
            get { return m_sScheme_AMFi_ID; }
            set { m_sScheme_AMFi_ID = value; }
        }
        [XmlIgnore]
        public string InceptionDate
        {
            get { return m_sScheme_Inception_Date; }
            set { m_sScheme_Inception_Date = value; }
        }
        [XmlIgnore]
        public string fenbeNorUniquesymbol
        {
            get { return m_sgoTX_Uniquesymbol; }
            set { m_sgoTX_Uniquesymbol = value; }
        }
        [XmlIgnore]
        public string EntryLoad
        {
            get { return m_sEntry_Load; }
            set { m_sEntry_Load = value; }
        }
        [XmlIgnore]
        public string ExitLoad
        {
            get { return m_sExit_Load; }
            set { m_sExit_Load = value; }
        }
        /// <summary>
        /// Amount properties are long and hold whole numbers only, so a fractional value needs an
        /// explicit cast or rounding before it can be assigned.
        /// </summary>
        [XmlIgnore]
        public long MinSubscriptionAmount
        {
            get { return m_sMinimum_Subscription_Amount; }
            set { m_sMinimum_Subscription_Amount = value; }
        }
        [XmlIgnore]
        public string OfferURL
        {
            get { return m_sOffer_Doc_URL; }
            set { m_sOffer_Doc_URL = value; }
        }
        [XmlIgnore]
        public long PANReqAmt
        {
            get { return m_sPAN_Requirement_Amt; }
            set { m_sPAN_Requirement_Amt = value; }
        }
        [XmlIgnore]
        public string CurrencyCode
        {
            get { return m_sCurrency_Code; }
            set { m_sCurrency_Code = value; }
        }
        [XmlIgnore]
        public long IncAmount
        {
            get { return m_sIncremental_Subscription_Amount; }
            set { m_sIncremental_Subscription_Amount = value; }
        }
        [XmlIgnore]
        public string FundLaunchDate
        {
            get { return m_sFundLaunchDate; }
            set { m_sFundLaunchDate = value; }
        }
        [XmlIgnore]
        public string FundEndDate
        {
            get { return m_sFundEndDate; }
            set { m_sFundEndDate = value; }
        }
        [XmlIgnore]
        public string ProtfolioUrl
        {
            get { return m_sProtfolio_Url; }
            set { m_sProtfolio_Url = value; }
        }
        [XmlIgnore]
        public string RegProductCode
        {
            get { return m_sReg_Product_Code; }
            set { m_sReg_Product_Code = value; }
        }
        [XmlIgnore]
        public string AMCName
        {
            get { return m_sAmc_Name; }
            set { m_sAmc_Name = value; }
        }
        [XmlIgnore]
        public string ReserchURL
        {
            get { return m_sReserch_URL; }
            set { m_sReserch_URL = value; }
        }
        [XmlIgnore]
        public string PerformanceURL
        {
            get { return m_sPerformance_URL; }
            set { m_sPerformance_URL = value; }
        }
        [XmlIgnore]
        public long UinNoReqAmount
        {
            get { return m_sUinNo_Req_Amount; }
            set { m_sUinNo_Req_Amount = value; }
        }
        [XmlIgnore]
        public string SubCategory
        {
            get { return m_sSub_Category; }
            set { m_sSub_Category = value; }
        }
        /// <summary>
        /// Unlike DivReInvflag and IsNFO, which are strings, this flag is a bool and defaults to
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool KarvyRecFlag
        {
            get { return m_sKarvy_Rec_Flag; }
            set { m_sKarvy_Rec_Flag = value; }
        }
        [XmlIgnore]
        public string DivReInvflag
        {
            get { return m_sDiv_Re_Inv_Flag; }
            set { m_sDiv_Re_Inv_Flag = value; }
        }
        [XmlIgnore]
        public string RegAMCCode
        {
            get { return m_sReg_Amc_Code; }
            set { m_sReg_Amc_Code = value; }
        }
        [XmlIgnore]
        public string RegNo
        {
            get { return m_sReg_No; }
            set { m_sReg_No = value; }
        }
        [XmlIgnore]
        public string IsNFO
        {
            get { return m_sIsNFO; }
            set { m_sIsNFO = value; }
        }

        /// <summary>
        /// The field: target places NonSerialized on the event's backing delegate field. Runtime
        /// serialization then does not try to save the subscribed handlers along with the object's
        /// data.
        /// </summary>
        [field: NonSerialized()] 
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name, passed through unchanged. The name must
        /// match the property's exact spelling for data-bound listeners to react; for example,
        /// Notify("NAV") signals the NAV property.
        /// </summary>
        void Notify(string property)
        {
            // An event with no subscribers is null, so invoking it without this check would throw
            // a NullReferenceException.
            if (PropertyChanged != null)
            {
                // Each handler receives this object as sender and a PropertyChangedEventArgs
                // carrying the name. Listeners can read the current value back through the
                // matching property getter.
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
