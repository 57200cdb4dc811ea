using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dapfor.Net.Data;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Search box over the instrument master: the user types part of a symbol and picks the
    /// instrument. EditValue is the instrument's unique symbol. ExchangeControl and
    /// ProductControl follow the picked instrument's exchange and product, for screens that build
    /// requests from them. Enter clicks ActionObject when an instrument is picked.
    /// </summary>
    public class TxScriptSearch : SearchLookUpEdit
    {
        private ThreadSafeBindingList<StockInfo> m_DataBinding;
        private CommandButton m_ActionObject;
        private bool m_EnableAutoFocus = true;
        private bool m_EnableAutoFocusOverride;
        private bool m_RemoveIPO;
        private object m_OldEditValue;
        private readonly ExchangeCombo m_ExchangeControl = new ExchangeCombo();
        private readonly ProductCombo m_ProductControl = new ProductCombo();

        public TxScriptSearch()
        {
            this.Properties.NullText = string.Empty;
        }

        /// <summary>
        /// Binds every active instrument, shown by DisplayMember and valued by ValueMember.
        /// </summary>
        public void BindControl(string DisplayMember = "DisplayName", string ValueMember = "UniqueSymbol")
        {
            Bind(false, null, DisplayMember, ValueMember);
        }

        /// <summary>
        /// Binds the active instruments; with ApplyBoardFilter set, only those whose board type
        /// is one of Boards (for example "NR", the normal board).
        /// </summary>
        public void BindControl(bool ApplyBoardFilter, params object[] Boards)
        {
            Bind(ApplyBoardFilter, Boards, "DisplayName", "UniqueSymbol");
        }

        private void Bind(bool applyBoardFilter, object[] boards, string displayMember, string valueMember)
        {
            try
            {
                ThreadSafeBindingList<StockInfo> list = new ThreadSafeBindingList<StockInfo>();
                foreach (StockInfo item in CacheManager.CacheManager.GetInstrumentMasterDataBindingList())
                {
                    if (m_RemoveIPO && item.Product == "IPO")
                    {
                        continue;
                    }
                    if (applyBoardFilter && boards != null && Array.IndexOf(boards, item.BoardType) < 0)
                    {
                        continue;
                    }
                    list.Add(item);
                }
                m_DataBinding = list;
                // The dropdown lists the symbol and its company's name, as the script combos do,
                // not a column for each field of the instrument.
                this.Properties.View.Columns.Clear();
                this.Properties.View.Columns.AddField(displayMember);
                this.Properties.View.Columns.AddField("CompanyName");
                this.Properties.View.OptionsView.ShowColumnHeaders = false;
                this.Properties.DataSource = m_DataBinding;
                this.Properties.DisplayMember = displayMember;
                this.Properties.ValueMember = valueMember;
                // Until an instrument is picked, the exchange and product are the first of their
                // lists: a query screen reads them for a query on every instrument.
                m_ExchangeControl.BindControl();
                m_ExchangeControl.EditValue = m_ExchangeControl.Properties.GetDataSourceValue(m_ExchangeControl.Properties.ValueMember, 0);
                m_ProductControl.BindControl(Convert.ToString(m_ExchangeControl.EditValue), !m_RemoveIPO);
                m_ProductControl.EditValue = m_ProductControl.Properties.GetDataSourceValue(m_ProductControl.Properties.ValueMember, 0);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Leaves IPO instruments (and the IPO product) out of the next binding.
        /// </summary>
        public void RemoveIPO()
        {
            m_RemoveIPO = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return this.Properties.DataSource; }
            set { this.Properties.DataSource = value; }
        }

        /// <summary>
        /// The picked instrument, or null when nothing is picked or the symbol is not in the
        /// instrument cache.
        /// </summary>
        public InstrumentMaster GetSelectedRow()
        {
            InstrumentMaster row = null;
            try
            {
                if (this.EditValue != null)
                {
                    string key = this.EditValue.ToString();
                    if (!string.IsNullOrEmpty(key) && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                    {
                        row = CacheManager.CacheManager.GetInstrumentMaster[key];
                    }
                }
            }
            catch { }
            return row;
        }

        /// <summary>
        /// The last value other than null, so a screen can restore it when the box is cleared.
        /// </summary>
        [Browsable(false)]
        public object OldEditValue
        {
            get { return m_OldEditValue; }
        }

        [Browsable(false)]
        public ExchangeCombo ExchangeControl
        {
            get { return m_ExchangeControl; }
        }

        [Browsable(false)]
        public ProductCombo ProductControl
        {
            get { return m_ProductControl; }
        }

        /// <summary>
        /// The button clicked when Enter is pressed on a picked instrument.
        /// </summary>
        public CommandButton ActionObject
        {
            get { return m_ActionObject; }
            set { m_ActionObject = value; }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// When set, Enter moves the focus on even while EnableAutoFocus is off.
        /// </summary>
        public bool EnableAutoFocusOverride
        {
            get { return m_EnableAutoFocusOverride; }
            set { m_EnableAutoFocusOverride = value; }
        }

        public void SetFocusToScript()
        {
            this.Focus();
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                if (this.EditValue != null)
                {
                    m_OldEditValue = this.EditValue;
                }
                InstrumentMaster row = GetSelectedRow();
                if (row != null)
                {
                    m_ExchangeControl.BindControl();
                    m_ExchangeControl.EditValue = row.StockItemData.ExDestination;
                    m_ProductControl.BindControl(row.StockItemData.ExDestination, !m_RemoveIPO);
                    m_ProductControl.EditValue = row.StockItemData.Product;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            base.OnEditValueChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && (m_EnableAutoFocus || m_EnableAutoFocusOverride))
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                base.OnKeyPress(e);
                if (e.KeyChar == '\r' && m_ActionObject != null && this.Visible
                    && this.EditValue != null && !string.IsNullOrEmpty(this.EditValue.ToString()))
                {
                    m_ActionObject.PerformClick();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ExchangeControl.Dispose();
                m_ProductControl.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
