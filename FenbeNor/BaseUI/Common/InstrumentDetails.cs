/*
 * Shows the details of one instrument in a read-only property grid, picked through a symbol search
 * box or pushed in from outside. A selection change, a Refresh click, an auto-refresh or
 * GetInstDetails all lead to LoadInstDetails. That method picks a grid layout and window title
 * from the product, builds an INSINFOQ request and hands it to whoever subscribed to
 * OperationCompleted. The reply arrives by filling a BindingList, whose ListChanged handler puts
 * the first item into the grid and sets the dated disclaimer. The static
 * CacheManager.SuccessDownload flag is shared state: each load needs it true and clears it while a
 * request is being sent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using System.IO;
using System.ComponentModel;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.StockMasters;

namespace FenbeNor.BaseUI.Common
{
    public partial class InstrumentDetails : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Delegate behind OperationCompleted; LoadInstDetails sends nothing unless at least one
        /// handler is attached, because the subscriber is what receives and runs the built
        /// transaction.
        /// </summary>
        private OperationCompeled _operationCompleted;

        // Defines the event
        public event OperationCompeled OperationCompleted
        {
            add { _operationCompleted += value; }
            remove { _operationCompleted -= value; }
        }

        /// <summary>
        /// Reply list for the latest request; LoadInstDetails replaces it on every request, so only
        /// the newest list is watched.
        /// </summary>
        private BindingList<BaseObject> m_DataBind;
        public InstrumentDetails()
        {
            // The designer controls must exist before InitItems binds the search box and links it
            // to the Refresh button.
            InitializeComponent();
            InitItems();

            // Starts with the flag raised so the first selection is allowed to load.
            CacheManager.CacheManager.SuccessDownload = true;
            // The disclaimer stays hidden and blank until SetTitle shows it for a CSE exchange and
            // SetDisclaimer fills in its text.
            esiDisclaimer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            esiDisclaimer.Text = string.Empty;
            // Replaces the "Disclaimer" default with the localized prefix that SetDisclaimer puts
            // in front of the date.
            _insdetdis = CacheManager.CacheManager.LanguageResource.GetString("InstrumentDetailsDisclaimer");
        }

        /// <summary>
        /// Last layout type and exchange, kept so InstrumentDetails_Load can reapply the title.
        /// </summary>
        private string strInstDetailType = string.Empty;
        /// <summary>
        /// Product of the last instrument whose request was sent;
        /// propGrdDetails_CustomDrawRowValueCell reads it to decide which rows show "NA" and how
        /// prices are formatted. It stays empty until the first request is sent.
        /// </summary>
        private string strProduct = string.Empty;
        private string strExchange = string.Empty;
        private string _insdetdis = "Disclaimer";

        private void InitItems()
        {
            ScriptSearch.BindControl(true, AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE,"NR");
            // Links the Refresh button to the search box as its action object.
            ScriptSearch.ActionObject = cmdRefresh;
        }

        private void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Raises the shared flag before each load, since LoadInstDetails only sends while it
            // is true.
            CacheManager.CacheManager.SuccessDownload = true;
            LoadInstDetails(ScriptSearch.GetSelectedRow());
        }
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            CacheManager.CacheManager.SuccessDownload = true;
            LoadInstDetails(ScriptSearch.GetSelectedRow());
        }

        /// <summary>
        /// Returns true only when the search box holds non-blank text and the refresh path ran
        /// without throwing. Blank text returns false and sends nothing, and any exception is
        /// logged and also returns false.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            bool m_Ret = false;
            try
            {
                if (!string.IsNullOrEmpty(this.ScriptSearch.Text.Trim()))
                {
                    this.cmdRefresh_Click(this.cmdRefresh, EventArgs.Empty);
                    m_Ret = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return m_Ret;
        }

        /// <summary>
        /// Runs whenever the reply list changes, including on every added item. Only the first item
        /// is shown. An item that is not a StockInfo becomes null through the "as" cast, which
        /// clears the grid and resets the disclaimer to plain "Disclaimer".
        /// </summary>
        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_DataBind.Count > 0)
            {
                BaseObject obj = m_DataBind[0];
                if (obj != null)
                {
                    StockInfo objStockInfo = obj as StockInfo;
                    SetDataObject(objStockInfo);
                }
            }
        }
        /// <summary>
        /// Can be called from the thread that fills the reply list, so the grid is updated through
        /// Invoke when needed. Passing null clears the grid. Exceptions are logged, not thrown.
        /// </summary>
        private void SetDataObject(Object Data)
        {
            try
            {
                if (propGrdDetails.InvokeRequired)
                {
                    propGrdDetails.Invoke((MethodInvoker)(() => propGrdDetails.SelectedObject = Data));
                }
                else
                {
                    propGrdDetails.SelectedObject = Data;
                }
                SetDisclaimer(Data);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// With data the text becomes the localized prefix, a space, and the item's SendingDate
        /// converted to local time and formatted dd/MM/yyyy. With null it falls back to
        /// "Disclaimer". The label is also set through Invoke when called off the UI thread.
        /// </summary>
        private void SetDisclaimer(Object Data)
        {
            try
            {
                string tmpStr = "Disclaimer";
                    if (Data != null)
                    {
                        // The data is read as a StockInfo; anything else ends in the catch below
                        // and leaves the label unchanged.
                        tmpStr = string.Format("{0} {1}", _insdetdis, CacheManager.CacheManager.ConvertServerDateToLocal((Data as StockInfo).SendingDate).ToString("dd/MM/yyyy"));
                    }
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => esiDisclaimer.Text = tmpStr));
                }
                else
                {
                    esiDisclaimer.Text = tmpStr;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        // Method used to get instrument details
        public void GetInstDetails(InstrumentMaster ObjItems)
        {
            // Entry point for pushing an instrument in from outside. The search box is first
            // rebound to the list of items for that instrument's exchange product and board type.
            // A null instrument returns without changing anything else.
            CacheManager.CacheManager.SuccessDownload = true;
            //Set Combo value to selected one when more page opened.
            if (ObjItems != null)
            {
                ScriptSearch.DataSource = CacheManager.CacheManager.GetStockBindingItems(ObjItems.StockItemData.Exchange_Product, "A", ObjItems.StockItemData.BoardType);
            }
            if (ObjItems == null) return;
            // If the box already shows this symbol, assigning the same value would not raise
            // EditValueChanged, so the load is started directly. Otherwise the assignment below
            // triggers ScriptSearch_EditValueChanged, which performs the load.
            if (ScriptSearch.EditValue != null && ScriptSearch.EditValue.Equals(ObjItems.StockItemData.UniqueSymbol))
            {
                LoadInstDetails(ObjItems);
                return;
            }

            ScriptSearch.EditValue = ObjItems.StockItemData.UniqueSymbol;
        }

        /// <summary>
        /// Matches the type name case-insensitively: "Equity" uses Grid_InstrumentDetails.xml,
        /// "Debt" uses Grid_DebtDetails.xml, "Spread" uses Grid_SpreadContractDetails.xml and an
        /// empty string uses Grid_ContractDetails.xml. When the file is missing, the current layout
        /// is kept.
        /// </summary>
        private void ApplyLayoutXml(string InstDetailType)
        {
            if ((InstDetailType.ToLower() == "InstrumentDetails".ToLower()) || (InstDetailType.ToLower() == "EQUITY".ToLower()))
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_InstrumentDetails.xml"))
                {
                    propGrdDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_InstrumentDetails.xml");
                }
            }
            else if ((InstDetailType.ToLower() == "InstrumentDetails".ToLower()) || (InstDetailType.ToLower() == "DEBT".ToLower())) 
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_DebtDetails.xml"))
                {
                    propGrdDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_DebtDetails.xml");
                }
            }
            else if ((InstDetailType.ToLower() == "SpreadContractDetails".ToLower()) || (InstDetailType.ToLower() == "Spread".ToLower()))
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_SpreadContractDetails.xml"))
                {
                    propGrdDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_SpreadContractDetails.xml");
                }
            }
            else if ((InstDetailType.ToLower() == "ContractDetails".ToLower()) || (InstDetailType.ToLower() == string.Empty))
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_ContractDetails.xml"))
                {
                    propGrdDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_ContractDetails.xml");
                }
            }

            // Applied after any restore so a saved layout cannot turn sorting or editing back on.
            propGrdDetails.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propGrdDetails.OptionsBehavior.Editable = false;
        }

        // Method used to LoadInstDetails
        private void LoadInstDetails(InstrumentMaster ObjItems)
        {
            string cifname = string.Empty;
            try
            {
                // Clears the grid and the disclaimer text first, so old details are never shown
                // beside a new selection.
                SetDataObject(null);
            if (ObjItems != null)
                {
                    // The shared flag lets only one request through per raise; callers set it to
                    // true before each call, and the catch below sets it back to true after a
                    // failure.
                    if (CacheManager.CacheManager.SuccessDownload)
                    {
                        CacheManager.CacheManager.SuccessDownload = false;
                if (_operationCompleted != null)
                {
                            // Checks run in order: EQUITY, then BILL, CORPBOND or ZBOND as debt,
                            // then spread contracts, and everything else as a plain contract. Each
                            // branch sets the layout, the window title and a short code that goes
                            // into the request's CiffCode.
                            if (ObjItems.StockItemData.Product == "EQUITY")
                            {
                                strInstDetailType = "Equity";
                                strExchange = ObjItems.StockItemData.ExDestination;
                                cifname = "ES";
                        ApplyLayoutXml(strInstDetailType);
                        SetTitle(strInstDetailType, strExchange);
                    }
                            else if ((ObjItems.StockItemData.Product == "BILL") || (ObjItems.StockItemData.Product == "CORPBOND") || (ObjItems.StockItemData.Product == "ZBOND"))
                            {
                        strInstDetailType = "Debt";
                        strExchange = ObjItems.StockItemData.ExDestination;
                                cifname = "DX";
                        ApplyLayoutXml(strInstDetailType);
                        SetTitle(strInstDetailType, strExchange);
                    }
                    else if (ObjItems.StockItemData.IsSpreadContract)
                    {
                        strInstDetailType = "Spread";
                        strExchange = ObjItems.StockItemData.ExDestination;
                                cifname = "SP";
                        ApplyLayoutXml(strInstDetailType);
                        SetTitle(strInstDetailType, strExchange);
                    }
                    else
                    {
                        strInstDetailType = "Contract";
                        strExchange = ObjItems.StockItemData.ExDestination;
                                cifname = "NA";
                        // Contracts pass an empty string rather than "Contract", which
                        // ApplyLayoutXml maps to the contract layout file.
                        ApplyLayoutXml(string.Empty);
                        SetTitle(strInstDetailType, strExchange);
                    }
                            StockInfoRequest objRequest = new StockInfoRequest();
                            FenbenorEnum _product = CacheManager.CacheManager.GetProduct(ObjItems.StockItemData.ExDestination, ObjItems.StockItemData.Product);
                            // No request is built when the exchange and product pair does not
                            // resolve to a known product.
                            if (_product != null)
                            {
                                objRequest.ProductType = _product.APIValue;
                                // Indexes the exchange dictionary directly; an exchange missing
                                // from it throws, and the catch logs the error and raises the flag
                                // again.
                                objRequest.ExDestination = CacheManager.CacheManager.ExchangeDictonary[ObjItems.StockItemData.ExDestination].APIValue;
                                objRequest.UniqueSymbolAPI = ObjItems.StockItemData.UniqueSymbolAPI;
                                // Zero date and time are sent with every request.
                                objRequest.TransactionDate = 0;
                                objRequest.TransactionTime = 0;
                                objRequest.CiffCode = cifname;
                                // CSE-SL is the only exchange that asks for report type "3"; all
                                // others use "1".
                                if (ObjItems.StockItemData.ExDestination.Equals("CSE-SL"))
                                {
                                    objRequest.ReportType = "3";
                                }
                                else
                                {
                                    objRequest.ReportType = "1";
                                }

                        UIManagerTransactions rl_tran = new UIManagerTransactions();
                        rl_tran.RequestObject = objRequest;

                        // Each request gets a fresh list. The list is handed to the transaction
                        // and its handler attached before _operationCompleted is called, so a reply that fills the
                        // list reaches m_DataBind_ListChanged.
                        m_DataBind = new BindingList<BaseObject>();
                        rl_tran.DataBinding = m_DataBind;

                        rl_tran.RequestType = "INSINFOQ";
                        rl_tran.UniqueRequestID = UtilitiesBase.GetUniqueNumber();

                        // Remove the exising one.
                        m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                        // Add the Eventhandler for the Binding list changed.
                        m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);

                        // Hands the transaction to the subscriber, which sends it; the reply later
                        // fills m_DataBind.
                        _operationCompleted(rl_tran, "INSINFOQ");
                        // Recorded only after the request is handed over, so cell drawing uses the
                        // product of the last instrument actually requested.
                        strProduct = ObjItems.StockItemData.Product;
                    }
                }
            }
            }
            }
            catch (Exception ex)
            {
                CacheManager.CacheManager.SuccessDownload = true;
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        // Method used to Override Zero Values (0)            
        private void OverrideZeroValues(string strOverride)
        {
            for (int i = 0; i < propGrdDetails.Rows.Count; i++)
            {
                if (propGrdDetails.GetCellValue(propGrdDetails.Rows[i], 0) == null || propGrdDetails.GetCellValue(propGrdDetails.Rows[i], 0).ToString() == "0")
                {
                    propGrdDetails.Rows[i].Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
                    propGrdDetails.Rows[i].Properties.Format.FormatString = strOverride;
                }
            }
        }

        // Method used to Override Date Time Values
        private void OverrideLongDateTimeValues()
        {
            for (int i = 0; i < propGrdDetails.Rows.Count; i++)
            {
                if (propGrdDetails.Rows[i].Properties.Format.FormatType == DevExpress.Utils.FormatType.DateTime && propGrdDetails.GetCellValue(propGrdDetails.Rows[i], 0).ToString() != "0")
                {
                    propGrdDetails.SetCellValue(propGrdDetails.Rows[i], 0, CacheManager.CacheManager.ConvertServerTimeToLocal((long)propGrdDetails.GetCellValue(propGrdDetails.Rows[i], 0)));
                }
            }
        }

        /// <summary>
        /// Changes only the displayed text of cells and leaves the bound values as they are. A null
        /// value is drawn unchanged. Any parsing failure is logged, and the cell keeps whatever
        /// text was set before the failure.
        /// </summary>
        private void propGrdDetails_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            try
            {
                if (e.CellValue == null) return;
                // Any row whose name contains "date" in any case is taken to hold a numeric server
                // date. For example, 0 or a negative value draws as blank, and a positive value is
                // converted to local time and drawn as dd/MM/yyyy.
                if (e.Row.Name.ToLower().Contains("Date".ToLower()))
                {
                    if (Convert.ToInt64(e.CellValue.ToString()) > 0)
                    {
                        e.CellText = CacheManager.CacheManager.ConvertServerDateToLocal(Convert.ToInt64(e.CellValue.ToString())).ToString("dd/MM/yyyy");
                    }
                    if (Convert.ToInt64(e.CellValue.ToString()) <= 0)
                    {
                        e.CellText = string.Empty;
                    }
                }



                // Applies to every product except EQUITY and ZBOND, including the empty product
                // before any request: the listed unit, margin and tender rows draw "NA" when blank
                // or zero.
                if ((strProduct.ToLower() != Products.EQUITY.ToString().ToLower()) && (strProduct.ToLower() != Products.ZBOND.ToString().ToLower()))
                {
                    if (e.Row.Name.ToLower() == "rowQtyUnit".ToLower() || e.Row.Name.ToLower() == "rowPriceUnit".ToLower() || e.Row.Name.ToLower() == "rowDeliveryUnit".ToLower() ||
                        e.Row.Name.ToLower() == "rowPriceQuotationUnits".ToLower() || e.Row.Name.ToLower() == "rowPriceQuotationMetric".ToLower() ||
                        e.Row.Name.ToLower() == "rowSpecialBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowSpecialSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowTenderBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowTenderSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowAdditionalBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowAdditionalSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowTenderStartDate".ToLower() || e.Row.Name.ToLower() == "rowTenderEndDate".ToLower())
                    {
                        if (e.CellValue == null || e.CellValue.ToString().Trim() == string.Empty || e.CellValue.ToString().Trim() == "0") 
                        {
                            e.CellText = "NA";
                        }
                    }
                }
                else if ((strProduct.ToLower() == Products.EQUITY.ToString().ToLower()))
                {
                    if (e.Row.Name.ToLower() == "rowQtyUnit".ToLower() || e.Row.Name.ToLower() == "rowPriceUnit".ToLower() || e.Row.Name.ToLower() == "rowDeliveryUnit".ToLower() ||
                        e.Row.Name.ToLower() == "rowSpecialBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowSpecialSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowTenderBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowTenderSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowAdditionalBuyMargin".ToLower() || e.Row.Name.ToLower() == "rowAdditionalSellMargin".ToLower() ||
                        e.Row.Name.ToLower() == "rowTenderStartDate".ToLower() || e.Row.Name.ToLower() == "rowTenderEndDate".ToLower())
                    {
                        if (e.CellValue == null || e.CellValue.ToString().Trim() == string.Empty || e.CellValue.ToString().Trim() == "0") 
                        {
                            e.CellText = "NA";
                        }
                    }
                }

                if ((strProduct.ToLower() == Products.EQUITY.ToString().ToLower()) || (strProduct.ToLower() == Products.FUTURE.ToString().ToLower()))
                {
                    if (e.Row.Name.ToLower() == "rowPriceFilterHigh".ToLower() || e.Row.Name.ToLower() == "rowPriceFilterLow".ToLower() || e.Row.Name.ToLower() == "rowTick".ToLower() || e.Row.Name.ToLower() == "rowStrikePrice".ToLower())
                    {
                        // Sets four decimal places on the row's own format, so the setting stays
                        // on that row for later draws.
                        e.Row.Properties.Format.FormatString = "#,#0.0000";
                    }
                }
                // For any non-equity product the quotation metric and units rows always show "NA",
                // whatever their value.
                if (strProduct.ToLower() != Products.EQUITY.ToString().ToLower())
                {
                    if (e.Row.Name.ToLower() == "rowPriceQuotationMetric".ToLower() || e.Row.Name.ToLower() == "rowPriceQuotationUnits".ToLower())
                    {
                        e.CellText = "NA";
                    }
                }

                if (strProduct.ToLower() == Products.ZBOND.ToString().ToLower())
                {
                    if (e.Row.Name.ToLower() == "rowPriceQuotationMetric".ToLower() || e.Row.Name.ToLower() == "rowPriceQuotationUnits".ToLower())
                    {
                        e.CellText = "NA";
                    }
                    // For zero-coupon bonds, a negative maximum order value or size draws as
                    // "Unlimited"; for example -1 shows "Unlimited", while 0 keeps its normal
                    // text.
                    if (e.Row.Name.ToLower() == "rowMaxOrderValue".ToLower() || e.Row.Name.ToLower() == "rowMaxOrderSize".ToLower())
                    {
                        if (Convert.ToInt64(e.CellValue.ToString()) < 0)
                        {
                            e.CellText = "Unlimited";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget Members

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

        public string WidgetClassName
        {
            // Fixed name that identifies this widget type to the widget persistence interface.
            get { return "INSTRUMENTDETAILS"; }
        }

        public string WidgetClassUSymbol
        {
            // Reports the current search value as the widget's symbol, or an empty string when
            // nothing is selected.
            get { return ScriptSearch.EditValue == null ? string.Empty : ScriptSearch.EditValue.ToString(); }
        }

        #endregion

        private void InstrumentDetails_Load(object sender, EventArgs e)
        {
            // Reapplies the title from the last load. Before any load both values are empty, which
            // matches no branch in SetTitle, so nothing changes.
            SetTitle(strInstDetailType, strExchange);
        }

        /// <summary>
        /// Writes the caption on the control's grandparent, its hosting container. Equity and Debt
        /// share "Instrument Details", Spread and Contract get their own titles, and a non-empty
        /// exchange is appended in brackets. For example, Contract on CSE-SL gives "Contract
        /// Details [CSE-SL]".
        /// </summary>
        private void SetTitle(string _InstDetailType, string _Exchange)
        {
            if ((_InstDetailType.ToLower() == "Equity".ToLower()) || (_InstDetailType.ToLower() == "Debt".ToLower()))
            {
                if (this.Parent != null)
                    this.Parent.Parent.Text = "Instrument Details";
            }
            else if (_InstDetailType.ToLower() == "Spread".ToLower())
            {
                if (this.Parent != null)
                    this.Parent.Parent.Text = "Spread Contract Details";
            }
            else if (_InstDetailType.ToLower() == "Contract".ToLower())
            {
                if (this.Parent != null)
                    this.Parent.Parent.Text = "Contract Details";
            }

                if (this.Parent != null && _Exchange.Length > 0)
                    this.Parent.Parent.Text = this.Parent.Parent.Text + " [" + _Exchange + "]";

            // Any exchange whose name contains "CSE" makes the disclaimer visible; nothing in this
            // control hides it again afterwards.
            if (_Exchange.Contains("CSE"))
            {
                esiDisclaimer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        #region IPersistentWidget Members

        public void ResetData()
        {

        }

        public void InitializeControl()
        {

        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _uiMode;
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }


        private string _syncLink;

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }


        #endregion
    }
}
