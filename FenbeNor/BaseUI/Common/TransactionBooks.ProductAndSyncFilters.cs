/*
 * Drives how the order and trade books in the QueryOB_Buy and QueryOB_Sell grids behave row by
 * row. It shows trade-cancellation states, gathers ticked rows into one trade-cancellation
 * request, counts or forces row selections, and decides for each row whether it passes the product
 * and sync-link filters. Each filter predicate picks a branch from the shared flags
 * _isInSplitMode, _isDataFilterApplied and _isInFirstLevelFilter and the shared _filterObject,
 * then hands the row to a split, data or composite helper. The entry methods and the split and
 * data helpers return false for a row that passes and true for one that does not; each composite
 * helper returns true on a match, and its caller inverts that. Every predicate swallows exceptions
 * and returns whatever its result held at that moment, while ApplySyncLinkFilter updates
 * _getSyncLinkFilter and _filterObject before rebuilding the grid filters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Dapfor.Net.Ui;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using System.Windows.Forms;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region -- WINDOW MANAGEMENT -- 

        #region -- TRADES CANCEL --

        /// <summary>
        /// Row handler for the trade-cancellation book. It acts only when RequestType is
        /// "MNU_TRADES_CANCELLATION" and the first header of both grids has a MakeSelect column. It
        /// then marks rows in state "G" with a not-allowed image and writes the readable text for
        /// states "Y", "N" and "G" into the TrdCanState cell. A null TrdCanReqState makes Equals
        /// throw, so the catch logs it and the row stays undecorated.
        /// </summary>
        private void CheckoutCancelledTrade(object sender, GridRowEventArgs e)
        {
            try
            {
                // Both grids must carry a MakeSelect column in their first header; if either lacks
                // it, no row is decorated at all.
                if ((RequestType == "MNU_TRADES_CANCELLATION") && (QueryOB_Buy.Headers[0]["MakeSelect"] != null) && (QueryOB_Sell.Headers[0]["MakeSelect"] != null))
                {
                    Column column = null;
                    Orders orders = (e.Row.DataObject as Orders);

                    if (orders != null)
                    {
                        column = e.Row.Header["MakeSelect"];

                        // Taken together, the three tests pass only for state "G", so only such
                        // rows get the not-allowed image, aligned middle-left in the MakeSelect
                        // cell.
                        if ((column != null) && (!orders.TrdCanReqState.Equals("Y")) && (!orders.TrdCanReqState.Equals("N")) && (orders.TrdCanReqState.Equals("G")))
                        {
                            column.Appearance.CellImageSettings.Alignment = ContentAlignment.MiddleLeft;
                            e.Row["MakeSelect"].Image = global::FenbeNor.BaseUI.Properties.Resources.edit_not_allowed;
                        }

                        // The header is looked up again because the state text lives in a separate
                        // TrdCanState column that a header may lack.
                        column = e.Row.Header["TrdCanState"];

                        if (column != null)
                        {
                            // A state other than "Y", "N" or "G" leaves the cell text as it was.
                            if (orders.TrdCanReqState.Equals("Y"))
                            {
                                e.Row["TrdCanState"].Text = _trdcanreqyes;
                            }
                            else if (orders.TrdCanReqState.Equals("N"))
                            {
                                e.Row["TrdCanState"].Text = _trdcanreqno;
                            }
                            else if (orders.TrdCanReqState.Equals("G"))
                            {
                                e.Row["TrdCanState"].Text = _trdcanreqgen;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are only logged, so one bad row never stops the grid from handling the
                // others.
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        #endregion


        #region --POPULATE COMBO BOXES --

        /// <summary>
        /// Row handler that feeds the order-ID combo in orderBookHeader1. While the combo's text is
        /// empty, each row's OrderID is appended to the items. Once the combo holds any text, every
        /// row that passes through clears the list instead. Rows whose data object is not an Orders
        /// are skipped.
        /// </summary>
        private void PopulateOrderIDCombo(object sender, GridRowEventArgs e)
        {
            try
            {
                Orders order = (e.Row.DataObject as Orders);

                if (order != null)
                {
                    // No check is made for an existing entry, so the same OrderID is added again
                    // each time the handler runs for that row.
                    if (String.IsNullOrEmpty(orderBookHeader1.OrderIDCombo.Text))
                    {
                        orderBookHeader1.OrderIDCombo.Properties.Items.Add(order.OrderID);
                    }
                    else
                    {
                        orderBookHeader1.OrderIDCombo.Properties.Items.Clear();
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        #endregion


        #region --MAKE SELECT ALL --

        /// <summary>
        /// Builds one TradesCancellationRequest from every ticked row (MakeSelect true) and raises
        /// operationCompleted with it under the code "TRDCANRQ". Each item's action is the opposite
        /// of the row's current state: state "Y" gives action "N" and counts in reqCount, while
        /// state "N" gives action "Y" and counts in revCount. Unticked rows and rows in any other
        /// state, "G" included, add nothing. For example, two ticked "Y" rows and one ticked "N"
        /// row give three items and the log text "count=3 (N=2, Y=1)".
        /// </summary>
        private void ProcessTrdCanReq()
        {
            try
            {
                int reqCount = 0;
                // Both counters exist only for the information log written after the request is
                // raised.
                int revCount = 0;
                Orders order = null;
                // A fresh item is created for each matching row, so entries in the request never
                // share one object.
                TradesCancellationTradeItem tradesitem = null;

                TradesCancellationRequest tradesreq = new TradesCancellationRequest();

                foreach (Row row in QueryOB_Buy.Rows)
                {
                    if (row.DataObject != null)
                    {
                        order = (row.DataObject as Orders);

                        // A null state would make Equals throw and abort the whole request, so
                        // such rows are skipped here instead.
                        if ((order != null) && (order.TrdCanReqState != null))
                        {
                            if (order.TrdCanReqState.Equals("Y") && order.MakeSelect)
                            {
                                tradesitem = new TradesCancellationTradeItem();
                                tradesitem.TradeID = order.TradeID;
                                tradesitem.Action = "N";
                                tradesreq.Items.Add(tradesitem);
                                reqCount++;
                            }
                            else if (order.TrdCanReqState.Equals("N") && order.MakeSelect)
                            {
                                tradesitem = new TradesCancellationTradeItem();
                                tradesitem.TradeID = order.TradeID;
                                tradesitem.Action = "Y";
                                tradesreq.Items.Add(tradesitem);
                                revCount++;
                            }
                        }
                    }
                }

                // Outside split mode the sell grid is not read, so only rows in QueryOB_Buy can
                // contribute.
                if (_isInSplitMode)
                {
                    foreach (Row row in QueryOB_Sell.Rows)
                    {
                        if (row.DataObject != null)
                        {
                            order = (row.DataObject as Orders);

                            if ((order != null) && (order.TrdCanReqState != null))
                            {
                                if (order.TrdCanReqState.Equals("Y") && order.MakeSelect)
                                {
                                    tradesitem = new TradesCancellationTradeItem();
                                    tradesitem.TradeID = order.TradeID;
                                    tradesitem.Action = "N";
                                    tradesreq.Items.Add(tradesitem);
                                    reqCount++;
                                }
                                else if (order.TrdCanReqState.Equals("N") && order.MakeSelect)
                                {
                                    tradesitem = new TradesCancellationTradeItem();
                                    tradesitem.TradeID = order.TradeID;
                                    tradesitem.Action = "Y";
                                    tradesreq.Items.Add(tradesitem);
                                    revCount++;
                                }
                            }
                        }
                    }
                }

                // The request is raised only when it reports at least one order leg; otherwise the
                // user is told nothing was selected and no event fires.
                if (tradesreq.NoOfOrderLegs > 0)
                {
                    // Without a subscriber the request goes nowhere, yet the log line below is
                    // still written.
                    if (operationCompleted != null)
                    {
                        // The code "TRDCANRQ" tells the receiver what kind of object tradesreq is.
                        operationCompleted(tradesreq, "TRDCANRQ");
                    }

                    Log4FenbeNor.LogInformation("TransactionBooks > ProcessTrdCanReq : Sent Cancel Order count=" + (reqCount + revCount) + " (N=" + reqCount + ", Y=" + revCount + ")");
                }
                else
                {
                    // Shown with this control as owner, using the shared message box from
                    // CacheManager.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Trade(s) not selected for cancellation!", "Trade Cancel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Counts ticked rows in the grids in use: QueryOB_Buy always, and QueryOB_Sell too in
        /// split mode. It returns -1 when make-select is disabled, so callers can tell "not
        /// applicable" from "none ticked" (0). If reading a row throws, the error is logged and the
        /// count reached so far is returned.
        /// </summary>
        private int RowsChecked()
        {
            int checkedrows = -1;

            try
            {
                if (_isMakeSelectEnabled)
                {
                    checkedrows = 0;

                    foreach (Row row in QueryOB_Buy.Rows)
                    {
                        // Equals(true) holds only for a boxed boolean true; a null Value throws
                        // and ends the count early through the catch.
                        if ((row != null) && (row["MakeSelect"].DataField != null) && (row["MakeSelect"].DataField.Value.Equals(true)))
                        {
                            checkedrows = checkedrows + 1;
                        }
                    }

                    if (_isInSplitMode)
                    {
                        foreach (Row row in QueryOB_Sell.Rows)
                        {
                            if ((row != null) && (row["MakeSelect"].DataField != null) && (row["MakeSelect"].DataField.Value.Equals(true)))
                            {
                                checkedrows = checkedrows + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }

            return checkedrows;
        }

        /// <summary>
        /// Counts like RowsChecked, but a row counts only if it is ticked and its OrderStatus data
        /// field equals "REQUESTED"; -1 again means make-select is disabled. For example, three
        /// ticked rows with one of them "REQUESTED" give 1 here and 3 from RowsChecked.
        /// </summary>
        private int RowsInRequestedChecked()
        {
            int checkedrows = -1;

            try
            {
                if (_isMakeSelectEnabled)
                {
                    checkedrows = 0;

                    foreach (Row row in QueryOB_Buy.Rows)
                    {
                        // Both data fields are null-checked before their values are compared, but
                        // a null Value inside a field still throws and cuts the count short.
                        if ((row != null) && (row["OrderStatus"].DataField != null) && (row["MakeSelect"].DataField != null) && (row["OrderStatus"].DataField.Value.Equals("REQUESTED")) && (row["MakeSelect"].DataField.Value.Equals(true)))
                        {
                            checkedrows = checkedrows + 1;
                        }
                    }

                    if (_isInSplitMode)
                    {
                        foreach (Row row in QueryOB_Sell.Rows)
                        {
                            if ((row != null) && (row["OrderStatus"].DataField != null) && (row["MakeSelect"].DataField != null) && (row["OrderStatus"].DataField.Value.Equals("REQUESTED")) && (row["MakeSelect"].DataField.Value.Equals(true)))
                            {
                                checkedrows = checkedrows + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }

            return checkedrows;
        }

        /// <summary>
        /// Ticks a row in code when make-select is enabled and the order is still open. The order's
        /// status must be "PENDING", "PARTIALLY EXECUTED", "AMO" or "REQUESTED", and OrderSubStatus
        /// must show no pending cancel or modify request. It only ever sets MakeSelect to true; a
        /// row that fails the test keeps its current tick.
        /// </summary>
        private void ForceChecked(Row row)
        {
            try
            {
                if ((_isMakeSelectEnabled) && (row != null) && (row.DataObject != null))
                {
                    Orders order = (row.DataObject as Orders);

                    if (order != null)
                    {
                        // Strings are compared with ==, so the match is exact and case-sensitive.
                        if ((order.OrderStatus == "PENDING") || (order.OrderStatus == "PARTIALLY EXECUTED") || (order.OrderStatus == "AMO") || (order.OrderStatus == "REQUESTED"))
                        {
                            if ((order.OrderSubStatus != "CANCEL REQUESTED") && (order.OrderSubStatus != "MODIFY REQUESTED"))
                            {
                                order.MakeSelect = true;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        #endregion


        #endregion


        #region -- PRODUCT FILTERING --

        /// <summary>
        /// Both grid filters are cleared before being recreated, so no old predicate survives and
        /// each grid gets a new filter for its own side, "BUY" or "SELL".
        /// </summary>
        private void ApplyProductFilter()
        {
            QueryOB_Buy.Filter = null;
            QueryOB_Sell.Filter = null;
            CreateGridFilter(QueryOB_Buy, "BUY");
            CreateGridFilter(QueryOB_Sell, "SELL");
        }

        /// <summary>
        /// Product filter for the local order book: false lets the row pass, true rejects it. With
        /// neither split mode nor data filter, a null ProductFilter passes every row. "DEBT" passes
        /// BILL, ZBOND and CORPBOND rows, and any other value passes only rows whose Product equals
        /// it. With "DEBT", for example, a ZBOND row gives false and a row of any other product
        /// gives true.
        /// </summary>
        private bool IsRowMatchedLocalBookProduct(Row row, string SplitFilter, string ProductFilter)
        {
            bool result = true;

            try
            {
                // The combined case must be tested before either flag alone; otherwise it would
                // fall into the split-only branch.
                if (_isInSplitMode && _isDataFilterApplied)
                {
                    // The composite helper returns true on a match, so a match is turned into
                    // false (pass) here.
                    if (IsCompositeDataFilteredLocalBookProduct(row, SplitFilter, ProductFilter))
                    {
                        result = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    // The split helper already uses false for pass, so its result is taken as is.
                    result = IsSplitBookFilteredLocalBookProduct(row, SplitFilter, ProductFilter);
                }
                else if (_isDataFilterApplied)
                {
                    result = IsDataFilteredLocalBookProduct(row, ProductFilter);
                }
                else
                {
                    if (ProductFilter != null)
                    {
                        if (ProductFilter.Equals("DEBT"))
                        {
                            if ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND")))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = !(row["Product"].Value.Equals(ProductFilter));
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
            }

            // An exception in any branch above leaves result at its default true, which rejects
            // the row.
            return result;
        }

        /// <summary>
        /// Combined split and data-filter test for the local order book; true means the row
        /// matches. At the first filter level the row must be for the selected instrument, with the
        /// same ExDestination and an ExchangeSymbol equal to the filter object's display name. Its
        /// Side must also contain SplitFilter, and its product must fit ProductFilter, where "DEBT"
        /// stands for BILL, ZBOND or CORPBOND. A null ProductFilter throws and the catch returns
        /// false, which the caller turns into a rejected row.
        /// </summary>
        private bool IsCompositeDataFilteredLocalBookProduct(Row row, string SplitFilter, string ProductFilter)
        {
            bool result = false;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        // Both values are cast to string and compared with ==, so this is ordinal
                        // value equality; a non-string value makes the cast throw and the row
                        // counts as no match.
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            if (ProductFilter.Equals("DEBT"))
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                                {
                                    result = true;
                                }
                            }
                            else if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                            {
                                result = true;
                            }
                        }
                    }
                    else if (_isInSplitMode)
                    {
                        if (ProductFilter.Equals("DEBT"))
                        {
                            if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                            {
                                result = true;
                            }
                        }
                        else if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    // With no filter object every row counts as a match, so the caller lets it
                    // pass.
                    return true;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Split-book product test: it returns false (pass) only when the row's Side contains
        /// SplitFilter and its product fits ProductFilter, with "DEBT" covering BILL, ZBOND and
        /// CORPBOND. Because Side is matched with Contains, an empty SplitFilter accepts every
        /// side. A null ProductFilter throws and leaves true, so the row is rejected.
        /// </summary>
        private bool IsSplitBookFilteredLocalBookProduct(Row row, string SplitFilter, string ProductFilter)
        {
            bool result = true;

            try
            {
                if (ProductFilter.Equals("DEBT"))
                {
                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                    {
                        result = false;
                    }
                }
                else if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                {
                    result = false;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Only rows of the book's product pass. With a filter object at the first level, only
        /// those of the selected instrument pass too.
        /// </summary>
        private bool IsDataFilteredLocalBookProduct(Row row, string ProductFilter)
        {
            bool result = true;

            try
            {
                // The empty side string makes the side test always succeed, so this call checks
                // only the product and rejects a row of another product at once.
                if (IsSplitBookFilteredLocalBookProduct(row, String.Empty, ProductFilter))
                {
                    return true;
                }
                // Without a filter object the row passes, and past the first level any filter
                // object lets it pass.
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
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

            return result;
        }

        /// <summary>
        /// Product filter for the trade book, with false passing and true rejecting. When
        /// ShowAllTradeFilter is false, a row must also have a DealerID equal to the user code in
        /// CacheManager.UserContext. With neither mode and a filter other than "DEBT", the row is
        /// rejected if either its product or its dealer differs. For example, with
        /// ShowAllTradeFilter false, a row with a matching product but another dealer gives true. A
        /// null ProductFilter passes every row, even when ShowAllTradeFilter is false.
        /// </summary>
        private bool IsRowMatchedTradeBookAllTradeProduct(Row row, string SplitFilter, string ProductFilter, bool ShowAllTradeFilter)
        {
            bool result = true;

            try
            {
                if (_isInSplitMode && _isDataFilterApplied)
                {
                    // The composite helper's true means a match, so it becomes false (pass) here,
                    // as in the local-book version.
                    if (IsCompositeDataFilteredTradeBookAllTradeProduct(row, SplitFilter, ProductFilter, ShowAllTradeFilter))
                    {
                        result = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    result = IsSplitBookFilteredTradeBookAllTradeProduct(row, SplitFilter, ProductFilter, ShowAllTradeFilter);
                }
                else if (_isDataFilterApplied)
                {
                    result = IsDataFilteredTradeBookAllTradeProduct(row, ProductFilter, ShowAllTradeFilter);
                }
                else
                {
                    if (ProductFilter != null)
                    {
                        if (ProductFilter.Equals("DEBT"))
                        {
                            if (ShowAllTradeFilter == false)
                            {
                                if (((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                {
                                    result = false;
                                }
                            }
                            else if ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND")))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            if (ShowAllTradeFilter == false)
                            {
                                // The negated OR makes the result false only when both the product
                                // and the dealer match.
                                result = !(row["Product"].Value.Equals(ProductFilter)) || !(row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode));
                            }
                            else
                            {
                                result = !(row["Product"].Value.Equals(ProductFilter));
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Trade-book form of the composite test; true means a match. It follows
        /// IsCompositeDataFilteredLocalBookProduct branch for branch, and when ShowAllTradeFilter
        /// is false it also requires the row's DealerID to equal the current user code. With no
        /// filter object every row matches; a null ProductFilter throws and the row counts as no
        /// match.
        /// </summary>
        private bool IsCompositeDataFilteredTradeBookAllTradeProduct(Row row, string SplitFilter, string ProductFilter, bool ShowAllTradeFilter)
        {
            bool result = false;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            if (ProductFilter.Equals("DEBT"))
                            {
                                if (ShowAllTradeFilter == false)
                                {
                                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                    {
                                        result = true;
                                    }
                                }
                                else
                                {
                                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                                    {
                                        result = true;
                                    }
                                }
                            }
                            else
                            {
                                if (ShowAllTradeFilter == false)
                                {
                                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                    {
                                        result = true;
                                    }
                                }
                                else
                                {
                                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (_isInSplitMode)
                    {
                        if (ProductFilter.Equals("DEBT"))
                        {
                            if (ShowAllTradeFilter == false)
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                                {
                                    result = true;
                                }
                            }
                        }
                        else
                        {
                            if (ShowAllTradeFilter == false)
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = true;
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

            return result;
        }

        /// <summary>
        /// Split-book trade test: a row passes (false) only when its Side contains SplitFilter and
        /// its product fits ProductFilter. When ShowAllTradeFilter is false, its DealerID must also
        /// equal the current user code. Every other row, and any row that throws, returns true.
        /// </summary>
        private bool IsSplitBookFilteredTradeBookAllTradeProduct(Row row, string SplitFilter, string ProductFilter, bool ShowAllTradeFilter)
        {
            bool result = true;

            try
            {
                if (ProductFilter.Equals("DEBT"))
                {
                    if (ShowAllTradeFilter == false)
                    {
                        if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        if ((row["Side"].Value.ToString().Contains(SplitFilter)) && ((row["Product"].Value.Equals("BILL")) || (row["Product"].Value.Equals("ZBOND")) || (row["Product"].Value.Equals("CORPBOND"))))
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    if (ShowAllTradeFilter == false)
                    {
                        if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["Product"].Value.ToString().Equals(ProductFilter)))
                        {
                            result = false;
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Data-filter trade test: without a filter object, or past the first filter level, every
        /// row passes. At the first level a row passes only if it is for the selected instrument,
        /// matched on ExDestination and ExchangeSymbol. When ShowAllTradeFilter is false, its
        /// DealerID must also be the current user's code.
        /// </summary>
        private bool IsDataFilteredTradeBookAllTradeProduct(Row row, string ProductFilter, bool ShowAllTradeFilter)
        {
            bool result = true;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (ShowAllTradeFilter == false)
                        {
                            if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                            {
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    // Returning false here lets every row pass when no filter object is set.
                    return false;
                }
            }
            catch
            {
            }

            return result;
        }


        /// <summary>
        /// All-trades filter with no product test; false passes and true rejects. In split mode
        /// with a data filter, the composite helper's match is inverted, and the data-filter-only
        /// branch defers to IsDataFilteredTradeBook. With neither mode, ShowAllTradeFilter true
        /// passes every row, and false passes only rows whose DealerID equals the current user
        /// code.
        /// </summary>
        private bool IsRowMatchedTradeBookAllTrade(Row row, string SplitFilter, bool ShowAllTradeFilter)
        {
            bool result = true;

            try
            {
                if (_isInSplitMode && _isDataFilterApplied)
                {
                    if (IsCompositeDataFilteredTradeBookAllTrade(row, SplitFilter, ShowAllTradeFilter))
                    {
                        result = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    result = IsSplitBookFilteredTradeBookAllTrade(row, SplitFilter, ShowAllTradeFilter);
                }
                else if (_isDataFilterApplied)
                {
                    result = IsDataFilteredTradeBook(row);
                }
                else
                {
                    if (ShowAllTradeFilter == false)
                    {
                        result = !(row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode));
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Composite all-trades test; true means a match. With no filter object everything matches.
        /// At the first level the row must be for the selected instrument and its Side must contain
        /// SplitFilter; in split mode only the side is checked. A false ShowAllTradeFilter adds the
        /// dealer check in both cases.
        /// </summary>
        private bool IsCompositeDataFilteredTradeBookAllTrade(Row row, string SplitFilter, bool ShowAllTradeFilter)
        {
            bool result = false;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            if (ShowAllTradeFilter == false)
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                if ((row["Side"].Value.ToString().Contains(SplitFilter)))
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                    else if (_isInSplitMode)
                    {
                        if (ShowAllTradeFilter == false)
                        {
                            if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            if ((row["Side"].Value.ToString().Contains(SplitFilter)))
                            {
                                result = true;
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    // No filter object means every row matches, and the caller then lets it pass.
                    return true;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Split-only all-trades test: a row passes (false) when its Side contains SplitFilter, and
        /// also its DealerID equals the current user code if ShowAllTradeFilter is false.
        /// </summary>
        private bool IsSplitBookFilteredTradeBookAllTrade(Row row, string SplitFilter, bool ShowAllTradeFilter)
        {
            bool result = true;

            try
            {
                if (ShowAllTradeFilter == false)
                {
                    if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["DealerID"].Value.Equals(CacheManager.CacheManager.UserContext.UserCode)))
                    {
                        result = false;
                    }
                }
                else
                {
                    if ((row["Side"].Value.ToString().Contains(SplitFilter)))
                    {
                        result = false;
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        #endregion


        #region -- SYNC LISTENER --

        /// <summary>
        /// Reacts to an instrument picked in a linked market watch. Nothing happens unless this
        /// book has a SyncLink other than "None" and the active market watch is a SplitMarketWatch
        /// with the same SyncLink. The instrument's display name is kept in _getSyncLinkFilter.
        /// Local order books whose filter is open apply the instrument filter through
        /// ApplyFilterForLocalOrderBook. Other books rebuild both grid filters when LinkName equals
        /// the link colour shown in cmbLinkColor; otherwise the stored name is cleared.
        /// </summary>
        public void ApplySyncLinkFilter(InstrumentMaster ObjInsMaster, string LinkName)
        {
            if ((!string.IsNullOrEmpty(SyncLink)) && (!string.Equals(SyncLink, "None")) && (CacheManager.CacheManager.ActiveMarketwatch != null) && (CacheManager.CacheManager.ActiveMarketwatch is SplitMarketWatch) && (string.Equals(SyncLink, (CacheManager.CacheManager.ActiveMarketwatch as SplitMarketWatch).SyncLink)))
            {
            // A null instrument stores an empty string rather than keeping the previous name.
            _getSyncLinkFilter = (ObjInsMaster != null) ? ObjInsMaster.StockItemData.DisplayName : string.Empty;
            
            if ((!CacheManager.CacheManager.IsLocalOrderBookFilterClosed) && ((string.Equals(RequestType, "MNU_LOCALORDERBOOK")) || (string.Equals(RequestType, "MNU_LOCALORDERBOOK_EQUITY")) || (string.Equals(RequestType, "MNU_LOCALORDERBOOK_DEBT"))))
            {
                // An existing _filterObject is kept as it is, so ObjInsMaster never replaces it
                // here. Only a null one is taken from the market watch's selected item, and
                // failing that from the instrument of the first cached local order book entry.
                if (_filterObject == null)
                {
                    _filterObject = CacheManager.CacheManager.MarketWatchSelectedItem;
                }

                // With a missing or empty cache, _filterObject can still be null when it is handed
                // on below.
                if ((_filterObject == null) && (CacheManager.CacheManager.GetLocalOrderBookCache != null) && (CacheManager.CacheManager.GetLocalOrderBookCache.Count > 0))
                {
                    string uniquesymbol = CacheManager.CacheManager.GetLocalOrderBookCache[0].UniqueSymbol;
                    _filterObject = CacheManager.CacheManager.GetInstrumentMaster[uniquesymbol];
                }

                ApplyFilterForLocalOrderBook(_filterObject);
            }
            else if ((!string.IsNullOrEmpty(LinkName)) && (LinkName != "None") && (cmbLinkColor.Text == LinkName) && (ObjInsMaster != null))
            {
                // Same rebuild as ApplyProductFilter: clear both filters, then recreate them for
                // "BUY" and "SELL".
                QueryOB_Buy.Filter = null;
                QueryOB_Sell.Filter = null;
                CreateGridFilter(QueryOB_Buy, "BUY");
                CreateGridFilter(QueryOB_Sell, "SELL");
            }
            else
            {
                // The name stored above is dropped when neither branch applies, but the grid
                // filters are not rebuilt here.
                _getSyncLinkFilter = string.Empty;
            }
            }
        }

        #region -- LOCAL ORDER BOOK --

        /// <summary>
        /// Sync-link filter for the local order book; false passes and true rejects. A non-null
        /// ScripFilter takes precedence over split and data modes, and only rows whose
        /// ExchangeSymbol equals it pass. For a plain "MNU_LOCALORDERBOOK" book whose filter is
        /// open, a symbol match passes only if OrderStatus is "PARTIALLY EXECUTED" or "PENDING";
        /// for example, a fully executed order of the linked symbol is rejected. With a null
        /// ScripFilter, the split, data or composite helper decides, and when none of these modes
        /// is on every row passes.
        /// </summary>
        private bool IsRowMatchedLocalBookSyncLink(Row row, string SplitFilter, string ScripFilter)
        {
            bool result = true;

            try
            {
                if (ScripFilter != null)
                {
                    result = !(row["ExchangeSymbol"].Value.Equals(ScripFilter));
                    if ((string.Equals(RequestType, "MNU_LOCALORDERBOOK")) && (!CacheManager.CacheManager.IsLocalOrderBookFilterClosed))
                    {
                        if (result == false)
                        {
                            // object.Equals compares safely when the status is null, and a null
                            // status falls into the rejecting branch.
                            if ((object.Equals(row["OrderStatus"].Value, "PARTIALLY EXECUTED")) || (object.Equals(row["OrderStatus"].Value, "PENDING")))
                            {
                                result = false;
                            }
                            else
                            {                                
                                result = true;
                            }
                        }                        
                    }
                }
                else if (_isInSplitMode && _isDataFilterApplied)
                {
                    // The composite helper's true means a match, so a match becomes false (pass)
                    // here.
                    if (IsCompositeDataFilteredLocalBookSyncLink(row, SplitFilter, ScripFilter))
                    {
                        result = false;
                    }
                }
                else if (_isInSplitMode)
                {
                    result = IsSplitBookFilteredLocalBookSyncLink(row, SplitFilter, ScripFilter);
                }
                else if (_isDataFilterApplied)
                {
                    result = IsDataFilteredLocalBookSyncLink(row, ScripFilter);
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Composite sync-link test; true means a match. With no filter object every row matches.
        /// At the first level a row must be for the selected instrument and its Side must contain
        /// SplitFilter; in split mode only the side is checked.
        /// </summary>
        private bool IsCompositeDataFilteredLocalBookSyncLink(Row row, string SplitFilter, string ScripFilter)
        {
            bool result = false;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if ((((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName) && ((row["Side"].Value.ToString().Contains(SplitFilter)))))
                        {
                            result = true;
                        }
                    }
                    else if (_isInSplitMode)
                    {
                        if ((row["Side"].Value.ToString().Contains(SplitFilter)))
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = true;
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

            return result;
        }

        /// <summary>
        /// A row passes (false) only when its Side contains SplitFilter and its ExchangeSymbol
        /// equals ScripFilter; any other row, or one that throws, returns true.
        /// </summary>
        private bool IsSplitBookFilteredLocalBookSyncLink(Row row, string SplitFilter, string ScripFilter)
        {
            bool result = true;

            try
            {
                if ((row["Side"].Value.ToString().Contains(SplitFilter)) && (row["ExchangeSymbol"].Value.ToString().Equals(ScripFilter)))
                {
                    result = false;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Data-filter sync test: with no filter object, or at any level past the first, the row
        /// passes. At the first level only rows of the selected instrument pass, matched on
        /// ExDestination and ExchangeSymbol.
        /// </summary>
        private bool IsDataFilteredLocalBookSyncLink(Row row, string ScripFilter)
        {
            bool result = true;

            try
            {
                if (_filterObject != null)
                {
                    if (_isInFirstLevelFilter)
                    {
                        if (((string)row["ExDestination"].Value == _filterObject.StockItemData.ExDestination) && ((string)row["ExchangeSymbol"].Value == _filterObject.StockItemData.DisplayName))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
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

            return result;
        }

        #endregion

        #endregion
    }
}
