/*
 * A strategy-finder input panel: the user picks underlying, trend, strategy, exchange, profit and
 * risk potential, expiry range and price points, and on Submit the choices are checked and packed
 * into a StrategyFinderRequest that is handed to subscribers of OnSubmitClick. The combos are
 * filled from the strategy cache. Changing one selection refills another: choosing an exchange
 * reloads the underlying list, and choosing a trend reloads the strategy list. The strategy choice
 * in turn enables or disables the price-points combo. All of this wiring happens at construction,
 * and the default selections made there trigger the same chain.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ResourceManager;
using FenbeNor.Strategies.CacheManager;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace FenbeNor.Strategy.BaseUI
{
    public partial class finderInput : DevExpress.XtraEditors.XtraUserControl
    {
        #region Events
        /// <summary>
        /// Raised only after ValidateInput passes. The built StrategyFinderRequest is passed as the
        /// sender argument and the event args are null, so handlers must cast sender to read the
        /// request.
        /// </summary>
        public event EventHandler OnSubmitClick;
        /// <summary>
        /// Raised whenever the underlying selection changes to a row. The sender is null and the
        /// second argument is the selected row cast to StockInfo.
        /// </summary>
        public event ScriptChanged SymbolComboChanged;
        #endregion
        #region Constructors

        /// <summary>
        /// Designer-only setup: the underlying and exchange lists come solely from the cache calls
        /// inside InitBindings.
        /// </summary>
        public finderInput()
        {
            // Must run first, since every later step uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Runs before InputRestriction. The masks and the price-points items set up there are
            // independent of the bindings, so this order only decides which setup runs first.
            InitBindings();
            InputRestriction();
        }

        /// <summary>
        /// Binds the underlying and exchange combos to caller-supplied sources before the
        /// cache-driven setup runs. InitBindings still calls InitExchangeCombo, which binds
        /// cmbExchange again from the cache and selects its first row.
        /// </summary>
        public finderInput(object SymbolSource, object ExchangeSource)
        {
            InitializeComponent();
            cmbUnderlying.BindControl(SymbolSource, "DisplayName");
            cmbExchange.BindControl(ExchangeSource, "DisplayName");
            InitBindings();
            InputRestriction();
        }

        #endregion

        #region Form Events

        private void finderInput_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prefers the cache's ActiveExchange list and falls back to the full Exchange list when
        /// the active list is empty. It then selects the first row, which runs
        /// cmbExchange_EditValueChanged and so loads the underlying list for that exchange.
        /// </summary>
        public void InitExchangeCombo()
        {
            if (FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange.Count > 0)
            {
                cmbExchange.BindControl(FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange, "DisplayString");
            }
            else
            {
                cmbExchange.BindControl(FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.Exchange, "DisplayString");
            }
            cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
        }

        #endregion
        #region Methods

        private void InputRestriction()
        {
            // A saved layout file under the application's CFG\Strategies folder, if present,
            // overrides the designer arrangement of the layout items.
            if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Strategies\" + @"Layout_finderInput.xml"))
            {
                txLayoutControl1.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Strategies\" + @"Layout_finderInput.xml");
            }
            // With UseMaskAsDisplayFormat set, the numeric mask governs both editing and display,
            // so the amount always shows two decimals.
            txtInvestmentAmount.Properties.Mask.MaskType = MaskType.Numeric;
            txtInvestmentAmount.Properties.Mask.EditMask = "#######,0.00;";
            txtInvestmentAmount.Properties.Mask.UseMaskAsDisplayFormat = true;

            txtTargetProfit.Properties.Mask.MaskType = MaskType.Numeric;
            txtTargetProfit.Properties.Mask.EditMask = "##,0.00;";
            txtTargetProfit.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Seeding both text boxes with "0" means the empty-text checks in ValidateInput pass
            // unless the user clears a field.
            txtInvestmentAmount.Text = "0";
            txtTargetProfit.Text = "0";
            // The price-points combo offers only "1" and "2", and the first is preselected.
            // DisableTextEditor stops typing, so Text can only be one of these items.
            cmbSortOn.Properties.Items.Add("1");
            cmbSortOn.Properties.Items.Add("2");
            cmbSortOn.SelectedIndex = 0;
            cmbSortOn.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void InitBindings()
        {
            // Both expiry combos share one list that omits any entry whose DisplayString is "all"
            // in any letter case.
            BindingList<FenbenorEnum> ExpiryDateSource = new BindingList<FenbenorEnum>();
            foreach (FenbenorEnum item in FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.ExpiryDate)
            {
                if (item.DisplayString.ToLower() != "all")
                { ExpiryDateSource.Add(item); }
            }
            cmbExpiryStartDate.BindControl(ExpiryDateSource, "DisplayString");
            cmbTrend.BindControl("DisplayString");
            cmbProfitPotential.BindControl("DisplayString");
            cmbExpiryEndDate.BindControl(ExpiryDateSource, "DisplayString");
            cmbRiskPotential.BindControl("DisplayString");

            // The handlers are attached before the default selections below, so those selections
            // run them. Selecting the first trend fills the strategy combo, and InitExchangeCombo
            // fills the underlying combo.
            cmbTrend.EditValueChanged += new EventHandler(cmbTrend_EditValueChanged);
            cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);
            cmbUnderlying.EditValueChanged += new EventHandler(cmbUnderlying_EditValueChanged);
            cmbStrategy.EditValueChanged += new EventHandler(cmbStrategy_EditValueChanged);

            cmbTrend.EditValue = cmbTrend.Properties.GetDataSourceValue(cmbTrend.Properties.ValueMember, 0);
            cmbExpiryStartDate.EditValue = cmbExpiryStartDate.Properties.GetDataSourceValue(cmbExpiryStartDate.Properties.ValueMember, 0);
            cmbProfitPotential.EditValue = cmbProfitPotential.Properties.GetDataSourceValue(cmbProfitPotential.Properties.ValueMember, 0);
            cmbExpiryEndDate.EditValue = cmbExpiryEndDate.Properties.GetDataSourceValue(cmbExpiryEndDate.Properties.ValueMember, 0);
            cmbRiskPotential.EditValue = cmbRiskPotential.Properties.GetDataSourceValue(cmbRiskPotential.Properties.ValueMember, 0);
            // Hooked here rather than in the designer, so Submit does nothing until InitBindings
            // has run.
            cmdSubmit.Click += new System.EventHandler(cmdSubmit_Click);
            InitExchangeCombo();
        }

        /// <summary>
        /// Disables the price-points combo when the selected strategy is named "all" (any case),
        /// such as the All row added by the trend handler. With the combo disabled, cmdSubmit_Click
        /// sends a single space as StrikePriceRange.
        /// </summary>
        void cmbStrategy_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbStrategy.EditValue != null && cmbStrategy.GetSelectedDataRow() != null)
            {
                StrategiesDetails strategydata = cmbStrategy.GetSelectedDataRow() as StrategiesDetails;
                if (strategydata != null)
                {
                    if (strategydata.StrategyName.ToLower() == "all")
                    {
                        cmbSortOn.Enabled = false;
                    }
                    else
                    {
                        cmbSortOn.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fires only if someone subscribed and a row is selected, so clearing the selection raises
        /// nothing.
        /// </summary>
        void cmbUnderlying_EditValueChanged(object sender, EventArgs e)
        {
            if (SymbolComboChanged != null && cmbUnderlying.GetSelectedDataRow() != null)
            {
                SymbolComboChanged(null, cmbUnderlying.GetSelectedDataRow() as StockInfo);
            }
        }

        /// <summary>
        /// Rebuilds the underlying list for the chosen exchange. The segment key is the exchange's
        /// APIValue with "_EQUITY" appended; for example, APIValue "XYZ" becomes "XYZ_EQUITY".
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, System.EventArgs e)
        {
            object ExchangeItem = cmbExchange.GetSelectedDataRow();
            if (ExchangeItem != null)
            {
                FenbenorEnum Exchange = ExchangeItem as FenbenorEnum;
                string marketSegment = Exchange.APIValue + "_EQUITY";
                ThreadSafeBindingList<StockInfo> symbolItems = CacheManager.CacheManager.GetStockBindingItems(marketSegment, "A", "NR", false);
                cmbUnderlying.BindControl(symbolItems, "ExchangeSymbol");
                // Resetting to null first guarantees the next assignment is a change. Without it,
                // cmbUnderlying_EditValueChanged would not fire when the new list's first value
                // equals the old selection.
                cmbUnderlying.EditValue = null;
                cmbUnderlying.EditValue = cmbUnderlying.Properties.GetDataSourceValue(cmbUnderlying.Properties.ValueMember, 0);
            }
        }

        /// <summary>
        /// Rebuilds the strategy list for the chosen trend and puts a synthetic "All" row with
        /// StrategyID 0 at index 0.
        /// </summary>
        private void cmbTrend_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                object trendobject = cmbTrend.GetSelectedDataRow();
                if (trendobject != null)
                {
                    FenbenorEnum trend = trendobject as FenbenorEnum;
                    BindingList<StrategiesDetails> strategySource = FenbeNor.Strategies.CacheManager.CacheManager.GetStrategiesList(trend.DisplayString, "ALL", "ALL");
                    StrategiesDetails AllRow = new StrategiesDetails();
                    AllRow.StrategyID = 0;
                    AllRow.StrategyName = "All";
                    strategySource.Insert(0, AllRow);
                    // The comparison is case-sensitive. When the trend text is exactly "All", the
                    // strategy combo gets only the All row. Otherwise it gets the full list with
                    // All first. Either way the first row, All, is selected.
                    if (!cmbTrend.Text.Equals("All"))
                    {
                        cmbStrategy.BindControl(strategySource, "StrategyName");
                        cmbStrategy.EditValue = cmbStrategy.Properties.GetDataSourceValue(cmbStrategy.Properties.ValueMember, 0);
                    }
                    else
                    {
                        BindingList<StrategiesDetails> AllSource = new BindingList<StrategiesDetails>();
                        AllSource.Add(AllRow);
                        cmbStrategy.BindControl(AllSource, "StrategyName");
                        cmbStrategy.EditValue = cmbStrategy.Properties.GetDataSourceValue(cmbStrategy.Properties.ValueMember, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds nothing when no handler is attached or validation fails. Each request field is
        /// set only when its control has a usable row, so unset fields keep the request's defaults.
        /// </summary>
        private void cmdSubmit_Click(object sender, System.EventArgs e)
        {
            if (OnSubmitClick != null && ValidateInput())
            {
                StrategyFinderRequest strategyrequest = new StrategyFinderRequest();
                // Symbol is the displayed text, while USymbol below is the UniqueSymbol of the
                // selected StockInfo row.
                if (!string.IsNullOrEmpty(cmbUnderlying.Text))
                {
                    strategyrequest.Symbol = cmbUnderlying.Text;
                }
                if (cmbUnderlying.EditValue != null)
                {
                    object underlyingRow = cmbUnderlying.GetSelectedDataRow();
                    if (underlyingRow != null)
                    {
                        StockInfo securityData = underlyingRow as StockInfo;
                        if (securityData != null)
                        {
                            strategyrequest.USymbol = securityData.UniqueSymbol;
                        }
                    }
                }
                object obj = cmbExchange.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum exchng = obj as FenbenorEnum;
                    if (exchng != null)
                    {
                        strategyrequest.Exchange = exchng.APIValue;
                    }
                }
                if (!string.IsNullOrEmpty(txtInvestmentAmount.Text))
                {
                    strategyrequest.InvestmentAmout = txtInvestmentAmount.EditValue.ToString();
                }
                // A disabled expiry combo sends a single space instead of a value. The same
                // pattern is used for ExpiryEnd and StrikePriceRange.
                if (cmbExpiryStartDate.Enabled)
                {
                    obj = cmbExpiryStartDate.GetSelectedDataRow();
                    if (obj != null)
                    {
                        FenbenorEnum exp = obj as FenbenorEnum;
                        if (exp != null)
                        {
                            strategyrequest.ExpiryStart = exp.APIValue;
                        }
                    }
                }
                else
                {
                    strategyrequest.ExpiryStart = " ";
                }
                obj = cmbTrend.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum mkt = obj as FenbenorEnum;
                    if (mkt != null)
                    {
                        strategyrequest.MarketType = mkt.APIValue;
                    }
                }
                obj = cmbProfitPotential.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum proPotntial = obj as FenbenorEnum;
                    if (proPotntial != null)
                    {
                        strategyrequest.ProfitPotential = proPotntial.APIValue;
                    }
                }
                if (cmbExpiryEndDate.Enabled)
                {
                    obj = cmbExpiryEndDate.GetSelectedDataRow();
                    if (obj != null)
                    {
                        FenbenorEnum exp = obj as FenbenorEnum;
                        if (exp != null)
                        {
                            strategyrequest.ExpiryEnd = exp.APIValue;
                        }
                    }
                }
                else
                {
                    strategyrequest.ExpiryEnd = " ";
                }
                obj = cmbStrategy.GetSelectedDataRow();
                if (obj != null)
                {
                    StrategiesDetails selectedStrategy = obj as StrategiesDetails;
                    if (selectedStrategy != null)
                    {
                        // The synthetic All row has StrategyID 0, so it, and any non-positive ID,
                        // is sent as the string "ALL". Other IDs are sent as their number text.
                        if (selectedStrategy.StrategyID <= 0)
                        {
                            strategyrequest.StrategyID = "ALL";
                        }
                        else
                        {
                            strategyrequest.StrategyID = selectedStrategy.StrategyID.ToString();
                        }
                    }
                }
                obj = cmbRiskPotential.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum risk = obj as FenbenorEnum;
                    if (risk != null)
                    {
                        strategyrequest.RiskPotential = risk.APIValue;
                    }
                }
                // The text of the combo labelled "No. of Price Points" ("1" or "2") goes into
                // StrikePriceRange.
                if (cmbSortOn.Enabled)
                {
                    if (!string.IsNullOrEmpty(cmbSortOn.Text))
                    {
                        strategyrequest.StrikePriceRange = cmbSortOn.Text;
                    }
                }
                else
                {
                    strategyrequest.StrikePriceRange = " ";
                }
                // Product and RequestType are fixed for every request built here.
                strategyrequest.Product = "EQUITY";
                strategyrequest.RequestType = "STRFINDQ";

                OnSubmitClick(strategyrequest, null);
            }
        }

        /// <summary>
        /// Checks the fields one at a time in a fixed order. At the first failure it shows a
        /// warning, moves focus to that control and returns false, so the user sees one message per
        /// attempt.
        /// </summary>
        private bool ValidateInput()
        {
            bool retVal = true;
            try
            {
                if (cmbUnderlying.EditValue == null || string.IsNullOrEmpty(cmbUnderlying.Text))
                {
                    XtraMessageBox.Show("Please select the Underlying scrip.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbUnderlying.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbExchange.EditValue == null || string.IsNullOrEmpty(cmbExchange.Text))
                {
                    XtraMessageBox.Show("Please select the Exchange.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    retVal = false;
                    return retVal;
                }
                if (txtInvestmentAmount.EditValue == null || string.IsNullOrEmpty(txtInvestmentAmount.Text))
                {
                    XtraMessageBox.Show("Please enter the Investment amount.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtInvestmentAmount.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbExpiryStartDate.EditValue == null || string.IsNullOrEmpty(cmbExpiryStartDate.Text))
                {
                    XtraMessageBox.Show("Please select the Expiry start date.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExpiryStartDate.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbTrend.EditValue == null || string.IsNullOrEmpty(cmbTrend.Text))
                {
                    XtraMessageBox.Show("Please select the Trend.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbTrend.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbProfitPotential.EditValue == null || string.IsNullOrEmpty(cmbProfitPotential.Text))
                {
                    XtraMessageBox.Show("Please select the Profit Potential.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbProfitPotential.Focus();
                    retVal = false;
                    return retVal;
                }
                if (txtTargetProfit.EditValue == null || string.IsNullOrEmpty(txtTargetProfit.Text))
                {
                    XtraMessageBox.Show("Please enter the Target Profit.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTargetProfit.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbExpiryEndDate.EditValue == null || string.IsNullOrEmpty(cmbExpiryEndDate.Text))
                {
                    XtraMessageBox.Show("Please select the Expiry end date.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExpiryEndDate.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbStrategy.EditValue == null || string.IsNullOrEmpty(cmbStrategy.Text))
                {
                    XtraMessageBox.Show("Please select the Strategy.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbStrategy.Focus();
                    retVal = false;
                    return retVal;
                }
                if (cmbRiskPotential.EditValue == null || string.IsNullOrEmpty(cmbRiskPotential.Text))
                {
                    XtraMessageBox.Show("Please select the Risk Potential.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbRiskPotential.Focus();
                    retVal = false;
                    return retVal;
                }
                // This check runs even while the price-points combo is disabled; it passes because
                // the combo always keeps a selected item.
                if (cmbSortOn.EditValue == null || string.IsNullOrEmpty(cmbSortOn.Text))
                {
                    XtraMessageBox.Show("Please select the Sort On.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbSortOn.Focus();
                    retVal = false;
                    return retVal;
                }
                // After the presence checks, the start and end expiry APIValues are compared. The
                // check is skipped when either row is missing or is not a FenbenorEnum.
                object obj;
                string expyStart = null;
                string expyEnd = null;
                obj = cmbExpiryStartDate.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum start = obj as FenbenorEnum;
                    if (start != null)
                    {
                        expyStart = start.APIValue;
                    }
                }
                obj = cmbExpiryEndDate.GetSelectedDataRow();
                if (obj != null)
                {
                    FenbenorEnum end = obj as FenbenorEnum;
                    if (end != null)
                    {
                        expyEnd = end.APIValue;
                    }
                }
                if (expyStart != null && expyEnd != null)
                {
                    // Since && binds tighter than ||, this reads as (start "NM" and end "CM") or
                    // (start "FM" and end not "FM"). For example, start "FM" with end "NM" is
                    // rejected, while start "FM" with end "FM" passes.
                    if (((expyStart.Equals("NM")) && (expyEnd.Equals("CM"))) || (expyStart.Equals("FM")) && (!expyEnd.Equals("FM")))
                    {
                        XtraMessageBox.Show("Start date less than End date.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbExpiryStartDate.Focus();
                        retVal = false;
                        return retVal;
                    }
                }
            }
            catch (Exception ex)
            {
                // An unexpected error marks the input invalid before it propagates to the caller.
                retVal = false;
                throw ex;
            }
            return retVal;
        }

        #endregion
    }
}
