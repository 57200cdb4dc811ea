/*
 * Filtering, row selection, refresh and layout saving for the transaction book control.
 * CreateGridFilter puts a row predicate on the buy and sell grids, and the predicate picks a
 * matching routine from RequestType, the product and sync-link filter fields and the investor and
 * all-trade settings. Because these fields are read each time the predicate runs, callers set the
 * state first and then rebuild the filters, as ApplyFilter and ApplyFilterForLocalOrderBook do. In
 * split mode, only rows whose Side contains BUY or SELL are kept. A data filter narrows rows by
 * instrument at first level or by open status at second level. Selecting a row stores the order in
 * CacheManager and sets the header's button states, and a refresh clears summary caches and raises
 * processCompleted with a new request.
 */
#region References
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using Dapfor.Net.Ui;
using FenbeNor.UIFocusHelper;
using FenbeNor.Graph.Utilities;
using System.Web.Script.Serialization;
using System.IO;
using DapforColumn = Dapfor.Net.Ui.Column;
using DevExpress.XtraBars.Docking;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
#endregion

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// TransactionQueryBooks
    /// </summary>
    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {

        /// <summary>
        /// Rebuilds both grid filters with fixed BUY and SELL side strings, so the buy grid keeps
        /// BUY rows and the sell grid keeps SELL rows whenever split mode is on.
        /// </summary>
        private void headerOrderBookSettings1_OnAllTradesClicked(object sender, EventArgs e)
        {
            CreateGridFilter(QueryOB_Buy, "BUY");
            CreateGridFilter(QueryOB_Sell, "SELL");
        }


        /// <summary>
        /// Installs a predicate on the grid that returns true to hide a row and false to show it.
        /// SplitFilter is the substring matched against the Side column, such as "BUY" or "SELL".
        /// The default "0" is passed in non-split mode, where the matchers do not look at Side.
        /// Only a BUY call changes the current selection afterwards.
        /// </summary>
        private void CreateGridFilter(Grid grid, string SplitFilter = "0")
        {
            // The lambda captures this, so RequestType, the filter fields and the all-trades
            // checkbox are read each time a row is evaluated, not when the filter is built.
            grid.Filter = new Filter(row =>
            {
                // Non-investor users with a positive all-trade API topic setting take trade-book
                // rows through the all-trade matchers. Everyone else falls through to the product,
                // sync-link or default branches below.
                if (!(CacheManager.IsInvestor)) // If type is non-Investor.
                {
                    if (CacheManager.GetLongValue(CacheManager.AllTradeFacility.APITopic) > 0)
                    {
                        if (RequestType == "MNU_LOCALTRADEBOOK" || RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                        {
                            // Equity and debt trade books also pass the product filter string,
                            // while the plain local trade book passes only the all-trades checkbox
                            // state.
                            if (RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT") 
                            {
                                return IsRowMatchedTradeBookAllTradeProduct(row, SplitFilter, _getProductFilterEnabled,headerOrderBookSettings1.ChkAllTrades.Checked);
                            }
                            if (RequestType == "MNU_LOCALTRADEBOOK")
                            { 
                                return IsRowMatchedTradeBookAllTrade(row, SplitFilter, headerOrderBookSettings1.ChkAllTrades.Checked);
                            }
                            return IsRowMatched(row, SplitFilter);
                        }
                    }
                }

                // A non-empty product filter takes precedence over a sync-link filter. If both are
                // set, the sync-link branch is never reached.
                if (!String.IsNullOrEmpty(_getProductFilterEnabled))
                {
                    // Equity and debt order books and equity and debt trade books use the same
                    // product matcher. The plain local trade book uses the trade-book rules, and
                    // every other request type uses the order-book rules.
                    if (RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        return IsRowMatchedLocalBookProduct(row, SplitFilter, _getProductFilterEnabled);
                    }
                    if (RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                    {
                        return IsRowMatchedLocalBookProduct(row, SplitFilter, _getProductFilterEnabled);
                    }

                    if (RequestType == "MNU_LOCALTRADEBOOK")
                    {
                        return IsRowMatchedTradeBook(row, SplitFilter);
                    }
                    return IsRowMatched(row, SplitFilter);
                }
                else if (!String.IsNullOrEmpty(_getSyncLinkFilter))
                {
                    if (RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        return IsRowMatchedLocalBookSyncLink(row, SplitFilter, _getSyncLinkFilter);
                    }
                    if (RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                    {
                        return IsRowMatchedLocalBookSyncLink(row, SplitFilter, _getSyncLinkFilter);
                    }

                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALTRADEBOOK")
                    {
                        return IsRowMatchedLocalBookSyncLink(row, SplitFilter, _getSyncLinkFilter);
                    }
                    return IsRowMatched(row, SplitFilter);
                }
                else
                {
                    if (RequestType == "MNU_LOCALTRADEBOOK")
                    {
                        return IsRowMatchedTradeBook(row, SplitFilter);
                    }
                    return IsRowMatched(row, SplitFilter);
                }
            });

            // Only the buy-grid call updates the selection, so a buy-then-sell rebuild triggers
            // one selection update. If the buy grid has rows, the first one becomes the selected
            // order. Otherwise every header control flag is cleared except the last.
            if (SplitFilter == "BUY")
            {
                if (grid.Rows.Count > 0)
                {
                    UpdateSelectOrderObject(grid.Rows[0]);
                }
                else
                {
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                }
            }
        }

        /// <summary>
        /// Order-book row predicate, where true hides the row. The composite check returns true for
        /// rows that pass, so its result is inverted. The split-only and data-only checks already
        /// return true to hide. With no split and no data filter, every row is shown. If an
        /// exception reaches the catch, rv is still true and the row stays hidden.
        /// </summary>
        private bool IsRowMatched(Row row, string SplitFilter)
        {
            Boolean rv = true;

            try
            {
                if (_isInSplitMode && _isDataFilterApplied)
                {
                    if (IsCompositeDataFiltered(row, SplitFilter))
                    {
                        rv = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    // Example: SplitFilter "BUY" and a Side value of "BUY" gives false, so the row
                    // is shown in the buy grid.
                    rv = IsSplitBookFiltered(row, SplitFilter);
                }
                else if (_isDataFilterApplied)
                {
                    rv = IsDataFiltered(row);
                }
                else
                {
                    rv = false;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Hides a row unless its Side text contains SplitFilter. This is a substring test, so any
        /// Side text that includes "BUY" counts as a buy. If Side is null or missing, the exception
        /// is swallowed and the row stays hidden.
        /// </summary>
        private bool IsSplitBookFiltered(Row row, string SplitFilter)
        {
            Boolean rv = true;
            try
            {
                if (row["Side"].Value.ToString().Contains(SplitFilter))
                {
                    rv = false;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Returns true when a row passes both the data filter and the side filter, which is the
        /// opposite sense of IsDataFiltered. With no filter object every row passes. Any exception,
        /// such as a null OrderStatus or a non-string cell, leaves rv false, so the row is hidden.
        /// </summary>
        private bool IsCompositeDataFiltered(Row row, string SplitFilter)
        {
            Boolean rv = false;

            try
            {
                if (_filterObject != null)
                {
                    // First level means the same exchange and symbol as the filter instrument, an
                    // open status and the requested side. PENDING and REQUESTED must match
                    // exactly, while PARTIALLY EXECUTED only needs to appear within the status
                    // text.
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) &&
                            ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName) &&
                            (((string)row["OrderStatus"].Value == "PENDING") || ((string)row["OrderStatus"].Value == "REQUESTED") || ((string)row["OrderStatus"].Value).Contains("PARTIALLY EXECUTED")) &&
                            (row["Side"].Value.ToString().Contains(SplitFilter)))

                        {
                            rv = true;
                        }

                    }
                    else
                    {
                        // Second level ignores the instrument and keeps open orders with quantity
                        // still left. If RemainingQty does not parse, _rQty stays 0 and the row
                        // fails, so an unparsable quantity hides the row.
                        if ((((string)row["OrderStatus"].Value == "PENDING")) || (((string)row["OrderStatus"].Value).Contains("PARTIALLY EXECUTED")))
                        {
                            long _rQty = 0;
                            Int64.TryParse(row["RemainingQty"].Value.ToString(), out _rQty);
                            if (_rQty > 0 && row["Side"].Value.ToString().Contains(SplitFilter))
                            {
                                rv = true;
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Non-split data filter, where true hides the row. It uses the same first-level and
        /// second-level rules as IsCompositeDataFiltered but has no side test. With no filter
        /// object, every row is shown. Example: at second level, a PARTIALLY EXECUTED row with
        /// RemainingQty "150" is shown, and the same row with "0" is hidden.
        /// </summary>
        private bool IsDataFiltered(Row row)
        {
            Boolean rv = true;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) &&
                            ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName) &&
                            (((string)row["OrderStatus"].Value == "PENDING") || ((string)row["OrderStatus"].Value == "REQUESTED") || ((string)row["OrderStatus"].Value).Contains("PARTIALLY EXECUTED")))
                        {
                            rv = false;
                        }
                    }
                    else
                    {
                        if ((((string)row["OrderStatus"].Value == "PENDING")) || (((string)row["OrderStatus"].Value).Contains("PARTIALLY EXECUTED")))
                        {
                            long _rQty = 0;
                            Int64.TryParse(row["RemainingQty"].Value.ToString(), out _rQty);
                            if (_rQty > 0)
                            {
                                rv = false;
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Used for the local order and trade books only; any other RequestType leaves the state
        /// unchanged. It always starts at second level, so the first-level instrument match is
        /// skipped and the open-status rules apply.
        /// </summary>
        public void ApplyFilterForLocalOrderBook( FenbeNor.ObjectFactory.InstrumentMaster FilterObject)
        {
            if (string.Equals(RequestType, "MNU_LOCALORDERBOOK")
                || string.Equals(RequestType, "MNU_LOCALORDERBOOK_EQUITY")
                || string.Equals(RequestType, "MNU_LOCALORDERBOOK_DEBT")
                || string.Equals(RequestType, "MNU_LOCALTRADEBOOK")
                || string.Equals(RequestType, "MNU_LOCALTRADEBOOK_EQUITY")
                || string.Equals(RequestType, "MNU_LOCALTRADEBOOK_DEBT"))
            {
                // The filter object is stored even though second level does not read it. It still
                // matters because the matchers treat a null filter object as "no data filter".
                _filterObject = FilterObject;
                _isDataFilterApplied = true;
                _isInFirstLevelFilter = false;

                // Both grids are rebuilt in the same way as in ApplyFilter. In non-split mode the
                // default "0" side string is passed.
                if (_isInSplitMode)
                {
                    CreateGridFilter(QueryOB_Buy, "BUY");
                    CreateGridFilter(QueryOB_Sell, "SELL");
                }
                else
                {
                    CreateGridFilter(QueryOB_Buy);
                    CreateGridFilter(QueryOB_Sell);
                }

                // Refreshes the filter label for the new state. For trade books at second level,
                // this hides the filter bar.
                UpdateFilterInfo(_isDataFilterApplied);

                _isFilteredBook = true;
            }
        }

        /// <summary>
        /// Advances the filter level each time it is called, then rebuilds both grid filters. When
        /// filtering is disabled, it clears _isFilteredBook and hands off to the filter button's
        /// click handler instead. With no filter object, only the filter bar is hidden, but
        /// _isFilteredBook is still set.
        /// </summary>
        public void ApplyFilter()
        {
            if (_isFilterDisabled)
            {
                _isFilteredBook = false;
                cmdFilter.PerformClick();
                return;
            }
            else if (_filterObject != null)
            {
                _isDataFilterApplied = true;

                // On an open book, repeated calls step the level forward: none, then first, then
                // second. After that, later calls leave the levels alone. Example: from both flags
                // false, the first call turns first level on, and the second call turns it off and
                // second level on.
                if (!_isBookClosed)
                {
                    if (_isInFirstLevelFilter && !_isInSecondLevelFilter)
                    {
                        _isInSecondLevelFilter = true;
                        _isInFirstLevelFilter = false;
                    }
                    else if (!_isInSecondLevelFilter)
                    {
                        _isInFirstLevelFilter = true;
                    }
                }
                else
                {
                    // On a closed book, first level is turned on without clearing second level.
                    // Because the matchers test _isInFirstLevelFilter before anything else, the
                    // instrument rules apply.
                    _isInFirstLevelFilter = true;
                }

                if (_isInSplitMode)
                {
                    CreateGridFilter(QueryOB_Buy, "BUY");
                    CreateGridFilter(QueryOB_Sell, "SELL");
                }
                else
                {
                    CreateGridFilter(QueryOB_Buy);
                    CreateGridFilter(QueryOB_Sell);
                }

                UpdateFilterInfo(_isDataFilterApplied);
            }
            else
            {
                UpdateFilterInfo(false);
            }

            _isFilteredBook = true;
        }

        /// <summary>
        /// Stores the instrument and then runs the level logic. Passing null (unless filtering is
        /// disabled) hides the filter bar and leaves the grid filters as they are.
        /// </summary>
        public void ApplyFilter(InstrumentMaster FilterObject)
        {
            _filterObject = FilterObject;
            ApplyFilter();
        }

        public void UpdateLocalOrderBookFilterInfo(bool show)
        {
            UpdateFilterInfo(show);
        }

        /// <summary>
        /// Shows the filter bar and builds label text that describes the active rules. It hides the
        /// bar when Show is false or there is no filter object.
        /// </summary>
        private void UpdateFilterInfo(bool Show)
        {
            if (Show)
            {
                if (_filterObject != null)
                {
                    layFilterButton.Visibility = LayoutVisibility.Always;
                    layFilterInfo.Visibility = LayoutVisibility.Always;

                    if (_isInFirstLevelFilter)
                    {
                        // Trade-book label text leaves out the status clause because trade-book
                        // first-level matching checks only exchange and symbol.
                        if (RequestType == "MNU_LOCALTRADEBOOK" || RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                        {
                            // Ampersands are doubled so the symbol's & is displayed literally and
                            // not treated as a mnemonic marker by the label.
                            lblFilterInfo.Text = String.Format("(Exchange = {0}) AND (Symbol = {1})",
                                             _filterObject.StockItemData.ExDestination,
                                             _filterObject.StockItemData.DisplayName.Replace("&", "&&"));
                        }
                        else
                        {
                            lblFilterInfo.Text = String.Format("(Exchange = {0}) AND (Symbol = {1}) AND (Status = PENDING OR PARTIALLY EXECUTED OR REQUESTED)",
                                             _filterObject.StockItemData.ExDestination,
                                             _filterObject.StockItemData.DisplayName.Replace("&", "&&"));
                        }
                    }
                    else
                    {
                        // At second level, trade books show every row, so there is nothing to
                        // describe and the bar is hidden.
                        if (RequestType == "MNU_LOCALTRADEBOOK" || RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                        {
                            layFilterButton.Visibility = LayoutVisibility.Never;
                            layFilterInfo.Visibility = LayoutVisibility.Never;
                            lblFilterInfo.Text = String.Empty;
                        }
                        else
                        {
                            lblFilterInfo.Text = String.Format("{0}", "Status = (PENDING) OR (PARTIALLY EXECUTED) AND (Pending Qty > 0)");
                        }
                    }
                }
                else
                {
                    layFilterButton.Visibility = LayoutVisibility.Never;
                    layFilterInfo.Visibility = LayoutVisibility.Never;
                    lblFilterInfo.Text = String.Empty;
                }
            }
            else
            {
                layFilterButton.Visibility = LayoutVisibility.Never;
                layFilterInfo.Visibility = LayoutVisibility.Never;
                lblFilterInfo.Text = String.Empty;
            }
        }


        /// <summary>
        /// Trade-book version of IsRowMatched, where true hides the row. It has the same split,
        /// data-filter and fallback structure, but the matchers never look at order status or
        /// remaining quantity.
        /// </summary>
        private bool IsRowMatchedTradeBook(Row row, string SplitFilter)
        {
            Boolean rv = true;

            try
            {
                if (_isInSplitMode && _isDataFilterApplied)
                {
                    if (IsCompositeDataFilteredTradeBook(row, SplitFilter))
                    {
                        rv = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    rv = IsSplitBookFilteredTradeBook(row, SplitFilter);
                }
                else if (_isDataFilterApplied)
                {
                    rv = IsDataFilteredTradeBook(row);
                }
                else
                {
                    rv = false;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Same Side substring test as IsSplitBookFiltered. A row is shown only when Side contains
        /// SplitFilter, and it stays hidden if reading Side throws.
        /// </summary>
        private bool IsSplitBookFilteredTradeBook(Row row, string SplitFilter)
        {
            Boolean rv = true;
            try
            {
                if (row["Side"].Value.ToString().Contains(SplitFilter))
                {
                    rv = false;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Returns true when a trade row passes. With no filter object every row passes. At first
        /// level the row must match the exchange, symbol and side. At second level only the side is
        /// checked in split mode, and the non-split branch accepts every row.
        /// </summary>
        private bool IsCompositeDataFilteredTradeBook(Row row, string SplitFilter)
        {
            Boolean rv = false;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) &&
                            ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName) &&
                            (row["Side"].Value.ToString().Contains(SplitFilter)))
                        {
                            rv = true;
                        }
                    }
                    else
                    {
                        if (_isInSplitMode)
                        {
                            if (row["Side"].Value.ToString().Contains(SplitFilter))
                            {
                                rv = true;
                            }
                        }
                        else
                        {
                            rv = true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
            }

            return rv;
        }

        /// <summary>
        /// Non-split trade-book data filter, where true hides the row. At first level, only rows
        /// with the filter instrument's exchange and symbol are shown. At second level and with no
        /// filter object, every row is shown.
        /// </summary>
        private bool IsDataFilteredTradeBook(Row row)
        {
            Boolean rv = true;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) &&
                            ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            rv = false;
                        }
                    }
                    else
                    {
                        rv = false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }

            return rv;
        }


        /// <summary>
        /// Re-queries the book through the processCompleted handler. Nothing happens when no
        /// handler is attached.
        /// </summary>
        private void orderBookHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            if (processCompleted != null)
            {
                orderBookHeader1.OrderIDCombo.Properties.Items.Clear();
                TranscationsQueryRequest RequestObject = null;

                // The as cast gives null when the header's request is another type. In that case
                // the sum format keeps its previous value.
                if (orderBookHeader1.RequestObject != null)
                {
                    RequestObject = orderBookHeader1.RequestObject as TranscationsQueryRequest;
                }

                // The query trade books and the trade cancellation view each clear their own
                // summary cache and data source. The cancellation flag records which of the two
                // views made the request. Other request types leave both caches untouched.
                if (RequestType == "MNU_QUERYTRADEBOOK" || RequestType == "MNU_QUERYTRADEBOOK_MM")
                {
                    CacheManager.TotalTradeQuerySummaryCache.Clear();
                    CacheManager.TotalTradeQuerySummaryDataSource.Clear();
                    CacheManager.IsTradeCancelQuerySummaryRequested = false;
                }
                else if (RequestType == "MNU_TRADES_CANCELLATION")
                {
                    CacheManager.TotalTradeCancelQuerySummaryCache.Clear();
                    CacheManager.TotalTradeCancelQuerySummaryDataSource.Clear();
                    CacheManager.IsTradeCancelQuerySummaryRequested = true;
                }

                if (RequestObject != null)
                {
                    // Product "4" totals use the active language's currency format, and all other
                    // products use the number format.
                    if (RequestObject.Product == "4")
                    {
                        _sumFormat = CacheManager.ActiveLanguage.CurrencyFormat;
                    }
                    else
                    {
                        _sumFormat = CacheManager.ActiveLanguage.NumberFormat;
                    }
                }
                // The shared binding list is cleared and handed to the request, so the results
                // fill the same m_DataBind collection rather than being appended to the old rows.
                UIManagerTransactions objOB = new UIManagerTransactions { RequestObject = orderBookHeader1.RequestObject };
                m_DataBind.Clear();
                objOB.DataBinding = m_DataBind;

                // The action buttons are disabled until a row is selected again. Only the last
                // flag stays on.
                headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                objOB.RequestType = m_sRequestType;
                objOB.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                // The header's request object type is passed as the progress percentage so the
                // handler can tell which kind of query this is. A fresh unique number marks this
                // request.
                processCompleted.Invoke(objOB, new System.ComponentModel.ProgressChangedEventArgs((int)orderBookHeader1.RequestObjectType, new object()));
            }
        }

        /// <summary>
        /// Makes the row the current selection, stores its order in the CacheManager slot for the
        /// book type, and sets the nine header control flags from the order's status, sub-status,
        /// make-select mode and checked-row counts. A null row changes nothing. If DataObject is
        /// not an Orders, the direct cast throws and the exception is logged.
        /// </summary>
        private void UpdateSelectOrderObject(Row item)
        {
            try
            {
                if (item == null)
                {
                    return;
                }

                Objselecteditem = item;
                _activeGrid = item.Grid;
                _selectedOrder = (Orders)Objselecteditem.DataObject;

                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    CacheManager.TransactionLocalOrderBookSelectedItem = (Orders)Objselecteditem.DataObject;
                    // Orders that are neither PENDING nor PARTIALLY EXECUTED go to the
                    // status-specific cases below. Open orders are handled in the else branch.
                    if (CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus != "PENDING" && CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus != "PARTIALLY EXECUTED")
                    {
                        if (CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "AMO")
                        {
                            // For AMO orders in make-select mode, the flags depend on how many
                            // rows are checked: more than one, none, or otherwise. With exactly
                            // one checked row or make-select off, the last case applies.
                            if (_isMakeSelectEnabled && RowsChecked() > 1)
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, false, false, false, false, false, true);
                            }
                            else if (_isMakeSelectEnabled && RowsChecked() == 0)
                            {
                                headerBookDetails1.EnableDisableControls(true, true, false, false, false, false, false, false, true);
                            }
                            else
                            {
                                headerBookDetails1.EnableDisableControls(true, true, true, false, false, false, false, false, true);
                            }

                        }
                        else if (CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "REQUESTED")
                        {
                            // REQUESTED orders change the flags only in make-select mode.
                            // Otherwise the header keeps whatever state it had before.
                            if (_isMakeSelectEnabled)
                            {
                                if (RowsInRequestedChecked() > 0)
                                {
                                    headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                                }
                                else
                                {
                                    headerBookDetails1.EnableDisableControls(true, false, false, true, false, false, false, false, true);
                                }

                            }

                        }
                        else if (CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "Waiting for Approval")
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, true, true, true, false, true);
                        }
                        else
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                    }
                    else
                    {
                        // A cancel or modify request already in progress limits the header to the
                        // first and last flags, whatever the checked rows are.
                        if (CacheManager.TransactionLocalOrderBookSelectedItem.OrderSubStatus == "CANCEL REQUESTED" || CacheManager.TransactionLocalOrderBookSelectedItem.OrderSubStatus == "MODIFY REQUESTED")
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                        else
                        {
                            headerBookDetails1.Enabled = true;
                            // The checks run in order: more than one checked row, then none
                            // checked (split by checked REQUESTED rows), then any checked
                            // REQUESTED rows. Example: exactly one checked row with no REQUESTED
                            // rows checked reaches the final case, where the first four flags are
                            // on.
                            if (_isMakeSelectEnabled && RowsChecked() > 1)
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                            }
                            else if (_isMakeSelectEnabled && RowsChecked() == 0)
                            {
                                if (RowsInRequestedChecked() > 0)
                                {
                                    headerBookDetails1.EnableDisableControls(true, false, false, true, false, false, false, false, true);
                                }
                                else
                                {
                                    headerBookDetails1.EnableDisableControls(true, true, false, true, false, false, false, false, true);
                                }

                            }
                            else if (_isMakeSelectEnabled && RowsInRequestedChecked() > 0)
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                            }
                            else
                            {
                                headerBookDetails1.EnableDisableControls(true, true, true, true, false, false, false, false, true);
                            }
                        }
                    }
                }
                else if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    CacheManager.TransactionQuerySPDOrderBookSelectedItem = (Orders)Objselecteditem.DataObject;
                    if (CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus != "PENDING" && CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus != "PARTIALLY EXECUTED")
                    {
                        headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                    }
                    else
                    {
                        if (CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderSubStatus == "CANCEL REQUESTED" || CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderSubStatus == "MODIFY REQUESTED")
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                        else
                        {
                            headerBookDetails1.Enabled = true;
                            headerBookDetails1.EnableDisableControls(true, true, true, true, false, false, false, false, true);
                        }
                    }
                }
                else if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    CacheManager.TransactionLocalSPDOrderBookSelectedItem = (Orders)Objselecteditem.DataObject;
                    if (CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus != "PENDING" && CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus != "PARTIALLY EXECUTED")
                    {
                        headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                    }
                    else
                    {
                        if (CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderSubStatus == "CANCEL REQUESTED" || CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderSubStatus == "MODIFY REQUESTED")
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                        else
                        {
                            headerBookDetails1.Enabled = true;
                            // The local spread book uses the same checked-row tests as the local
                            // order book, but without the REQUESTED-row counts.
                            if (_isMakeSelectEnabled && RowsChecked() > 1)
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                            }
                            else if (_isMakeSelectEnabled && RowsChecked() == 0)
                            {
                                headerBookDetails1.EnableDisableControls(true, true, false, true, false, false, false, false, true);
                            }
                            else
                            {
                                headerBookDetails1.EnableDisableControls(true, true, true, true, false, false, false, false, true);
                            }
                        }
                    }
                }
                else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    CacheManager.TransactionQueryOrderBookSelectedItem = (Orders)Objselecteditem.DataObject;
                    // In the query order books, RETURNED ORDERS is grouped with the open statuses.
                    // It is the only status that turns on the eighth flag.
                    if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus != "PENDING" && CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus != "PARTIALLY EXECUTED" && CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus != "RETURNED ORDERS")
                    {
                        if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "AMO")
                        {
                            headerBookDetails1.EnableDisableControls(true, true, true, false, false, false, false, false, true);
                        }
                        else if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "REQUESTED")
                        {
                            // A REQUESTED order changes the flags when make-select is on or the
                            // order's exchange is "CSE-SL" or "CSE". Otherwise the header is left
                            // as it was.
                            if (_isMakeSelectEnabled || CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination=="CSE-SL" || CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination=="CSE")
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                            }
                        }
                        else if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "Waiting for Approval")
                        {
                            // Orders waiting for approval clear the first flag and turn on the
                            // fifth to seventh flags.
                            headerBookDetails1.EnableDisableControls(false, false, false, false, true, true, true, false, true);
                        }
                        else
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                    }
                    else
                    {
                        headerBookDetails1.Enabled = true; // This is done to enable PrintGrid button in case of Non Order Book Query
                        if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderSubStatus == "CANCEL REQUESTED" || CacheManager.TransactionQueryOrderBookSelectedItem.OrderSubStatus == "MODIFY REQUESTED")
                        {
                            headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                        }
                        else if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus =="REQUESTED")
                        {
                            if (_isMakeSelectEnabled || CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination == "CSE-SL" || CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination == "CSE")
                            {
                                headerBookDetails1.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                            }
                        }
                        else if (CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "RETURNED ORDERS")
                        {
                            

                            headerBookDetails1.EnableDisableControls(true, true, true, true, false, false, false, true, true);
                        }
                        else
                        {
                            headerBookDetails1.EnableDisableControls(true, true, true, true, false, false, false, false, true);
                        }
                    }
                }
                else if(RequestType=="MNU_TRADES_CANCELLATION")
                {
                    // The as cast means a non-Orders row takes the else branch instead of
                    // throwing. Only a non-null request state other than "G" turns on the third
                    // flag.
                    Orders objOrder = item.DataObject as Orders;
                    if (objOrder != null && objOrder.TrdCanReqState != null && !objOrder.TrdCanReqState.Equals("G"))
                    {

                        headerBookDetails1.Enabled = true;
                        headerBookDetails1.EnableDisableControls(false,false, true, false, false, false, false, false, true);
                    }
                    else
                    {
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    }
                }



            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Asks whether to abandon an order modification while the order entry panel is expanded.
        /// It returns Ignore when no panel is open, Yes after the user confirms, and No when the
        /// user declines. If an exception is logged, it returns whatever result was set before.
        /// </summary>
        public DialogResult AbortModification()
        {
            DialogResult dr = DialogResult.Ignore;

            try
            {
                if (OrderEntry.Expanded)
                {
                    if (CacheManager.CustomMessageBox.Show(this, "Abort Modification is in Progress",
                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Confirming collapses the panel and leaves modify mode, so the caller can
                        // go on.
                        dr = DialogResult.Yes;
                        OrderEntry.Expanded = false;
                        IsOrderModifyMode = false;
                    }
                    else
                    {
                        // Declining puts focus back on the order entry control so the user can
                        // carry on editing.
                        dr = DialogResult.No;
                        orderEntry1.Select();
                        orderEntry1.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return dr;
        }

       
        /// <summary>
        /// Opens order entry for an order by raising transactionOrderClicked with a made-up menu
        /// click. The click's item name picks the order entry screen and its Tag carries the order.
        /// A null order raises nothing.
        /// </summary>
        private void InvokeExternalOE(object sender, FenbeNor.ObjectFactory.Transactional.Orders ObjTransaction)
        {
            // Invoke Internal Order Entry Method in Child form ...
            if (ObjTransaction != null)
            {
                DevExpress.XtraBars.BarButtonItem objUI = new DevExpress.XtraBars.BarButtonItem();
                DevExpress.XtraBars.ItemClickEventArgs objArgs = new DevExpress.XtraBars.ItemClickEventArgs(objUI, null);
                // The market-maker query order book opens the market-maker order entry screen, and
                // every other book opens the standard one.
                if (RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    objArgs.Item.Name = "MNU_TRANSACTIONORDERENTRY_MM";
                }
                else
                {
                    objArgs.Item.Name = "MNU_TRANSACTIONORDERENTRY";
                }
                objArgs.Item.Tag = ObjTransaction;
                transactionOrderClicked.Invoke(sender, objArgs);
            }
        }

        /// <summary>
        /// Stores the Workspace Name
        /// This property is set as soon as the child is added to the form.
        /// This will be used to create/restore the workpace dat file.
        /// </summary>
        public string WorkspaceName
        {
            // Holds the value assigned when the control is added to its form. It is null until
            // then, and the layout methods return early while it is null.
            get { return _wsName; }
            set
            {
                _wsName = value;
                // Passes the name on to the trade summary child so that its layout is saved under
                // the same workspace.
                tradeSummary.WorkspaceName = _wsName;
            }
        }

        /// <summary>
        /// Saves the Customized Grid Layout From Previous Session
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                // With no workspace name there is no folder to save into, so nothing is saved and
                // the changed flags stay set.
                if (WorkspaceName == null) { return; }

                // A change in any of the three grids triggers the save, but only the buy grid's
                // layout is written, to the workspace's layout folder, which is created if it is
                // missing.
                if (QueryOB_Buy.LayoutChanged || QueryOB_Sell.LayoutChanged || QueryOB_Print.LayoutChanged)
                {
                    if (!(System.IO.Directory.Exists(CacheManager.GetSaveWSLayoutPath(WorkspaceName))))
                    {
                        System.IO.Directory.CreateDirectory(CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    QueryOB_Buy.SaveLayout(CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile);
                }

                // The flags are cleared after the check, so a later call writes nothing until a
                // grid changes again.
                QueryOB_Buy.LayoutChanged = false;
                QueryOB_Sell.LayoutChanged = false;
                QueryOB_Print.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Restores the Default Grid Layout
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                // Returns early when no workspace name has been assigned yet.
                if (WorkspaceName == null) { return; }

                // The saved layout file is deleted before RestoreLayouts runs, so no saved layout
                // remains for this workspace when it does.
                if (System.IO.File.Exists(CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile))
                {
                    System.IO.File.Delete(CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile);
                }
                RestoreLayouts(false);
                // After the reset, the hosting dock panel is closed, but only when the
                // grandparent's exact type is DockPanel. A subclass does not match this test. If
                // Parent is null, the exception is logged.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                {
                    (this.Parent.Parent as DockPanel).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Widget Unique identifier
        /// Type of Widget
        /// For instance "ws>company>..."
        /// </summary>
        public string WidgetClassName
        {
            // Returns the request type string, such as a MNU_ menu name, which is the value used
            // to tell this widget's kind apart.
            get { return m_sRequestType; }
        }
    }
}
