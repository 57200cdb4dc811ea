using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Quantity editor (a DevExpress SpinEdit). SetLimits maps it to an instrument: the spin step
    /// becomes the lot size and, for an equity when the last order quantity is retained, the
    /// retained quantity is filled in. Enter moves the focus to the next control while
    /// EnableAutoFocus is set (the default).
    /// </summary>
    public class QuantityTextBox : SpinEdit
    {
        private bool m_EnableAutoFocus = true;
        private bool m_AllowZeroQuantity = true;

        /// <summary>
        /// Set for order screens filled from another window (a trade or depth row), so that
        /// SetLimits keeps the quantity given there instead of the retained one.
        /// </summary>
        public bool OverrideRetainQty = false;

        /// <summary>
        /// Set for fields that are not instrument quantities (a percentage, for instance), so
        /// that SetLimits leaves their step and minimum alone.
        /// </summary>
        public bool OverrideMappingQty = false;

        public QuantityTextBox()
        {
            InitControl();
        }

        public QuantityTextBox(IContainer container)
        {
            container.Add(this);
            InitControl();
        }

        private void InitControl()
        {
            // Until SetLimits is called: whole units from zero to Int64.MaxValue.
            this.Properties.MinValue = 0;
            this.Properties.MaxValue = Int64.MaxValue;
            this.Properties.Increment = 1;
        }

        /// <summary>
        /// When cleared, zero can no longer be entered: the minimum becomes one step (one lot
        /// once SetLimits has run).
        /// </summary>
        public bool AllowZeroQuantity
        {
            get { return m_AllowZeroQuantity; }
            set
            {
                m_AllowZeroQuantity = value;
                ApplyMinimum();
            }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        private void ApplyMinimum()
        {
            this.Properties.MinValue = m_AllowZeroQuantity ? 0 : Math.Max(1, this.Properties.Increment);
        }

        /// <summary>
        /// Has no effect when UID is not in the instrument master. Otherwise the step becomes the
        /// instrument's lot size (1 when it has none) unless OverrideMappingQty is set, and for an
        /// equity the retained quantity is filled in when quantities are retained, a quantity has
        /// been retained and OverrideRetainQty is not set.
        /// </summary>
        public void SetLimits(string Exch_Prod, string UID)
        {
            try
            {
                if (UID == null || !CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                {
                    return;
                }
                InstrumentMaster obj = CacheManager.CacheManager.GetInstrumentMaster[UID];
                if (!OverrideMappingQty)
                {
                    this.Properties.Increment = obj.StockItemData.LotSize > 0 ? obj.StockItemData.LotSize : 1;
                    ApplyMinimum();
                }
                if (!OverrideRetainQty && obj.StockItemData.Product == "EQUITY"
                    && CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty
                    && CacheManager.CacheManager.RetainedQty > 0)
                {
                    this.EditValue = CacheManager.CacheManager.RetainedQty;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
    }
}
