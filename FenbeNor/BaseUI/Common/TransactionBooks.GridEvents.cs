/*
 * Handlers for a transaction book control that shows orders in two grids, QueryOB_Buy and
 * QueryOB_Sell, plus a hidden QueryOB_Print grid used for printing and CSV export. The caption
 * painters draw the default caption and then a column total in the lower half of the caption cell
 * for five quantity and value columns. Clicks and selection changes pass a grid row to
 * UpdateSelectOrderObject. A double-click opens order history for the matching CacheManager
 * selected item, chosen by RequestType, and then clears that item. Print and export first refill
 * QueryOB_Print from the buy rows, then add the sell rows when _isInSplitMode is set, and layout
 * group events show or hide the order entry and trade summary splitters.
 */
namespace FenbeNor.BaseUI.Common
{
    using DevExpress.Utils;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraRichEdit;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.Interfaces;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ObjectFactory.Transactional;
    using FenbeNor.ResourceManager;
    using FenbeNor.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Sums one column over every row of the sell grid. Fields typed double are always added,
        /// fields typed long are added only when zero or above, and other field types add nothing.
        /// Example: long values 100, -1 and 50 give 150. The try wraps the whole loop, so an
        /// exception ends the loop and the sum so far is returned.
        /// </summary>
        private double GetSellSummary(Dapfor.Net.Ui.Column column)
        {
            double value = 0;
            try
            {
                foreach (Dapfor.Net.Ui.Row r in QueryOB_Sell.Rows)
                {
                    if (r == null) continue;
                    // The declared FieldType of the cell's DataField is checked before the
                    // matching cast, so each value is unboxed as the type it holds.
                    if (r[column.Id].DataField.FieldType.Equals(typeof(double)))
                    {
                        value += (double)r[column.Id].Value;
                    }
                    else if (r[column.Id].DataField.FieldType.Equals(typeof(long)))
                    {
                        if ((long)r[column.Id].Value >= 0)
                        {
                            value += (long)r[column.Id].Value;
                        }
                    }
                }
            }
            catch
            { }
            return value;
        }

        /// <summary>
        /// Paints a sell grid caption. The grid's own painting runs first, and then, for OrderQty,
        /// TradedQty, ExecutedQty, OrderValue and TradeValue only, a total from GetSellSummary is
        /// drawn under the caption text. Other columns get only the standard painting. Any
        /// exception is logged.
        /// </summary>
        private void QueryOB_Sell_PaintColumnCaption(object sender, Dapfor.Net.Ui.PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests gHitTest = QueryOB_Sell.HitTests;
                // The column is found by hit-testing the bottom-left corner of the caption's
                // visible bounds. A null result skips both the alignment change and the total.
                Dapfor.Net.Ui.Column column = gHitTest.ColumnTest(new System.Drawing.Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));

                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "ExecutedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        // Top alignment keeps the caption text in the upper half of the cell, so
                        // the lower half is free for the total.
                        column.Appearance.CaptionTextAlignment = System.Drawing.ContentAlignment.TopCenter;
                    }
                }

                // PaintAll draws the standard caption before the total. Handled marks the caption
                // as painted here, so the grid does not paint it again over the total.
                e.PaintAll();
                e.Handled = true;

                // The total goes in the lower half of the caption: Y moves down by half the height
                // less 1, the height is halved and 5 px are cut from the right. Example: Y=0,
                // height 40 and width 100 give Y=19, height 20 and width 95.
                Rectangle summaryBounds = e.VirtualBounds;
                summaryBounds.Y = summaryBounds.Y + summaryBounds.Height / 2 - 1;
                summaryBounds.Height /= 2;
                summaryBounds.Width -= 5;

                double value = 0.0;
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "ExecutedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        value = GetSellSummary(column);

                        using (StringFormat sf = new StringFormat())
                        {
                            // Far alignment right-aligns the total within the trimmed bounds, and
                            // NoWrap keeps it on one line.
                            sf.Alignment = StringAlignment.Far;
                            sf.FormatFlags = StringFormatFlags.NoWrap;

                            using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                            {
                                // Chooses the number format. A Decimal column with a zero total
                                // prints a plain "0". A Decimal column with any other total uses
                                // the active language's QtyFormat. All other data types, and
                                // columns without a TxCustomDataFormat, use _sumFormat.
                                TxCustomDataFormat tiFormat = column.Format as TxCustomDataFormat;
                                if (tiFormat != null)
                                {
                                    if (tiFormat.DataType == FenbeNorDataTypes.Decimal & value == 0)
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", 0.ToString()), _summaryFont, brush, summaryBounds, sf);
                                    }
                                    else if (tiFormat.DataType == FenbeNorDataTypes.Decimal)
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", value.ToString(CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, summaryBounds, sf);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", value.ToString(_sumFormat)), _summaryFont, brush, summaryBounds, sf);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(String.Format("{0}", value.ToString(_sumFormat)), _summaryFont, brush, summaryBounds, sf);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp) { Log4FenbeNor.LogError(exp.ToString()); }
        }

        /// <summary>
        /// Buy grid counterpart of QueryOB_Sell_PaintColumnCaption, with the same column list,
        /// layout and format rules.
        /// </summary>
        private void QueryOB_Buy_PaintColumnCaption(object sender, Dapfor.Net.Ui.PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests gHitTest = QueryOB_Buy.HitTests;
                // As on the sell side, the column comes from a hit test at the bottom-left of the
                // visible caption bounds.
                Dapfor.Net.Ui.Column column = gHitTest.ColumnTest(new System.Drawing.Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));

                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "ExecutedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        column.Appearance.CaptionTextAlignment = System.Drawing.ContentAlignment.TopCenter;
                    }
                }

                e.PaintAll();
                e.Handled = true;

                // Same lower-half rectangle as the sell side: half-height offset less 1, half
                // height and 5 px less width.
                Rectangle summaryBounds = e.VirtualBounds;
                summaryBounds.Y = summaryBounds.Y + summaryBounds.Height / 2 - 1;
                summaryBounds.Height /= 2;
                summaryBounds.Width -= 5;

                double value = 0.0;
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "ExecutedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        // The total for the buy side comes from GetBuySummary.
                        value = GetBuySummary(column);

                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Far;
                            sf.FormatFlags = StringFormatFlags.NoWrap;

                            using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                            {
                                TxCustomDataFormat tiFormat = column.Format as TxCustomDataFormat;
                                if (tiFormat != null)
                                {
                                    if (tiFormat.DataType == FenbeNorDataTypes.Decimal & value == 0)
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", 0.ToString()), _summaryFont, brush, summaryBounds, sf);
                                    }
                                    else if (tiFormat.DataType == FenbeNorDataTypes.Decimal)
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", value.ToString(CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, summaryBounds, sf);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(String.Format("{0}", value.ToString(_sumFormat)), _summaryFont, brush, summaryBounds, sf);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(String.Format("{0}", value.ToString(_sumFormat)), _summaryFont, brush, summaryBounds, sf);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp) { Log4FenbeNor.LogError(exp.ToString()); }
        }

        /// <summary>
        /// When the bound list changes and holds at least one item, the header controls are enabled
        /// with the same flag pattern used in ColumnAutoAdjust. An empty list leaves them as they
        /// were.
        /// </summary>
        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_DataBind.Count > 0)
            {
                headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
            }
        }

        /// <summary>
        /// Clearing the sell selection first leaves a selection in only one grid. The first
        /// selected buy row, if there is one, then becomes the selected order.
        /// </summary>
        private void QueryOB_Buy_Click(object sender, EventArgs e)
        {
            QueryOB_Sell.Selection.Clear();
            // The selection is copied into a list so its first element can be indexed.
            List<Dapfor.Net.Ui.Row> list = new List<Dapfor.Net.Ui.Row>(QueryOB_Buy.Selection);
            if (list.Count > 0)
            {
                UpdateSelectOrderObject(list[0]);
            }
            list = null;
        }

        /// <summary>
        /// Mirror of the buy click handler: the buy selection is cleared and the first selected
        /// sell row is passed on.
        /// </summary>
        private void QueryOB_Sell_Click(object sender, EventArgs e)
        {
            QueryOB_Buy.Selection.Clear();
            List<Dapfor.Net.Ui.Row> list = new List<Dapfor.Net.Ui.Row>(QueryOB_Sell.Selection);
            if (list.Count > 0)
            {
                UpdateSelectOrderObject(list[0]);
            }
            list = null;
        }

        /// <summary>
        /// Runs for a grid row event. Each non-empty grid that has nothing selected gets its first
        /// row selected and scrolled into view, and the header controls are enabled. When buy/sell
        /// colouring is on, the event row is also coloured by its order side. Exceptions are logged
        /// with the method name.
        /// </summary>
        private void ColumnAutoAdjust(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            try
            {
                if (QueryOB_Buy.Rows.Count > 0)
                {
                    headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                    List<Dapfor.Net.Ui.Row> list = new List<Dapfor.Net.Ui.Row>(QueryOB_Buy.Selection);

                    // A selection the user already made is kept. Row 0 is selected only when the
                    // grid has none.
                    if (list.Count <= 0)
                    {
                        QueryOB_Buy.Rows[0].Selected = true;
                        QueryOB_Buy.Rows[0].EnsureVisible();
                    }

                    list = null;
                }

                if (QueryOB_Sell.Rows.Count > 0)
                {
                    headerBookDetails1.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                    List<Dapfor.Net.Ui.Row> list = new List<Dapfor.Net.Ui.Row>(QueryOB_Sell.Selection);
                    if (list.Count <= 0)
                    {
                        QueryOB_Sell.Rows[0].Selected = true;
                        QueryOB_Sell.Rows[0].EnsureVisible();
                    }
                    list = null;
                }

                // A row whose Side contains "SELL" gets the sell text and background colours, and
                // any other side gets the buy colours. Gradient is turned off so the flat
                // BackColor shows.
                if (CacheManager.ColorTemplate.EnableBuySellColor)
                {
                    if (e.Row != null)
                    {
                        e.Row.Appearance.GradientEnabled = false;
                        // The row's DataObject is read as Orders to get its Side.
                        Orders ord = e.Row.DataObject as Orders;
                        if (ord.Side.Contains("SELL"))
                        {
                            e.Row.Appearance.ForeColor = CacheManager.ColorTemplate.ColorBookSellText;
                            e.Row.Appearance.BackColor = CacheManager.ColorTemplate.ColorBookSellBG;
                        }
                        else
                        {
                            e.Row.Appearance.ForeColor = CacheManager.ColorTemplate.ColorBookBuyText;
                            e.Row.Appearance.BackColor = CacheManager.ColorTemplate.ColorBookBuyBG;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ColumnAutoAdjust :: " + ex.ToString());
            }
        }

        /// <summary>
        /// Double-click on the sell grid does something only when the hit test finds a row. Each
        /// RequestType block clears both selections and leaves only the last header flag enabled.
        /// It then opens order history for a clone of the cached selected item and sets that cache
        /// field to null. RequestType values that match no block do nothing.
        /// </summary>
        private void QueryOB_Sell_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Dapfor.Net.Ui.Row r = QueryOB_Sell.HitTests.RowTest(e.Location);
            // The is check is false when RowTest returns null, for example on a double-click
            // outside any row.
            if (r is Dapfor.Net.Ui.Row)
            {
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    // Local order books pass the cached item's CiffCode. Nulling the cache field
                    // afterwards means a later double-click needs a fresh selection to fill it
                    // again.
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionLocalOrderBookSelectedItem), CacheManager.TransactionLocalOrderBookSelectedItem.CiffCode);
                    CacheManager.TransactionLocalOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    // Spread order books pass the fixed code "SP" instead of a CiffCode.
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionLocalSPDOrderBookSelectedItem), "SP");
                    CacheManager.TransactionLocalSPDOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    // Query and dealer query books read TransactionQueryOrderBookSelectedItem and
                    // pass its CiffCode.
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionQueryOrderBookSelectedItem), CacheManager.TransactionQueryOrderBookSelectedItem.CiffCode);
                    CacheManager.TransactionQueryOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    // Query spread books pass "SP", like the local spread book.
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionQuerySPDOrderBookSelectedItem), "SP");
                    CacheManager.TransactionQuerySPDOrderBookSelectedItem = null;
                }
            }
            r = null;
        }

        /// <summary>
        /// Same routing as QueryOB_Sell_MouseDoubleClick, with the hit test run against the buy
        /// grid.
        /// </summary>
        private void QueryOB_Buy_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            Dapfor.Net.Ui.Row r = QueryOB_Buy.HitTests.RowTest(e.Location);
            if (r is Dapfor.Net.Ui.Row)
            {
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionLocalOrderBookSelectedItem), CacheManager.TransactionLocalOrderBookSelectedItem.CiffCode);
                    CacheManager.TransactionLocalOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionLocalSPDOrderBookSelectedItem), "SP");
                    CacheManager.TransactionLocalSPDOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionQueryOrderBookSelectedItem), CacheManager.TransactionQueryOrderBookSelectedItem.CiffCode);
                    CacheManager.TransactionQueryOrderBookSelectedItem = null;
                }
                if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    QueryOB_Buy.Selection.Clear();
                    QueryOB_Sell.Selection.Clear();
                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                    CreateOrderHistory(ObjectCopier.Clone<Orders>(CacheManager.TransactionQuerySPDOrderBookSelectedItem), "SP");
                    CacheManager.TransactionQuerySPDOrderBookSelectedItem = null;
                }
            }
            r = null;
        }


        /// <summary>
        /// For Price cells on the sell grid, a value that parses to zero is shown as "MKT". Only
        /// the displayed text changes; the cell value stays as it is, and null values are skipped.
        /// </summary>
        private void QueryOB_Sell_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            Double l = 0.00;
            if (e.Cell.Row != null && e.Cell.Column != null)
            {
                if (e.Cell.Column.Id.Equals("Price") && e.Cell.Value != null)
                {
                    // TryParse sets l to 0 when parsing fails, so a non-numeric price is also
                    // shown as "MKT".
                    Double.TryParse((e.Cell.Value).ToString(), out l);
                    if (l == 0.00)
                    {
                        e.Cell.Text = "MKT";
                    }
                }
            }
        }

        /// <summary>
        /// Buy grid counterpart of QueryOB_Sell_PaintCell.
        /// </summary>
        private void QueryOB_Buy_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            Double l = 0.00;
            if (e.Cell.Row != null && e.Cell.Column != null)
            {
                if (e.Cell.Column.Id.Equals("Price") && e.Cell.Value != null)
                {
                    Double.TryParse((e.Cell.Value).ToString(), out l);
                    if (l == 0.00)
                    {
                        e.Cell.Text = "MKT";
                    }
                }
            }
        }

        /// <summary>
        /// Responds only to the layout groups named "OrderEntry" and "layGrpTradeSummary", and
        /// shows or hides their splitters to match the group's expanded state.
        /// </summary>
        private void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group.Name == "OrderEntry")
            {
                if (e.Group.Expanded)
                {
                    // On expand, the panel-activated notification fires first. The splitter is
                    // then shown, the expand button hidden, the layout item set to the order entry
                    // height plus 50 px, and the order entry filled into it.
                    CacheManager.FireOnPanelActivated(null, null);
                    splitOrderEntry.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.OrderEntry.ExpandButtonVisible = false;
                    this.layoutControlItem5.Height = orderEntry1.Height + 50;
                    orderEntry1.Dock = DockStyle.Fill;
                    this.OrderEntry.TextVisible = true;
                }
                else
                { 
                    // auto hide order entry window 
                    this.OrderEntry.ExpandButtonVisible = false;
                    // On collapse, the caption and splitter are hidden so the collapsed panel
                    // leaves no divider behind.
                    this.OrderEntry.TextVisible = false;
                    splitOrderEntry.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }

            if (e.Group.Name.Equals("layGrpTradeSummary"))
            {
                // auto show/hide Trade summary section 
                if (e.Group.Expanded)
                {
                    // The expanded trade summary is given a fixed height of 142.
                    e.Group.Height = 142;
                    splitTradeSummary.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    splitTradeSummary.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        /// The order entry panel is collapsed and modify mode is cleared before the modification
        /// request is raised. operationCompleted is only called when a handler is attached.
        /// </summary>
        private void orderEntry1_ModifyBuyOrderClicked(object sender, Orders Item)
        {
            // Both grid selections are cleared first, so no row stays selected once the
            // modification request is raised.
            try
            {
                // auto hide order entry window 
                QueryOB_Buy.Selection.Clear();
                QueryOB_Sell.Selection.Clear();

                this.OrderEntry.Expanded = false;
                IsOrderModifyMode = false;
                this.OrderEntry.TextVisible = false;
                if (operationCompleted != null)
                {
                    // The modified item goes to the subscriber with a fixed status message.
                    operationCompleted(Item, "Order Modification Requested ");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the changed row on. Unlike the click handlers, this does not clear the other
        /// grid's selection.
        /// </summary>
        private void QueryOB_Sell_SelectionChanged(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            UpdateSelectOrderObject(e.Row);
        }

        /// <summary>
        /// Buy side counterpart: the row from the selection event goes straight to
        /// UpdateSelectOrderObject.
        /// </summary>
        private void QueryOB_Buy_SelectionChanged(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            UpdateSelectOrderObject(e.Row);
        }

        /// <summary>
        /// Prints in landscape with a header that repeats on every page and no row selector.
        /// QueryOB_Print is refilled from the buy rows, followed by the sell rows in split mode,
        /// and shown in a modal preview dialog.
        /// </summary>
        private void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            QueryOB_Print.PrintSettings.PageSettings.Landscape = true;
            QueryOB_Print.PrintSettings.PrintHeader = true;
            QueryOB_Print.PrintSettings.RepeatHeader = true;
            QueryOB_Print.PrintSettings.PrintRowSelector = false;
            QueryOB_Print.PrintSettings.RepeatRowSelector = false;

            // Clearing first keeps rows from an earlier print or export from building up in the
            // print grid.
            QueryOB_Print.Rows.Clear();
            foreach (Dapfor.Net.Ui.Row row in QueryOB_Buy.Rows)
                QueryOB_Print.Rows.Add(row.DataAccessor);

            // Outside split mode only the buy grid's rows are printed.
            if (_isInSplitMode == true)
            {
                foreach (Dapfor.Net.Ui.Row row in QueryOB_Sell.Rows)
                    QueryOB_Print.Rows.Add(row.DataAccessor);
            }

            using (PrintPreviewDialog ppvw = new PrintPreviewDialog())
            {
                // The print grid's PrintDocument is cast to PrintDocument for the preview dialog.
                // The using block disposes the dialog after it closes.
                ppvw.Document = (PrintDocument)QueryOB_Print.PrintDocument;
                ppvw.ShowDialog(this);
            }
        }

        /// <summary>
        /// Draws each printed page's header and footer. The header band runs from the page top to
        /// the top margin and the footer band from the bottom margin to the page bottom, both
        /// centred and in grey menu font.
        /// </summary>
        private void OnPrintPage(object sender, Dapfor.Net.Ui.PrintGridPageEventArgs e)
        {
            // Draw the page header, which includes the form's text.
            Rectangle rc = new Rectangle(e.MarginBounds.X,
                e.PageBounds.Y,
                e.MarginBounds.Width,
                e.MarginBounds.Y - e.PageBounds.Y);

            using (StringFormat format = new StringFormat())
            {
                // Inflate(0, -10) shrinks the band by 10 px at the top and bottom. Example: a 100
                // px band becomes 80 px, starting 10 px lower.
                rc.Inflate(0, -10);

                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;

                // The title is the grandparent control's Text, or empty when there is none,
                // followed by "Statement for" and the investor combo text. The investor part is
                // left blank when the combo text equals the user's OfficeID. Example: "Order Book"
                // with combo "C123" gives "Order Book Statement for C123".
                string s = this.Parent.Parent != null ? this.Parent.Parent.Text : string.Empty;
                s = string.Format("{0} {1}", s, string.Format("Statement for {0}", orderBookHeader1.InvesterCombo.Text == CacheManager.UserContext.OfficeID ? string.Empty : orderBookHeader1.InvesterCombo.Text));
                e.Graphics.DrawString(s, SystemFonts.MenuFont, SystemBrushes.GrayText, rc, format);
            }

            // Draw the page footer, which states the current page.
            rc = new Rectangle(e.MarginBounds.X,
                e.MarginBounds.Bottom,
                e.MarginBounds.Width,
                e.PageBounds.Bottom - e.MarginBounds.Bottom);

            using (StringFormat format = new StringFormat())
            {
                rc.Inflate(0, -10);

                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;

                // The footer has three lines: the user code, the current local date and time, and
                // "Page n of m" from the print event.
                e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount),
                    SystemFonts.MenuFont, SystemBrushes.GrayText, rc, format);
            }
        }

        /// <summary>
        /// Exports the same rows as printing to CSV. IsDockPanelPopupMenuShown is true while the
        /// save dialog is open and reset to false afterwards. An empty file name skips the export.
        /// </summary>
        private void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            string _path = null;
            string _caption = CacheManager.LanguageResource.GetString("BOOKEXPORT");

            SaveFileDialog d = new SaveFileDialog();
            d.Title = _caption;
            d.Filter = "Text CSV (*.csv) | *.csv";
            d.FilterIndex = 0;
            CacheManager.IsDockPanelPopupMenuShown = true;
            // The dialog result is not checked. A cancelled dialog leaves FileName empty, which
            // the check below treats as no export.
            d.ShowDialog(this);
            CacheManager.IsDockPanelPopupMenuShown = false;
            _path = d.FileName.ToString();

            if (!string.IsNullOrEmpty(_path))
            {
                // The extension is added only when ".csv" appears nowhere in the path, compared in
                // lower case. "book" becomes "book.csv", and "Book.CSV" is kept as is.
                if (!_path.ToLower().Contains(".csv"))
                {
                    _path += ".csv";
                }
                // The print grid is rebuilt here as well, so an export never carries rows left
                // over from printing.
                QueryOB_Print.Rows.Clear();

                foreach (Dapfor.Net.Ui.Row row in QueryOB_Buy.Rows)
                    QueryOB_Print.Rows.Add(row.DataAccessor);

                if (_isInSplitMode == true)
                {
                    foreach (Dapfor.Net.Ui.Row row in QueryOB_Sell.Rows)
                        QueryOB_Print.Rows.Add(row.DataAccessor);
                }

                // The last export argument is the investor combo text when the combo is visible,
                // and otherwise the user code.
                if (orderBookHeader1.InvesterCombo.Visible)
                {
                    QueryOB_Print.ExportToCSV(_path, true, true, orderBookHeader1.InvesterCombo.Text);

                }
                else
                {
                    QueryOB_Print.ExportToCSV(_path, true, true, CacheManager.UserContext.UserCode);
                }
            }
        }


    }
}
