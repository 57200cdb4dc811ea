/*
 * A grid lookup editor picks a trading code by symbol from a list of StockInfo rows. InitControl
 * sets up a single "Script" column over the cached SORTradingCodeInfo list, which BindControl
 * replaces with the DataSource list when one was set. Values written to EditValue are reduced to a
 * UniqueSymbol, and the selected StockInfo row is turned into an InstrumentMaster through the
 * cache for GetSelectedDataRow and SelectedItem. Key and focus overrides reopen the popup, select
 * the whole text, move focus on Enter and click ActionObject.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;
using DevExpress.XtraEditors.Popup;
using Dapfor.Net.Data;
using FenbeNor.ResourceManager;


namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Summary description for TxSORTradingCodeCombo.	
    /// </summary>	
    [Description("Custom toolbox item from package FenbeNor.BaseControls")]
    [ToolboxItem(true)]
    [DisplayName("Tx SOR Trading Code")]
    [ToolboxBitmap(typeof(GridLookUpEdit))]
    public class TxSORTradingCodeCombo : GridLookUpEdit
    {
        private System.ComponentModel.IContainer components;
        private InstrumentMaster m_ObjParam;
        private CommandButton _actionObject;
        private ThreadSafeBindingList<StockInfo> m_ObjBind;
        bool m_EnableAutoFocus = true;
        private string m_sExchange;
        private bool m_IsAllowNewObject;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Runs the custom editor registration once for the type, before the first instance is
        /// created; EditorTypeName reports a custom name in place of the base one.
        /// </summary>
        static TxSORTradingCodeCombo()
        {
            TxRepositoryItemGridLookUpEditEx.RegisterCustomGridLookUpEdit();
        }

        public TxSORTradingCodeCombo()
            : base()
        {
            EditValue = null;
            Properties.NullText = "";
            // Typed symbols are shown upper-cased.
            Properties.CharacterCasing = CharacterCasing.Upper;
            if (!IsDesignMode)
            {
                // Outside design mode an empty ContextMenu takes the place of the default edit
                // menu.
                Properties.ContextMenu = new ContextMenu();
            }

            // New values are allowed by default, so the ProcessNewValue handler is attached from
            // the start.
            m_IsAllowNewObject = true;
            RegisterNewValueProcess();
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CommandButton ActionObject
        {
            get { return _actionObject; }
            set { _actionObject = value; }
        }
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowNewObject
        {
            get { return m_IsAllowNewObject; }
            // Re-registers the handler so it stays attached only while new objects are allowed.
            set
            {
                m_IsAllowNewObject = value;
                RegisterNewValueProcess();
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InstrumentMaster SelectedItem
        {
            get
            {
                return GetSelectedDataRow() as InstrumentMaster;
            }
            // The setter reads value.StockItemData.UniqueSymbol, so value must not be null; the
            // getter does not return this stored object but looks the selection up again.
            set
            {
                EditValue = value.StockItemData.UniqueSymbol.Trim();
                m_ObjParam = value;
            }
        }
        /// <summary>
        /// The setter casts, so only a ThreadSafeBindingList&lt;StockInfo&gt; or null can be
        /// assigned; the list takes effect at the next BindControl call.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSource
        {
            get { return m_ObjBind; }
            set { m_ObjBind = (ThreadSafeBindingList<StockInfo>)value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual void BindControl(string DisplayName = "DisplayName")
        {
            try
            {
                InitControl(DisplayName);
                if (m_ObjBind != null)
                    Properties.DataSource = m_ObjBind;
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                if (this != null && Visible)
                {
                    // Keeps the popup one pixel narrower than the editor, with a height of 20.
                    Properties.PopupFormSize = new Size(Width - 1, 20);
                }
            }
            catch{}
        }
        public override string EditorTypeName
        {
            get
            {
                return "CustomGridLookUpEdit";
            }
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (this.CanShowPopup)
            {
                // Backspace and Delete reopen the popup when it can be shown.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    this.ShowPopup();
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // In design mode the key is not passed to the base editor at all.
                if (!IsDesignMode)
                {
                    base.OnKeyDown(e);
                    if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                    {
                        TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                    }
                }
            }
            catch { }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                base.OnKeyPress(e);
                // Enter clicks ActionObject when it is set, the control is visible and the edit
                // value is not empty. KeyDown runs before KeyPress, so the focus move from
                // OnKeyDown has already been requested by then.
                if (e.KeyChar == '\r' || e.KeyChar == (char)Keys.Return)
                {
                    if (_actionObject != null && EditValue != null && Visible && !string.IsNullOrEmpty(EditValue.ToString()))
                    {
                        _actionObject.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            if (!IsDesignMode)
            {
                // With the popup closed, focus selects the whole text and the base handler is
                // skipped; it runs only while the popup is open.
                if (!IsPopupOpen)
                {
                    Select(0, this.Text.Length);
                }
                else
                {
                    base.OnGotFocus(e);
                }
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            // Clears the selection when focus leaves with the popup closed; the base handler runs
            // only while the popup is open.
            if (!IsPopupOpen)
            {
                Select(0, 0);
            }
            else
            {
                base.OnLostFocus(e);
            }
        }
        /// <summary>
        /// Turns the selected StockInfo into an InstrumentMaster via
        /// CacheManager.GetInstrumentMasterItem, using its Exchange_Product and UniqueSymbol. No
        /// selection gives null, and any exception, such as a row that is not a StockInfo, is
        /// swallowed and also gives null.
        /// </summary>
        public override object GetSelectedDataRow()
        {
            BaseObject item = null;
            try
            {
                StockInfo selectedItem = (StockInfo)base.GetSelectedDataRow();
                if (selectedItem != null)
                {
                    item = CacheManager.CacheManager.GetInstrumentMasterItem(selectedItem.Exchange_Product, selectedItem.UniqueSymbol);
                }
            }
            catch { }

            return item;
        }
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            // Example: assigning a StockInfo or an InstrumentMaster stores its UniqueSymbol; a
            // plain string or null is stored as given.
            set
            {
                if (value != null)
                {
                    if (value is StockInfo)
                    {
                        base.EditValue = (value as StockInfo).UniqueSymbol;
                    }
                    else if (value is InstrumentMaster)
                    {
                        base.EditValue = (value as InstrumentMaster).StockItemData.UniqueSymbol;
                    }
                    else
                    {
                        base.EditValue = value;
                    }
                }
                else
                {
                    base.EditValue = value;
                }
            }
        }

        #region private method
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void InitControl(string DisplayName = "DisplayName")
        {
            Properties.View.Columns.Clear();
            ((ColumnViewOptionsBehavior)this.Properties.View.OptionsBehavior).AutoPopulateColumns = false;

            Properties.View.OptionsMenu.EnableColumnMenu = false;
            Properties.View.OptionsMenu.EnableFooterMenu = false;
            Properties.View.OptionsMenu.EnableGroupPanelMenu = false;
            // Cached default list; BindControl may replace it right after this returns.
            this.Properties.DataSource = CacheManager.CacheManager.SORTradingCodeInfo;

            GridColumn column = Properties.View.Columns.AddField(DisplayName);	// FIll display name	

            column.OptionsFilter.AllowFilter = false;		// Can not filter in the filter window

            column.VisibleIndex = 0;
            column.Caption = "Script";

            Properties.View.BestFitColumns();
            this.Properties.AutoComplete = false;
            this.Properties.BestFitMode = BestFitMode.None;
            this.Properties.ShowFooter = false;
            Properties.View.OptionsView.ShowIndicator = false;
            Properties.View.OptionsCustomization.AllowColumnMoving = false;
            this.Properties.View.OptionsView.ShowColumnHeaders = false;
            this.Properties.View.BestFitMaxRowCount = 10;
            this.Properties.PopupFormSize = new Size(Width - 1, 20);
            // The text shows the DisplayName field, while the value column is TradingCode.
            this.Properties.DisplayMember = DisplayName;
            this.Properties.ValueMember = "TradingCode";
        }

        private void RegisterNewValueProcess()
        {
            // Removing first keeps the handler from being attached twice, and removing one that is
            // not attached does nothing; setting AllowNewObject to true twice still leaves one
            // subscription.
            ProcessNewValue -= new ProcessNewValueEventHandler(Script_ProcessNewValue);
            if (m_IsAllowNewObject)
            {
                ProcessNewValue += new ProcessNewValueEventHandler(Script_ProcessNewValue);
            }
        }
        /// <summary>
        /// Setting Handled marks the typed value as processed by this handler.
        /// </summary>
        private void Script_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                StockInfo objScript = new StockInfo();
                objScript.DisplayName = e.DisplayValue.ToString();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
