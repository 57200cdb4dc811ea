/*
 * Grid and header handling for a market depth control. UpdateDataSource looks up the current
 * instrument (_insItem) in the cache and binds its bid list to grdBuy and its offer list to
 * grdSell, along with the trade history, header, details panel and tab title. LoadDepthGrids
 * restores saved layouts and per-grid settings and then calls SetGridColors, which builds separate
 * buy and sell themes from the colour template. The two SelectionChanged handlers and the two
 * MouseDown handlers share the blSelected flag, so a row picked in one grid is mirrored to the
 * same visible index in the other without the mirror firing back. The picked rows are stored in
 * the bid and offer fields for the order entry methods at the end of the file, and every handler
 * logs exceptions instead of rethrowing them.
 */
#region Namespaces
using System;
using System.IO;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using Appearance = Dapfor.Net.Ui.Appearance;
using Dapfor.Net.Theming;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Transactional;
using Dapfor.Net.Data;
using DevExpress.XtraEditors.Repository;
#endregion Namespaces

namespace FenbeNor.BaseUI.Common
{
    public partial class StripMarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Sets the group caption arrow from a net change, or from a price when the cache's
        /// DepthUpDownFlag has entries. The caption image can only be changed on the UI thread, so
        /// a call from another thread re-enters itself through Invoke. That hop is skipped, and the
        /// update dropped, while the control is hidden or has no window handle.
        /// </summary>
        private void DoUpdateIndicatorImage(double dblNetChangeValue)
        {
            try
            {

                if (this.InvokeRequired)
                {
                    if (this.Visible && this.IsHandleCreated)
                        this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImage), dblNetChangeValue);

                }
                else
                {
                    // In this mode the argument is a price compared with the last trade price, and
                    // it is turned into a sign. Example: with a trade price of 100, a value of 101
                    // becomes -1 (red arrow), 99 becomes 1 (blue arrow) and 100 becomes 0.
                    if (CacheManager.CacheManager.DepthUpDownFlag.Count > 0)
                    {
                        if (dblNetChangeValue > _insItem.MarketItemData.TradeInfo.MarketTradePrice)
                            dblNetChangeValue = -1;
                        else if (dblNetChangeValue < _insItem.MarketItemData.TradeInfo.MarketTradePrice)
                            dblNetChangeValue = 1;
                        else
                            dblNetChangeValue = 0;
                    }

                    // A negative value selects red arrows, a positive one blue arrows and zero the
                    // resize arrows; _isSplitDepth picks the left/right variants over the up/down
                    // ones. Each branch compares with the current image before assigning it.
                    if (dblNetChangeValue < 0)
                    {
                        if (lcGrpDetails.CaptionImage == null)
                        {
                            if (_isSplitDepth == false)
                                lcGrpDetails.CaptionImage = Properties.Resources.arrowDown_red;
                            else
                                lcGrpDetails.CaptionImage = Properties.Resources.arrowLeft_red;
                        }
                        else
                        {
                            if (_isSplitDepth == false)
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrowDown_red) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrowDown_red;
                            }
                            else
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrowLeft_red) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrowLeft_red;
                            }
                        }
                    }
                    else if (dblNetChangeValue > 0)
                    {
                        if (lcGrpDetails.CaptionImage == null)
                        {
                            if (_isSplitDepth == false)
                                lcGrpDetails.CaptionImage = Properties.Resources.arrowUp_blue;
                            else
                                lcGrpDetails.CaptionImage = Properties.Resources.arrowRight_blue;
                        }
                        else
                        {
                            if (_isSplitDepth == false)
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrowUp_blue) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrowUp_blue;
                            }
                            else
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrowRight_blue) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrowRight_blue;
                            }
                        }
                    }
                    else
                    {
                        if (lcGrpDetails.CaptionImage == null)
                        {
                            if (_isSplitDepth == false)
                                lcGrpDetails.CaptionImage = Properties.Resources.arrow_resize;
                            else
                                lcGrpDetails.CaptionImage = Properties.Resources.arrow_resize_090;
                        }
                        else
                        {
                            if (_isSplitDepth == false)
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrow_resize) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrow_resize;
                            }
                            else
                            {
                                if (lcGrpDetails.CaptionImage.Equals(Properties.Resources.arrow_resize_090) == false)
                                    lcGrpDetails.CaptionImage = Properties.Resources.arrow_resize_090;
                            }
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }

        /// <summary>
        /// Removes the selected tab and selects a neighbour, but only while more than one tab
        /// exists, so the last tab is never removed. Example in the else branch: with three tabs,
        /// closing index 2 leaves two tabs and selects index 1; closing index 0 raises the index to
        /// 1 so that index 0 is selected.
        /// </summary>
        private void tabStripDepth_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (tabStripDepth.TabPages.Count > 1)
                {
                    int curntIndx = tabStripDepth.TabPages.IndexOf(tabStripDepth.SelectedTabPage);
                    tabStripDepth.TabPages.Remove(tabStripDepth.SelectedTabPage);
                    if (tabStripDepth.TabPages.Count < curntIndx)
                    {
                        tabStripDepth.SelectedTabPage = tabStripDepth.TabPages[tabStripDepth.TabPages.Count];
                    }
                    else
                    {
                        if (curntIndx == 0)
                            curntIndx = 1;

                        tabStripDepth.SelectedTabPage = tabStripDepth.TabPages[curntIndx - 1];
                    }
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }

        /// <summary>
        /// Rebinds every part of the control to _insItem. It can be called repeatedly, and
        /// SendRequest set to false rebinds without asking for depth subscriptions again. When
        /// _insItem is null, the grids are left cleared with no data source. The bid and offer
        /// lists come from the cached InstrumentMaster for the symbol, not from _insItem itself, so
        /// both grids show what the cache holds for that key.
        /// </summary>
        public void UpdateDataSource(bool SendRequest = true)
        {
            try
            {
                grdBuy.Rows.Clear();
                grdSell.Rows.Clear();
                //important statment (Setting Grid DataSource to null and than putting do mitigate < Grid is not initalized > Exception happens while changing data source)
                grdBuy.DataSource = null;
                grdSell.DataSource = null;
                if (_insItem != null)
                {
                    // Symbol must be assigned before the cache lookup below, because the lookup is
                    // keyed by it; Tag carries the same symbol.
                    this.Exchange = _insItem.StockItemData.Exchange_Product;
                    this.Symbol = _insItem.StockItemData.UniqueSymbol;
                    this.Tag = Symbol;

                    InstrumentMaster objInstrumentMaster = CacheManager.CacheManager.GetInstrumentMaster[Symbol];

                    BidInfo = objInstrumentMaster.MarketItemData.BidInfo.m_BidInfoList;
                    OfferInfo = objInstrumentMaster.MarketItemData.OfferInfo.m_OfferInfoList;

                    grdBuy.DataSource = BidInfo;
                    grdSell.DataSource = OfferInfo;
                    // The history grid is only fed while it is visible. ObjHistory is cleared
                    // first, so it holds exactly one trade info entry for the current instrument.
                    if (grdHistroy.Visible == true)
                    {
                        ObjHistory.Clear();
                        ObjHistory.Add(_insItem.MarketItemData.TradeInfo);
                        grdHistroy.DataSource = _insItem.MarketItemData.TradeInfo.DepthLevelBinding;
                    }
                    nMarketDepthHeader.FillSelectedRow(_insItem);

                    // A spot symbol, when one exists, is subscribed with the same "DEPTHADDSCRIPT"
                    // request as the instrument itself further down, so up to two requests go out
                    // per call.
                    if (SendRequest == true && _insItem.StockItemData.SpotSymbol != null && ScriptEventHandlers != null)
                    {
                        ScriptEventHandlers.Invoke(_insItem.StockItemData.SpotSymbol, "DEPTHADDSCRIPT");
                    }

                    marketDepthDetails1.SetDataSource(_insItem);

                    //MAX Depth Tab Title
                    if (this.Parent != null)
                        if (this.Parent.Parent != null)
                            this.Parent.Parent.Text = MAX_DEPTH_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";

                    if (ScriptEventHandlers != null)
                    {
                        if (SendRequest == true)
                        {
                            ScriptEventHandlers.Invoke(Symbol, "DEPTHADDSCRIPT");
                        }
                    }
                    // SetSpreadSymbol and SetLabelDataBind run last, after the grids, header and
                    // details have been bound to the new instrument.
                    SetSpreadSymbol(Symbol);
                    SetLabelDataBind();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the buy and sell grid themes from the cached colour template. BeginUpdate and
        /// EndUpdate bracket the work, and the finally block makes sure painting resumes even if
        /// theme parsing fails. Both themes derive from the same base, so only the colours set here
        /// differ between the two grids.
        /// </summary>
        private void SetGridColors()
        {
            grdBuy.BeginUpdate();
            grdSell.BeginUpdate();
            try
            {
                // The themes are cleared first. If anything below throws, the grids keep no theme
                // rather than the old one.
                this.grdBuy.Theme = null;
                this.grdSell.Theme = null;

                KnownTheme GridTheme;
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    // The grid theme name is matched against KnownTheme without regard to case. A
                    // name that is not a member makes Enum.Parse throw, which lands in the catch
                    // below. VS2010 is used only when no current theme is set.
                    GridTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                }
                else
                {
                    GridTheme = KnownTheme.VS2010;
                }
                Theme baseTheme = Theme.FromKnownTheme(GridTheme);
                Theme themeBuy = new Theme("TxThemeBuy", baseTheme);
                Theme themeSell = new Theme("TxThemeSell", baseTheme);

                themeBuy.Renderers.GridRenderer.Appearance.OddRow = new Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText, CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowOdd);
                themeBuy.Renderers.GridRenderer.Appearance.EvenRow = new Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText, CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowEven);
                themeBuy.Renderers.GridRenderer.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyBG;
                themeBuy.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText;
                themeBuy.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
                themeBuy.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText;
                themeBuy.Renderers.GridRenderer.Appearance.RowSelectorPressed.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
                themeBuy.Renderers.GridRenderer.Appearance.SelectionColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;

                // Selection colour and grid line colours are set on the grid itself, not through
                // the theme, and they overwrite any selection colour set before this call.
                grdBuy.Selection.Color = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
                grdBuy.Appearance.HorizontalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyGridLine;
                grdBuy.Appearance.VerticalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyGridLine;

                themeSell.Renderers.GridRenderer.Appearance.OddRow = new Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthSellText, CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowOdd);
                themeSell.Renderers.GridRenderer.Appearance.EvenRow = new Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthSellText, CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowEven);
                themeSell.Renderers.GridRenderer.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellBG;
                themeSell.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellText;
                themeSell.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
                themeSell.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellText;
                themeSell.Renderers.GridRenderer.Appearance.RowSelectorPressed.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
                themeSell.Renderers.GridRenderer.Appearance.SelectionColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;

                grdSell.Selection.Color = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
                grdSell.Appearance.HorizontalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellGridLine;
                grdSell.Appearance.VerticalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellGridLine;

                this.grdBuy.Theme = themeBuy;
                this.grdSell.Theme = themeSell;
            }
            catch (Exception cEX)
            {
                Log4FenbeNor.LogError(cEX.ToString());
            }
            finally
            {
                grdBuy.EndUpdate();
                grdSell.EndUpdate();
            }
        }

        /// <summary>
        /// One-time setup for the three grids. It hooks look-and-feel changes, restores column
        /// layouts, copies per-grid settings from the cache and applies colours. The order matters:
        /// SetGridColors runs after the selection colours from ColorSettings are applied, so the
        /// depth highlight colours from the template are the ones that stay.
        /// </summary>
        private void LoadDepthGrids()
        {
            GridSettingsMaster objSetting;
            try
            {
                // On every look-and-feel change, the history grid gets the current grid theme, or
                // YellowNight when there is none, and the buy and sell colours are rebuilt.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme GridTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        grdHistroy.Theme = Theme.FromKnownTheme(GridTheme);
                    }
                    else
                        grdHistroy.Theme = Theme.YellowNight;
                    SetGridColors();
                };

                // The Depth_Buy settings object is reused for the buy grid and is only replaced by
                // the Depth_Sell settings further down.
                objSetting = CacheManager.CacheManager.GetGridSettings("Depth_Buy");

                // A layout file for the current user is preferred when it exists. Otherwise the
                // default under the application's CFG\Layout folder is loaded.
                String strFilename = CacheManager.CacheManager.GetLayoutFileName("Depth_Buy.xml");
                if (File.Exists(strFilename))
                {
                    this.grdBuy.RestoreLayout(strFilename);
                }
                else
                {
                    this.grdBuy.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\Depth_Buy.xml");
                }

                strFilename = CacheManager.CacheManager.GetLayoutFileName("Depth_Sell.xml");
                if (File.Exists(strFilename))
                {
                    this.grdSell.RestoreLayout(strFilename);
                }
                else
                {
                    this.grdSell.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\Depth_Sell.xml");
                }

                strFilename = CacheManager.CacheManager.GetLayoutFileName("TradeHistory.xml");
                // The history grid always loads the default layout file, and its first header is
                // made non-configurable.
                grdHistroy.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\TradeHistory.xml");
                grdHistroy.Headers[0].Configurable = false;

                //MARKET DEPTH BUY
                grdBuy.PattrenHighlightSettings = objSetting.PattrenSettings;
                grdBuy.GridSettings = objSetting.GridHeaderSettings;
                grdBuy.ColumnSettings = objSetting.ColumnSettings;
                grdBuy.EnableLayoutChangeNotification = objSetting.LayoutChangeWarning;
                grdBuy.LayoutChangeWarningCaptionResID = objSetting.WarningMsgCaptionResID;
                grdBuy.LayoutChangeWarningResID = objSetting.WarningMsgResID;
                grdBuy.ToolTipFieldList = objSetting.TooltipFields;
                grdBuy.EnableToolTip = objSetting.EnableToolTip;
                grdBuy.EnableBaloonToolTip = objSetting.EnableBaloonToolTip;
                grdBuy.SearchField = objSetting.SearchField;
                grdBuy.SearchType = objSetting.SearchType;
                grdBuy.MatchType = objSetting.MatchType;
                grdBuy.Selection.MultipleEnabled = false;
                grdBuy.ShowNegative = objSetting.ShowNegative;

                foreach (Header Head in this.grdBuy.Headers)
                {
                    Head.Appearance.RowFont = objSetting.GridFont;
                    Head.Appearance.ColumnCaptionFont = objSetting.GridHeaderFont;
                }
                this.grdBuy.Font = objSetting.GridFont;

                this.grdBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                // Zero values are hidden in the depth grids, so an empty price level shows blank
                // cells rather than zeros.
                grdBuy.ShowZeroValue = false;

                //MARKET DEPTH SELL
                grdSell.ShowNegative = objSetting.ShowNegative;
                grdBuy.HeaderAutoStrech = objSetting.HeaderAutoStrech;
                grdBuy.UpdateHeaderSettings();

                objSetting = CacheManager.CacheManager.GetGridSettings("Depth_Sell");

                grdSell.PattrenHighlightSettings = objSetting.PattrenSettings;
                grdSell.GridSettings = objSetting.GridHeaderSettings;
                grdSell.ColumnSettings = objSetting.ColumnSettings;
                grdSell.EnableLayoutChangeNotification = objSetting.LayoutChangeWarning;
                grdSell.LayoutChangeWarningCaptionResID = objSetting.WarningMsgCaptionResID;
                grdSell.LayoutChangeWarningResID = objSetting.WarningMsgResID;
                grdSell.ToolTipFieldList = objSetting.TooltipFields;
                grdSell.EnableToolTip = objSetting.EnableToolTip;
                grdSell.EnableBaloonToolTip = objSetting.EnableBaloonToolTip;
                grdSell.SearchField = objSetting.SearchField;
                grdSell.SearchType = objSetting.SearchType;
                grdSell.MatchType = objSetting.MatchType;
                grdSell.Selection.MultipleEnabled = false;

                foreach (Header Head in this.grdSell.Headers)
                {
                    Head.Appearance.RowFont = objSetting.GridFont;
                    Head.Appearance.ColumnCaptionFont = objSetting.GridHeaderFont;
                }
                this.grdSell.Font = objSetting.GridFont;

                this.grdSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdSell.ShowZeroValue = false;
                // This replaces the ShowNegative value set on the sell grid earlier from the
                // Depth_Buy settings.
                grdSell.ShowNegative = objSetting.ShowNegative;
                grdSell.HeaderAutoStrech = objSetting.HeaderAutoStrech;
                grdSell.UpdateHeaderSettings();

                //MARKET HISTORY
                if (grdHistroy.Visible == true)
                {
                    // History settings are applied only while the history grid is visible. Its
                    // rows are then sorted by SNo with the highest number first.
                    objSetting = CacheManager.CacheManager.GetGridSettings("TradeHistory");
                    grdHistroy.PattrenHighlightSettings = objSetting.PattrenSettings;
                    grdHistroy.GridSettings = objSetting.GridHeaderSettings;
                    grdHistroy.ColumnSettings = objSetting.ColumnSettings;
                    grdHistroy.EnableLayoutChangeNotification = objSetting.LayoutChangeWarning;
                    grdHistroy.LayoutChangeWarningCaptionResID = objSetting.WarningMsgCaptionResID;
                    grdHistroy.LayoutChangeWarningResID = objSetting.WarningMsgResID;
                    grdHistroy.ToolTipFieldList = objSetting.TooltipFields;
                    grdHistroy.EnableToolTip = objSetting.EnableToolTip;
                    grdHistroy.EnableBaloonToolTip = objSetting.EnableBaloonToolTip;
                    grdHistroy.SearchField = objSetting.SearchField;
                    grdHistroy.SearchType = objSetting.SearchType;
                    grdHistroy.MatchType = objSetting.MatchType;
                    grdHistroy.Selection.MultipleEnabled = false;
                    foreach (Header Head in this.grdHistroy.Headers)
                    {
                        Head.Appearance.RowFont = objSetting.GridFont;
                        Head.Appearance.ColumnCaptionFont = objSetting.GridHeaderFont;
                    }

                    this.grdHistroy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    grdHistroy.ShowZeroValue = false;
                    grdHistroy.ShowNegative = objSetting.ShowNegative;
                    grdHistroy.UpdateHeaderSettings();
                    grdHistroy.Headers[0]["SNo"].SortDirection = SortDirection.Descending;
                }

                this.SetGridColors();
                // Outside workspace loading, the order entry group starts collapsed with its
                // expand button hidden; during a workspace load it is left as it is.
                if (CacheManager.CacheManager.IsWorkspaceLoading == false)
                {
                    lcGrpOrderEntry.Expanded = false;
                    lcGrpOrderEntry.ExpandButtonVisible = false;
                }

                // Proportional stretching makes the columns of the first header share the grid
                // width by their relative sizes.
                grdBuy.Headers[0].StretchMode = ColumnStretchMode.Proportional;
                grdSell.Headers[0].StretchMode = ColumnStretchMode.Proportional;
                if (grdHistroy.Visible == true)
                {
                    grdHistroy.Headers[0].StretchMode = ColumnStretchMode.Proportional;
                }

                // The caption arrow set by DoUpdateIndicatorImage is drawn after the group caption
                // text, with a small padding.
                DevExpress.XtraLayout.Utils.Padding objPadding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
                lcGrpDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
                lcGrpDetails.CaptionImagePadding = objPadding;
                objSetting = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// "None" means no watch is linked, so the depth tabs stay usable. Any other name disables
        /// the tab strip and records the link globally in the cache. The selected tab's Tag stores
        /// "symbol|watch", for example "ABC|None".
        /// </summary>
        private void nMarketDepthHeader_LinkChanged(string WatchName)
        {
            if (WatchName == "None")
                tabStripDepth.Enabled = true;
            else
                tabStripDepth.Enabled = false;

            CacheManager.CacheManager.BBODepthLink = WatchName;
            tabStripDepth.SelectedTabPage.Tag = Symbol + "|" + WatchName;

        }

        void depthOrderEntry_OnDepthOrderClicked(object sender, Orders Item)
        {
            // Order entry collapses once an order is submitted, then the order is passed to the OperationCompletedHandlers
            // delegate if one is set.
            lcGrpOrderEntry.Expanded = false;
            lcGrpOrderEntry.ExpandButtonVisible = false;
            if (OperationCompletedHandlers != null)
                OperationCompletedHandlers.Invoke(Item, "Order Requested ");
        }

        /// <summary>
        /// Mirrors the buy selection onto the sell grid and records the picked bid level for order
        /// entry. blSelected is set while the sell row is selected, so grdSell_SelectionChanged
        /// sees it and does not mirror back. Example: picking buy row at visible index 3 selects,
        /// focuses and scrolls to sell row 3.
        /// </summary>
        private void grdBuy_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (blSelected == false)
                {
                    blSelected = true;
                    grdSell.Selection.Clear();
                    if (grdSell.Rows.Count > 0)
                    {
                        if (grdSell.Rows[e.Row.VisibleIndex] != null)
                        {
                            grdSell.Rows[e.Row.VisibleIndex].Selected = true;
                            grdSell.Rows[e.Row.VisibleIndex].Focused = true;
                            grdSell.Rows[e.Row.VisibleIndex].EnsureVisible();
                        }
                    }
                    blSelected = false;
                }
                // A row without a data object clears the bid item but leaves _rowBuyOrderEntry
                // pointing at the last data row.
                if (e.Row.DataObject != null)
                {
                    _marketDepthBidItem = (BidPriceInfo)e.Row.DataObject;
                    _rowBuyOrderEntry = e.Row;
                }
                else
                {
                    _marketDepthBidItem = null;
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }

        /// <summary>
        /// Same as grdBuy_SelectionChanged with the grids swapped: the offer level is recorded, and
        /// the buy row at the same visible index is selected, guarded by blSelected.
        /// </summary>
        private void grdSell_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (blSelected == false)
                {
                    blSelected = true;
                    if (grdBuy.Rows.Count > 0)
                    {
                        grdBuy.Selection.Clear();
                        if (grdBuy.Rows[e.Row.VisibleIndex] != null)
                        {
                            grdBuy.Rows[e.Row.VisibleIndex].Selected = true;
                            grdBuy.Rows[e.Row.VisibleIndex].Focused = true;
                            grdBuy.Rows[e.Row.VisibleIndex].EnsureVisible();
                        }
                    }
                    blSelected = false;
                }
                // A row without a data object clears the offer item but keeps the last
                // _rowSellOrderEntry.
                if (e.Row.DataObject != null)
                {
                    _marketDepthOfferItem = (OfferPriceInfo)e.Row.DataObject;
                    _rowSellOrderEntry = e.Row;
                }
                else
                {
                    _marketDepthOfferItem = null;
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }

        /// <summary>
        /// A click on empty space in the buy grid, where no row is hit, clears the sell grid's
        /// selection. blSelected is held during the hit test so that any selection event raised
        /// meanwhile does not mirror. An open popup menu is hidden on every mouse down.
        /// </summary>
        private void grdBuy_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                Dapfor.Net.Ui.Row _rw = grdBuy.HitTests.RowTest(e.Location);
                if (_rw == null)
                {
                    grdSell.Selection.Clear();
                }
                _rw = null;
                blSelected = false;
                if (objPopupMenu != null)
                {
                    objPopupMenu.HidePopup();
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }
        /// <summary>
        /// Same as grdBuy_MouseDown with the grids swapped: empty space in the sell grid clears the
        /// buy selection.
        /// </summary>
        private void grdSell_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                Dapfor.Net.Ui.Row _rw = grdSell.HitTests.RowTest(e.Location);
                if (_rw == null)
                {
                    grdBuy.Selection.Clear();
                }
                _rw = null;
                blSelected = false;
                if (objPopupMenu != null)
                {
                    objPopupMenu.HidePopup();
                }
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive strings "BUY" and "SELL" open order entry; anything else
        /// is ignored. The header button handlers receive null sender and event arguments.
        /// </summary>
        public void ProcessShowOrderEntry(string Mode)
        {
            if (Mode == "BUY")
            {
                nMarketDepthHeader_OnBuyButtonClicked(null, null);
            }
            else if (Mode == "SELL")
            {
                nMarketDepthHeader_OnSellButtonClicked(null, null);
            }
        }

        /// <summary>
        /// Maps a menu identifier to an order entry path: buy and sell go through the grid
        /// processing methods, and the "MNU_MMORDERENTRY" entry uses the item selected in the
        /// market watch, not this control's instrument. Unknown identifiers do nothing.
        /// </summary>
        public void InvokeDepthLevelOrderEntry(string Menu)
        {
            try
            {
                if (Menu == "MNU_BUYORDERENTRY")
                    this.ProcessBuyGrid();
                else if (Menu == "MNU_SELLORDERENTRY")
                    this.ProcessSellGrid();
                else if (Menu == "MNU_MMORDERENTRY")
                    this.InvokeCseSLOE(null, CacheManager.CacheManager.MarketWatchSelectedItem, "");
            }
            catch (Exception eX)
            {
                Log4FenbeNor.LogError(eX.ToString());
            }
        }
    }
}
