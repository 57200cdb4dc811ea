/*
 * An instrument picker built on a grid lookup editor: the popup shows a one-column grid of
 * StockInfo rows, and typed text filters it. Each Bind method fills the shared m_ObjBind list
 * (mostly from CacheManager), calls InitControl to rebuild the single column and the display and
 * value members, and only then assigns Properties.DataSource. The edit value is a symbol string,
 * usually UniqueSymbol: the EditValue setter reduces StockInfo and InstrumentMaster objects to
 * that string. GetSelectedDataRow maps the chosen row back to a full InstrumentMaster through the
 * cache. Key and focus overrides add the keyboard behaviour: Enter moves focus and can click
 * ActionObject, Backspace and Delete reopen the popup, and focusing selects the whole text.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ResourceManager;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;


namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Lists the editor in the Visual Studio toolbox under the display name below, with the
    /// GridLookUpEdit icon.
    /// </summary>
    [ToolboxItem(true)]
    [DisplayName("Tx Script Combo Extended")]
    [ToolboxBitmap(typeof(GridLookUpEdit))]
    [System.ComponentModel.Description("Custom toolbox item from package FenbeNor.BaseControls")]
    public class TxScriptComboEx : GridLookUpEdit
    {
        /// <summary>
        /// A static constructor runs once, before the first instance is built, so this registration
        /// always happens before any constructor below touches Properties.
        /// </summary>
        static TxScriptComboEx()
        {
            TxRepositoryItemGridLookUpEditEx.RegisterCustomGridLookUpEdit();
        }
        /// <summary>
        /// Defaults to true, so Enter moves focus to the next control unless a caller turns it off.
        /// </summary>
        private bool m_EnableAutoFocus = true;
        /// <summary>
        /// Read on every QueryPopUp, so changing it takes effect the next time the popup opens.
        /// </summary>
        public bool EnableAutoPopupWidth = true;
        /// <summary>
        /// Keeps the last instrument assigned through SelectedItem; the edit value itself holds
        /// only the symbol string.
        /// </summary>
        private InstrumentMaster m_ObjParam;
        private IContainer components;

        /// <summary>
        /// The popup grid view (Properties.View) that InitControl sets up.
        /// </summary>
        private GridView View
        {
            get { return Properties.View; }
        }

        public TxScriptComboEx()
            : base()
        {
            // Goes through the overridden EditValue setter's null branch, so the editor starts
            // with no value.
            EditValue = null;
            // An empty NullText makes a control with no value show blank rather than placeholder
            // text.
            Properties.NullText = "";
            Properties.CharacterCasing = CharacterCasing.Upper;
            // At runtime an empty ContextMenu replaces the editor's default one, so right-click
            // shows no items; the designer keeps the default menu.
            if (!IsDesignMode)
            {
                Properties.ContextMenu = new ContextMenu();
            }
            // Set through the field rather than the property, so the handler is attached only
            // once, by the next line.
            m_IsAllowNewObject = true;
            RegisterNewValueProcess();
            // EnableAutoComplete is read only here, so changing the setting later has no effect on
            // editors that already exist.
            RegisterAutoCompleteMode();
            this.QueryPopUp += TxInvestorComboEx_QueryPopUp;
        }

        /// <summary>
        /// Runs before every popup opening. With EnableAutoPopupWidth set, the popup's minimum
        /// width becomes the editor width and its minimum height is kept: a 180-pixel editor with a
        /// 100×300 minimum becomes 180×300. The DisplayName column exists only when InitControl
        /// used its default field. The CompanyName, TradingCode and ExchangeSymbol bindings have no
        /// such column, so the lookup returns null and that step is skipped. The empty catch lets
        /// the popup open even if sizing throws.
        /// </summary>
        void TxInvestorComboEx_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                if (EnableAutoPopupWidth)
                {
                    GridLookUpEdit editor_comboex_code = (GridLookUpEdit)sender;
                    RepositoryItemGridLookUpEdit properties_comboex_code = editor_comboex_code.Properties;
                    properties_comboex_code.PopupFormMinSize = new System.Drawing.Size(editor_comboex_code.Width, properties_comboex_code.PopupFormMinSize.Height);
                }
                if (Properties.View.Columns["DisplayName"] != null)
                {
                    Properties.View.Columns["DisplayName"].MinWidth = Properties.View.CalcColumnBestWidth(Properties.View.Columns["DisplayName"]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Button that OnKeyPress clicks when Enter is pressed while the control holds a non-empty
        /// value; null disables that behaviour.
        /// </summary>
        private CommandButton _actionObject;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CommandButton ActionObject
        {
            get { return _actionObject; }
            set { _actionObject = value; }
        }
        /// <summary>
        /// Enable automatic focus to next control
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        /// <summary>
        /// True from the constructor on; read by RegisterNewValueProcess to decide whether
        /// Script_ProcessNewValue stays attached.
        /// </summary>
        private bool m_IsAllowNewObject;
        /// <summary>
        /// Allow user to enter new value
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool AllowNewObject
        {
            get { return m_IsAllowNewObject; }
            // Setting false detaches the handler, so typed values that match no instrument are
            // refused again.
            set { m_IsAllowNewObject = value; RegisterNewValueProcess(); }
        }
        /// <summary>
        /// Get selected item
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InstrumentMaster SelectedItem
        {
            // GetSelectedDataRow returns the cache's object for the selected row. The `as` cast
            // gives null when nothing is selected or the lookup failed. The setter reads
            // StockItemData.UniqueSymbol, so it expects a non-null instrument with stock data, and
            // it stores the trimmed symbol as the edit value.
            get { return GetSelectedDataRow() as InstrumentMaster; }
            set { EditValue = value.StockItemData.UniqueSymbol.Trim(); m_ObjParam = value; }
        }
        private string m_sExchange;

        /// <summary>
        /// Assigning a non-null exchange immediately loads its active ("A") normal-board ("NR")
        /// list and rebinds. Assigning null only clears the stored code and leaves the current list
        /// bound.
        /// </summary>
        public virtual string Exchange
        {
            set
            {
                m_sExchange = value;
                if (m_sExchange != null)
                {
                    m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, "A", "NR");
                    BindControl();
                }
            }
            get { return m_sExchange; }
        }
        /// <summary>
        /// The list every exchange-based Bind method replaces and then binds. The DataSource setter
        /// below only stores it; the grid sees it on the next parameterless BindControl call.
        /// </summary>
        private ThreadSafeBindingList<StockInfo> m_ObjBind;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSource
        {
            set
            {
                // The cast throws InvalidCastException for any value that is not a
                // ThreadSafeBindingList<StockInfo>.
                m_ObjBind = (ThreadSafeBindingList<StockInfo>)value;
            }
            get { return m_ObjBind; }
        }
        /// <summary>
        /// Bind all script to script code control
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual void BindControl()
        {
            try
            {
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind instrument list of the exchange to combo control
        /// </summary>
        /// <param name="Exchange_Prod">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControl(string Exchange_Prod)
        {
            // Loads the unfiltered binding list for the exchange. A call with a single string
            // resolves here, because C# prefers this overload to BindControl(object) and to
            // overloads that need defaults.
            try
            {
                m_sExchange = Exchange_Prod;
                m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange);
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind instrument list based on product type to combo control
        /// </summary>
        /// <param name="Exchange_Prod">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        /// <param name="Status">A - Active, SP- Suspended, SE - Settlement, S - surveillance</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControl(string Exchange_Prod, string Status = "A")
        {
            // Two string arguments resolve here, because C# prefers the overload whose parameters
            // are all supplied over those that would fill defaults.
            try
            {
                m_sExchange = Exchange_Prod;
                m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, Status);
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind instrument list based on product type to combo control
        /// </summary>
        /// <param name="Exchange_Prod">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        /// <param name="Status">A - Active, SP- Suspended, SE - Settlement, S - surveillance</param>
        /// <param name="Board">NR - Normal, SPCL - Special, AD - Auction, BSET - Bizness Settle</param>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual void BindControl(string Exchange_Prod, string Status = "A", string Board = "NR")
        {
            // Three string arguments resolve here rather than to the five-parameter overload
            // below, which would need two defaults filled in.
            try
            {
                m_sExchange = Exchange_Prod;
                // The cache flag picks which loader call runs; the only difference shown is the
                // extra false argument passed when the flag is off.
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, Status, Board);
                }
                else
                {
                    m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, Status, Board, false);
                }                
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind instrument list based on product type to combo control
        /// </summary>
        /// <param name="Exchange_Prod">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        /// <param name="Status">A - Active, SP- Suspended, SE - Settlement, S - surveillance</param>
        /// <param name="Board">NR - Normal, SPCL - Special, AD - Auction, BSET - Bizness Settle</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControl(string Exchange_Prod, string Status, string Board, string InstrumentGroup, bool ApplyFilter)
        {
            // Filters by instrument group as well; ApplyFilter is passed straight to the cache,
            // and the loaded list goes through the same InitControl-then-DataSource order.
            try
            {
                m_sExchange = Exchange_Prod;
                m_ObjBind = CacheManager.CacheManager.GetStockBindingItemsByGroup(m_sExchange, Status, Board, InstrumentGroup, ApplyFilter);
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Bind instrument list based on product type to combo control
        /// </summary>
        /// <param name="Exchange_Prod">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        /// <param name="Prod">activeExchanges.DefaultProdType</param>
        /// <param name="Status">A - Active, SP- Suspended, SE - Settlement, S - surveillance</param>
        /// <param name="Board">NR - Normal, SPCL - Special, AD - Auction, BSET - Bizness Settle</param>
        /// <param name="Settlement">DE - default, XT - Before Espiry T-2</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControl(string Exchange_Prod, string Prod, string Status = "A", string Board = "NR", string Settlement = "DE")
        {
            // Reached only with four or five arguments, since the shorter overloads win for one to
            // three strings.
            try
            {
                m_sExchange = Exchange_Prod;
                // With the cache flag on, product and settlement narrow the list. With it off,
                // only exchange, status and board are used, and Prod and Settlement are ignored.
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, Prod, Status, Board, Settlement);
                }
                else
                {
                    m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, Status, Board);
                }
                InitControl();
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind derivative items to combo control
        /// </summary>
        /// <param name="Exchange_Prod">Exchange</param>
        /// <param name="Product">User selected product</param>
        /// <param name="FutFlag">true for futures false for options</param>
        /// <param name="Status">Status</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindDerivativeItems(string Exchange_Prod, string Product, bool FutFlag, string Status = "A")
        {
            // The cache reports through FUT_OPT which kind of list it returned. When FUT_OPT comes
            // back null or empty, rows show CompanyName; otherwise they show ExchangeSymbol. The
            // value member stays UniqueSymbol either way.
            try
            {
                string FUT_OPT = null;
                m_sExchange = Exchange_Prod;
                m_ObjBind = CacheManager.CacheManager.GetDerivativeStockBindingItems(m_sExchange, Product, FutFlag, ref FUT_OPT, Status);

                if (string.IsNullOrEmpty(FUT_OPT))
                {
                    InitControl("CompanyName");
                }
                else
                {
                    InitControl("ExchangeSymbol");
                }

                Properties.DataSource = m_ObjBind;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the same derivative list as BindDerivativeItems. When FUT_OPT is set,
        /// ExchangeSymbol becomes the value member as well as the display member, so EditValue then
        /// holds the exchange symbol rather than UniqueSymbol.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindExchangeSymbol(string Exchange_Prod, string Product, bool FutFlag, string Status = "A")
        {
            try
            {
                string FUT_OPT = null;
                m_sExchange = Exchange_Prod;
                m_ObjBind = CacheManager.CacheManager.GetDerivativeStockBindingItems(m_sExchange, Product, FutFlag, ref FUT_OPT, Status);

                if (string.IsNullOrEmpty(FUT_OPT))
                {
                    InitControl("CompanyName");
                }
                else
                {
                    InitControlDerivative("ExchangeSymbol", "ExchangeSymbol");
                }

                Properties.DataSource = m_ObjBind;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind to custom built binding list
        /// </summary>
        /// <param name="DataSource">User built binding list</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControl(object DataSource)
        {
            // Binds the caller's source directly and leaves m_ObjBind untouched, so the DataSource
            // getter still returns the previous list. Rows need DisplayName and UniqueSymbol
            // members. GetSelectedDataRow casts rows to StockInfo, so it returns null for any
            // other row type.
            try
            {
                InitControl();
                Properties.DataSource = DataSource;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind to custom built binding list + based on product type
        /// </summary>
        /// <param name="Exchange">activeProduct.Code_base or activeProduct.Exchange_Prod_Code</param>
        /// <param name="Product">activeExchanges.DefaultProdType</param>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual void BindControlTradingCode(string Exchange, string Product)
        {
            try
            {
                // The loaded list is shown by TradingCode, but the value member is still
                // UniqueSymbol.
                m_sExchange = Exchange;
                // The active instruments of the normal board (the basket's equities): a call with
                // the product as well bound the sector overload, the product in its status, and
                // listed none.
                m_ObjBind = CacheManager.CacheManager.GetStockBindingItems(m_sExchange, "A", "NR");
                
                InitControl("TradingCode");
                Properties.DataSource = m_ObjBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Initialize the control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private void InitControl(string DisplayName = "DisplayName")
        {
            View.Columns.Clear();
            View.OptionsBehavior.AutoPopulateColumns = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.OptionsMenu.EnableFooterMenu = false;
            View.OptionsMenu.EnableGroupPanelMenu = false;
            GridColumn gridColumn = View.Columns.AddField(DisplayName);
            gridColumn.OptionsFilter.AllowFilter = false;
            gridColumn.VisibleIndex = 0;
            gridColumn.Caption = "Script";
            View.BestFitColumns();
            Properties.AutoComplete = false;
            Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
            Properties.ShowFooter = false;
            View.OptionsView.ShowIndicator = false;
            View.OptionsCustomization.AllowColumnMoving = false;
            View.OptionsView.ShowColumnHeaders = false;
            View.BestFitMaxRowCount = 10;
            Properties.PopupFormSize = new System.Drawing.Size(Width - 1, 20);
            Properties.DisplayMember = DisplayName;
            Properties.ValueMember = "UniqueSymbol";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private void InitControlDerivative(string DisplayName, string ValueMember = "UniqueSymbol")
        {
            View.Columns.Clear();
            View.OptionsBehavior.AutoPopulateColumns = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.OptionsMenu.EnableFooterMenu = false;
            View.OptionsMenu.EnableGroupPanelMenu = false;
            GridColumn gridColumn = View.Columns.AddField(DisplayName);
            gridColumn.OptionsFilter.AllowFilter = false;
            gridColumn.VisibleIndex = 0;
            gridColumn.Caption = "Script";
            View.BestFitColumns();
            Properties.AutoComplete = false;
            Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
            Properties.ShowFooter = false;
            View.OptionsView.ShowIndicator = false;
            View.OptionsCustomization.AllowColumnMoving = false;
            View.OptionsView.ShowColumnHeaders = false;
            View.BestFitMaxRowCount = 10;
            Properties.PopupFormSize = new System.Drawing.Size(Width - 1, 20);
            Properties.DisplayMember = DisplayName;
            Properties.ValueMember = ValueMember;
        }
        /// <summary>
        /// Register four value event for new value entry
        /// </summary>
        private void RegisterNewValueProcess()
        {
            // Removing before adding keeps exactly one handler however many times AllowNewObject
            // is set to true, and none once it is set to false.
            ProcessNewValue -= Script_ProcessNewValue;
            if (m_IsAllowNewObject)
            {
                ProcessNewValue += Script_ProcessNewValue;
            }
        }
        /// <summary>
        /// Register filter handling for auto complete
        /// </summary>
        private void RegisterAutoCompleteMode()
        {
            if (CacheManager.CacheManager.ApplicationSettings.EnableAutoComplete)
            {
                View.ColumnFilterChanged -= View_ColumnFilterChanged;
                View.ColumnFilterChanged += View_ColumnFilterChanged;
            }          
        }

        /// <summary>
        /// When typed text re-filters the popup rows, this focuses the first visible row.
        /// BeginInvoke posts the assignment to run after the current event returns, so it acts on
        /// the grid once the filter change has been processed.
        /// </summary>
        private void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            BeginInvoke(new Action(() => { view.FocusedRowHandle = 0; }));
        }

        /// <summary>
        /// Process unknown values entered by user 
        /// </summary>
        private void Script_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                StockInfo objInfo = new StockInfo();
                objInfo.DisplayName = e.DisplayValue.ToString();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the popup one pixel narrower than the editor after resizes, but only while the
        /// control is visible. A resize while hidden leaves the old popup size until the next
        /// visible resize or bind.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                if (this != null)
                {
                    if (Visible)
                    {
                        this.Properties.PopupFormSize = new Size(Width - 1, 20);
                    }
                }
            }
            catch { }
        }

        #region Overriden Functions
        /// <summary>
        /// Reports the custom editor type name in place of the base GridLookUpEdit name.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "CustomGridLookUpEdit"; }
        }

        /// <summary>
        /// Runs after the base handler. After Backspace or Delete the popup reopens if it is
        /// closed, so the filtered list shows again as characters are removed; nothing happens when
        /// CanShowPopup is false.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (CanShowPopup)
            {
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    if (!IsPopupOpen)
                    {
                        ShowPopup();
                    }
                }
            }
        }
        /// <summary>
        /// In design mode the base handler is skipped, so keys are ignored entirely. At runtime the
        /// base processes Enter first, and then focus moves on if EnableAutoFocus is true.
        /// Exceptions are swallowed.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (!IsDesignMode)
                {
                    base.OnKeyDown(e);
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (m_EnableAutoFocus)
                        {
                            TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                        }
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
                // The (char)Keys.Enter value is the carriage-return character a WinForms Enter key
                // press produces.
                if (e.KeyChar.Equals((char)Keys.Enter) || e.KeyChar.Equals((char)Keys.Enter))
                {
                    // The button is clicked only when all four conditions hold: a button is set,
                    // the value is non-null, the control is visible, and the value's text is
                    // non-empty.
                    if (_actionObject != null)
                    {
                        if ((this.EditValue != null))
                        {
                            if (this.Visible == true)
                            {
                                if (!String.IsNullOrEmpty(EditValue.ToString()))
                                {
                                    _actionObject.PerformClick();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// When the popup is closed, focusing selects the whole text so typing replaces it, and the
        /// base handler does not run. The base handler runs only while the popup is open. In design
        /// mode nothing happens.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (!IsDesignMode)
            {
                if (!IsPopupOpen)
                {
                    Select(0, Text.Length);
                }
                else
                {
                    base.OnGotFocus(e);
                }
            }
        }
        /// <summary>
        /// Collapses the selection to the start when focus leaves with the popup closed, undoing
        /// OnGotFocus's select-all; the base handler runs only while the popup is open.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!IsPopupOpen)
            {
                Select(0, 0);
            }
            else
            {
                base.OnLostFocus(e);
            }
        }
        #endregion

        #region Methods to Get Data from TxScroptCombo
        /// <summary>
        /// Get stockinfo rowdata from combo + 
        /// </summary>
        /// <returns>Stock Selected</returns>
        public override object GetSelectedDataRow()
        {
            BaseObject selectedScript = null;
            try
            {
                StockInfo row = (StockInfo)base.GetSelectedDataRow();
                if (row != null)
                {
                    selectedScript = CacheManager.CacheManager.GetInstrumentMasterItem(row.Exchange_Product, row.UniqueSymbol);
                }
            }
            catch { }
            return selectedScript;
        }
        #endregion

        #region Overriden Properties
        /// <summary>
        /// Reduces StockInfo and InstrumentMaster objects to their UniqueSymbol, so the stored
        /// value matches the UniqueSymbol value member: assigning a StockInfo whose UniqueSymbol is
        /// "ABC" stores the string "ABC". Strings, other objects and null are stored unchanged.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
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
        #endregion

        /// <summary>
        /// Releases the component container only when it exists and disposing is true, then
        /// disposes the base editor.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
