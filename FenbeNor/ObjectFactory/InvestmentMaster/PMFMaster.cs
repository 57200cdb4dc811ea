/*
 * Holds one record of plain string values, with the event in the last region reporting every
 * change to it. Each public property wraps one private field, and its setter stores the value and
 * then calls Notify with the property's own name, so the PropertyChanged event fires. Nothing is
 * validated, parsed or related across properties; amounts, dates, times and flags are all kept
 * exactly as given, null included. Every property is marked XmlIgnore, and the event's backing
 * field is excluded from runtime serialization, so neither form of serialization picks up these
 * values or their listeners.
 */
using System;

namespace FenbeNor.ObjectFactory.InvestmentMaster
{
    /// <summary>
    /// Implementing INotifyPropertyChanged lets binding clients refresh whenever a setter runs. The
    /// class keeps no invariants between properties, so any combination of values, including all
    /// nulls on a new instance, is a valid state here.
    /// </summary>
    public class PMFMaster : BaseObject, System.ComponentModel.INotifyPropertyChanged
    {


        #region Private Reference Variables
        /// <summary>
        /// These backing fields are written only by the matching setters below. Assigning a field
        /// directly would change the value without raising PropertyChanged, so listeners would keep
        /// showing the old value.
        /// </summary>
        private string m_sPart_Id ;
        private string m_sExchnage_ID ;
        private string m_sgoTX_Uniquesymbol ;
        private string m_sPurchase_from_Margin ;
        private string m_sPurchase_from_Bank_Transfer ;
        private string m_sPurchase_thru_Cash_Instruments ;
        private string m_sPurchase_thru_Excrow ;
        private string m_sEscrow_Bank_name ;
        private string m_sEscrow_Bank_ID ;
        private string m_sEscrow_Bank_Acc_No ;
        private string m_sEscrow_Branch_Code ;
        private string m_sOnline_Bank_Details ;
        private string m_scut_off_time ;
        private string m_sProm_offer_Flag ;
        private string m_sProm_offer_Text ;
        private string m_sProm_Offer_Last_Date ;
        private string m_sPart_Rec_Flag ;
        private string m_sCutOffTime_II ;
        private string m_sCuttOffTime_III ;
        private string m_sOnline_Allowed_Flag ;
        private string m_sSymbol ;
        private string m_sSeries ;
        private string m_sMinSubAmount ;
        private string m_sMinIncrAmount ;
        private string m_sIsPurchaseAvailable ;
        private string m_sIsAddPurchaseAvailable ;
        private string m_sIsRedeemAvailable ;
        private string m_sIsSIPAvailable ;
        private string m_sIsSwitchAvailable ;
        private string m_sIsSTPAvailable ;
        private string m_sIsSWPAvailable ;
        private string m_sSIPFreq ;
        private string m_sSIPDates ;
        private string m_sSWPFreq ;
        private string m_sSWPDates ;
        private string m_sSTPFreq ;
        private string m_sSTPDates ;
        private string m_sSRD_Scheme_CPR_Ranking ;
        private string m_sSRD_Catagory_Return ;

        #endregion

        #region Public Properties

        /// <summary>
        /// XmlSerializer skips a property with this attribute. Because every property here carries
        /// it, an XmlSerializer pass over this class writes and reads none of these values.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PartId
        {
            get { return m_sPart_Id; }
            // The setter raises the event even when the new value equals the old one. Setting
            // PartId to "A1" twice in a row therefore notifies listeners twice.
            set { m_sPart_Id = value; Notify("PartId"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string ExchnageID
        {
            get { return m_sExchnage_ID; }
            set { m_sExchnage_ID = value; Notify("ExchnageID"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string fenbeNorUniquesymbol
        {
            // The backing field's name differs from the property's name. The event carries the
            // property name, because that is the name binding clients look up.
            get { return m_sgoTX_Uniquesymbol; }
            set { m_sgoTX_Uniquesymbol = value; Notify("fenbeNorUniquesymbol"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PurchaseFromMargin
        {
            get { return m_sPurchase_from_Margin; }
            set { m_sPurchase_from_Margin = value; Notify("PurchaseFromMargin"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string PurchaseFromBankTransfer
        {
            get { return m_sPurchase_from_Bank_Transfer; }
            set { m_sPurchase_from_Bank_Transfer = value; Notify("PurchaseFromBankTransfer"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PurchaseFromCashInstruments
        {
            get { return m_sPurchase_thru_Cash_Instruments; }
            set { m_sPurchase_thru_Cash_Instruments = value; Notify("PurchaseFromCashInstruments"); }
        }
        /// <summary>
        /// Any text, or null, is stored as the flag, so callers decide what counts as set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PurchaseFromExcrow
        {
            get { return m_sPurchase_thru_Excrow; }
            set { m_sPurchase_thru_Excrow = value; Notify("PurchaseFromExcrow"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EscrowBankName
        {
            get { return m_sEscrow_Bank_name; }
            set { m_sEscrow_Bank_name = value; Notify("EscrowBankName"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EscrowBankID
        {
            get { return m_sEscrow_Bank_ID; }
            set { m_sEscrow_Bank_ID = value; Notify("EscrowBankID"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EscrowBankAccNo
        {
            get { return m_sEscrow_Bank_Acc_No; }
            set { m_sEscrow_Bank_Acc_No = value; Notify("EscrowBankAccNo"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string EscrowBranchCode
        {
            get { return m_sEscrow_Branch_Code; }
            set { m_sEscrow_Branch_Code = value; Notify("EscrowBranchCode"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string OnlineBankDetails
        {
            get { return m_sOnline_Bank_Details; }
            set { m_sOnline_Bank_Details = value; Notify("OnlineBankDetails"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string CutOffTime
        {
            // This is the first of three cut-off time strings. Nothing relates CutOffTime,
            // CutOffTimeII and CuttOffTimeIII to each other, and nothing checks their order or
            // format.
            get { return m_scut_off_time; }
            set { m_scut_off_time = value; Notify("CutOffTime"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PromOfferFlag
        {
            get { return m_sProm_offer_Flag; }
            set { m_sProm_offer_Flag = value; Notify("PromOfferFlag"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PromOfferText
        {
            get { return m_sProm_offer_Text; }
            set { m_sProm_offer_Text = value; Notify("PromOfferText"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PromOfferLastDate
        {
            // The date is stored as text, so comparing it with a real date means parsing it first.
            // An empty or malformed value is accepted here as is.
            get { return m_sProm_Offer_Last_Date; }
            set { m_sProm_Offer_Last_Date = value; Notify("PromOfferLastDate"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PartRecFlag
        {
            get { return m_sPart_Rec_Flag; }
            set { m_sPart_Rec_Flag = value; Notify("PartRecFlag"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string CutOffTimeII
        {
            get { return m_sCutOffTime_II; }
            set { m_sCutOffTime_II = value; Notify("CutOffTimeII"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string CuttOffTimeIII
        {
            // The event name has the same doubled "t" as the property name. A binding path must
            // use this exact spelling to receive the notification.
            get { return m_sCuttOffTime_III; }
            set { m_sCuttOffTime_III = value; Notify("CuttOffTimeIII"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string OnlineAllowedFlag
        {
            get { return m_sOnline_Allowed_Flag; }
            set { m_sOnline_Allowed_Flag = value; Notify("OnlineAllowedFlag"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; Notify("Symbol"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Series
        {
            get { return m_sSeries; }
            set { m_sSeries = value; Notify("Series"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string MinSubAmount
        {
            // The minimum amount is a string with no numeric check. For example, "1000", "" and
            // "abc" are all stored unchanged, so any arithmetic or comparison with a real amount
            // must parse the value first.
            get { return m_sMinSubAmount; }
            set { m_sMinSubAmount = value; Notify("MinSubAmount"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string MinIncrAmount
        {
            // This value is kept apart from MinSubAmount, and no rule ties the two together.
            get { return m_sMinIncrAmount; }
            set { m_sMinIncrAmount = value; Notify("MinIncrAmount"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsPurchaseAvailable
        {
            // Availability flags are strings rather than bool. An unset flag is null, which is not
            // the same as an empty string, and callers must treat both cases.
            get { return m_sIsPurchaseAvailable; }
            set { m_sIsPurchaseAvailable = value; Notify("IsPurchaseAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsAddPurchaseAvailable
        {
            get { return m_sIsAddPurchaseAvailable; }
            set { m_sIsAddPurchaseAvailable = value; Notify("IsAddPurchaseAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsRedeemAvailable
        {
            get { return m_sIsRedeemAvailable; }
            set { m_sIsRedeemAvailable = value; Notify("IsRedeemAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsSIPAvailable
        {
            get { return m_sIsSIPAvailable; }
            set { m_sIsSIPAvailable = value; Notify("IsSIPAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsSwitchAvailable
        {
            get { return m_sIsSwitchAvailable; }
            set { m_sIsSwitchAvailable = value; Notify("IsSwitchAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsSTPAvailable
        {
            get { return m_sIsSTPAvailable; }
            set { m_sIsSTPAvailable = value; Notify("IsSTPAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string IsSWPAvailable
        {
            get { return m_sIsSWPAvailable; }
            set { m_sIsSWPAvailable = value; Notify("IsSWPAvailable"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SIPFreq
        {
            // SIPFreq and SIPDates are independent strings. Nothing checks that the dates fit the
            // frequency, and the same holds for the SWP and STP pairs below.
            get { return m_sSIPFreq; }
            set { m_sSIPFreq = value; Notify("SIPFreq"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SIPDates
        {
            get { return m_sSIPDates; }
            set { m_sSIPDates = value; Notify("SIPDates"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SWPFreq
        {
            get { return m_sSWPFreq; }
            set { m_sSWPFreq = value; Notify("SWPFreq"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SWPDates
        {
            get { return m_sSWPDates; }
            set { m_sSWPDates = value; Notify("SWPDates"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string STPFreq
        {
            get { return m_sSTPFreq; }
            set { m_sSTPFreq = value; Notify("STPFreq"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string STPDates
        {
            get { return m_sSTPDates; }
            set { m_sSTPDates = value; Notify("STPDates"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SRD_Scheme_CPR_Ranking
        {
            get { return m_sSRD_Scheme_CPR_Ranking; }
            // Each Notify call passes a string literal that must exactly match its property's
            // name, underscores included. Renaming a property without changing its literal would
            // leave bindings silently un-updated.
            set { m_sSRD_Scheme_CPR_Ranking = value; Notify("SRD_Scheme_CPR_Ranking"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SRD_Catagory_Return
        {
            get { return m_sSRD_Catagory_Return; }
            set { m_sSRD_Catagory_Return = value; Notify("SRD_Catagory_Return"); }
        }
        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// The "field:" target applies NonSerialized to the event's compiler-generated delegate
        /// field. Runtime serialization of an instance then leaves out the subscribed handlers,
        /// instead of trying to serialize every listener object along with it.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify is private, so only these setters raise the event. It creates a new
        /// PropertyChangedEventArgs on each call.
        /// </summary>
        void Notify(string property)
        {
            // The event field is null while nothing has subscribed. Invoking it then would throw
            // NullReferenceException, so this check lets the setters run on an instance with no
            // listeners.
            if (PropertyChanged != null)
            {
                // Passing this as the sender lets a handler that is shared by several instances
                // tell which instance changed.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
