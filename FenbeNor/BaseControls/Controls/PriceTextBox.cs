/*
 * A numeric spin editor for prices that takes its mask from the active language in CacheManager,
 * and its step, format and limits from an instrument's cached data when SetLimits is called. Key
 * handlers guard values around zero: Delete on a zero value empties the box, and a minus sign is
 * refused when negatives are disallowed or no nonzero value exists. OnEditValueChanging enforces
 * MinValue..MaxValue only when ForcePriceRange is set. Enter moves focus through
 * TxProcessControlAutoFocus when EnableAutoFocus is on, and mouse-up selection follows two
 * ApplicationSettings flags. Most handlers swallow exceptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors.Controls;


namespace FenbeNor.BaseControls.Controls
{
    public class PriceTextBox : SpinEdit
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region CONSTRUCTORS

        private bool m_EnableAutoFocus = true;
        
        public PriceTextBox()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Runs from both constructors, while DisAllowNegativeSign still holds its initial false,
        /// so the plain NumberFormat mask is the one chosen here. A later change to that field does
        /// not revisit the mask, though OnKeyPress reads the field live. Any exception is
        /// swallowed, keeping whatever was already set.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // In design mode, or with no active language, no mask is set, but the range and
                // step below still apply.
                if (!this.DesignMode)
                {
                    if (CacheManager.CacheManager.ActiveLanguage != null)
                    {
                        if (this.DisAllowNegativeSign == true)
                        {
                            this.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat + ";";
                        }
                        else
                        {
                            this.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        }
                        
                        this.Properties.Mask.UseMaskAsDisplayFormat = true;
                    }
                }
                // Defaults until SetLimits runs: values run from 0 to Int64.MaxValue and the
                // spinner steps by 0.05.
                this.Properties.MinValue = 0;
                this.Properties.MaxValue = Int64.MaxValue;
                this.Properties.Increment = 0.05m;
            }
            catch { }
        }
        public void SetMask(string InputMask)
        {
            // A null or empty mask leaves the current mask in place.
            if (!string.IsNullOrEmpty(InputMask))
            {
                this.Properties.Mask.EditMask = InputMask;
                this.Properties.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        public PriceTextBox(System.ComponentModel.IContainer container)
        {
            // Added to the container before initialising, so the container disposes it along with
            // its other components.
            container.Add(this);
            InitializeComponent();
            InitControl();
        }

       #endregion
        public bool DisAllowNegativeSign = false;
        public bool ForcePriceRange = false;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // A Delete that leaves a zero or unparseable value, such as "0" or "0.00", sets
            // EditValue to null, so the box is empty instead of showing 0. TryParse leaves
            // ParamVAL at 0 on failure, so unparseable text is handled the same way.
            if (e.KeyCode == Keys.Delete)
            {
                double ParamVAL = 0;
                string ParamStr = string.Empty;
                if (this.EditValue != null)
                {
                    ParamStr = this.EditValue.ToString();
                }
                double.TryParse(ParamStr, out ParamVAL);
                if (ParamVAL == 0)
                {
                    this.EditValue = null;
                }
            }
            base.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // With DisAllowNegativeSign set, '-' is always dropped. Otherwise it is dropped only
            // while the value is zero, null or unparseable, so the sign can only be applied to a
            // number already entered: with EditValue 12.5 the key passes, with 0 it does not. Base
            // handling runs even for a handled key.
            if (DisAllowNegativeSign)
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '-')
                {
                    double ParamVAL = 0;
                    string ParamStr = string.Empty;
                    if (this.EditValue != null)
                    {
                        ParamStr = this.EditValue.ToString();
                    }
                    double.TryParse(ParamStr, out ParamVAL);
                    if (ParamVAL == 0)
                    {
                        e.Handled = true;
                    }
                }
            }
            base.OnKeyPress(e);
        }
        protected override void OnEditValueChanged()
        {
            try
            {
                long price = 0;
                // A null EditValue, as when the box is cleared, also raises EditValueChanged.
                // Errors are swallowed.
                if (this.EditValue != null)
                {
                    // A value with a fraction, such as 12.5, fails long parsing and leaves price
                    // at 0.
                    long.TryParse(this.EditValue.ToString(), out price);
                    if ((price * 1000) <= Int64.MaxValue)
                        base.OnEditValueChanged();
                }
                else
                {
                    base.OnEditValueChanged();
                }
            }
            catch { }
        }

        /// <summary>
        /// Does nothing when UID is not in the instrument cache. The step comes from the
        /// instrument's TickSize. A zero TickSize falls back to 0.0010 for MCX-SX_OPTCUR currency
        /// contracts, 0.00250 for other currency contracts and 0.05 otherwise, so a non-currency
        /// instrument with TickSize 0 steps by 0.05.
        /// </summary>
        public void SetLimits(string Exch_Prod, string UID)
        {
            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
            {
                InstrumentMaster obj = CacheManager.CacheManager.GetInstrumentMaster[UID];
                decimal increment = obj.StockItemData.TickSize;
                if (increment == 0)
                {

                    if (obj.StockItemData.IsCurrency && obj.StockItemData.Exchange_Product == "MCX-SX_OPTCUR")
                    {
                        increment = 0.0010m;
                    }
                    else if (obj.StockItemData.IsCurrency)
                    {
                        increment = 0.00250m;
                    }
                    else
                    {
                        increment = 0.05m;
                    }
                }

                this.Properties.Increment = increment;
                // Number format is the starting point; the branches below switch currency
                // contracts to CurrencyFormat.
                this.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                this.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                // The branches cover each pairing of IsCurrency and IsSpreadContract. Currency
                // contracts use CurrencyFormat, spread contracts get limits of 0 to 0, and
                // non-spread contracts get 0 to Int64.MaxValue.
                if (obj.StockItemData.IsCurrency == true && obj.StockItemData.IsSpreadContract)
                {
                    this.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    this.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    this.Properties.MinValue = 0;
                    this.Properties.MaxValue = 0;

                }
                else if (obj.StockItemData.IsCurrency == true && !obj.StockItemData.IsSpreadContract)
                {
                    this.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    this.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    this.Properties.MinValue = 0;
                    this.Properties.MaxValue = Int64.MaxValue;
                }
                else if (obj.StockItemData.IsSpreadContract == true && obj.StockItemData.IsCurrency == false)
                {
                    this.Properties.MinValue = 0;
                    this.Properties.MaxValue = 0;
                    this.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;

                }
                else if (obj.StockItemData.IsSpreadContract == false && obj.StockItemData.IsCurrency == false)
                {
                    this.Properties.MinValue = 0;
                    this.Properties.MaxValue = Int64.MaxValue;
                    this.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    // Only this branch, for a contract that is neither currency nor spread,
                    // appends ';' to the mask, as InitControl does when negatives are disallowed.
                    this.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat + ";";
                }
                
                else
                {
                    this.Properties.MinValue = 0;
                    this.Properties.MaxValue = Int64.MaxValue;
                }
            }
        }


        
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        #region Properties
        /// <summary>
        /// Read by OnKeyDown; when false, Enter leaves focus on this control.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base runs first, so the editor handles Enter before focus moves on.
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }

       #endregion
/// <summary>
        /// Checks for the controls max and min value
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEditValueChanging(ChangingEventArgs e)
        {
                // With ForcePriceRange set, a value outside MinValue..MaxValue is cancelled and
                // base handling is skipped; limits of zero to zero, as SetLimits gives a spread
                // contract, set no range. Convert.ToDecimal turns a null NewValue into 0, which
                // is then range-checked.
                if (ForcePriceRange && (this.Properties.MinValue != 0 || this.Properties.MaxValue != 0))
                {
                    decimal v =Convert.ToDecimal(e.NewValue);
                    // Example: with ForcePriceRange set and limits 0..100, a NewValue of 150 or -1
                    // is cancelled, while 50 passes to base.
                    e.Cancel = (v > this.Properties.MaxValue) || (v < this.Properties.MinValue);
                    if (!e.Cancel)
                        base.OnEditValueChanging(e);
                }
                else
                {
                    base.OnEditValueChanging(e);
                }
        }

        #region Mouse Events
        /// <summary>
        /// Toggle state for ToggleTextSelection. OnEditorEnter resets it, so the first click after
        /// entering selects all and the next one deselects.
        /// </summary>
        private bool isTextSelected = false;
        protected override void OnEditorEnter(EventArgs e)
        {
            base.OnEditorEnter(e);
            // Selects the whole value on entry unless a selection already exists.
            if (this.SelectionLength == 0)
            {
                this.SelectAll();
            }
            isTextSelected = false;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                // Both settings can act on one click; the ToggleTextSelection step runs last, so
                // its choice decides the final selection.
                if (!CacheManager.CacheManager.ApplicationSettings.DefaultTextSelection)
                {
                    if (this.SelectionLength == 0)
                    {
                        this.SelectAll();
                    }
                    else
                    {
                        this.DeselectAll();
                    }
                }
                if (CacheManager.CacheManager.ApplicationSettings.ToggleTextSelection)
                {
                    if (isTextSelected)
                    {
                        isTextSelected = false;
                        this.DeselectAll();
                    }
                    else
                    {
                        isTextSelected = true;
                        this.SelectAll();
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
