using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using DevExpress.XtraBars;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// The position screen's handlers for its header, its three grids and its print and export
    /// buttons, and the layout helpers its restore code calls.
    /// </summary>
    public partial class Positions
    {
        /// <summary>
        /// Wingdings character drawn in a ticked Check cell.
        /// </summary>
        private const string CHECKED = "\u00FC";

        #region IPersistentWidget Members
        public string WidgetClassName
        {
            // The request type is the widget identifier, so each position book persists under its
            // own key.
            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }
        #endregion

        #region Layouts
        public void LocalPositionHeaderSettings(string FileName)
        {
            positionHeader1.RestoreLayout(FileName);
        }

        public void HeaderorderBookSettings(string FileName)
        {
            objPrintControl.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Applies the settings RestoreLayouts read: the trade-view settings to the trade and order
        /// grids, the P/L settings to the P/L grid.
        /// </summary>
        private void LoadGridSettings()
        {
            if (m_GridSettingMaster != null)
            {
                EQPositionTV.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                EQPositionTV.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                EQPositionOV.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                EQPositionOV.GridSettings = m_GridSettingMaster.GridHeaderSettings;
            }
            if (_gridSettingMasterPLView != null)
            {
                EQPositionPLV.ColumnSettings = _gridSettingMasterPLView.ColumnSettings;
                EQPositionPLV.GridSettings = _gridSettingMasterPLView.GridHeaderSettings;
            }
        }

        private void PrepareEQPossitionBand() { PreparePossitionBand("EquityPosition"); }
        private void PrepareDTPossitionBand() { PreparePossitionBand("DebtPosition"); }
        private void PrepareFNOPossitionBand() { PreparePossitionBand("FNOPosition"); }
        private void PrepareCOMMPossitionBand() { PreparePossitionBand("CommPosition"); }
        private void PrepareCurrPossitionBand() { PreparePossitionBand("CurrPosition"); }

        private void CreateLocalTrdPositionMergeColumnFull()
        {
            CacheManager.CacheManager.ApplyMergedColumn(EQPositionTV.Headers[0], "LocalPositionFull");
        }

        /// <summary>
        /// Gives the three grids the merged captions stored for them, keyed like their layout
        /// files (for example EquityPosition_TradeView).
        /// </summary>
        private void PreparePossitionBand(string book)
        {
            CacheManager.CacheManager.ApplyMergedColumn(EQPositionTV.Headers[0], book + "_TradeView");
            CacheManager.CacheManager.ApplyMergedColumn(EQPositionOV.Headers[0], book + "_OrderView");
            CacheManager.CacheManager.ApplyMergedColumn(EQPositionPLV.Headers[0], book + "_PLView");
        }
        #endregion

        #region Header
        /// <summary>
        /// Asks for the positions again with the header's request; the header has closed the
        /// download gate, so it is opened again when nobody listens.
        /// </summary>
        private void positionHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                ClearDatas();
                if (m_UIRequestRaised != null)
                {
                    UIManagerTransactions request = new UIManagerTransactions();
                    request.RequestObject = positionHeader1.RequestObject;
                    // The reply's positions go to the list the trade view shows (ClearDatas binds it).
                    request.DataBinding = EQPositionTV.DataSource as System.ComponentModel.BindingList<BaseObject> ?? m_DataBind;
                    request.RequestType = m_sRequestType;
                    request.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    m_UIRequestRaised(request, "EquityPosition");
                }
                else
                {
                    CacheManager.CacheManager.SuccessDownload = true;
                }
            }
            catch (Exception ex)
            {
                CacheManager.CacheManager.SuccessDownload = true;
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void OnCancellAllClicked(object sender, EventArgs e)
        {
            RaiseMenu("MNU_CANCELALL", RowObjects(EQPositionOV, false));
        }

        private void OnSquareOffAllClicked(object sender, EventArgs e)
        {
            RaiseMenu(AppConstants.POSSQUAREOFFALL, RowObjects(EQPositionTV, true));
        }

        private void OnBulkConvertClicked(object sender, EventArgs e)
        {
            RaiseMenu(AppConstants.POSBULKCONVERT, RowObjects(EQPositionTV, true));
        }

        /// <summary>
        /// Ticks or clears the Check cell of every position as the header's Check All box says.
        /// </summary>
        private void positionHeader1_OnCheckAllClicked(object sender, EventArgs e)
        {
            string check = positionHeader1.CheckAll.Checked ? CHECKED : string.Empty;
            foreach (Row row in EQPositionTV.Rows)
            {
                PositionDetailInfo position = row.DataObject as PositionDetailInfo;
                if (position != null)
                {
                    position.Check = check;
                }
            }
            EQPositionTV.Invalidate();
        }

        // The header's filtering button groups the trade view by stock or by investor, and its
        // segment box adds the exchange above either.
        private void OnStockWiseClicked(object sender, EventArgs e) { GroupTradeView("DisplaySymbol"); }
        private void OnInverstorWiseClicked(object sender, EventArgs e) { GroupTradeView("ClientID"); }
        private void OnSegmentWiseClicked(object sender, EventArgs e) { GroupTradeView("ExDestination", "DisplaySymbol"); }
        private void OnInvSegmentWiseClicked(object sender, EventArgs e) { GroupTradeView("ExDestination", "ClientID"); }

        private void GroupTradeView(params string[] columnIds)
        {
            Header hdr = EQPositionTV.Headers.Count > 0 ? EQPositionTV.Headers[0] : null;
            if (hdr == null)
                return;
            hdr.GroupingEnabled = true;
            foreach (Column column in hdr)
            {
                column.Grouped = Array.IndexOf(columnIds, column.Id) >= 0;
            }
        }

        /// <summary>
        /// The data objects of the rows, or only of the ticked positions.
        /// </summary>
        private static List<BaseObject> RowObjects(TxGrid grid, bool checkedOnly)
        {
            List<BaseObject> items = new List<BaseObject>();
            foreach (Row row in grid.Rows)
            {
                PositionDetailInfo position = row.DataObject as PositionDetailInfo;
                if (checkedOnly && (position == null || position.Check != CHECKED))
                    continue;
                if (row.DataObject is BaseObject)
                    items.Add((BaseObject)row.DataObject);
            }
            return items;
        }

        /// <summary>
        /// Raises OnMenuClicked as the menu command of that name, with the data in the item's Tag.
        /// </summary>
        private void RaiseMenu(string name, object tag)
        {
            try
            {
                if (m_MenuClicked != null)
                {
                    ItemClickEventArgs args = new ItemClickEventArgs(new BarButtonItem(), null);
                    args.Item.Name = name;
                    args.Item.Tag = tag;
                    m_MenuClicked(this, args);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Grids
        /// <summary>
        /// A click on a position's Check cell ticks or clears it, on SquareOff opens the order
        /// entry that closes the net quantity, on CTOD asks to convert that position.
        /// </summary>
        private void EQPositionTV_MouseClick(object sender, MouseEventArgs e) { PositionCellClick(EQPositionTV, e); }
        private void EQPositionPLV_MouseClick(object sender, MouseEventArgs e) { PositionCellClick(EQPositionPLV, e); }

        private void PositionCellClick(TxGrid grid, MouseEventArgs e)
        {
            try
            {
                Cell cell = grid.HitTests.CellTest(e.Location);
                PositionDetailInfo position = cell != null && cell.Row != null ? cell.Row.DataObject as PositionDetailInfo : null;
                if (e.Button != MouseButtons.Left || position == null || cell.Column == null)
                    return;
                switch (cell.Column.Id)
                {
                    case "Check":
                        position.Check = position.Check == CHECKED ? string.Empty : CHECKED;
                        grid.Invalidate();
                        break;
                    case "SquareOff":
                        if (position.NetTradedQty > 0)
                            InvokeSellOrderEntry(grid);
                        else if (position.NetTradedQty < 0)
                            InvokeBuyOrderEntry(grid);
                        break;
                    case "CTOD":
                        RaiseMenu(AppConstants.POSBULKCONVERT, new List<BaseObject> { position });
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A click on an order's Cancel cell asks to cancel that order.
        /// </summary>
        private void EQPositionOV_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cell = EQPositionOV.HitTests.CellTest(e.Location);
                if (e.Button == MouseButtons.Left && cell != null && cell.Column != null && cell.Column.Id == "Cancel" && cell.Row != null)
                {
                    RaiseMenu("MNU_CANCEL_ORDER", cell.Row.DataObject);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void EQPositionOV_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            PaintColumnTotal(EQPositionOV, e, GetOrderSummary);
        }

        private void EQPositionPLV_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            PaintColumnTotal(EQPositionPLV, e, GetPLVSummary);
        }

        /// <summary>
        /// As EQPositionTV_PaintColumnCaption: the caption, and under it the column total of the
        /// quantity, value, P/L and premium columns.
        /// </summary>
        private void PaintColumnTotal(TxGrid grid, PaintColumnCaptionEventArgs e, Func<Column, double> summary)
        {
            try
            {
                Column column = grid.HitTests.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                bool totalled = column != null && Array.IndexOf(new string[] { "BuyTradedQty", "BuyTradedValue", "SellTradedQty", "SellTradedValue",
                    "NetTradedQty", "NetTradedValue", "NetProfitLoss", "MTMProfitLoss", "SpotMTMPL", "MTMDerivativeProfitLoss", "PremiumRecv", "PremiumPaid" }, column.Id) >= 0;
                if (totalled)
                    column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                e.PaintAll();
                e.Handled = true;
                if (!totalled)
                    return;
                Rectangle bounds = e.VirtualBounds;
                bounds.Y += bounds.Height / 2 - 1;
                bounds.Height /= 2;
                bounds.Width = bounds.Width - 5;
                double total = summary(column);
                TxCustomDataFormat format = column.Format as TxCustomDataFormat;
                string text = format != null && format.DataType == FenbeNorDataTypes.Integer
                    ? (total == 0 ? "0" : total.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat))
                    : total.ToString(_sumFormat);
                using (StringFormat stringFormat = new StringFormat())
                using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                {
                    stringFormat.Alignment = StringAlignment.Far;
                    stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                    e.Graphics.DrawString(text, _summaryFont, brush, bounds, stringFormat);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Print and export
        /// <summary>
        /// The grid of the open section: profit and loss, orders, or else trades.
        /// </summary>
        private TxGrid ActiveGrid()
        {
            if (lytPLView.Expanded)
                return EQPositionPLV;
            if (lytOrderView.Expanded)
                return EQPositionOV;
            return EQPositionTV;
        }

        private void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            try
            {
                TxGrid grid = ActiveGrid();
                grid.PrintSettings.PageSettings.Landscape = true;
                grid.PrintSettings.PrintHeader = true;
                grid.PrintSettings.RepeatHeader = true;
                grid.PrintSettings.PrintRowSelector = false;
                grid.PrintSettings.RepeatRowSelector = false;
                using (PrintPreviewDialog preview = new PrintPreviewDialog())
                {
                    preview.Document = grid.PrintDocument;
                    preview.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Prints the book's name above each page and the print time below it.
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            Rectangle header = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Top - e.PageBounds.Y);
            Rectangle footer = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);
            header.Inflate(0, -10);
            using (StringFormat top = new StringFormat { LineAlignment = StringAlignment.Far, Alignment = StringAlignment.Center })
            using (StringFormat bottom = new StringFormat { LineAlignment = StringAlignment.Near, Alignment = StringAlignment.Far })
            {
                string caption = "Positions";
                CacheManager.CacheManager.GetParentControlText(ref caption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                e.Graphics.DrawString(caption, SystemFonts.MenuFont, SystemBrushes.GrayText, header, top);
                e.Graphics.DrawString(DateTime.Now.ToString(), SystemFonts.MenuFont, SystemBrushes.GrayText, footer, bottom);
            }
        }

        private void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = CacheManager.CacheManager.LanguageResource.GetString("BOOKEXPORT");
                    dialog.Filter = "Text CSV (*.csv) | *.csv";
                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                    dialog.ShowDialog(this);
                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                    if (!string.IsNullOrEmpty(dialog.FileName))
                    {
                        string fileName = dialog.FileName.ToLower().Contains(".csv") ? dialog.FileName : dialog.FileName + ".csv";
                        ActiveGrid().ExportToCSV(fileName, true, true, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
