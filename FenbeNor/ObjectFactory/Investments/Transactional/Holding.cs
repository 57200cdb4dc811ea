using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// Holding class
    /// </summary>
    public class Holding : BaseObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region Class Variables
        /// <summary>
        /// Query type of the MFD010
        /// </summary>
        private string m_sAcctQueryType;

        /// <summary>
        /// CIFF code for the account
        /// </summary>
        private string m_sCIFFCode;

        /// <summary>
        /// End of block
        /// </summary>
        private string m_sEndOfBlock;

        /// <summary>
        /// Description required flag(Y/N)
        /// </summary>
        private string m_sDescriptionRequiredFlag;

        /// <summary>
        /// MKI Number of MF-Seller
        /// </summary>
        private long m_lMkiNo;

        /// <summary>
        /// Total units
        /// </summary>
        private long m_lTotalUnits;

        /// <summary>
        /// Number of holding records pagination
        /// </summary>
        private short m_shNoOfRecords;

        /// <summary>
        /// UserCode
        /// </summary>
        private string m_sUserCode;

        /// <summary>
        /// Fund code length
        /// </summary>
        private long m_shFundLength;

        /// <summary>
        /// Fund code
        /// </summary>
        private string m_sFundValue;

        /// <summary>
        /// Scheme code length
        /// </summary>
        private long m_shSchemeLength;

        /// <summary>
        /// Scheme code
        /// </summary>
        private string m_sSchemeValue;

        /// <summary>
        /// Balance unit
        /// </summary>
        private double m_lUnitsHeld;

        /// <summary>
        /// NAV
        /// </summary>
        private double m_lCurrentNAV;

        /// <summary>
        /// Total value of holding
        /// </summary>
        private double m_lValueOfHoldings;

        /// <summary>
        /// ROI
        /// </summary>
        private double m_lROI;

        /// <summary>
        /// ROI for the last one year calculated on annual basis
        /// </summary>
        private double m_lAnnualROI;

        /// <summary>
        /// Total subscription units
        /// </summary>
        private double m_lTotalSubscriptionUnits;

        /// <summary>
        /// Total subscription amount
        /// </summary>
        private double m_lTotalSubscriptionAmount;

        /// <summary>
        /// Total redemption units
        /// </summary>
        private double m_lTotalRedemptionUnits;

        /// <summary>
        /// Total redemption amount
        /// </summary>
        private double m_lTotalRedemptionAmount;

        /// <summary>
        /// Total dividend amount
        /// </summary>
        private double m_lTotalDividendAmount;

        /// <summary>
        /// First holders PAN number
        /// </summary>
        private string m_sApplicantPAN1;

        /// <summary>
        /// Second holders PAN number
        /// </summary>
        private string m_sApplicantPAN2;

        /// <summary>
        /// Third holders PAN number
        /// </summary>
        private string m_sApplicantPAN3;

        /// <summary>
        /// First holders name
        /// </summary>
        private string m_sFirstName;

        /// <summary>
        /// Second holders name
        /// </summary>
        private string m_sJointName1;

        /// <summary>
        /// Third holders name
        /// </summary>
        private string m_sJointName2;

        /// <summary>
        /// Count
        /// </summary>
        private short m_shCount;

        /// <summary>
        /// NAV of the holding
        /// </summary>
        private double m_lNAV;

        /// <summary>
        /// Unit balance
        /// </summary>
        private double m_lMFUnits;

        /// <summary>
        /// Balance amount
        /// </summary>
        private double m_lAmount;
        /// <summary>
        /// Txn Type
        /// </summary>
        private string m_sTxnType;

        /// <summary>
        /// Balance unit
        /// </summary>
        private double m_lBalUnits;

        /// <summary>
        /// Paired flag
        /// </summary>
        private string m_sPairedFlag;

        /// <summary>
        /// Time
        /// </summary>
        private long m_lTime;

        /// <summary>
        /// New scheme length
        /// </summary>
        private short m_shNewSchemeLength;

        /// <summary>
        /// New scheme value
        /// </summary>
        private string m_sNewSchemeValue;

        /// <summary>
        /// Our unique id for the scheme
        /// </summary>
        private string m_sgoTXUniqueSymbol;

        /// <summary>
        /// BankName
        /// </summary>
        private string m_sBankName;

        /// <summary>
        /// Account no
        /// </summary>
        private string m_sAccountNo;

        /// <summary>
        /// Account no
        /// </summary>
        private string m_sMFBankAcNo;

        /// <summary>
        /// Query Type
        /// </summary>
        private string m_sQueryType;

        /// <summary>
        /// DivPType
        /// </summary>
        private string m_sDivPType;

        /// <summary>
        /// Cost
        /// </summary>
        private double m_lCost;

        /// <summary>
        /// Product account code.SchemeCode
        /// </summary>
        private string m_sProdAccCode;

        /// <summary>
        /// NAV Date.
        /// </summary>
        private long m_lNAVDate;

        /// <summary>
        /// Date of the transaction.
        /// </summary>
        private long m_lDate;

        /// <summary>
        /// Category of hoding
        /// </summary>
        private string m_sHoldingType;

        /// <summary>
        /// Reference sequence number of records
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;

        /// <summary>
        /// Number of sequence records
        /// </summary>
        private long m_shNoOfSequenceRecords = 1;

        /// <summary>
        /// Current value
        /// </summary>
        private double m_lCurrentValue;

        /// <summary>
        /// Notional PL
        /// </summary>
        private double m_lNotionalPL;

        /// <summary>
        /// SubsNAV
        /// </summary>
        private double m_lSubsNAV;

        /// <summary>
        /// SubsMFUnits
        /// </summary>
        private double m_lSubsMFUnits;

        /// <summary>
        /// SubsAmount
        /// </summary>
        private double m_lSubsAmount;
        
        /// <summary>
        /// RedeemMFUnits
        /// </summary>
        private double m_lRedeemMFUnits;

        /// <summary>
        /// RedeemAmount
        /// </summary>
        private double m_lRedeemAmount;

        /// <summary>
        /// Diviamount
        /// </summary>
        private double m_lDiviAmount;

        /// <summary>
        /// BalUnitsHeld
        /// </summary>
        private double m_lBalUnitsHeld;

        #endregion

        #region Properties
        /// <summary>
        /// SubsNAV to Set/Get Subs NAV
        /// </summary>
        public double SubsNAV
        {
            get { return m_lSubsNAV; }
            // TxnType does not touch this field, so it keeps whatever was assigned regardless of
            // the transaction type.
            set { m_lSubsNAV = value; }
        }

        /// <summary>
        /// SubsMFUnits to Set/Get SubsMFUnits
        /// </summary>
        public double SubsMFUnits
        {
            get { return m_lSubsMFUnits; }
            // A value set here directly lasts only until TxnType is next set to "B", "S" or "D",
            // which overwrites it.
            set { m_lSubsMFUnits = value; }
        }

        /// <summary>
        /// SubsAmount to Set/Get SubsAmount
        /// </summary>
        public double SubsAmount
        {
            get { return m_lSubsAmount; }
            set { m_lSubsAmount = value; }
        }

        /// <summary>
        /// RedeemMFUnits to Set/Get RedeemMFUnits
        /// </summary>
        public double RedeemMFUnits
        {
            get { return m_lRedeemMFUnits; }
            // A value set here directly lasts only until TxnType is next set to "B", "S" or "D",
            // which overwrites it.
            set { m_lRedeemMFUnits = value; }
        }

        /// <summary>
        /// RedeemAmount to Set/Get RedeemAmount
        /// </summary>
        public double RedeemAmount
        {
            get { return m_lRedeemAmount; }
            set { m_lRedeemAmount = value; }
        }

        /// <summary>
        /// DiviAmount to Set/Get DiviAmount
        /// </summary>
        public double DiviAmount
        {
            get { return m_lDiviAmount; }
            // A value set here directly lasts only until TxnType is next set to "B", "S" or "D",
            // which overwrites it with Amount or zero.
            set { m_lDiviAmount = value; }
        }

        /// <summary>
        /// BalUnitsHeld to Set/Get BalUnitsHeld
        /// </summary>
        public double BalUnitsHeld
        {
            get { return m_lBalUnitsHeld; }
            set { m_lBalUnitsHeld = value; }
        }

        public string TxnType
        {
            get { return m_sTxnType; }
            set 
            { 
                // The value is stored before the checks. An unrecognised code such as "b", "X", an
                // empty string or null is kept as given, while SubsMFUnits, SubsAmount,
                // RedeemMFUnits, RedeemAmount and DiviAmount keep whatever they held before.
                m_sTxnType = value;

                // The split reads MFUnits and Amount at the moment TxnType is set, so both must be
                // assigned first. Changing either afterwards does not move the split until TxnType
                // is set again. The comparisons are ordinal and case-sensitive.
                if (m_sTxnType == "B")
                {
                    // A purchase moves the units and amount into the subscription columns and
                    // zeroes the rest. For example, MFUnits 120.5 and Amount 2410 give SubsMFUnits
                    // 120.5, SubsAmount 2410, and zero redemption and dividend.
                    m_lSubsMFUnits = MFUnits;
                    m_lSubsAmount = Amount;
                    m_lRedeemMFUnits = 0;
                    m_lRedeemAmount = 0;
                    m_lDiviAmount = 0;
                }
                else if (m_sTxnType == "S")
                {
                    // A sale moves the same units and amount into the redemption columns and
                    // zeroes the subscription and dividend columns, so one record never counts as
                    // both a purchase and a sale.
                    m_lSubsMFUnits = 0;
                    m_lSubsAmount = 0;
                    m_lRedeemMFUnits = MFUnits;
                    m_lRedeemAmount = Amount;
                    m_lDiviAmount = 0;
                }
                else if (m_sTxnType == "D")
                {
                    // A dividend carries only the amount. MFUnits is not copied into any column,
                    // so both unit columns end up zero for this record.
                    m_lSubsMFUnits = 0;
                    m_lSubsAmount = 0;
                    m_lRedeemMFUnits = 0;
                    m_lRedeemAmount = 0;
                    m_lDiviAmount = Amount;
                }
            }
        }

        /// <summary>
        /// HoldingDetailInfoList
        /// </summary>
        private BindingList<BaseObject> m_HoldingDetailInfoList;

        /// <summary>
        /// HoldingDetailInfoList to Set/Get HoldingDetailInfoList
        /// </summary>
        public BindingList<BaseObject> HoldingDetailInfoList
        {
            get { return m_HoldingDetailInfoList; }
            // Assigning replaces the list instance. Add and Clear then act on the new one, and
            // with null they throw NullReferenceException. Controls still bound to the old
            // instance keep showing it.
            set { m_HoldingDetailInfoList = value; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public Holding()
        {
            // The list is created here so AddHoldingDetailInfo and ClearHoldingDetailInfo can be
            // called on a new object without a prior assignment.
            m_HoldingDetailInfoList = new BindingList<BaseObject>();
        }

        /// <summary>
        /// AcctQueryType to Set/Get AcctQueryType
        /// </summary>
        public string AcctQueryType
        {
            get
            {
                return m_sAcctQueryType;
            }
            set
            {
                m_sAcctQueryType = value;
            }
        }

        /// <summary>
        /// CIFFCode to Set/Get CIFFCode
        /// </summary>
        public string CIFFCode
        {
            get
            {
                return m_sCIFFCode;
            }
            set
            {
                m_sCIFFCode = value;
            }
        }

        /// <summary>
        /// EndOfBlock to Set/Get EndOfBlock
        /// </summary>
        public string EndOfBlock
        {
            get
            {
                return m_sEndOfBlock;
            }
            set
            {
                m_sEndOfBlock = value;
            }
        }

        /// <summary>
        /// DescriptionRequiredFlag to Set/Get DescriptionRequiredFlag
        /// </summary>
        public string DescriptionRequiredFlag
        {
            get
            {
                return m_sDescriptionRequiredFlag;
            }
            set
            {
                m_sDescriptionRequiredFlag = value;
            }
        }

        /// <summary>
        /// MkiNo to Set/Get MkiNo
        /// </summary>
        public long MkiNo
        {
            get
            {
                return m_lMkiNo;
            }
            set
            {
                m_lMkiNo = value;
            }
        }

        /// <summary>
        /// TotalUnits to Set/Get TotalUnits
        /// </summary>
        public long TotalUnits
        {
            get
            {
                return m_lTotalUnits;
            }
            set
            {
                m_lTotalUnits = value;
            }
        }

        /// <summary>
        /// NoOfRecords to Set/Get NoOfRecords
        /// </summary>
        public short NoOfRecords
        {
            get
            {
                return m_shNoOfRecords;
            }
            set
            {
                // The value is a short, so counts above 32767 cannot be stored.
                m_shNoOfRecords = value;
            }
        }

        /// <summary>
        /// UserCode to Set/Get UserCode
        /// </summary>
        public string UserCode
        {
            get
            {
                return m_sUserCode;
            }
            set
            {
                m_sUserCode = value;
            }
        }

        /// <summary>
        /// FundLength to Set/Get FundLength
        /// </summary>
        public long FundLength
        {
            get
            {
                return m_shFundLength;
            }
            set
            {
                m_shFundLength = value;
            }
        }

        /// <summary>
        /// FundValue to Set/Get FundValue
        /// </summary>
        public string FundValue
        {
            get
            {
                return m_sFundValue;
            }
            set
            {
                m_sFundValue = value;
            }
        }

        /// <summary>
        /// SchemeLength to Set/Get SchemeLength
        /// </summary>
        public long SchemeLength
        {
            get
            {
                return m_shSchemeLength;
            }
            set
            {
                m_shSchemeLength = value;
            }
        }

        /// <summary>
        /// SchemeValue to Set/Get SchemeValue
        /// </summary>
        public string SchemeValue
        {
            get
            {
                return m_sSchemeValue;
            }
            set
            {
                m_sSchemeValue = value;
            }
        }

        /// <summary>
        /// UnitsHeld to Set/Get UnitsHeld
        /// </summary>
        public double UnitsHeld
        {
            get
            {
                return m_lUnitsHeld;
            }
            set
            {
                // UnitsHeld is separate from MFUnits and takes no part in the CurrentValue,
                // NotionalPL or TxnType calculations.
                m_lUnitsHeld = value;
            }
        }

        /// <summary>
        /// CurrentNAV to Set/Get CurrentNAV
        /// </summary>
        public double CurrentNAV
        {
            get
            {
                return m_lCurrentNAV;
            }
            set
            {
                // CurrentNAV is a separate field from NAV. Setting it does not change CurrentValue
                // or NotionalPL, which are derived from NAV alone.
                m_lCurrentNAV = value;
            }
        }

        /// <summary>
        /// ValueOfHoldings to Set/Get ValueOfHoldings
        /// </summary>
        public double ValueOfHoldings
        {
            get
            {
                return m_lValueOfHoldings;
            }
            set
            {
                m_lValueOfHoldings = value;
            }
        }

        /// <summary>
        /// ROI to Set/Get ROI
        /// </summary>
        public double ROI
        {
            get
            {
                return m_lROI;
            }
            set
            {
                m_lROI = value;
            }
        }

        /// <summary>
        /// AnnualROI to Set/Get AnnualROI
        /// </summary>
        public double AnnualROI
        {
            get
            {
                return m_lAnnualROI;
            }
            set
            {
                m_lAnnualROI = value;
            }
        }

        /// <summary>
        /// TotalSubscriptionUnits to Set/Get TotalSubscriptionUnits
        /// </summary>
        public double TotalSubscriptionUnits
        {
            get
            {
                return m_lTotalSubscriptionUnits;
            }
            set
            {
                m_lTotalSubscriptionUnits = value;
            }
        }

        /// <summary>
        /// TotalSubscriptionAmount to Set/Get TotalSubscriptionAmount
        /// </summary>
        public double TotalSubscriptionAmount
        {
            get
            {
                return m_lTotalSubscriptionAmount;
            }
            set
            {
                m_lTotalSubscriptionAmount = value;
            }
        }

        /// <summary>
        /// TotalRedemptionUnits to Set/Get TotalRedemptionUnits
        /// </summary>
        public double TotalRedemptionUnits
        {
            get
            {
                return m_lTotalRedemptionUnits;
            }
            set
            {
                m_lTotalRedemptionUnits = value;
            }
        }

        /// <summary>
        /// TotalRedemptionAmount to Set/Get TotalRedemptionAmount
        /// </summary>
        public double TotalRedemptionAmount
        {
            get
            {
                return m_lTotalRedemptionAmount;
            }
            set
            {
                m_lTotalRedemptionAmount = value;
            }
        }

        /// <summary>
        /// TotalDividendAmount to Set/Get TotalDividendAmount
        /// </summary>
        public double TotalDividendAmount
        {
            get
            {
                return m_lTotalDividendAmount;
            }
            set
            {
                m_lTotalDividendAmount = value;
            }
        }

        /// <summary>
        /// ApplicantPAN1 to Set/Get ApplicantPAN1
        /// </summary>
        public string ApplicantPAN1
        {
            get
            {
                return m_sApplicantPAN1;
            }
            set
            {
                m_sApplicantPAN1 = value;
            }
        }

        /// <summary>
        /// ApplicantPAN2 to Set/Get ApplicantPAN2
        /// </summary>
        public string ApplicantPAN2
        {
            get
            {
                return m_sApplicantPAN2;
            }
            set
            {
                m_sApplicantPAN2 = value;
            }
        }

        /// <summary>
        /// ApplicantPAN3 to Set/Get ApplicantPAN3
        /// </summary>
        public string ApplicantPAN3
        {
            get
            {
                return m_sApplicantPAN3;
            }
            set
            {
                m_sApplicantPAN3 = value;
            }
        }

        /// <summary>
        /// FirstName to Set/Get FirstName
        /// </summary>
        public string FirstName
        {
            get
            {
                return m_sFirstName;
            }
            set
            {
                m_sFirstName = value;
            }
        }

        /// <summary>
        /// JointName1 to Set/Get JointName1
        /// </summary>
        public string JointName1
        {
            get
            {
                return m_sJointName1;
            }
            set
            {
                m_sJointName1 = value;
            }
        }

        /// <summary>
        /// JointName2 to Set/Get JointName2
        /// </summary>
        public string JointName2
        {
            get
            {
                return m_sJointName2;
            }
            set
            {
                m_sJointName2 = value;
            }
        }

        /// <summary>
        /// Count to Set/Get Count
        /// </summary>
        public short Count
        {
            get
            {
                return m_shCount;
            }
            set
            {
                m_shCount = value;
            }
        }

        /// <summary>
        /// NAV to Set/Get NAV
        /// </summary>
        public double NAV
        {
            get
            {
                return m_lNAV;
            }
            set
            {
                m_lNAV = value;
                // CurrentValue is recomputed only here, from the MFUnits held at this moment, so
                // MFUnits must be set before NAV. Example: 150 units at NAV 12.40 give 1860. Later
                // changes to MFUnits leave CurrentValue as it was until NAV is set again.
                CurrentValue = MFUnits * value;
            }
        }

        /// <summary>
        /// MFUnits to Set/Get MFUnits
        /// </summary>
        public double MFUnits
        {
            get
            {
                return m_lMFUnits;
            }
            set
            {
                // Setting MFUnits recomputes nothing. CurrentValue, NotionalPL and the purchase,
                // sale or dividend split only pick it up when NAV, Cost or TxnType is next set.
                m_lMFUnits = value;
            }
        }

        /// <summary>
        /// Amount to Set/Get Amount
        /// </summary>
        public double Amount
        {
            get
            {
                return m_lAmount;
            }
            set
            {
                // Amount reaches SubsAmount, RedeemAmount or DiviAmount only through the TxnType
                // setter, so set it before TxnType.
                m_lAmount = value;
            }
        }

        /// <summary>
        /// BalUnits to Set/Get BalUnits
        /// </summary>
        public double BalUnits
        {
            get
            {
                return m_lBalUnits;
            }
            set
            {
                m_lBalUnits = value;
            }
        }

        /// <summary>
        /// PairedFlag to Set/Get PairedFlag
        /// </summary>
        public string PairedFlag
        {
            get
            {
                return m_sPairedFlag;
            }
            set
            {
                m_sPairedFlag = value;
            }
        }

        /// <summary>
        /// Time to Set/Get Time
        /// </summary>
        public long Time
        {
            get
            {
                return m_lTime;
            }
            set
            {
                m_lTime = value;
            }
        }

        /// <summary>
        /// NewSchemeLength to Set/Get NewSchemeLength
        /// </summary>
        public short NewSchemeLength
        {
            get
            {
                return m_shNewSchemeLength;
            }
            set
            {
                m_shNewSchemeLength = value;
            }
        }

        /// <summary>
        /// NewSchemeValue to Set/Get NewSchemeValue
        /// </summary>
        public string NewSchemeValue
        {
            get
            {
                return m_sNewSchemeValue;
            }
            set
            {
                m_sNewSchemeValue = value;
            }
        }

        /// <summary>
        /// fenbeNorUniqueSymbol to Set/Get fenbeNorUniqueSymbol
        /// </summary>
        public string fenbeNorUniqueSymbol
        {
            get
            {
                return m_sgoTXUniqueSymbol;
            }
            set
            {
                m_sgoTXUniqueSymbol = value;
            }
        }

        /// <summary>
        /// BankName to Set/Get BankName
        /// </summary>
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

        /// <summary>
        /// AccountNo to Set/Get AccountNo
        /// </summary>
        public string AccountNo
        {
            get
            {
                return m_sAccountNo;
            }
            set
            {
                m_sAccountNo = value;
            }
        }

        /// <summary>
        /// MFBankAcNo to Set/Get MFBankAcNo
        /// </summary>
        public string MFBankAcNo
        {
            get
            {
                return m_sMFBankAcNo;
            }
            set
            {
                m_sMFBankAcNo = value;
            }
        }

        /// <summary>
        /// QueryType to Set/Get QueryType
        /// </summary>
        public string QueryType
        {
            get
            {
                return m_sQueryType;
            }
            set
            {
                m_sQueryType = value;
            }
        }

        /// <summary>
        /// DivPType to Set/Get DivPType
        /// </summary>
        public string DivPType
        {
            get
            {
                return m_sDivPType;
            }
            set
            {
                m_sDivPType = value;
                // "NA" and "-" are stored as an empty string so both placeholders read the same
                // downstream. The match is exact, so "na", " NA" or null are kept unchanged.
                if (m_sDivPType == "NA" || m_sDivPType == "-")
                {
                    m_sDivPType = "";
                }
            }
        }

        /// <summary>
        /// Cost to Set/Get Cost
        /// </summary>
        public double Cost
        {
            get
            {
                return m_lCost;
            }
            set
            {
                m_lCost = value;
                // NotionalPL is market value minus cost, computed from MFUnits and NAV as they
                // stand now, so both must be set before Cost. Example: 150 units at NAV 12.40 with
                // cost 1500 give 1860 - 1500 = 360. A cost above market value gives a negative
                // result. Setting NAV or MFUnits later does not update it; only another Cost
                // assignment does.
                NotionalPL = MFUnits * NAV - value;
            }
        }

        /// <summary>
        /// ProdAccCode to Set/Get ProdAccCode
        /// </summary>
        public string ProdAccCode
        {
            get
            {
                return m_sProdAccCode;
            }
            set
            {
                m_sProdAccCode = value;
            }
        }

        /// <summary>
        /// NAVDate to Set/Get NAVDate
        /// </summary>
        public long NAVDate
        {
            get
            {
                return m_lNAVDate;
            }
            set
            {
                m_lNAVDate = value;
            }
        }

        /// <summary>
        /// Date to Set/Get Date
        /// </summary>
        public long Date
        {
            get
            {
                return m_lDate;
            }
            set
            {
                m_lDate = value;
            }
        }

        /// <summary>
        /// HoldingType to Set/Get HoldingType
        /// </summary>
        public string HoldingType
        {
            get
            {
                return m_sHoldingType;
            }
            set
            {
                m_sHoldingType = value;
            }
        }
        /// <summary>
        /// RefSeqNoOfRecords to Set/Get RefSeqNoOfRecords
        /// </summary>
        public short RefSeqNoOfRecords
        {
            get
            {
                // This starts at 1, not 0, on a new object.
                return m_shRefSeqNoOfRecords;
            }
            set
            {
                m_shRefSeqNoOfRecords = value;
            }
        }

        /// <summary>
        /// NoOfSequenceRecords to Set/Get NoOfSequenceRecords
        /// </summary>
        public long NoOfSequenceRecords
        {
            get
            {
                // This also starts at 1 on a new object. Unlike RefSeqNoOfRecords, it is a long.
                return m_shNoOfSequenceRecords;
            }
            set
            {
                m_shNoOfSequenceRecords = value;
            }
        }

        /// <summary>
        /// CurrentValue to Set/Get CurrentValue
        /// </summary>
        public double CurrentValue
        {
            get
            {
                return m_lCurrentValue;
            }
            set
            {
                // This is a plain store. A later NAV assignment overwrites anything set here with
                // MFUnits times NAV.
                m_lCurrentValue = value;
            }
        }

        /// <summary>
        /// NotionalPL to Set/Get NotionalPL
        /// </summary>
        public double NotionalPL
        {
            get
            {
                return m_lNotionalPL;
            }
            set
            {
                // A later Cost assignment overwrites anything set here with MFUnits times NAV
                // minus Cost.
                m_lNotionalPL = value;
            }
        }

        /// <summary>
        /// Add holding detail
        /// </summary>
        /// <param name="lHoldingDetail"></param>
        public void AddHoldingDetailInfo(BaseObject lHoldingDetail)
        {
            // Duplicates and null entries are accepted. Each Add raises ListChanged on the
            // BindingList so bound controls refresh.
            m_HoldingDetailInfoList.Add(lHoldingDetail);
        }

        /// <summary>
        /// Cleat holding detail
        /// </summary>
        public void ClearHoldingDetailInfo()
        {
            // Clear raises a single ListChanged reset rather than one event per removed item.
            m_HoldingDetailInfoList.Clear();
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The attribute applies to the event's backing delegate field, so subscribers such as
        /// forms are left out when the object is serialized. After deserialization the event has no
        /// handlers attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
