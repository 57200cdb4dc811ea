/*
 * Ties a market watch grid to shared application state and keeps the two in step. Activation picks
 * the grid's current row and publishes its instrument and this control to CacheManager as the
 * active selection and active watch. Rows are found by their unique symbol, context-menu items are
 * built and toggled by name, and a blank separator row can be inserted. A buy/sell pressure column
 * is painted by hand. The grid layout is saved to a per-workspace file, with ResetData deciding
 * between saving, restoring or doing nothing, and Dispose clearing the change flag before it
 * notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.DataLayer;
using DevExpress.XtraBars.Docking;
using System.Drawing.Drawing2D;
using System.IO;

namespace FenbeNor.BaseUI.Common
{
    public partial class SplitMarketWatch : XtraUserControl, IMarketwatch, IPersistentWidget
    {
        /// <summary>
        /// Picks the row to act on: the first selected row, or row 0 when nothing is selected. It
        /// focuses the grid on that row and stores its instrument in both m_SelectedItem and the
        /// cache. An empty grid sets both to null. Exceptions are logged and swallowed, so a
        /// failure part-way leaves ActiveMarketwatch unchanged.
        /// </summary>
        public void ActivateControls()
        {

            try
            {
                if (MarketWatchGrid.Rows.Count > 0)
                {
                    // Copies the selection so it can be indexed; only its first entry is used.
                    List<Row> lstSelected = new List<Row>(MarketWatchGrid.Selection);

                    if (lstSelected.Count <= 0)
                    {
                        MarketWatchGrid.Rows[0].Selected = true;
                        MarketWatchGrid.Rows[0].EnsureVisible();
                        MarketWatchGrid.Rows[0].Focused = true;

                        MarketWatchGrid.Select();
                        MarketWatchGrid.Focus();

                        ObjGridSelected = MarketWatchGrid.Rows[0];
                    }
                    else
                    {
                        // The already selected row is set unselected and then selected again
                        // before it is focused and scrolled into view.
                        lstSelected[0].Selected = false;
                        lstSelected[0].Selected = true;

                        lstSelected[0].EnsureVisible();
                        lstSelected[0].Focused = true;

                        MarketWatchGrid.Select();
                        MarketWatchGrid.Focus();

                        ObjGridSelected = lstSelected[0];
                    }

                    // Casts DataObject to InstrumentMaster; a row holding another type throws
                    // here, and the catch below logs it.
                    CacheManager.CacheManager.MarketWatchSelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                    m_SelectedItem = ((InstrumentMaster)ObjGridSelected.DataObject);
                }
                else
                {
                    CacheManager.CacheManager.MarketWatchSelectedItem = null;
                    // Read back from the cache, so the field and the cache both end up null.
                    m_SelectedItem = CacheManager.CacheManager.MarketWatchSelectedItem;
                }


                // Runs after both branches, so this control becomes the active watch even when its
                // grid has no rows.
                CacheManager.CacheManager.ActiveMarketwatch = this; 
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a caption-and-glyph menu item whose Id comes from ObjMenuManager and whose clicks
        /// go to ContextMenuItemClick. The default ImageIndex of -1 means no image from the image
        /// list. The item is returned even if setup throws, and in that case it may be only partly
        /// configured.
        /// </summary>
        BarButtonItem CreateBarButtonItem(string Name, string Description, string Caption, int ImageIndex = -1)
        {
            BarButtonItem BarItem = new BarButtonItem();

            try
            {
                BarItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                BarItem.Id = ObjMenuManager.GetNewItemId();
                BarItem.Name = Name;
                BarItem.Caption = Caption;
                BarItem.Description = Description;
                BarItem.ImageIndex = ImageIndex;
                BarItem.Visibility = BarItemVisibility.Always;
                BarItem.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return BarItem;
        }

        /// <summary>
        /// Scans every row for an instrument whose trimmed UniqueSymbol equals the item's, so "ABC
        /// " matches "ABC". A match sets the result and adds one to intInstrumentFound, so repeated
        /// hits accumulate in that counter. An exception during the scan is logged and the method
        /// returns false.
        /// </summary>
        bool ScriptAlreadyFound(InstrumentMaster Item)
        {
            bool ScriptFound = false;

            try
            {
                for (int i = 0; i < MarketWatchGrid.Rows.Count; i++)
                {
                    Row ObjRow = MarketWatchGrid.Rows[i];

                    if (ObjRow != null)
                    {
                        if(((InstrumentMaster)ObjRow.DataObject).StockItemData.UniqueSymbol.Trim()==Item.StockItemData.UniqueSymbol.Trim())
                        {
                            ScriptFound = true;
                            intInstrumentFound++;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return ScriptFound;
        }

        /// <summary>
        /// Collapses the order entry panel and hands focus back to the grid. Returns true only when
        /// the panel was expanded and has now been collapsed; it returns false when the panel was
        /// already collapsed or when an exception occurred.
        /// </summary>
        public bool AbortOrderEntryMode()
        {
            bool ModeAborted = false;
            try
            {
                if (OrderEntry.Expanded)
                {
                    OrderEntry.Expanded = false;
                    ModeAborted = true;
                    MarketWatchGrid.Select();
                    MarketWatchGrid.Focus();
                }
                else
                {
                    ModeAborted = false;
                }
            }
            catch (Exception ex)
            {
                ModeAborted = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ModeAborted;
        }

        /// <summary>
        /// Shows a hand cursor over cells whose value is "+" and the default cursor over other
        /// valued cells. Off a cell, or over a null value, the cursor keeps its last setting.
        /// </summary>
        private void MarketWatchGrid_MouseMove(object sender, MouseEventArgs e)
        {
            Row r = MarketWatchGrid.HitTests.RowTest(e.Location);
            Cell c = MarketWatchGrid.HitTests.CellTest(e.Location);

            if (c != null && r!=null)
            {
                if (c.Value != null)
                {
                    if (c.Value.Equals("+"))
                    {
                        MarketWatchGrid.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        MarketWatchGrid.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up each of the three chart items by name and sets Enabled only on those present in
        /// this bar manager; missing items are skipped.
        /// </summary>
        private void MtasMenuEnabled(BarManager _bManager, bool _enable)
        {
            BarItem result = _bManager.Items["MNU_MTAS_HISTORICALCHART"];
            if (result != null)
            {
                _bManager.Items["MNU_MTAS_HISTORICALCHART"].Enabled = _enable;
            }
            result = _bManager.Items["MNU_MTAS_STREAMCHART"];
            if (result != null)
            {
                _bManager.Items["MNU_MTAS_STREAMCHART"].Enabled = _enable;
            }
            result = _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"];
            if (result != null)
            {
                _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = _enable;
            }
        }

        /// <summary>
        /// Removes whichever of the same three named items exist, using the same lookups as
        /// MtasMenuEnabled.
        /// </summary>
        private void MtasMenuRemove(BarManager _bManager)
        {
            BarItem result = _bManager.Items["MNU_MTAS_HISTORICALCHART"];
            if (result != null)
            {
                _bManager.Items.Remove(result);
            }
            result = _bManager.Items["MNU_MTAS_STREAMCHART"];
            if (result != null)
            {
                _bManager.Items.Remove(result);
            }
            result = _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"];
            if (result != null)
            {
                _bManager.Items.Remove(result);
            }
        }

        /// <summary>
        /// Selects, focuses and scrolls to the first row whose UniqueSymbol equals the argument
        /// exactly, with no trimming, unlike ScriptAlreadyFound. The selection is cleared only when
        /// a match is found, and a null or empty symbol does nothing.
        /// </summary>
        private void LocateRowUniqueSymbol(string UniqueSymbol)
        {
            try
            {
                if (!string.IsNullOrEmpty(UniqueSymbol))
                {
                    foreach (Row ObjRow in MarketWatchGrid.Rows)
                    {
                        if (((InstrumentMaster)ObjRow.DataObject).StockItemData.UniqueSymbol.Equals(UniqueSymbol))
                        {
                            MarketWatchGrid.Selection.Clear();
                            ObjRow.Selected = true;
                            ObjRow.Focused = true;
                            ObjRow.EnsureVisible();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void DisposeMe()
        {
            this.Dispose();
        }

        /// <summary>
        /// Shows or hides the header: the watch's header, its book settings and the script count
        /// together.
        /// </summary>
        public void ShowHideHeader()
        {
            // The new state is the opposite of layoutControlItem4's current state, and the other
            // two items are set to match it, which brings them back in line if they had drifted
            // apart.
            LayoutVisibility visibility = layoutControlItem4.Visibility == LayoutVisibility.Never ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem4.Visibility = visibility;
            layoutControlItem3.Visibility = visibility;
            layScriptCount.Visibility = visibility;
        }

        /// <summary>
        /// Inserts a blank separator row ("DUMMYLINE") above the selected row, as the market watch
        /// does. A blank row is placed by visible index, so a sorted grid is refused.
        /// </summary>
        public void InsertEmptyRow()
        {
            // A sorted column means visible order need not match the order of ObjSymbol, so any
            // column with a sort direction stops the insert with a message.
            try
            {
                foreach (Header header in MarketWatchGrid.Headers)
                {
                    foreach (Column column in header)
                    {
                        if (column.SortDirection != SortDirection.None)
                        {
                            // The resource string holds the message text and the caption separated
                            // by '~'. With the fallback, the text is "Clear the sorting on the
                            // grid and then try again" and the caption is "Warning".
                            string strMessage = CacheManager.CacheManager.LanguageResource.GetString("MSGCLEARGRIDSORTING");
                            if (strMessage == null)
                            {
                                strMessage = "Clear the sorting on the grid and then try again~Warning";
                            }
                            string[] strMessageArray = strMessage.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, strMessageArray[0], strMessageArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                List<Row> lstSelectedRows = new List<Row>(MarketWatchGrid.Selection);
                if (lstSelectedRows.Count > 0)
                {
                    // The placeholder instrument is identified by the symbol "DUMMYLINE" and the
                    // exchange-product "DUMMY_DUMMY".
                    InstrumentMaster objInstrument = new InstrumentMaster();
                    objInstrument.StockItemData.UniqueSymbol = "DUMMYLINE";
                    objInstrument.StockItemData.Exchange_Product = "DUMMY_DUMMY";
                    // The visible index of the first selected row becomes the list position for
                    // the insert. For example, with that row at index 3, the blank row goes in at
                    // 3 and the former row moves to 4. The new blank row at index 3 is then
                    // selected.
                    int index = lstSelectedRows[0].VisibleIndex;
                    ObjSymbol.Insert(index, objInstrument);
                    MarketWatchGrid.Rows[index].Selected = true;
                    MarketWatchGrid.Rows[index].EnsureVisible();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the split view's completion event on to this control's ProcessCompletedHandlers,
        /// if any are attached.
        /// </summary>
        private void marketWatchSplit1_OperationCompleted(BaseObject Item, string Type)
        {
            if (ProcessCompletedHandlers != null)
            {
                ProcessCompletedHandlers(Item, Type);
            }
        }

        /// <summary>
        /// Passes transaction menu clicks on to MenuClickedHandlers, if any are attached.
        /// </summary>
        private void marketWatchSplit1_TransactionOrderClicked(object sender, ItemClickEventArgs e)
        {
            if (MenuClickedHandlers != null)
            {
                MenuClickedHandlers(sender, e);
            }
        }

        /// <summary>
        /// Delegates to the embedded split view.
        /// </summary>
        public void ApplyNonEmbededOESettings()
        {
            marketWatchSplit1.ApplyNonEmbededOESettings();
        }

        #region IDefaultGridLayout Members


        public void InitializeControl()
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        /// <summary>
        /// Returns null, so callers receive no serialized layout from this control; the grid layout
        /// is stored by SaveGridLayout instead.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return null;
        }

        public string SaveInternalLayout()
        {
            return null;
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            get
            {
                // Fixed class key for this widget type, the same for every instance.
                return "MARKETWATCH";
            }
        }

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
        /// <summary>
        /// The getter reads the link text from the header each time, so _syncLink always mirrors
        /// what the header shows. The setter writes the value to both the field and the header.
        /// </summary>
        public string SyncLink
        {
            get
            {
                _syncLink = marketWatchHeader1.LinkWindows.Text;
                return _syncLink;
            }
            set
            {
                _syncLink = value;
                marketWatchHeader1.LinkWindows.Text = _syncLink;
            }
        }

        public string WidgetClassUSymbol
        {
            // The watch name, which also keys the layout file name used in SaveGridLayout and
            // ResetData.
            get { return _watchName; }
        }
        #endregion 

        /// <summary>
        /// Draws only the BSPressure column. The cell's background is filled with the sell colour,
        /// and the buy colour is laid over a left share of it that is proportional to buy quantity.
        /// Optionally the buy quantity is written on the left and the sell quantity on the right.
        /// </summary>
        private void MarketWatchGrid_PaintCell(object sender, PaintCellEventArgs e)
        {
            try
            {
                FenbeNor.ObjectFactory.InstrumentMaster ObjInstrument = null;

                if (e.Cell.Column != null)
                {
                    if (e.Cell.Column.Id == "BSPressure")
                    {
                        ObjInstrument = e.Cell.Row.DataObject as InstrumentMaster;
                        if (ObjInstrument != null)
                        {
                            double TotalBuyQty = ObjInstrument.MarketItemData.VolumeInfo.TotalBuyQty;
                            double TotalSellQty = ObjInstrument.MarketItemData.VolumeInfo.TotalSellQty;
                            // Skips cells where both totals are zero, so the percentages below
                            // never divide 0 by 0; such cells keep default painting.
                            if (TotalBuyQty > 0 || TotalSellQty > 0)
                            {
                                e.PaintBackground();
                                // Clears the Background bit whether it was set or not. For
                                // example, Background|Text XOR Background gives Text, and Text AND
                                // the original parts gives Text. This stops the grid from
                                // repainting the background over the bars.
                                e.Parts &= e.Parts ^ PaintPart.Background;

                                Rectangle r = e.Cell.VirtualBounds;
                                // Shrinks the bar one pixel on each side so the cell's edge stays
                                // visible.
                                r.Inflate(-1, -1);

                                // For example, buy 300 and sell 100 give 75 and 25.
                                double buyPercent = (TotalBuyQty / (TotalBuyQty + TotalSellQty)) * 100;
                                double sellPercent = (TotalSellQty / (TotalBuyQty + TotalSellQty)) * 100;

                                if (sellPercent > 0)
                                {
                                    // The start and end colours are equal, so the gradient fills
                                    // with one solid colour.
                                    using (Brush brush = new LinearGradientBrush(e.Cell.VirtualBounds, CacheManager.CacheManager.ColorTemplate.ColorBookSellBG,
                                            CacheManager.CacheManager.ColorTemplate.ColorBookSellBG, LinearGradientMode.Vertical))
                                    {
                                        e.Graphics.FillRectangle(brush, r);
                                    }
                                }

                                if (buyPercent > 0)
                                {
                                    // The buy bar is narrowed to its share of the inset width,
                                    // truncated. For example, 75% of 98 px gives 73 px, leaving
                                    // the sell colour showing on the right.
                                    r.Width = (int)((buyPercent * r.Width) / 100);

                                    using (Brush brush = new LinearGradientBrush(e.Cell.VirtualBounds, CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG,
                                        CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG, LinearGradientMode.Vertical))
                                    {
                                        e.Graphics.FillRectangle(brush, r);
                                    }
                                }

                                if (CacheManager.CacheManager.ApplicationSettings.ShowBSPressureText)
                                {
                                    // Both quantities are vertically centred in the full cell
                                    // bounds, buy aligned near and sell aligned far, and formatted
                                    // with the active language's QtyFormat.
                                    StringFormat format = new StringFormat();
                                    format.LineAlignment = StringAlignment.Center;
                                    if (TotalBuyQty > 0)
                                    {
                                        using (Brush TextBrush = new SolidBrush(CacheManager.CacheManager.ColorTemplate.ColorBookBuyText))
                                        {
                                            format.Alignment = StringAlignment.Near;
                                            e.Graphics.DrawString(TotalBuyQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat), e.Font, TextBrush, e.Cell.VirtualBounds, format);
                                        }

                                    }

                                    if (TotalSellQty > 0)
                                    {
                                        using (Brush TextBrush = new SolidBrush(CacheManager.CacheManager.ColorTemplate.ColorBookSellText))
                                        {
                                            format.Alignment = StringAlignment.Far;
                                            e.Graphics.DrawString(TotalSellQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat), e.Font, TextBrush, e.Cell.VirtualBounds, format);
                                        }
                                    }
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
        /// This method will save only grids Layout changed and workspace Changed
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                // A null workspace name means there is nothing to save to; the method returns
                // without clearing LayoutChanged.
                if (WorkspaceName == null) { return; }

                if (this.MarketWatchGrid.LayoutChanged || CacheManager.CacheManager.IsWorkSpaceChanged)
                {
                    // An empty name falls back to the active workspace name, and that name is kept
                    // in WorkspaceName for later calls.
                    WorkspaceName = string.IsNullOrEmpty(WorkspaceName) ? CacheManager.CacheManager.ActiveWSName : WorkspaceName;

                    // Creates the workspace layout folder before saving, so the grid's file write
                    // has a directory to write into.
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    this.MarketWatchGrid.SaveLayout(CacheManager.CacheManager.GetMarketwatchLayoutFileName(_watchName));

                }
                // Cleared after every attempt that gets past the null check, including when
                // nothing needed saving.
                this.MarketWatchGrid.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// When the grid layout has changed, asks whether to keep it: Yes saves it, which writes
        /// because LayoutChanged is still set, and No restores the saved file. Without a layout
        /// change, it saves only if the workspace has changed.
        /// </summary>
        public void ResetData()
        {
            if (this.MarketWatchGrid.LayoutChanged == true)
            {
                string strCaption = "Market Watch";
                string strMessage = null;

                // The caption starts as "Market Watch" and is passed by reference, so
                // GetParentControlText can replace it using the enclosing DockPanel.
                CacheManager.CacheManager.GetParentControlText(ref strCaption, this, typeof(DockPanel));
                strMessage = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");

                if (strMessage == null)
                {
                    strMessage = "Layout changed. Do you want to save the current layout";
                }

                if (CacheManager.CacheManager.CustomMessageBox.Show(null, strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.SaveGridLayout();
                }
                else
                {
                    // The grid's column events mark the restore as a change, so the flag is
                    // cleared after it. After that, a later save writes only if the layout
                    // changes again or the workspace changes.
                    this.MarketWatchGrid.RestoreLayout(CacheManager.CacheManager.GetMarketwatchLayoutFileName(_watchName), null);
                    this.MarketWatchGrid.LayoutChanged = false;
                }
            }
            else
            {
                if (CacheManager.CacheManager.IsWorkSpaceChanged == true)
                {
                    this.SaveGridLayout();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Cleared first, so later layout checks during teardown see no pending change.
            MarketWatchGrid.LayoutChanged = false;

            if (LoadScriptHandlers != null)
            {
                // Tells script-load listeners that this watch is unloading and passes its symbol
                // list. This runs before child controls are disposed.
                LoadScriptHandlers(this, ObjSymbol, "UnloadLoadWatch");
            }

            CacheManager.CacheManager.DisposeAllChilds(this);

            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
