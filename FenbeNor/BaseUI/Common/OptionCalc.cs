/*
 * Prices call and put options in a DevExpress user control and shows the price, intrinsic value,
 * time value and five sensitivities. The Compute handler parses the text boxes into shared double
 * fields, CheckValidations checks those fields and the two date editors, and the handler then
 * turns percentages into fractions and days into years before calling the pricing functions. The
 * European branch prices with the closed-form BlackScholes function, while the American branch
 * uses the binomial trees in Amcall or Amput; both branches take the sensitivities from the same
 * closed-form Delta, Gamma, Vega, Theta and Rho functions. Most results pass through ToLongString,
 * so the boxes show plain decimals instead of exponent notation. The constructor loads captions
 * and messages from the language resource, and OptionCalc_Load later writes the default inputs.
 */
namespace FenbeNor.BaseUI.Common
{
    #region USING DIRECTIVES

    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Data;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraBars;
    using DevExpress.Skins;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.ResourceManager;
    using System.Collections.Generic;
    using FenbeNor.ObjectFactory.Strategies;
    using FenbeNor.Utilities;
    using FenbeNor.Interfaces;


    #endregion

    /// <summary class="CMSIgnoreDoc">
    /// Summary description for OptionCalc.
    /// </summary>
    public class OptionCalc : XtraUserControl, IPersistentWidget
    {

        #region CONSTANTS AND VARIABLES
        //Values for normal distribution
        public const double a1 = 0.31938153;
        /// <summary>
        /// Coefficients of the polynomial in CND. They are applied in the order a1 to a5, as powers
        /// of x increase.
        /// </summary>
        public const double a2 = -0.356563782;
        /// <summary>
        /// As public constants, a1 to a5 are copied into any assembly that references them, so a
        /// changed value reaches such callers only after they are rebuilt.
        /// </summary>
        public const double a3 = 1.781477937;
        public const double a4 = -1.821255978;
        public const double a5 = 1.330274429;

        /// <summary>
        /// Message shown when no option type is chosen. Null means the language resource had no
        /// entry, and CheckValidations then stores an English fallback here and reuses it.
        /// </summary>
        private string m_strchooseOptiontype;
        /// <summary>
        /// Validation and warning texts from the language resource. Each one that is null gets an
        /// English fallback at first use, which is kept for later calls, so the resource is only
        /// queried in the constructor.
        /// </summary>
        private string m_strcurrentpricevalid, m_strstrikepricevalid, m_interestratevalid, m_strvolatilityvalid, m_strdividendyieldvalid, m_strexercisetypevalid, m_strexercisedatevalid, m_strProbabilitiesvalid;
        /// <summary>
        /// Captions from the language resource. The constructor loads most of them and copies each
        /// loaded non-null one into the Text of its editor or button. m_strExerciseType is also the
        /// text CheckValidations shows when no exercise type is set.
        /// </summary>
        private string m_strOptionType, m_strInterestrate, m_strcurrentPrice, m_strVolatility, m_strstrikeprice, m_strValuationdate, m_strExercisedate, m_strDividentyield, m_strExerciseType, m_strtimeofexpire, m_strOptionPrice, m_strInstrinicvalue, m_strtimevalue, m_strdelata, m_strGamma, m_strTheta, m_strVeha, m_strRho, m_strCompute, m_strClear;

        /// <summary>
        /// Backing lists for the exercise-type and option-type lookups. They are filled once in the
        /// constructor and not changed afterwards, so each lookup offers exactly two entries.
        /// </summary>
        BindingList<string> ObjExerciseTypeBind = new BindingList<string>();
        BindingList<string> ObjOptiontypeBind = new BindingList<string>();

        /// <summary>
        /// These fields hold the last parsed inputs and results. CheckValidations reads
        /// currentprice, strikePrice, IntRate, dividend and Volatility directly, so they must be
        /// parsed before it is called.
        /// </summary>
        double currentprice, strikePrice, timeexpire, IntRate, dividend, Volatility, optionprice, Instrinsicvalue, blocksholes, delta, gamma, vega, theta, amcall, amput, rho;
        /// <summary class="CMSIgnoreDoc">
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxDatePicker txDatePicker1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private FenbeNor.BaseControls.Controls.Label lblOutput;
        private FenbeNor.BaseControls.Controls.Label lblInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit LookUpOptType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdClear;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCompute;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// The Compute handler parses the five PriceTextBox inputs from Text, while
        /// StrategyFinderDataToBind writes EditValue for the current price and strike price
        /// editors.
        /// </summary>
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCurrentPrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtStrikePrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtExercise;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit LookUpExerciseType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtValuation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// The RemarksTextBox outputs are read-only in the designer code. The Compute handler
        /// writes their Text and reads the intrinsic value, option price and time value boxes back
        /// to work out the time value.
        /// </summary>
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtTimeToExpire;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtOptionPrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtInstrinsicValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtTimeValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtDelta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtGamma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtTheta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtVeha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtRho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.Label lblBasic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.Label lblGreek;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtVolatility;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtIntRate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtDividentYield;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;



        #endregion

        #region METHODS

        /// <summary>
        /// All setup runs inside one try with an empty catch. If any step throws, such as a
        /// language lookup, the rest is skipped without a message, and the lists, data sources or
        /// captions are left only partly set.
        /// </summary>
        public OptionCalc()
        {
            try
            {
                // Controls must exist before the data sources and texts below are assigned.
                InitializeComponent();
                // These four strings are compared literally in cmdCompute_Click_1 and set in
                // OptionCalc_Load, so they must stay identical in all three places.
                ObjExerciseTypeBind.Add("American");
                ObjExerciseTypeBind.Add("European");
                ObjOptiontypeBind.Add("Call");
                ObjOptiontypeBind.Add("Put");
                // Data sources are assigned after both lists are filled, so the lookups start with
                // their full set of entries.
                this.LookUpExerciseType.Properties.DataSource = ObjExerciseTypeBind;
                this.LookUpOptType.Properties.DataSource = ObjOptiontypeBind;
                this.LookUpExerciseType.Properties.ShowFooter = false;
                this.LookUpOptType.Properties.ShowFooter = false;

                #region LANGUAGE MANAGER CONSTANTS
                // Each GetString result may be null. Null captions are skipped by the checks
                // further down, and null messages are replaced by fallbacks when first shown.
                m_strchooseOptiontype = CacheManager.LanguageResource.GetString("CHOOSE_OPTIONTYPE");

                m_strcurrentpricevalid = CacheManager.LanguageResource.GetString("CURRENTPRICE_VALIDATE");

                m_strstrikepricevalid = CacheManager.LanguageResource.GetString("STRIKEPRICE_VALIDATE");

                m_interestratevalid = CacheManager.LanguageResource.GetString("INTERESTRATE_VALIDATE");

                m_strvolatilityvalid = CacheManager.LanguageResource.GetString("VOLATILITY_VALIDATE");

                m_strdividendyieldvalid = CacheManager.LanguageResource.GetString("DIVIDENDYIELD_VALIDATE");

                m_strexercisetypevalid = CacheManager.LanguageResource.GetString("EXERCISETYPE_VALIDATE");

                m_strexercisedatevalid = CacheManager.LanguageResource.GetString("EXERCISEDATE_VALIDATION");

                m_strProbabilitiesvalid = CacheManager.LanguageResource.GetString("PROBABILITIES_VALIDATE");

                m_strOptionType = CacheManager.LanguageResource.GetString("OPTIONTYPE_TEXT");

                m_strInterestrate = CacheManager.LanguageResource.GetString("INTERESTRATE_TEXT");

                m_strcurrentPrice = CacheManager.LanguageResource.GetString("CURRENTPRICE_TEXT");

                m_strVolatility = CacheManager.LanguageResource.GetString("VOLATILITY_TEXT");

                m_strstrikeprice = CacheManager.LanguageResource.GetString("STRIKEPRICE_TEXT");

                m_strValuationdate = CacheManager.LanguageResource.GetString("VALUATIONDATE_TEXT");

                m_strExercisedate = CacheManager.LanguageResource.GetString("EXERCISEDATE_TEXT");

                m_strDividentyield = CacheManager.LanguageResource.GetString("DIVIDENDYIELD_TEXT");

                m_strExerciseType = CacheManager.LanguageResource.GetString("EXERCISETYPE_TEXT");

                m_strtimeofexpire = CacheManager.LanguageResource.GetString("TIMEOFEXPIRE_TEXT");

                m_strOptionPrice = CacheManager.LanguageResource.GetString("OPTIONPRICE_TEXT");

                m_strInstrinicvalue = CacheManager.LanguageResource.GetString("INTRINSICVALUE_TEXT");

                m_strtimevalue = CacheManager.LanguageResource.GetString("TIMEVALUE_TEXT");

                m_strGamma = CacheManager.LanguageResource.GetString("GAMMA_TEXT");

                m_strTheta = CacheManager.LanguageResource.GetString("THETA_TEXT");

                m_strVeha = CacheManager.LanguageResource.GetString("VEGA_TEXT");

                // OptionCalc_Load does not touch the button captions set from these two entries,
                // so they stay as loaded.
                m_strCompute = CacheManager.LanguageResource.GetString("COMPUTE_BTN");

                m_strClear = CacheManager.LanguageResource.GetString("CLEAR_BTN");
                #endregion

                 #region BINDING MESSAGES
               
                // Captions from the language resource are written into the editors' Text.
                // OptionCalc_Load runs later and replaces most of them with default values.
                if (m_strOptionType != null)
                {
                   
                    LookUpOptType.Text = m_strOptionType;
                }
                if (m_strInterestrate != null)
                {
                    edtIntRate.Text = m_strInterestrate;
                }
                if (m_strcurrentPrice != null)
                {
                    edtCurrentPrice.Text = m_strcurrentPrice;
                }
                if (m_strVolatility != null)
                {
                    edtVolatility.Text = m_strVolatility;
                }
                if (m_strstrikeprice != null)
                {
                    edtStrikePrice.Text = m_strstrikeprice;
                }
                if (m_strValuationdate != null)
                {
                    dtValuation.Text = m_strValuationdate;
                }
                if (m_strExercisedate != null)
                {
                    dtExercise.Text = m_strExercisedate;
                }
                if (m_strDividentyield != null)
                {
                    edtDividentYield.Text = m_strDividentyield;
                }
                if (m_strExerciseType != null)
                {
                    LookUpExerciseType.Text = m_strExerciseType;
                }
                if (m_strtimeofexpire != null)
                {
                    // OptionCalc_Load does not reset the output boxes, so they show these captions
                    // until Compute or Clear writes them.
                    edtTimeToExpire.Text = m_strtimeofexpire;
                }
                if (m_strOptionPrice != null)
                {
                    edtOptionPrice.Text = m_strOptionPrice;
                }
                if (m_strInstrinicvalue != null)
                {
                    edtInstrinsicValue.Text = m_strInstrinicvalue;
                }
                if (m_strtimevalue != null)
                {
                    edtTimeValue.Text = m_strtimevalue;
                }
                if (m_strGamma != null)
                {
                    edtGamma.Text = m_strGamma;
                }
                if (m_strTheta != null)
                {
                    edtTheta.Text = m_strTheta;
                }
                if (m_strVeha != null)
                {
                    edtVeha.Text = m_strVeha;
                }
                if (m_strCompute != null)
                {
                    cmdCompute.Text = m_strCompute;
                }
                if (m_strClear != null)
                {
                    cmdClear.Text = m_strClear;
                }
                #endregion

            }
            catch (Exception)
            {

            }

        }




        private void cmdCompute_Click(object sender, System.EventArgs e)
        {


        }



        /// <summary>
        /// This function is to calculate option value as output when user clicks on computation by passing Current price,Strike price,
        /// Interest rate, Volatility and divident yield
        /// to BlackScholes options pricing algo

        /// </summary>
        /// <returns></returns>
        private double BlackScholes(bool isCall, double curPrice, double strkPrice, double timeExpire, double intRate, double dividend, double Volatility)
        {
            // Starts at 0, so a throw inside the try returns 0 rather than a partial value.
            double option_Option = 0;
            try
            {
                double tmp = 0.0, d1 = 0.0, d2 = 0.0, ePower1 = 0.0, ePower2 = 0.0, callPUTValue = 0.0;
                double thetaval = 0.0, demoninatr = 0.0;
                // curPrice and strkPrice must be positive, and Volatility and timeExpire must be
                // greater than 0. Double arithmetic does not throw on a zero denominator or on Log
                // of zero, so bad inputs return NaN or infinity rather than reaching the catch.
                tmp = Math.Log(curPrice / strkPrice);
                // The denominator is sigma times the square root of time. For vol 0.05 and T 1 it
                // is 0.05.
                demoninatr = Volatility * Math.Sqrt(timeExpire);
                // Rates are fractions and time is in years. With the form defaults (S = 120, K =
                // 100, r = 0.1, q = 0.05, vol = 0.05, T = 1), d1 is about 4.6715 and d2 is about
                // 4.6215.
                d1 = (tmp + ((intRate - dividend + (Volatility * Volatility / 2)) * timeExpire)) / demoninatr;
                d2 = (d1 - (Volatility * Math.Sqrt(timeExpire)));

                // isCall true prices a call and false prices a put. Both results are rounded to 5
                // decimals.
                if (isCall == true)
                {
                    // Call price is S * e^(-qT) * N(d1) - K * e^(-rT) * N(d2). With the inputs
                    // traced above both N values are about 1, so the price is about 120 * 0.951229
                    // - 100 * 0.904837, roughly 23.6638.
                    option_Option = Math.Round((curPrice * Math.Exp(-dividend * timeExpire) * CND(d1)) - (strkPrice * Math.Exp(-intRate * timeExpire) * CND(d2)), 5);
                    return option_Option;
                }
                else
                {
                    // The put uses the mirrored terms. ePower1 is the yield-discounted N(-d1) and
                    // ePower2 the rate-discounted N(-d2), giving K * ePower2 - S * ePower1. With
                    // the same inputs both N values are near 0, so the put is near 0.
                    ePower1 = Math.Exp(-dividend * timeExpire) * CND(-d1);
                    ePower2 = Math.Exp(-intRate * timeExpire) * CND(-d2);
                    callPUTValue = (strkPrice * ePower2) - (curPrice * ePower1);
                    option_Option = Math.Round(callPUTValue, 5);
                    return option_Option;
                }


            }
            catch (Exception)
            {

            }

            // Reached only if the try throws, because both branches return inside it. The result
            // is then the starting 0.
            return option_Option;


        }




        /// <summary>
        /// This function is to calculate delta value as output when user clicks on computation by passing Current price,Strike price,
        //Interest rate, Volatility and divident yield,

        /// </summary>
        /// <returns></returns>
        private double Delta(bool isCall, double curprice, double strprice, double timexp, double inrrate, double divident, double volatil)
        {
            // Returned as 0 if the try throws.
            double Option_delta = 0;
            double tmp = 0, d1 = 0;
            try
            {
                // d1 repeats the formula used in BlackScholes, Gamma, Vega, Theta and Rho. Each of
                // the six keeps its own copy, so a change to d1 has to be made in all of them.
                tmp = Math.Log(curprice / strprice);
                d1 = (tmp + ((inrrate - divident + (volatil * volatil / 2)) * timexp)) / (volatil * Math.Sqrt(timexp));
                // isCall true gives call delta. The put branch uses N(d1) - 1, so a put's delta is
                // never positive.
                if (isCall == true)
                {
                    // Call delta is e^(-qT) * N(d1). With S 120, K 100, r 0.1, q 0.05, vol 0.05
                    // and T 1, N(d1) is about 1 and the result rounds to 0.95123.
                    Option_delta = Math.Round(Math.Exp(-divident * timexp) * CND(d1), 5);

                }
                else
                {
                    // Put delta is e^(-qT) * (N(d1) - 1). For the same inputs N(d1) - 1 is about
                    // 0, so the put delta rounds to 0.
                    Option_delta = Math.Round(Math.Exp(-divident * timexp) * (CND(d1) - 1), 5);

                }
            }
            catch (Exception)
            {

            }
            return Option_delta;
        }





        /// <summary>
        /// This function is to calculate gamma value as output when user clicks on computation by passing Current price,Strike price,
        //Interest rate, Volatility and divident yield,

        /// </summary>
        /// <returns></returns>
        private double Gamma(bool isCall, double curprice, double strprice, double timexp, double inrrate, double divident, double volatil)
        {
            double Option_gamma = 0;
            try
            {
                // Gamma is n(d1) * e^(-qT) / (S * sigma * sqrt(T)), rounded to 5 places, so values
                // below 0.000005 show as 0. With S 120, K 100, r 0.1, q 0.05, vol 0.05 and T 1,
                // n(d1) is about 0.0000073 and gamma about 0.0000012, which rounds to 0.
                double tmp = Math.Log(curprice / strprice);
                double d1 = (tmp + ((inrrate - divident + (volatil * volatil / 2)) * timexp)) / (volatil * Math.Sqrt(timexp));
                // isCall is ignored because the same expression is used for calls and puts.
                Option_gamma = Math.Round(ND(d1) * Math.Exp(-divident * timexp) / (curprice * volatil * Math.Sqrt(timexp)), 5);

            }
            catch (Exception)
            {

            }
            return Option_gamma;
        }






        /// <summary>
        /// This function is to calculate vega value as output when user clicks on computation by passing Current price,Strike price,
        //Interest rate, Volatility and divident yield,

        /// </summary>
        /// <returns></returns>
        private double Vega(bool isCall, double curprice, double strprice, double timexp, double inrrate, double divident, double volatil)
        {
            double option_vega = 0;
            double tmp = 0, d1 = 0, vega = 0;
            try
            {
                // Vega is S * e^(-qT) * n(d1) * sqrt(T). With the inputs used for gamma that is
                // about 120 * 0.951229 * 0.0000073, roughly 0.00083.
                tmp = Math.Log(curprice / strprice);
                d1 = (tmp + ((inrrate - divident + (volatil * volatil / 2)) * timexp)) / (volatil * Math.Sqrt(timexp));
                // isCall is ignored, and the value is for the volatility as a fraction, so it is per
                // 1.00 change in volatility.
                vega = Math.Round((curprice * Math.Exp(-divident * timexp)) * (ND(d1)) * Math.Sqrt(timexp), 5);
                option_vega = vega;
            }
            catch (Exception)
            {

            }

            return option_vega;
        }





        /// <summary>
        /// This function is to calculate theta value as output when user clicks on computation by passing Current price,Strike price,
        //Interest rate, Volatility and divident yield,

        /// </summary>
        /// <returns></returns>

        private double Theta(bool isCall, double curprice, double strprice, double timexp, double inrrate, double divident, double volatil)
        {
            double option_theta = 0;
            double tmp = 0, d1 = 0, d2 = 0;
            try
            {
                // The call formula is -S * n(d1) * sigma * e^(-qT) / (2 * sqrt(T)) + q * S * N(d1)
                // * e^(-qT) - r * K * e^(-rT) * N(d2). With S 120, K 100, r 0.1, q 0.05, vol 0.05
                // and T 1, the first term is near 0, the second about 5.7074 and the third about
                // 9.0484, so theta is about -3.341 per year.
                tmp = Math.Log(curprice / strprice);
                d1 = (tmp + ((inrrate - divident + (volatil * volatil / 2)) * timexp)) / (volatil * Math.Sqrt(timexp));
                d2 = d1 - (volatil * Math.Sqrt(timexp));
                // The isCall false branch is the put. Theta is per year because timexp is in years.
                if (isCall == false)
                {
                    // Put theta flips the signs of the yield and rate terms and uses N(-d1) and
                    // N(-d2). With the inputs above both are near 0, so the put theta is close to
                    // the small first term.
                    option_theta = Math.Round(-((curprice * ND(d1) * volatil * Math.Exp(-divident * timexp)) / (2 * Math.Sqrt(timexp))) - (divident * curprice * CND(-d1) * Math.Exp(-divident * timexp)) + (inrrate * strprice * Math.Exp(-inrrate * timexp) * CND(-d2)), 5);
                }
                else
                {
                    option_theta = Math.Round(-((curprice * ND(d1) * volatil * Math.Exp(-divident * timexp)) / (2 * Math.Sqrt(timexp))) + (divident * curprice * CND(d1) * Math.Exp(-divident * timexp)) - (inrrate * strprice * Math.Exp(-inrrate * timexp) * CND(d2)), 5);

                }
            }
            catch (Exception)
            {

            }
            return option_theta;
        }




        /// <summary>
        /// This function is to calculate rho value as output when user clicks on computation by passing Current price,Strike price,
        //Interest rate, Volatility and divident yield,

        /// </summary>
        /// <returns></returns>


        private double Rho(bool isCall, double curprice, double strprice, double timexp, double inrrate, double divident, double volatil)
        {
            double option_rho = 0;
            double tmp = 0, d1 = 0, d2 = 0;
            try
            {

                tmp = Math.Log(curprice / strprice);
                d1 = (tmp + ((inrrate - divident + (volatil * volatil / 2)) * timexp)) / ((volatil) * Math.Sqrt(timexp));
                d2 = d1 - (volatil * Math.Sqrt(timexp));
                if (isCall == true)
                {
                    // A dividend yield of exactly zero switches to -T times the option price. Any
                    // other yield uses the strike-based expression.
                    if (divident == 0)
                    {
                        option_rho = -timexp * BlackScholes(true, curprice, strprice, timexp, inrrate, divident, volatil);
                    }

                    else
                    {
                        // Call rho with a nonzero yield is T * K * e^(-rT) * N(d2). For K 100, r
                        // 0.1, T 1 and N(d2) near 1, that is about 90.4837.
                        option_rho = timexp * strprice * Math.Exp(-inrrate * timexp) * CND(d2);
                    }
                }
                else if (isCall == false)
                {
                    if (divident == 0)
                    {
                        option_rho = -timexp * BlackScholes(false, curprice, strprice, timexp, inrrate, divident, volatil);
                    }

                    else
                    {
                        // Put rho is the negative mirror, -T * K * e^(-rT) * N(-d2), which is near
                        // 0 when N(d2) is near 1.
                        option_rho = -timexp * strprice * Math.Exp(-inrrate * timexp) * CND(-d2);
                    }


                }
            }
            catch (Exception)
            {
            }

            return option_rho;
        }



        /// <summary>
        /// This function is to calculate option value as output when user clicks on computation by passing Current price,Strike price,
        ///Interest rate, Volatility ,named wise increments,exercise time,divident yield,
        /// Call Type to Amcall values
        /// </summary>
        /// <returns></returns>
        public double Amcall(double curprice, double strprice, double volatil, double divident, double inrrate, double timexp, int Non)
        {
            // The parameter order differs from the closed-form functions: price, strike,
            // volatility, yield, rate, time, then node count. The Compute handler passes them in
            // this order.
            int Nodes;
            double delta_t, mhu, expo;
            double u, d, q, p, amvalue;
            // Size 25 caps Non at 25. A larger Non throws IndexOutOfRangeException, and this
            // method does not catch it.
            double[] s = new double[25];
            double[] f = new double[25];
            int tod;
            // Non is the number of terminal nodes, so the tree has Non - 1 steps. With Non = 20
            // and timexp = 1.0, delta_t = 1/19, about 0.05263. Non must be at least 2, and no more
            // than 25 because of the array sizes above.
            delta_t = timexp / (Non - 1);
            // Growth factor for one step. With r = 0.1, q = 0.05 and delta_t = 1/19, expo =
            // e^(0.05/19), about 1.002635.
            expo = Math.Exp((inrrate - divident) * delta_t);
            // mhu is expo squared times (e^(sigma^2 * dt) - 1) and sets the spread of one step.
            // With vol 0.05 and dt 1/19, sigma^2 * dt is about 0.000132, and mhu is about 0.000132
            // too.
            mhu = ((expo * expo) * (Math.Exp((volatil * volatil) * delta_t) - 1));
            // u is the larger root of expo * x^2 - (expo^2 + mhu + 1) * x + expo = 0. The product
            // of the two roots is 1, which is why d is simply 1 / u.
            u = (expo * expo + mhu + 1 + Math.Sqrt((expo * expo + mhu + 1) * (expo * expo + mhu + 1) - (4 * expo * expo))) / (2 * expo);
            // Continuing that example, u is about 1.0118 and d about 0.9883.
            d = 1 / u;
            // q is the up-move probability that makes the expected step growth equal expo. p is
            // the down-move probability.
            q = (expo - d) / (u - d);
            // With those numbers q is about 0.61 and p about 0.39, so both are positive and the
            // tree is used.
            p = 1 - q;
            // Both probabilities must be strictly positive for the tree to be used. Comparisons
            // with NaN are false, so NaN inputs also land in the message branch and return 0.
            if (p > 0 && q > 0)
            {
                // Nodes only copies Non. The loops below use both names for the same count.
                Nodes = Non;
                // Terminal layer starts at the lowest price, curprice * d^(Non - 1), and the index
                // rises with the price.
                s[0] = (curprice) * Math.Pow(d, Nodes - 1);

                // Each terminal payoff is max(s - strike, 0). A node exactly at the strike takes
                // the first branch and gets 0 either way.
                if (s[0] >= strprice)
                {
                    f[0] = s[0] - strprice;
                }

                else
                {
                    f[0] = 0;
                }

                // Fills indices 1 to Non - 1, so there are Non terminal prices in all. For Non 20
                // that is s[0] to s[19].
                for (int i = 1; i <= Nodes - 1; i++)
                {
                    // Neighbouring terminal nodes differ by one up and one down move, so the ratio
                    // is u / d, which is u squared. s[Non - 1] ends up as curprice * u^(Non - 1).
                    s[i] = s[i - 1] * (u / d);

                    if (s[i] >= strprice)
                    {
                        f[i] = s[i] - strprice;
                    }

                    else
                    {
                        f[i] = 0;
                    }

                }

                // Backward induction over Non - 1 steps. Pass j turns j nodes into j - 1, so j =
                // Non makes Non - 1 values and j = 1 does nothing. When it finishes, f[0] is the
                // root value.
                for (int j = Non; j >= 1; j--)
                {

                    // Runs in ascending tod order on purpose. f[tod + 1] must still hold the later
                    // layer's value when f[tod] is overwritten in place, and descending order
                    // would read values that were already updated.
                    for (tod = 0; tod < j - 1; tod++)
                    {


                        // Moving one layer back raises the lowest node by one factor u, because S
                        // * d^k * u = S * d^(k-1). The other nodes are derived from s[0] again at
                        // each exercise check.
                        s[tod] = s[tod] * (u);

                        // f[tod + 1] is the higher-price neighbour, so q weights the up move and p
                        // the down move. The sum is then discounted by one step at the risk-free
                        // rate.
                        f[tod] = (p * f[tod] + q * f[tod + 1]) * (Math.Exp(-inrrate * delta_t));
                        // Early exercise: a node keeps the larger of its continuation value and
                        // its immediate payoff s - strike. This is what separates this tree from a
                        // European one.
                        if (f[tod] < (s[tod] - strprice))
                        {
                            f[tod] = s[tod] - strprice;
                        }

                    }
                }
                // After the loops f[0] holds the root value, which the Compute handler rounds to 5
                // places.
                amvalue = f[0];
            }
            else
            {
                // The fallback text is used only when the language resource had no entry. It is
                // then kept in the field for later calls.
                if (m_strProbabilitiesvalid == null)
                {
                    m_strProbabilitiesvalid = "Negative Probabilities, Increase Volatility";
                }

                // Shows a modal box from inside the pricing routine, so this method must run on
                // the UI thread.
                CacheManager.CustomMessageBox.Show(this, m_strProbabilitiesvalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // When the probability check fails, the price reported is 0, returned after the
                // message box closes.
                amvalue = 0;
            }
            return amvalue;

        }





        /// <summary>
        /// This function is to calculate option value as output when user clicks on computation by passing Current price,Strike price,
        ///Interest rate, Volatility ,named wise increments,exercise time,divident yield,
        /// Put Type to Amput values
        /// </summary>
        /// <returns></returns>
        public double Amput(double curprice, double strprice, double volatil, double divident, double inrrate, double timexp, int Non)
        {
            // The put tree uses the same step size, factors and probability test as Amcall. These
            // lines are duplicated, so a change to u, d or q has to be made in both methods.
            int Nodes;
            double delta_t, mhu, expo;
            double u, d, q, p, amvalue;
            double[] s = new double[25];
            double[] f = new double[25];
            int tod;
            delta_t = timexp / (Non - 1);
            expo = Math.Exp((inrrate - divident) * delta_t);
            mhu = ((expo * expo) * (Math.Exp((volatil * volatil) * delta_t) - 1));
            u = (expo * expo + mhu + 1 + Math.Sqrt((expo * expo + mhu + 1) * (expo * expo + mhu + 1) - (4 * expo * expo))) / (2 * expo);
            d = 1 / u;
            q = (expo - d) / (u - d);
            p = 1 - q;
            if (p > 0 && q > 0)
            {
                Nodes = Non;
                // Put tree. It has the same structure, ordering and size limits as Amcall, and
                // only the payoff is strike - s.
                s[0] = (curprice) * Math.Pow(d, Nodes - 1);
                // The terminal put payoff is max(strike - s, 0).
                if (s[0] <= strprice)
                {
                    f[0] = strprice - s[0];
                }

                else
                {
                    f[0] = 0;
                }

                for (int i = 1; i <= Nodes - 1; i++)
                {
                    s[i] = s[i - 1] * (u / d);

                    if (s[i] <= strprice)
                    {
                        f[i] = strprice - s[i];
                    }
                    else
                    {
                        f[i] = 0;
                    }

                }




                // The backward pass is the Amcall one, and only the exercise payoff differs.
                for (int j = Non; j >= 1; j--)
                {
                    for (tod = 0; tod < j - 1; tod++)
                    {

                        s[tod] = s[tod] * (u);
                        f[tod] = (p * f[tod] + q * f[tod + 1]) * (Math.Exp(-inrrate * delta_t));
                        // Early-exercise check for the put: the node keeps the larger of its
                        // continuation value and strike - s.
                        if (f[tod] < (strprice - s[tod]))
                        {
                            f[tod] = strprice - s[tod];
                        }
                    }
                }
                // f[0] is the root value after the backward pass, and the handler rounds it to 5
                // places.
                amvalue = f[0];
            }
            else
            {

                // Uses the same fallback text and message as Amcall, shared through
                // m_strProbabilitiesvalid.
                if (m_strProbabilitiesvalid == null)
                {
                    m_strProbabilitiesvalid = "Negative Probabilities, Increase Volatility";
                }

                CacheManager.CustomMessageBox.Show(this, m_strProbabilitiesvalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                amvalue = 0;
                amvalue = 0;
            }
            return amvalue;
        }




        /// <summary>
        /// This function is  used for calculating Prbabilities of values to null 
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>

        private double ND(double num)
        {
            // The density is symmetric, so ND(-x) equals ND(x). For x = 1 it is about 0.24197.
            double calc = 0;
            double originalValue = 0.0;
            try
            {
                // Standard normal density. For example, ND(0) = 1 / sqrt(2 * pi), about 0.39894.
                calc = (1 / Math.Sqrt(2 * 3.14159265358979)) * Math.Exp(-(num * num) / 2);
                originalValue = calc;
            }
            catch (Exception)
            {

            }
            return originalValue;

        }





        /// <summary>
        /// This function is used for calculating standard distribution values on normal distribution values 
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private static double CND(double num)
        {
            // Stays 0 only if the try throws, because every normal path returns from inside the
            // try.
            double originalValue = 0.0;
            try
            {
                // Uses the symmetry N(-x) = 1 - N(x), so the polynomial below only ever sees
                // non-negative arguments. The recursion is at most one level deep.
                if (num < 0)
                {
                    // Example: CND(-1) is 1 - CND(1), about 1 - 0.8414 = 0.1586.
                    originalValue = 1 - CND(-num);
                    return originalValue;
                }
                else if (num == 0)
                {
                    // Returns exactly 0.5 at zero instead of relying on the approximation.
                    originalValue = 0.5;
                    return originalValue;
                }
                // For num >= 0, x lies in (0, 1], which keeps the polynomial terms bounded.
                var x = 1 / (1 + 0.2316419 * num);
                var x1 = x * (a3 + x * (a4 + x * a5));
                // Evaluates x * (a1 + x * (a2 + x * (a3 + x * (a4 + x * a5)))) in nested form,
                // using the coefficients declared at the top of the class.
                var x2 = x * (a1 + x * (a2 + x1));
                // The result is 1 minus exp(-x^2/2) / sqrt(6.283) times the polynomial. For num 1,
                // x is about 0.8119, the polynomial about 0.6556 and the subtracted term about
                // 0.1586, so CND(1) is about 0.8414.
                originalValue = 1 - Math.Exp(-num * num / 2) / Math.Sqrt(6.283) * x2;
                return originalValue;
            }
            catch (Exception)
            {

            }
            return originalValue;
        }


        /// <summary>
        /// This function is used for checking Validations in Option Calculator
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckValidations()
        {
            // Stays false until every check passes, so each early return and the catch report
            // failure.
            bool returnvalue = false;
            try
            {
                // A null EditValue throws on ToString. The catch then logs it and the method
                // returns false, without showing a message.
                if (LookUpOptType.EditValue.ToString() == "")
                {
                    if (m_strchooseOptiontype == null)
                    {
                        m_strchooseOptiontype = "Choose Any Option Type";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strchooseOptiontype, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LookUpOptType.Focus();
                    return returnvalue;
                }
                else if (edtCurrentPrice.Text == null || currentprice <= 0)
                {
                    if (m_strcurrentpricevalid == null)
                    {
                        m_strcurrentpricevalid = "Enter a Value greater than 0 for Current Price";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strcurrentpricevalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the box means the next Compute parses an empty text to 0 and fails
                    // here again until the user types a value.
                    edtCurrentPrice.Text = "";
                    edtCurrentPrice.Focus();
                    return returnvalue;
                }

                else if (edtStrikePrice.Text == null || strikePrice <= 0)
                {
                    if (m_strstrikepricevalid == null)
                    {
                        m_strstrikepricevalid = "Enter a Value greater than 0 for Strike Price";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strstrikepricevalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtStrikePrice.Text = "";
                    edtStrikePrice.Focus();
                    return returnvalue;
                }
                else if (edtIntRate.Text == null || IntRate <= 0 || IntRate > 100)
                {
                    if (m_interestratevalid == null)
                    {
                        m_interestratevalid = "Enter Value between 1 to 100 for Interest Rate";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_interestratevalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtIntRate.Text = "";
                    edtIntRate.Focus();
                    return returnvalue;
                }
                else if (edtDividentYield.Text == null || dividend <= 0 || dividend > 100)
                {
                    if (m_strdividendyieldvalid == null)
                    {
                        m_strdividendyieldvalid = "Enter Value between 1 to 100 for Dividend Yield";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strdividendyieldvalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtDividentYield.Text = "";
                    edtDividentYield.Focus();
                    return returnvalue;
                }
                else if (edtVolatility.Text == null || Volatility <= 0 || Volatility > 100)
                {
                    if (m_strvolatilityvalid == null)
                    {
                        m_strvolatilityvalid = "Enter Value between 1 to 100 for Volatility";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strvolatilityvalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtVolatility.Text = "";
                    edtVolatility.Focus();
                    return returnvalue;
                }
                else if (LookUpExerciseType.EditValue == null)
                {
                    if (m_strExerciseType == null)
                    {
                        m_strExerciseType = "Choose Any Exercise Type";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strExerciseType, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LookUpExerciseType.Focus();
                    return returnvalue;
                }


                // The dates the editors hold, whatever pattern they show them in.
                DateTime exerciseDate = dtExercise.DateTime.Date;
                DateTime valuationDate = dtValuation.DateTime.Date;

                TimeSpan timeToExercise = exerciseDate.Subtract(valuationDate);
                // Both dates are at midnight, so TotalDays is a whole number. A 30-day gap gives
                // 30.
                double NoofDays = System.Convert.ToDouble(timeToExercise.TotalDays.ToString());

                // Exercise must be strictly after valuation. A zero-day span would make the time
                // terms below zero and give NaN or infinite Greeks.
                if (NoofDays <= 0)
                {
                    if (m_strexercisedatevalid == null)
                    {
                        m_strexercisedatevalid = "Exercise Date must be Greater than Valuation date";
                    }

                    CacheManager.CustomMessageBox.Show(this, m_strexercisedatevalid, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtValuation.Focus();
                    return returnvalue;
                }
                // Reached only when the option type, the five numbers, the exercise type and the
                // date order all pass.
                returnvalue = true;
            }
            catch (Exception ex)
            {
                // Every unexpected failure is logged and reported as "not valid". The user sees no
                // message in that case.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return returnvalue;
        }


        private void cmdClear_Click(object sender, System.EventArgs e)
        {


        }

        #region EVENT HANDLERS

        /// <summary>
        /// This function is used for loading OptionCalculator user control
        /// </summary>



        private void OptionCalc_Load(object sender, System.EventArgs e)
        {
            // Form defaults are spot 120, strike 100, rate 10%, volatility 5% and yield 5%.
            // Exercise is set to now and valuation to a fixed earlier date, so the day count is
            // positive.
            dtExercise.EditValue = DateTime.Now;
            dtValuation.EditValue = "01/06/2005";
            // The exercise type row is hidden and preset to "American", so Compute takes the
            // binomial-tree branch unless code changes the value.
            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            LookUpExerciseType.EditValue = "American";
            // Both lookup values use the exact strings from the constructor lists, which the
            // Compute handler compares against.
            LookUpOptType.EditValue = "Call";
            // Inputs are entered as text. The Compute handler parses them and treats the last
            // three as percentages.
            this.edtCurrentPrice.Text = "120";
            this.edtStrikePrice.Text = "100";
            this.edtIntRate.Text = "10";
            this.edtVolatility.Text = "5";
            this.edtDividentYield.Text = "5";
        }
        #endregion

        #region NOTATION AND SCALE

        /// <summary>
        /// Returns the double's text in plain positional form. Values that ToString prints without
        /// an exponent are returned unchanged, and values like 1.5E-05 are expanded.
        /// </summary>
        private static string ToLongString(double input)
        {
            // The upper-case copy lets the check below find the exponent marker whatever its case.
            string str = input.ToString().ToUpper();

            // if string representation was collapsed from scientific notation, just return it:
            if (!str.Contains("E"))
                return str;

            bool negativeNumber = false;

            if (str[0] == '-')
            {
                // The sign is removed before splitting and put back at the end, so the digit
                // arithmetic sees only non-negative numbers.
                str = str.Remove(0, 1);
                negativeNumber = true;
            }

            // Uses the current culture's separator because double.ToString above also formats with
            // the current culture. Only the first character of the separator is used.
            string sep = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            char decSeparator = sep.ToCharArray()[0];


            // exponentParts[0] is the mantissa and exponentParts[1] the signed exponent text, for
            // example "1.5" and "-05".
            string[] exponentParts = str.Split('E');
            string[] decimalParts = exponentParts[0].Split(decSeparator);

            // fix missing decimal point:
            if (decimalParts.Length == 1)
                decimalParts = new string[] { exponentParts[0], "0" };

            // int.Parse accepts the leading sign, so "+15" gives 15 and "-05" gives -5.
            int exponentValue = int.Parse(exponentParts[1]);

            // The mantissa digits are joined without the separator, so "1.2345" gives "12345".
            string newNumber = decimalParts[0] + decimalParts[1];

            string result;
            // For a positive exponent, the code appends as many zeros as the exponent minus the
            // number of fraction digits. Example: "1.2345E+15" gives "12345" plus 11 zeros, a
            // 16-digit integer.
            if (exponentValue > 0)
                result = newNumber + GetZeros(exponentValue - decimalParts[1].Length);
            else // negative exponent
            {
                // Negative exponent: shift the digits right behind "0." and the required zeros.
                // Example: "1.5E-05" gives exponent -5 and digits "15", so GetZeros(-5 + 1) adds 4
                // zeros and the result is "0.000015".
                result = "0" + decSeparator + GetZeros(exponentValue + decimalParts[0].Length) + newNumber;


                // Removes the "0" padded in when the mantissa had no decimal part. Example:
                // "1E-05" first builds "0.000010", which becomes "0.00001".
                result = result.TrimEnd('0');
            }

            if (negativeNumber)
                result = "-" + result;

            return result;
        }

        /// <summary>
        /// Builds a run of "0" characters. A negative count is used as its absolute value, and zero
        /// gives an empty string.
        /// </summary>
        private static string GetZeros(int zeroCount)
        {
            if (zeroCount < 0)
                zeroCount = Math.Abs(zeroCount);

            // Appends one character per count, so a count of 5 gives "00000".
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < zeroCount; i++) sb.Append("0");
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// The control has no grid, so the grid-layout hooks do nothing and the context-menu flag
        /// is false.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// Returns a fixed identifier string, the same for every instance.
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                return "OPTIONCALCULATOR";
            }
        }

        /// <summary>
        /// No symbol is tied to this widget, so an empty string is returned.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        #endregion

        /// <summary>
        /// Wired to the Compute button in InitializeComponent. The whole handler sits in a try with
        /// an empty catch, so a throw partway leaves the earlier boxes updated and the later ones
        /// unchanged, with no message.
        /// </summary>
        private void cmdCompute_Click_1(object sender, EventArgs e)
        {
            try
            {
                // isCall starts false and is set only by the option-type branches below.
                bool isCall = false;
                int t;
                // r, y and f are the rate, yield and volatility as fractions, and d becomes the
                // time in years.
                double r, y, f, d;
                double timevalue;
                string deltaText, gammaText, vegaText, optionPriceText,timeValueText, thetaText, rhoText;
                // Parsing happens before CheckValidations on purpose, because validation checks
                // these fields rather than the text. Text that fails to parse leaves 0, which then
                // fails the "greater than 0" checks.
                double.TryParse(edtCurrentPrice.Text, out currentprice);
                double.TryParse(edtStrikePrice.Text, out strikePrice);
                double.TryParse(edtIntRate.Text, out IntRate);
                double.TryParse(edtDividentYield.Text, out dividend);
                double.TryParse(edtVolatility.Text, out Volatility);

                // Rates are entered as percentages and converted to fractions. For example, 10
                // becomes 0.1 and 5 becomes 0.05.
                r = IntRate / 100;
                y = dividend / 100;
                f = Volatility / 100;
                // Number of terminal nodes for the American tree. It must stay between 2 and 25 to
                // fit Amcall and Amput.
                t = 20;
                if (CheckValidations() == true)
                {
                    // The day count is worked out again here, the same way as in CheckValidations,
                    // and kept in timeexpire, which the time-to-expiry box shows in days.
                    DateTime exerciseDate = dtExercise.DateTime.Date;
                    DateTime valuationDate = dtValuation.DateTime.Date;
                    TimeSpan timeToExercise = exerciseDate.Subtract(valuationDate);
                    timeexpire = System.Convert.ToDouble(timeToExercise.TotalDays.ToString());
                    // Days to years on a 365-day basis. For example, 365 days gives 1.0 and 182
                    // days gives about 0.4986.
                    d = timeexpire / 365;

                    // These comparisons use the literal strings put into the lookup lists in the
                    // constructor and set in OptionCalc_Load. Changing one set without the other
                    // means no branch runs.
                    if (LookUpExerciseType.EditValue.ToString() == "European")
                    {
                        // The Call and Put tests are separate ifs. If the value matches neither,
                        // isCall stays false, the intrinsic box keeps its old text, and the
                        // functions below run as for a put.
                        if (LookUpOptType.EditValue.ToString() == "Call")
                        {
                            isCall = true;
                            if (currentprice > strikePrice)
                            {
                                // Call intrinsic value is max(S - K, 0), rounded to 5 places. S
                                // 120 and K 100 give 20.
                                edtInstrinsicValue.Text = Math.Round(currentprice - strikePrice, 5).ToString();
                            }
                            else if (currentprice <= strikePrice)
                            {
                                edtInstrinsicValue.Text = "0";
                            }
                        }

                        if (LookUpOptType.EditValue.ToString() == "Put")
                        {
                            isCall = false;
                            if (strikePrice > currentprice)
                            {
                                // Put intrinsic value is rounded to 4 places, while the call one
                                // above uses 5. S 90 and K 100 give 10.
                                edtInstrinsicValue.Text = Math.Round((strikePrice - currentprice), 4).ToString();
                            }
                            else if (strikePrice <= currentprice)
                            {
                                edtInstrinsicValue.Text = "0";
                            }
                        }
                        // Every Greek gets the time in years (d) and fractional rates, in the
                        // order rate, yield, volatility.
                        delta = Delta(isCall, currentprice, strikePrice, d, r, y, f);
                        gamma = Gamma(isCall, currentprice, strikePrice, d, r, y, f);
                        vega = Vega(isCall, currentprice, strikePrice, d, r, y, f);
                        theta = Theta(isCall, currentprice, strikePrice, d, r, y, f);
                        // Rho is the only Greek rounded here, because Rho itself does not round.
                        rho = Math.Round(Rho(isCall, currentprice, strikePrice, d, r, y, f), 5);
                        blocksholes = BlackScholes(isCall, currentprice, strikePrice, d, r, y, f);
                        optionPriceText = ToLongString(blocksholes);
                        deltaText = ToLongString(delta);
                        gammaText = ToLongString(gamma);
                        vegaText = ToLongString(vega);
                        thetaText = ToLongString(theta);
                        rhoText = ToLongString(rho);

                        // edtTimeToExpire shows days, not the years passed to the functions, so
                        // 365 days shows 365.
                        edtTimeToExpire.Text = timeexpire.ToString();
                        edtOptionPrice.Text =optionPriceText;
                        edtDelta.Text =deltaText;
                        edtGamma.Text =gammaText;
                        edtVeha.Text =vegaText;
                        edtTheta.Text =thetaText;
                        edtRho.Text =rhoText;

                        // Time value is derived from the text shown in the boxes, not from the
                        // doubles. This is why the price is first expanded by ToLongString, so
                        // TryParse reads a plain number. Example: option price 21.5 and intrinsic
                        // 20 give a time value of 1.5.
                        double.TryParse(edtInstrinsicValue.Text, out Instrinsicvalue);
                        double.TryParse(edtOptionPrice.Text, out optionprice);

                        // Rounded to 5 places before display. For example, 23.66381 - 20 gives
                        // 3.66381.
                        edtTimeValue.Text = Math.Round(optionprice - Instrinsicvalue, 5).ToString();
                        double.TryParse(edtTimeValue.Text, out timevalue);

                        // The difference is parsed back and passed through ToLongString, so a tiny
                        // time value shows without exponent notation.
                        timeValueText = ToLongString(timevalue);
                         edtTimeValue.Text =timeValueText;
                    }

                    else if (LookUpExerciseType.EditValue.ToString() == "American")
                    {
                        // The tree functions take volatility, yield, rate, time and node count in
                        // that order, unlike the closed-form functions.
                        if (LookUpOptType.EditValue.ToString() == "Call")
                        {
                            // Only the price comes from the binomial tree. The Greeks below use
                            // the same closed-form functions as the European branch.
                            amcall = Math.Round(Amcall(currentprice, strikePrice, f, y, r, d, t), 5);
                            // Unlike the European branch, the tree price is written with plain
                            // ToString rather than ToLongString.
                            edtOptionPrice.Text = amcall.ToString();                          

                        }

                        if (LookUpOptType.EditValue.ToString() == "Put")
                        {
                            amput = Math.Round(Amput(currentprice, strikePrice, f, y, r, d, t), 5);
                            edtOptionPrice.Text = amput.ToString();


                        }

                        // The option type is tested again after pricing to set isCall and the
                        // intrinsic value. If neither string matches, the same outcome as in the
                        // European branch follows.
                        if (LookUpOptType.EditValue.ToString() == "Call")
                        {
                            isCall = true;
                            if (currentprice > strikePrice)
                            {
                                edtInstrinsicValue.Text = Math.Round(currentprice - strikePrice, 5).ToString();
                            }
                            else if (currentprice <= strikePrice)
                            {
                                edtInstrinsicValue.Text = "0";
                            }
                        }

                        if (LookUpOptType.EditValue.ToString() == "Put")
                        {
                            isCall = false;
                            if (strikePrice > currentprice)
                            {

                                edtInstrinsicValue.Text = Math.Round(strikePrice - currentprice, 4).ToString();
                            }
                            else if (strikePrice <= currentprice)
                            {
                                edtInstrinsicValue.Text = "0";
                            }

                        }
                        delta = Delta(isCall, currentprice, strikePrice, d, r, y, f);
                        gamma = Gamma(isCall, currentprice, strikePrice, d, r, y, f);
                        vega = Vega(isCall, currentprice, strikePrice, d, r, y, f);
                        theta = Theta(isCall, currentprice, strikePrice, d, r, y, f);
                        rho = Math.Round(Rho(isCall, currentprice, strikePrice, d, r, y, f), 5);
                        deltaText = ToLongString(delta);
                        gammaText = ToLongString(gamma);
                        vegaText = ToLongString(vega);
                        thetaText = ToLongString(theta);
                        rhoText = ToLongString(rho);
                        edtTimeToExpire.Text = timeexpire.ToString();
                        edtDelta.Text =deltaText;
                        edtGamma.Text = gammaText;
                        edtVeha.Text =vegaText;
                        edtTheta.Text =thetaText;
                        edtRho.Text = rhoText;
                        // Here the time value is the tree price minus the intrinsic value, both
                        // read back from the boxes as text.
                        double.TryParse(edtInstrinsicValue.Text, out Instrinsicvalue);
                        double.TryParse(edtOptionPrice.Text, out optionprice);
                        edtTimeValue.Text = Math.Round(optionprice - Instrinsicvalue, 5).ToString();
                        double.TryParse(edtTimeValue.Text, out timevalue);
                        timeValueText = ToLongString(timevalue);
                        edtTimeValue.Text=timeValueText;
                    }
                }
            }

            catch (Exception)
            {


            }
        }

        private void cmdClear_Click_1(object sender, EventArgs e)
        {
            // Clears inputs and outputs only. Dates, lookups and the parsed fields keep their
            // values until the next Compute parses them again.
            edtCurrentPrice.Text = "";
            edtStrikePrice.Text = "";
            edtIntRate.Text = "";
            edtVolatility.Text = "";
            edtDividentYield.Text = "";
            // The output boxes are emptied too, which replaces any captions set by the
            // constructor.
            edtDelta.Text = "";
            edtGamma.Text = "";
            edtInstrinsicValue.Text = "";
            edtOptionPrice.Text = "";
            edtRho.Text = "";
            edtTheta.Text = "";
            edtTimeToExpire.Text = "";
            edtTimeValue.Text = "";
            edtVeha.Text = "";


        }




        /// <summary>
        /// These reset and layout members have empty bodies or return an empty string, so no state
        /// is saved or restored.
        /// </summary>
        public void ResetData()
        {
        }

        public void InitializeControl()
        {
        }



        /// <summary>
        /// Both Save overloads return an empty string, and both Load overloads ignore their
        /// arguments.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        private string _uiMode;
        
        /// <summary>
        /// Stores and returns the value with no checks.
        /// </summary>
        public string UIMode
        {
            get
            {
                return this._uiMode;
            }
            set
            {
                this._uiMode = value;    
            }
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _syncLink;

        /// <summary>
        /// SyncLink is likewise a plain stored value with no checks.
        /// </summary>
        public string SyncLink { get { return this._syncLink; } set { this._syncLink = value; } }
        /// <summary>
        /// Fills the inputs from a strategy result. Any other object, or null, is ignored.
        /// </summary>
        public void StrategyFinderDataToBind(object data)
        {
            if (data != null && data is StrategyFinderResponseSpreadout)
            {
                StrategyFinderResponseSpreadout strategyResponseObj = data as StrategyFinderResponseSpreadout;
                if (strategyResponseObj != null)
                {
                    // The Compute handler compares this value with "Call" and "Put", so it has to
                    // hold one of those strings for the intrinsic value to be set.
                    LookUpOptType.EditValue = strategyResponseObj.Class;
                    // The premium goes into the current price editor through EditValue, while
                    // Compute reads that editor's Text.
                    edtCurrentPrice.EditValue = strategyResponseObj.Premium;
                    // The strike is written both as text and as EditValue, so both views of the
                    // editor hold it.
                    edtStrikePrice.Text = strategyResponseObj.StrikePrice.ToString();
                    edtStrikePrice.EditValue = strategyResponseObj.StrikePrice;
                    // Rate, volatility and yield are set to 0, which CheckValidations rejects, so
                    // the user must enter them before Compute produces output.
                    edtIntRate.Text = "0";
                    edtVolatility.Text = "0";
                    edtDividentYield.Text = "0";
                }
            }
        }

        /// <summary class="CMSIgnoreDoc">
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Shared child cleanup runs before the designer components are disposed, and
            // base.Dispose runs last.
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.edtDividentYield = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtIntRate = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtVolatility = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.lblGreek = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblBasic = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.edtRho = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtVeha = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtTheta = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtGamma = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtDelta = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtInstrinsicValue = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtOptionPrice = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtTimeToExpire = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtTimeValue = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.dtValuation = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.LookUpExerciseType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.dtExercise = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.edtStrikePrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmdClear = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdCompute = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.edtCurrentPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.LookUpOptType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.lblOutput = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblInput = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDividentYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIntRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVolatility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVeha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTheta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDelta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInstrinsicValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOptionPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeToExpire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValuation.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValuation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpExerciseType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExercise.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExercise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStrikePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpOptType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem13.Location = new System.Drawing.Point(213, 130);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(83, 20);
            this.emptySpaceItem13.Text = "emptySpaceItem13";
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.edtDividentYield);
            this.txLayoutControl1.Controls.Add(this.edtIntRate);
            this.txLayoutControl1.Controls.Add(this.edtVolatility);
            this.txLayoutControl1.Controls.Add(this.lblGreek);
            this.txLayoutControl1.Controls.Add(this.lblBasic);
            this.txLayoutControl1.Controls.Add(this.edtRho);
            this.txLayoutControl1.Controls.Add(this.edtVeha);
            this.txLayoutControl1.Controls.Add(this.edtTheta);
            this.txLayoutControl1.Controls.Add(this.edtGamma);
            this.txLayoutControl1.Controls.Add(this.edtDelta);
            this.txLayoutControl1.Controls.Add(this.edtInstrinsicValue);
            this.txLayoutControl1.Controls.Add(this.edtOptionPrice);
            this.txLayoutControl1.Controls.Add(this.edtTimeToExpire);
            this.txLayoutControl1.Controls.Add(this.edtTimeValue);
            this.txLayoutControl1.Controls.Add(this.dtValuation);
            this.txLayoutControl1.Controls.Add(this.LookUpExerciseType);
            this.txLayoutControl1.Controls.Add(this.dtExercise);
            this.txLayoutControl1.Controls.Add(this.edtStrikePrice);
            this.txLayoutControl1.Controls.Add(this.cmdClear);
            this.txLayoutControl1.Controls.Add(this.cmdCompute);
            this.txLayoutControl1.Controls.Add(this.edtCurrentPrice);
            this.txLayoutControl1.Controls.Add(this.LookUpOptType);
            this.txLayoutControl1.Controls.Add(this.lblOutput);
            this.txLayoutControl1.Controls.Add(this.lblInput);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(432, 310);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // edtDividentYield
            // 
            this.edtDividentYield.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtDividentYield.EnableAutoFocus = true;
            this.edtDividentYield.Location = new System.Drawing.Point(124, 221);
            this.edtDividentYield.Name = "edtDividentYield";
            this.edtDividentYield.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtDividentYield.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtDividentYield.Properties.MaxLength = 6;
            this.edtDividentYield.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtDividentYield.Size = new System.Drawing.Size(76, 20);
            this.edtDividentYield.StyleController = this.txLayoutControl1;
            this.edtDividentYield.TabIndex = 7;
            // 
            // edtIntRate
            // 
            this.edtIntRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtIntRate.EnableAutoFocus = true;
            this.edtIntRate.Location = new System.Drawing.Point(124, 197);
            this.edtIntRate.Name = "edtIntRate";
            this.edtIntRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtIntRate.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtIntRate.Properties.MaxLength = 6;
            this.edtIntRate.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtIntRate.Size = new System.Drawing.Size(76, 20);
            this.edtIntRate.StyleController = this.txLayoutControl1;
            this.edtIntRate.TabIndex = 6;
            // 
            // edtVolatility
            // 
            this.edtVolatility.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtVolatility.EnableAutoFocus = true;
            this.edtVolatility.Location = new System.Drawing.Point(124, 173);
            this.edtVolatility.Name = "edtVolatility";
            this.edtVolatility.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtVolatility.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtVolatility.Properties.MaxLength = 6;
            this.edtVolatility.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtVolatility.Size = new System.Drawing.Size(76, 20);
            this.edtVolatility.StyleController = this.txLayoutControl1;
            this.edtVolatility.TabIndex = 5;
            // 
            // lblGreek
            // 
            this.lblGreek.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreek.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblGreek.Location = new System.Drawing.Point(347, 132);
            this.lblGreek.Name = "lblGreek";
            this.lblGreek.Size = new System.Drawing.Size(67, 13);
            this.lblGreek.StyleController = this.txLayoutControl1;
            this.lblGreek.TabIndex = 76;
            this.lblGreek.Text = "Greek";
            // 
            // lblBasic
            // 
            this.lblBasic.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblBasic.Location = new System.Drawing.Point(348, 19);
            this.lblBasic.Name = "lblBasic";
            this.lblBasic.Size = new System.Drawing.Size(66, 13);
            this.lblBasic.StyleController = this.txLayoutControl1;
            this.lblBasic.TabIndex = 75;
            this.lblBasic.Text = "Basic";
            // 
            // edtRho
            // 
            this.edtRho.EnableAutoFocus = true;
            this.edtRho.Location = new System.Drawing.Point(338, 245);
            this.edtRho.Name = "edtRho";
            this.edtRho.Properties.Appearance.Options.UseTextOptions = true;
            this.edtRho.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtRho.Properties.ReadOnly = true;
            this.edtRho.Size = new System.Drawing.Size(76, 20);
            this.edtRho.StyleController = this.txLayoutControl1;
            this.edtRho.TabIndex = 74;
            this.edtRho.TabStop = false;
            // 
            // edtVeha
            // 
            this.edtVeha.EnableAutoFocus = true;
            this.edtVeha.Location = new System.Drawing.Point(338, 221);
            this.edtVeha.Name = "edtVeha";
            this.edtVeha.Properties.Appearance.Options.UseTextOptions = true;
            this.edtVeha.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtVeha.Properties.ReadOnly = true;
            this.edtVeha.Size = new System.Drawing.Size(76, 20);
            this.edtVeha.StyleController = this.txLayoutControl1;
            this.edtVeha.TabIndex = 73;
            this.edtVeha.TabStop = false;
            // 
            // edtTheta
            // 
            this.edtTheta.EnableAutoFocus = true;
            this.edtTheta.Location = new System.Drawing.Point(338, 197);
            this.edtTheta.Name = "edtTheta";
            this.edtTheta.Properties.Appearance.Options.UseTextOptions = true;
            this.edtTheta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtTheta.Properties.ReadOnly = true;
            this.edtTheta.Size = new System.Drawing.Size(76, 20);
            this.edtTheta.StyleController = this.txLayoutControl1;
            this.edtTheta.TabIndex = 72;
            this.edtTheta.TabStop = false;
            // 
            // edtGamma
            // 
            this.edtGamma.EnableAutoFocus = true;
            this.edtGamma.Location = new System.Drawing.Point(338, 173);
            this.edtGamma.Name = "edtGamma";
            this.edtGamma.Properties.Appearance.Options.UseTextOptions = true;
            this.edtGamma.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtGamma.Properties.ReadOnly = true;
            this.edtGamma.Size = new System.Drawing.Size(76, 20);
            this.edtGamma.StyleController = this.txLayoutControl1;
            this.edtGamma.TabIndex = 71;
            this.edtGamma.TabStop = false;
            // 
            // edtDelta
            // 
            this.edtDelta.EnableAutoFocus = true;
            this.edtDelta.Location = new System.Drawing.Point(338, 149);
            this.edtDelta.Name = "edtDelta";
            this.edtDelta.Properties.Appearance.Options.UseTextOptions = true;
            this.edtDelta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtDelta.Properties.ReadOnly = true;
            this.edtDelta.Size = new System.Drawing.Size(76, 20);
            this.edtDelta.StyleController = this.txLayoutControl1;
            this.edtDelta.TabIndex = 70;
            this.edtDelta.TabStop = false;
            // 
            // edtInstrinsicValue
            // 
            this.edtInstrinsicValue.EnableAutoFocus = true;
            this.edtInstrinsicValue.Location = new System.Drawing.Point(338, 84);
            this.edtInstrinsicValue.Name = "edtInstrinsicValue";
            this.edtInstrinsicValue.Properties.Appearance.Options.UseTextOptions = true;
            this.edtInstrinsicValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtInstrinsicValue.Properties.ReadOnly = true;
            this.edtInstrinsicValue.Size = new System.Drawing.Size(76, 20);
            this.edtInstrinsicValue.StyleController = this.txLayoutControl1;
            this.edtInstrinsicValue.TabIndex = 68;
            this.edtInstrinsicValue.TabStop = false;
            // 
            // edtOptionPrice
            // 
            this.edtOptionPrice.EnableAutoFocus = true;
            this.edtOptionPrice.Location = new System.Drawing.Point(338, 60);
            this.edtOptionPrice.Name = "edtOptionPrice";
            this.edtOptionPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.edtOptionPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtOptionPrice.Properties.ReadOnly = true;
            this.edtOptionPrice.Size = new System.Drawing.Size(76, 20);
            this.edtOptionPrice.StyleController = this.txLayoutControl1;
            this.edtOptionPrice.TabIndex = 67;
            this.edtOptionPrice.TabStop = false;
            // 
            // edtTimeToExpire
            // 
            this.edtTimeToExpire.EnableAutoFocus = true;
            this.edtTimeToExpire.Location = new System.Drawing.Point(338, 36);
            this.edtTimeToExpire.Name = "edtTimeToExpire";
            this.edtTimeToExpire.Properties.Appearance.Options.UseTextOptions = true;
            this.edtTimeToExpire.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtTimeToExpire.Properties.ReadOnly = true;
            this.edtTimeToExpire.Size = new System.Drawing.Size(76, 20);
            this.edtTimeToExpire.StyleController = this.txLayoutControl1;
            this.edtTimeToExpire.TabIndex = 66;
            this.edtTimeToExpire.TabStop = false;
            // 
            // edtTimeValue
            // 
            this.edtTimeValue.EnableAutoFocus = true;
            this.edtTimeValue.Location = new System.Drawing.Point(338, 108);
            this.edtTimeValue.Name = "edtTimeValue";
            this.edtTimeValue.Properties.Appearance.Options.UseTextOptions = true;
            this.edtTimeValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edtTimeValue.Properties.ReadOnly = true;
            this.edtTimeValue.Size = new System.Drawing.Size(76, 20);
            this.edtTimeValue.StyleController = this.txLayoutControl1;
            this.edtTimeValue.TabIndex = 69;
            this.edtTimeValue.TabStop = false;
            // 
            // dtValuation
            // 
            this.dtValuation.EditValue = null;
            this.dtValuation.EnableAutoFocus = true;
            this.dtValuation.Location = new System.Drawing.Point(124, 149);
            this.dtValuation.Name = "dtValuation";
            this.dtValuation.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValuation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValuation.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValuation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValuation.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValuation.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValuation.Size = new System.Drawing.Size(76, 20);
            this.dtValuation.StyleController = this.txLayoutControl1;
            this.dtValuation.TabIndex = 4;
            // 
            // LookUpExerciseType
            // 
            this.LookUpExerciseType.AllowNew = false;
            this.LookUpExerciseType.EnableAutoFocus = true;
            this.LookUpExerciseType.Location = new System.Drawing.Point(124, 295);
            this.LookUpExerciseType.Name = "LookUpExerciseType";
            this.LookUpExerciseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpExerciseType.Properties.NullText = "";
            this.LookUpExerciseType.Size = new System.Drawing.Size(290, 20);
            this.LookUpExerciseType.StyleController = this.txLayoutControl1;
            this.LookUpExerciseType.TabIndex = 8;
            // 
            // dtExercise
            // 
            this.dtExercise.EditValue = null;
            this.dtExercise.EnableAutoFocus = true;
            this.dtExercise.Location = new System.Drawing.Point(124, 36);
            this.dtExercise.Name = "dtExercise";
            this.dtExercise.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtExercise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtExercise.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtExercise.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtExercise.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtExercise.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtExercise.Size = new System.Drawing.Size(78, 20);
            this.dtExercise.StyleController = this.txLayoutControl1;
            this.dtExercise.TabIndex = 0;
            // 
            // edtStrikePrice
            // 
            this.edtStrikePrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtStrikePrice.EnableAutoFocus = true;
            this.edtStrikePrice.Location = new System.Drawing.Point(124, 108);
            this.edtStrikePrice.Name = "edtStrikePrice";
            this.edtStrikePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStrikePrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtStrikePrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtStrikePrice.Size = new System.Drawing.Size(78, 20);
            this.edtStrikePrice.StyleController = this.txLayoutControl1;
            this.edtStrikePrice.TabIndex = 3;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(216, 269);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(91, 22);
            this.cmdClear.StyleController = this.txLayoutControl1;
            this.cmdClear.TabIndex = 11;
            this.cmdClear.Text = "Clear";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click_1);
            // 
            // cmdCompute
            // 
            this.cmdCompute.Location = new System.Drawing.Point(113, 269);
            this.cmdCompute.Name = "cmdCompute";
            this.cmdCompute.Size = new System.Drawing.Size(87, 22);
            this.cmdCompute.StyleController = this.txLayoutControl1;
            this.cmdCompute.TabIndex = 9;
            this.cmdCompute.Text = "Compute";
            this.cmdCompute.Click += new System.EventHandler(this.cmdCompute_Click_1);
            // 
            // edtCurrentPrice
            // 
            this.edtCurrentPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCurrentPrice.EnableAutoFocus = true;
            this.edtCurrentPrice.Location = new System.Drawing.Point(124, 84);
            this.edtCurrentPrice.Name = "edtCurrentPrice";
            this.edtCurrentPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCurrentPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCurrentPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCurrentPrice.Size = new System.Drawing.Size(78, 20);
            this.edtCurrentPrice.StyleController = this.txLayoutControl1;
            this.edtCurrentPrice.TabIndex = 2;
            // 
            // LookUpOptType
            // 
            this.LookUpOptType.AllowNew = false;
            this.LookUpOptType.EnableAutoFocus = true;
            this.LookUpOptType.Location = new System.Drawing.Point(124, 60);
            this.LookUpOptType.Name = "LookUpOptType";
            this.LookUpOptType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpOptType.Properties.NullText = "";
            this.LookUpOptType.Size = new System.Drawing.Size(78, 20);
            this.LookUpOptType.StyleController = this.txLayoutControl1;
            this.LookUpOptType.TabIndex = 1;
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblOutput.Location = new System.Drawing.Point(220, 2);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(194, 13);
            this.lblOutput.StyleController = this.txLayoutControl1;
            this.lblOutput.TabIndex = 45;
            this.lblOutput.Text = "Output";
            // 
            // lblInput
            // 
            this.lblInput.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInput.Location = new System.Drawing.Point(2, 2);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(214, 13);
            this.lblInput.StyleController = this.txLayoutControl1;
            this.lblInput.TabIndex = 44;
            this.lblInput.Text = "Input";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(234, 48);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem1,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem3,
            this.emptySpaceItem5,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.layoutControlItem11,
            this.emptySpaceItem2,
            this.layoutControlItem21,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.emptySpaceItem9,
            this.emptySpaceItem4,
            this.layoutControlItem2,
            this.layoutControlItem24,
            this.layoutControlItem7,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(416, 327);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.lblInput;
            this.layoutControlItem40.CustomizationFormText = "layoutControlItem40";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(218, 17);
            this.layoutControlItem40.Text = "layoutControlItem40";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextToControlDistance = 0;
            this.layoutControlItem40.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.lblOutput;
            this.layoutControlItem41.CustomizationFormText = "layoutControlItem41";
            this.layoutControlItem41.Location = new System.Drawing.Point(218, 0);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(198, 17);
            this.layoutControlItem41.Text = "layoutControlItem41";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextToControlDistance = 0;
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LookUpOptType;
            this.layoutControlItem1.CustomizationFormText = "Type Of Option";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem1.Tag = "";
            this.layoutControlItem1.Text = "Type Of Option";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.cmdCompute;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(111, 267);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(91, 26);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cmdClear;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(214, 267);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem23.Text = "layoutControlItem23";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 267);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(111, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(309, 267);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(107, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.edtCurrentPrice;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem3.Text = "CurrentPrice(Rs)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.edtStrikePrice;
            this.layoutControlItem4.CustomizationFormText = "StrikePrice(Rs)";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem4.Text = "StrikePrice(Rs)";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.edtTimeToExpire;
            this.layoutControlItem10.CustomizationFormText = "Time to Expiration(Days)";
            this.layoutControlItem10.Location = new System.Drawing.Point(214, 34);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem10.Text = "Time to Expiration(Days)";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.edtOptionPrice;
            this.layoutControlItem13.CustomizationFormText = "Option Price";
            this.layoutControlItem13.Location = new System.Drawing.Point(214, 58);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem13.Text = "Option Price";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.edtInstrinsicValue;
            this.layoutControlItem14.CustomizationFormText = "Instrinsic Value";
            this.layoutControlItem14.Location = new System.Drawing.Point(214, 82);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.Text = "Instrinsic Value";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.edtTimeValue;
            this.layoutControlItem15.CustomizationFormText = "Time Value";
            this.layoutControlItem15.Location = new System.Drawing.Point(214, 106);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem15.Text = "Time Value";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.edtDelta;
            this.layoutControlItem16.CustomizationFormText = "Delta";
            this.layoutControlItem16.Location = new System.Drawing.Point(214, 147);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem16.Text = "Delta";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.edtGamma;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(214, 171);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem17.Text = "Gamma";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.edtTheta;
            this.layoutControlItem18.CustomizationFormText = "Theta";
            this.layoutControlItem18.Location = new System.Drawing.Point(214, 195);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem18.Text = "Theta";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.edtVeha;
            this.layoutControlItem19.CustomizationFormText = "Vega";
            this.layoutControlItem19.Location = new System.Drawing.Point(214, 219);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem19.Text = "Vega";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.edtRho;
            this.layoutControlItem20.CustomizationFormText = "Rho";
            this.layoutControlItem20.Location = new System.Drawing.Point(214, 243);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem20.Text = "Rho";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(118, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 17);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(346, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.lblBasic;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(346, 17);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(70, 17);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 130);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(345, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.lblGreek;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(345, 130);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(71, 17);
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(202, 147);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(12, 146);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(204, 34);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(10, 96);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dtExercise;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "ExerciseDate";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.dtValuation;
            this.layoutControlItem8.CustomizationFormText = "Valuation Date";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 147);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem8.Text = "Valuation Date";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(118, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 317);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(416, 10);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 243);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(202, 24);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.LookUpExerciseType;
            this.layoutControlItem2.CustomizationFormText = "ExerciseType";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 293);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(416, 24);
            this.layoutControlItem2.Text = "ExerciseType";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(118, 13);
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.edtVolatility;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem24.Text = "Volatility(%)";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.edtIntRate;
            this.layoutControlItem7.CustomizationFormText = "Interest Rate(%)";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem7.Text = "Interest Rate(%)";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.edtDividentYield;
            this.layoutControlItem6.CustomizationFormText = "Dividend Yield(%)";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 219);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem6.Text = "Dividend Yield(%)";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(118, 13);
            // 
            // OptionCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OptionCalc";
            this.Size = new System.Drawing.Size(432, 310);
            this.Load += new System.EventHandler(this.OptionCalc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtDividentYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIntRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVolatility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVeha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTheta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDelta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInstrinsicValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOptionPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeToExpire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValuation.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValuation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpExerciseType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExercise.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExercise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStrikePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpOptType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
