/*
 * Resets the stock order entry form to default or retained values, clears it, and sets up the
 * local order book grid that sits beside it. SetOEDefaultValues fills the exchange, product, price
 * type, segment, fill type, board and broker client combos from per exchange_product defaults, and
 * SetOEHoldingRequest then restores a retained investor and may request holdings. The
 * _sendHoldingRequest flag is held false while SetOEDefaultValues rewrites the combos. InitBook
 * wires the order book grid, the print grid, the detail buttons and the context menu.
 * MakeTransactionBooks binds the grid to the cached local order book. The click and selection
 * handlers pass the chosen row to UpdateSelectOrderObject, and the IsFiltered and IsMatched pair
 * filters rows against _matchString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dapfor.Net.Theming;
using Dapfor.Net.Ui;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// FenbeNor-Common Stock Order Entry Ui
    /// </summary>
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        /// <summary>
        /// set OE default values
        /// </summary>
        /// <param name="IsEqOrder"></param>
        public void SetOEDefaultValues(bool IsEqOrder = true)
        {
            // The flag stays false while the combos are rewritten, so any handler that reads it
            // during the reset sees false. It is set back to true only after the try/catch, and
            // that also happens after an exception has been logged.
            _sendHoldingRequest = false;

            try
            {
                // The whole reset is skipped in modify mode once btnText holds this exact caption,
                // trailing space included. Returning here also skips the last line of the method,
                // so _sendHoldingRequest is left false.
                if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                    return;

                // The key stays null unless both exchange and product are selected. It is still
                // passed to txtQty.SetLimits further down in that null state.
                string DefaultDictKey = null;

                //Check and populate previous investor code from OE
                ProcessRetainOfficeCode();

                // Equity orders remove the debt items. Other orders force exchange "CSE", show the
                // debt layout and fill the CSE fee with two decimals (1.5 shows as "1.50").
                // Outside modify mode they also run Compute("Default").
                if (IsEqOrder)
                {
                    RemoveDebtItems();
                }
                else
                {
                    cmbExchange.EditValue = "CSE";
                    ShowHideDebtLayout(true);

                    cmbCseFees.Text = CacheManager.CacheManager.ApplicationSettings.CseFees.ToString("#0.00");

                    if (!IsOrderModifyMode)
                        Compute("Default");
                }

                txtRefID.Enabled = false;
                txtRefID.Enabled = false; ;

                EnableShortSell();

                //Set default Exchange, Product, Trading Board & TIF: START//
                OESettingsDetails defaultOE;
                // The defaults key joins the two edit values with an underscore, so exchange "CSE"
                // and product "EQUITY" give "CSE_EQUITY". A key with an entry supplies all five
                // defaults.
                if (cmbExchange.EditValue != null && cmbProduct.EditValue != null)
                {
                    DefaultDictKey = cmbExchange.EditValue.ToString() + "_" + cmbProduct.EditValue.ToString();

                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(DefaultDictKey))
                    {
                        defaultOE = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[DefaultDictKey];
                        cmbPriceType.EditValue = defaultOE.PriceType;
                        cmbSegment.EditValue = defaultOE.Segment;
                        cmbFillType.EditValue = defaultOE.TimeInForce;
                        cmbBoard.EditValue = defaultOE.Board;
                        cmbBrokerClient.EditValue = defaultOE.BrokerClient;
                    }
                    else
                    {
                        // With no stored defaults, price type, segment and fill type take the
                        // first data source row, but the board takes index 1, the second row. The
                        // broker client takes its first item. If a source has too few rows this
                        // throws, and the catch logs it, so the remaining steps do not run.
                        cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                        cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                        cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                        cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 1);
                        cmbBrokerClient.EditValue = cmbBrokerClient.Properties.Items[0];
                    }
                }
                else
                {
                    cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                    cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 1);
                    cmbBrokerClient.EditValue = cmbBrokerClient.Properties.Items[0];
                }

                //set settelor id
                EnableSettlorID();

                // The board is locked after it is set, whichever branch chose its value.
                cmbBoard.Enabled = false;
                //Set default Exchange, Product, Trading Board & TIF: END//

                //Set price & qty from market watch: START//
                if (CacheManager.CacheManager.MarketWatchSelectedItem != null && _SelectedScript != null)
                {
                    // Quantity limits come from the market watch selection only when an order is
                    // not being modified. With no market watch selection the script combo is
                    // cleared, and the block below then zeros quantity and price.
                    if (!IsOrderModifyMode)
                        txtQty.SetLimits(DefaultDictKey, _SelectedScript.StockItemData.UniqueSymbol);
                }
                else
                    cmbScript.EditValue = null;

                if (cmbScript.EditValue == null)
                {
                    txtQty.EditValue = 0;
                    txtPrice.EditValue = 0;
                }

                // If quantity or price is zero, the value is zeroed. Its display format is the
                // number format when the product text is "EQUITY" and the currency format
                // otherwise.
                if (CacheManager.CacheManager.GetLongValue(txtQty.EditValue) == 0 || CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue) == 0)
                {
                    txtValue.EditValue = 0;
                    if (cmbProduct.EditValue != null)
                    {
                        if (cmbProduct.Text == "EQUITY")
                            txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        else
                            txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }
                }

                // Limits are applied again from the script combo's selected row, so the market
                // watch path can set them twice with the same key. With no selected row, the
                // existing limits stay.
                InstrumentMaster EquityItem = null;
                EquityItem = cmbScript.GetSelectedDataRow() as InstrumentMaster;

                if (EquityItem != null)
                    txtQty.SetLimits(DefaultDictKey, EquityItem.StockItemData.UniqueSymbol);

                //Set price & qty from market watch: END//
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers always get a normal return.
                Log4FenbeNor.LogError(ex.ToString());
            }

            _sendHoldingRequest = true;
        }

        /// <summary>
        /// Acts only for non-investor users. The account-code branch selects the retained user and
        /// requests holdings. The office-code branch selects the office code and shows zero buying
        /// power and holdings. When both retain flags are set, the office branch runs second and
        /// overwrites the investor chosen for the account. With neither flag set, the investor,
        /// name label and tooltip are cleared.
        /// </summary>
        public void SetOEHoldingRequest()
        {
            try
            {
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode || CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.RetainedUser.UserCode;
                            DoRequestHoldings(true);
                        }

                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                            // Zero formatted with "#,#0.00" gives "0.00". Holdings use the
                            // quantity field's own display format, so the zero matches how
                            // quantities are shown.
                            txtBuyingPower.Text = 0.ToString("#,#0.00");
                            txtHoldings.Text = 0.ToString(txtQty.Properties.DisplayFormat.FormatString);
                        }
                    }
                    else
                    {
                        cmbInvestor.EditValue = null;
                        lblInvestorName.Text = null;
                        lblInvestorName.ToolTip = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            _sendHoldingRequest = true;
        }
        /// <summary>
        /// Escape with a non-null sender hands focus handling for the closing form to
        /// ApplicationFocus. Other keys are ignored.
        /// </summary>
        private void form_keyup(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The Clear button goes through ForceClearFields rather than calling OnClear itself.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ForceClearFields();
        }

        /// <summary>
        /// Leaves modify mode and marks the modification as aborted before anything else. A null
        /// exchange or product makes the key building throw, and the catch then logs it with
        /// nothing cleared.
        /// </summary>
        private void OnClear()
        {
            try
            {
                IsOrderModifyMode = false;
                blnModifyAborted = true;
                string DefaultDictKey = null;
                DefaultDictKey = cmbExchange.EditValue.ToString() + "_" + cmbProduct.EditValue.ToString();
                OESettingsDetails defaultOE = null;
                // The defaults are looked up before the fields are cleared. TryGetValue leaves
                // defaultOE null for a missing key, which skips restoring price type and fill type
                // below.
                CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.TryGetValue(DefaultDictKey, out defaultOE);

                // The clear-investor-cache button is enabled exactly when the LocalInvestorCache
                // setting is on.
                if (CacheManager.CacheManager.ApplicationSettings.LocalInvestorCache)
                {
                    cmdClearInvestorCache.Enabled = true;
                }
                else
                {
                    cmdClearInvestorCache.Enabled = false;
                }

                ClearFields();

                // Resetting the caption takes the form out of the "Order Modification Requested "
                // state that SetOEDefaultValues checks at its start. The button is then recoloured
                // for the current side.
                btnText = "Order Requested ";
                SetButtonBackColor(Side);

                txtMinFill.EditValue = null;
                txtProtectPercent.EditValue = null;
                chkShortSell.Checked = false;
                txtRefID.EditValue = null;
                btnStockHolding.Enabled = true;
                btnClear.Enabled = true;
                // Board-dependent state is recomputed after the fields are cleared. Only price
                // type and fill type are restored from the defaults; segment, board and broker
                // client are not.
                OnBoardChanged();

                if (defaultOE != null)
                {
                    //Set default Exchange, Product, Trading Board & TIF
                    cmbPriceType.EditValue = defaultOE.PriceType;
                    cmbFillType.EditValue = defaultOE.TimeInForce;
                }

                // The settlement handler runs only when the settlement layout item is visible.
                if (laySettlementType.Visible)
                {
                    OnSettlementChanged();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("OrderEntry:OnClear :: " + ex.ToString());
            }
        }

        /// <summary>
        /// The request type is stored only when one is given, so a null keeps the previous value.
        /// DataSource and RequestObject are kept in fields, but the grid is bound to the cached
        /// local order book. The binding is marshalled to the UI thread with Invoke when called
        /// from another thread. Afterwards the ClientID column is hidden if it exists.
        /// </summary>
        public void MakeTransactionBooks(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e, object objRequestType)
        {
            if (objRequestType != null)
            {
                m_sRequestType = objRequestType.ToString();
            }

            // Even rows, odd rows and the grid background all take the buy colour, with white text
            // and both grid line directions shown.
            if (CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor)
            {
                txGrid.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                txGrid.Appearance.HorizontalLines = true;
                txGrid.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                txGrid.Appearance.VerticalLines = true;
                txGrid.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;
            }

            m_DataBind = DataSource;
            m_RequestObj = RequestObject;

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    this.txGrid.DataSource = CacheManager.CacheManager.GetLocalOrderBookCache;
                }));
            }
            else
            {
                this.txGrid.DataSource = CacheManager.CacheManager.GetLocalOrderBookCache;
            }

            if (this.txGrid.Headers[0]["ClientID"] != null)
            {
                this.txGrid.Headers[0]["ClientID"].VisibleIndex = -1;
                this.txGrid.Headers[0]["ClientID"].Visible = false;
            }
        }

        /// <summary>
        /// Filter the Orders
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsFiltered(Dapfor.Net.Ui.Row row)
        {
            // A row is hidden when it does not match. Because IsMatched returns false for an empty
            // _matchString, an empty filter hides every row.
            return !IsMatched(row);
        }

        /// <summary>
        /// Gets whether teh cell is matched with the filter string
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool IsMatched(Dapfor.Net.Ui.Cell cell)
        {
            // Only the cell text is lowercased, and _matchString is used as it is. So "abc"
            // matches a cell "ABC", but "ABC" never matches anything. A null cell, null text or
            // empty match string gives false.
            bool blnReturn = false;
            if ((cell != null) && !((string.IsNullOrEmpty(_matchString)) || cell.Text == null))
            {
                blnReturn = (cell.Text.ToLower() == _matchString);
            }
            return blnReturn;
        }

        /// <summary>
        /// Gets whether teh row is matched with the filter string
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsMatched(Dapfor.Net.Ui.Row row)
        {
            bool blnReturn = false;

            // Both ClientID and Product cells must exist and have text. A row matches when the
            // lowercased client text equals _matchString and the product passes
            // ValidateFromProductList. The non-short-circuit & calls ValidateFromProductList even
            // when the client does not match.
            Dapfor.Net.Ui.Cell clientcell = row["ClientID"];
            Dapfor.Net.Ui.Cell productcell = row["Product"];
            if (((clientcell != null) && (clientcell.Text != null)) && ((productcell != null) && (productcell.Text != null)) && !string.IsNullOrEmpty(_matchString))
            {
                blnReturn = ((clientcell.Text.ToLower() == _matchString) & ValidateFromProductList(productcell.Text));
            }
            return blnReturn;
        }

        #region -------------------Private Methods-------------------
        /// <summary>
        /// Initialize the booking format and properties Eg: Color , grid properties
        /// </summary>
        public void InitBook()
        {
            // On each look-and-feel style change, the grid theme is parsed case-insensitively from
            // the current theme's grid theme name. Enum.Parse throws for a name that is not a
            // KnownTheme member. With no current theme, YellowNight is used.
            LookAndFeel.StyleChanged += new EventHandler(delegate(object s, EventArgs e)
            {
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    txGrid.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme((KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true));
                }
                else
                {
                    txGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                }
            });

            // Book details stay disabled until ColumnAutoAdjust sees rows in the grid.
            BookDetails.Enabled = false;

            // Each named handler is removed before it is added, so calling InitBook again does not
            // attach that handler a second time.
            txGrid.RowAdded -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(ColumnAutoAdjust);
            txGrid.RowAdded += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(ColumnAutoAdjust);

            txGrid.Click -= new EventHandler(txGrid_Click);
            txGrid.Click += new EventHandler(txGrid_Click);

            txGrid.MouseUp -= new System.Windows.Forms.MouseEventHandler(txGrid_MouseUp);
            txGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(txGrid_MouseUp);

            txGrid.MouseDown -= new System.Windows.Forms.MouseEventHandler(txGrid_MouseDown);
            txGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(txGrid_MouseDown);

            string p_sGridLayoutFile = null;
            string gridKeysource = null;

            Header hdr;

            // All layout, display and button wiring below needs the English resources file under
            // CFG\Language. Without it, only the anonymous row handlers and the context menu are
            // set up.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\English.Resources"))
            {
                gridKeysource = "LocalOrderBook";
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\RestoreLocalOrderBook.xml"))
                {
                    p_sGridLayoutFile = System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\RestoreLocalOrderBook.xml";
                }
                _gridLayoutFile = "RestoreLocalOrderBook.xml";
                // When the layout file is absent, the path stays null and File.Exists(null)
                // returns false, so no restore happens. _gridLayoutFile is set to the file name
                // either way.
                if (System.IO.File.Exists(p_sGridLayoutFile))
                {
                    txGrid.RestoreLayout(p_sGridLayoutFile, null);
                    grdPrint.RestoreLayout(p_sGridLayoutFile, null);
                }

                txGrid.ShowZeroValue = true;
                txGrid.ShowNegative = false;

                txGrid.Selection.MultipleEnabled = false;

                // Grid settings are applied under the key "LocalOrderBook" after any restored
                // layout, so they take effect over the layout. The column stretch mode is set to
                // None.
                CacheManager.CacheManager.ApplyGridSettings(txGrid, gridKeysource, true);
                txGrid.Headers[0].StretchMode = ColumnStretchMode.None;
                txGrid.LayoutChanged = false;

                this.txGrid.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.txGrid_MouseDoubleClick);
                this.txGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txGrid_MouseDoubleClick);

                txGrid.SelectionChanged -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(txGrid_SelectionChanged);
                txGrid.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(txGrid_SelectionChanged);

                txGrid.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(txGrid_PaintColumnCaption);
                txGrid.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(txGrid_PaintColumnCaption);

                txGrid.PaintCell -= new EventHandler<PaintCellEventArgs>(txGrid_PaintCell);
                txGrid.PaintCell += new EventHandler<PaintCellEventArgs>(txGrid_PaintCell);

                txGrid.RowUpdated -= new EventHandler<GridRowUpdateEventArgs>(txGrid_RowUpdated);
                txGrid.RowUpdated += new EventHandler<GridRowUpdateEventArgs>(txGrid_RowUpdated);

                //Color Buy And sell

                if (CacheManager.CacheManager.ColorTemplate.EnableBuySellColor)
                {
                    txGrid.RowAdded -= new EventHandler<GridRowEventArgs>(txGrid_RowAdded);
                    txGrid.RowAdded += new EventHandler<GridRowEventArgs>(txGrid_RowAdded);
                }
                if (txGrid.Visible && txGrid.Rows.Count > 0)
                    txGrid.Rows[0].EnsureVisible();

                // Header height is the caption font size times 3.5, truncated to an integer. A
                // 9-point font gives 31.5, stored as 31.
                hdr = txGrid.Headers[0];
                if (hdr != null)
                    hdr.ColumnPanelHeight = (int)(hdr.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);

                //PrintSetting
                grdPrint.ShowZeroValue = true;
                grdPrint.ShowNegative = false;

                grdPrint.Selection.MultipleEnabled = false;

                CacheManager.CacheManager.ApplyGridSettings(grdPrint, gridKeysource, true);
                grdPrint.Headers[0].StretchMode = ColumnStretchMode.None;

                grdPrint.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                grdPrint.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);

                // The history, modify, cancel and cancel-all buttons in BookDetails, and the
                // export and print buttons in BookSettings, are wired here.
                BookDetails.OnHistoryClicked -= new ButtonClick(BookDetails_OnHistoryClicked);
                BookDetails.OnHistoryClicked += new ButtonClick(BookDetails_OnHistoryClicked);

                BookDetails.OnModifyClicked -= new ButtonClick(BookDetails_OnModifyClicked);
                BookDetails.OnModifyClicked += new ButtonClick(BookDetails_OnModifyClicked);

                BookDetails.OnCancelClicked -= new ButtonClick(BookDetails_OnCancelClicked);
                BookDetails.OnCancelClicked += new ButtonClick(BookDetails_OnCancelClicked);

                BookDetails.OnCancelAllClicked -= new ButtonClick(BookDetails_OnCancelAllClicked);
                BookDetails.OnCancelAllClicked += new ButtonClick(BookDetails_OnCancelAllClicked);

                BookSettings.OnExportButtonClicked -= new ButtonClick(BookSettings_OnExportButtonClicked);
                BookSettings.OnExportButtonClicked += new ButtonClick(BookSettings_OnExportButtonClicked);

                BookSettings.OnPrintButtonClicked -= new ButtonClick(BookSettings_OnPrintButtonClicked);
                BookSettings.OnPrintButtonClicked += new ButtonClick(BookSettings_OnPrintButtonClicked);
            }

            // Each added row runs ColumnAutoAdjust, then invalidates the four quantity and value
            // columns so they redraw, then runs PaintObject. ColumnAutoAdjust is also subscribed
            // by name earlier, so it runs twice for each added row.
            txGrid.RowAdded += delegate(object sender, GridRowEventArgs e)
            {
                ColumnAutoAdjust(sender, e);

                Dapfor.Net.Ui.Column txColumn = null;
                txColumn = e.Row.Header["OrderQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradedQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["OrderValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradeValue"];
                if (txColumn != null)
                    txColumn.Invalidate();

                PaintObject(sender, e);
            };

            // Removing, updating and showing or hiding a row all invalidate the same four columns.
            // Any column missing from the header is skipped.
            txGrid.RowRemoving += delegate(object sender, GridRowEventArgs e)
            {
                Dapfor.Net.Ui.Column txColumn = null;
                txColumn = e.Row.Header["OrderQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradedQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["OrderValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradeValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
            };

            txGrid.RowUpdated += delegate(object sender, GridRowUpdateEventArgs e)
            {
                Dapfor.Net.Ui.Column txColumn = null;
                txColumn = e.Row.Header["OrderQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradedQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["OrderValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradeValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
            };

            txGrid.RowVisibilityChanged += delegate(object sender, GridRowEventArgs e)
            {
                Dapfor.Net.Ui.Column txColumn = null;
                txColumn = e.Row.Header["OrderQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradedQty"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["OrderValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
                txColumn = e.Row.Header["TradeValue"];
                if (txColumn != null)
                    txColumn.Invalidate();
            };

            // The context menu is built from the "ORDERBOOKOPT" menu group into the new popup and
            // bar manager, which are passed by ref. The popup is then wrapped in a
            // PopupMenuCloseHelper.
            objPopupMenu = new TxPopupMenu();
            ObjMenuManager = new TxBarManager();
            Dictionary<string, FenbeNorMenuMaster> _objMenuGroup = CacheManager.CacheManager.MenuDB.Menu["ORDERBOOKOPT"];
            CreateContextMenu(_objMenuGroup, ref ObjMenuManager, this, ref objPopupMenu);
            PopupMenuCloseHelper closehelper = new PopupMenuCloseHelper(objPopupMenu);
        }

        /// <summary>
        /// enable auto adjust column for greed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnAutoAdjust(object sender, GridRowEventArgs e)
        {
            try
            {
                // With at least one row, book details are enabled with only the first and last
                // flags true. If nothing is selected, the grid scrolls to the first row.
                if (txGrid.Rows.Count > 0)
                {
                    BookDetails.EnableDisableControls(true, false, false, false, false, false, false, false, true);

                    System.Collections.Generic.List<Row> selRows = new System.Collections.Generic.List<Row>(txGrid.Selection);
                    if (selRows.Count <= 0)
                    {
                        txGrid.Rows[0].EnsureVisible();
                    }
                    selRows = null;
                }

                if (CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor)
                {
                    // A row whose side contains "SELL" gets the sell colour, and any other side
                    // gets the buy colour, always with white text. A data object that is not
                    // Orders gives null, and the exception that follows is logged.
                    if (e.Row != null)
                    {
                        e.Row.Appearance.GradientEnabled = false;
                        Orders myOrder = e.Row.DataObject as Orders;
                        if (myOrder.Side.Contains("SELL"))
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ApplicationSettings.SellColor;
                        else
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;
                        e.Row.Appearance.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ColumnAutoAdjust :: " + ex.ToString());
            }
        }

        private void txGrid_Click(object sender, EventArgs e)
        {
            // Only the first selected row is passed on. A click with nothing selected does
            // nothing.
            System.Collections.Generic.List<Row> selRows = new System.Collections.Generic.List<Row>(txGrid.Selection);
            if (selRows.Count > 0)
            {
                UpdateSelectOrderObject(selRows[0]);
            }
            selRows = null;
        }

        private void txGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            // Selection changes pass the row on only when it has a data object.
            if (e.Row != null && e.Row.DataObject != null)
            {
                UpdateSelectOrderObject(e.Row);
            }
        }

        /// <summary>
        /// dblprice is a shared field that each painted Price cell overwrites.
        /// </summary>
        private double dblprice = 0;
        private void txGrid_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null)
            {
                if (e.Cell.Column.Id.Equals("Price") && e.Cell.Value != null)
                {
                    // TryParse sets 0 when parsing fails, so both "0" and "abc" display "MKT",
                    // while "12.5" is left unchanged. Only the displayed text changes, not the
                    // cell value.
                    double.TryParse(e.Cell.Value.ToString(), out dblprice);
                    if (dblprice == 0)
                    {
                        e.Cell.Text = "MKT";
                    }
                }
            }
        }


        #endregion
    }
}
