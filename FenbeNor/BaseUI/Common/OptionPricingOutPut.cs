/*
 * A read-only display of option price and Greeks, with a call column and a put column side by
 * side. The constructor builds the layout, then makes each PriceTextBox found one level below this
 * control read-only and applies the active language's currency mask. CalculateOpcArgs fills all
 * twelve boxes from one OptionFormula fed the same six inputs, and ClearControls resets them to
 * zero. Both methods log and swallow exceptions, so a failure partway through leaves the boxes
 * already assigned with their new values and the rest with old ones.
 */
using System;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.ResourceManager;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Control to display Option
    /// </summary>
    public partial class OptionPricingOutPut : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionPricingOutPut"/> class.
        /// </summary>
        public OptionPricingOutPut()
        {
            // Must run first so the layout control and its editors exist before the loop below
            // walks them.
            InitializeComponent();
            
            // Skips the cache lookup and control changes when the designer hosts the control.
            if (!DesignMode)
            {
                try
                {
                    // The editors are children of txLayoutControl1, not of this control, so the
                    // scan goes exactly one level down; an editor nested any deeper would be
                    // missed and stay editable and unmasked.
                    foreach (Control itmParent in this.Controls)
                    {
                        foreach (Control control in itmParent.Controls)
                        {
                            // Only PriceTextBox children are changed; other control types are left
                            // as they are.
                            if (control is PriceTextBox)
                            {
                                (control as PriceTextBox).Properties.ReadOnly = true;
                                (control as PriceTextBox).SetMask(CacheManager.CacheManager.GetActiveLanguage().CurrencyFormat);
                            }
                        }
                    }

                    // Keeps keyboard tabbing from entering this display-only control.
                    this.TabStop = false;
                }
                catch (Exception ex)
                {
                    // A failure here, such as in the active-language lookup, is only logged; the
                    // control still shows, but editors not yet reached keep their designer
                    // settings.
                    FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                }
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Calculates option value based on the arguments.
        /// </summary>
        /// <param name="opcArgs">The arguments supplied for option calculation.</param>
        public void CalculateOpcArgs(FenbeNor.CacheManager.OptionFormula.OpcArgs opcArgs)
        {
            try
            {
                // A null argument leaves whatever values are currently shown; nothing is cleared.
                if (opcArgs != null)
                {
                    // One instance serves all twelve calculations below.
                    OptionFormula objOptionFormula = new OptionFormula();

                    // Each result is cast to double and rounded to four decimals, so 3.14159 is
                    // shown as 3.1416.
                    edtCallPrice.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.CALL_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtCallDelta.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.CALL_DELTA,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    // GAMMA_VALUE and VEGA_VALUE carry no call or put distinction and are
                    // requested again for the put column, so both columns show the same gamma and
                    // vega.
                    edtCallGamma.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.GAMMA_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtCallVega.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.VEGA_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtCallTheta.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.CALL_THETA,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtCallRho.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.CALL_RHO,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);

                    // The put column repeats the call column's inputs, using the PUT_ types for
                    // value, delta, theta and rho.
                    edtPutPrice.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.PUT_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtPutDelta.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.PUT_DELTA,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtPutGamma.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.GAMMA_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtPutVega.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.VEGA_VALUE,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtPutTheta.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.PUT_THETA,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                    edtPutRho.EditValue = Math.Round((double)objOptionFormula.OptionPriceCalculation(OptionCalcType.PUT_RHO,
                        opcArgs.UnderlyingPrice, opcArgs.StrikePrice, opcArgs.TimeToExpiry, opcArgs.Interest, opcArgs.Dividend,
                        opcArgs.Volatility), 4);
                }
            }
            catch (Exception ex)
            {
                // Logged only; the caller gets no signal that the displayed figures may be
                // incomplete.
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void ClearControls()
        {
            try
            {
                // These boxes are given an int zero here, while CalculateOpcArgs stores doubles,
                // so code reading EditValue should not assume a single boxed type.
                edtCallPrice.EditValue = 0;
                edtCallDelta.EditValue = 0;
                edtCallGamma.EditValue = 0;
                edtCallVega.EditValue = 0;
                edtCallTheta.EditValue = 0;
                edtCallRho.EditValue = 0;
                edtPutPrice.EditValue = 0;
                edtPutDelta.EditValue = 0;
                edtPutGamma.EditValue = 0;
                edtPutVega.EditValue = 0;
                edtPutTheta.EditValue = 0;
                edtPutRho.EditValue = 0;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

    }
}
