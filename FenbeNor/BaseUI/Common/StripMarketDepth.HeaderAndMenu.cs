/*
 * Drives the market depth strip's header buttons, grid double-clicks, context menus, tab
 * management and grid layout persistence. Tab page Tags are read as "symbol|link". When the
 * selected tab changes, the previous page's symbol is unsubscribed and UpdateTabSelection reloads
 * _insItem from the instrument cache, rebinds the data and clears the chosen bid and offer rows.
 * FillSelectedRow rebinds the bid, offer and trade grids when a linked window pushes an
 * instrument. Buy actions work from the chosen offer row and sell actions from the chosen bid row,
 * either through the local order entry group or, in integrated mode, by raising
 * FireMenuClickedHandlers with a UIManagerTransactions request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using System.IO;
using FenbeNor.BaseControls;
using FenbeNor.UIFocusHelper;
using FenbeNor.Interfaces;
using DevExpress.XtraBars;
using MarketDetails = FenbeNor.ObjectFactory.MarketDetails;
using DevExpress.XtraBars.Docking;
using Dapfor.Net.Data;
using FenbeNor.Graph.Utilities;
using FenbeNor.BaseControls.Controls;
using System.Linq;

namespace FenbeNor.BaseUI.Common
{
    public partial class StripMarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Header Buy button: the order entry group opens only when an offer row has been chosen in
        /// _marketDepthOfferItem, because a buy works against the offer side; with no offer row the
        /// group is collapsed instead. In both cases the expand button stays hidden, so the user
        /// cannot toggle the group by hand.
        /// </summary>
        private void nMarketDepthHeader_OnBuyButtonClicked(object sender, string Mode)
        {
            if (_marketDepthOfferItem != null)
            {
                lcGrpOrderEntry.Expanded = true;
                lcGrpOrderEntry.ExpandButtonVisible = false;
                ProcessBuyGrid();
            }
            else
            {
                lcGrpOrderEntry.Expanded = false;
                lcGrpOrderEntry.ExpandButtonVisible = false;
            }
        }

        /// <summary>
        /// Mirror of the Buy handler: a sell needs a chosen bid row in _marketDepthBidItem before
        /// ProcessSellGrid runs.
        /// </summary>
        private void nMarketDepthHeader_OnSellButtonClicked(object sender, string Mode)
        {
            if (_marketDepthBidItem != null)
            {
                lcGrpOrderEntry.Expanded = true;
                lcGrpOrderEntry.ExpandButtonVisible = false;
                ProcessSellGrid();
            }
            else
            {
                lcGrpOrderEntry.Expanded = false;
                lcGrpOrderEntry.ExpandButtonVisible = false;
            }
        }

        /// <summary>
        /// Double-clicking a row in the bid grid opens a sell, because selling hits the bids; the
        /// offer grid below uses the opposite pairing. blSelected is raised only around the hit
        /// test and is false again before ProcessSellGrid runs. Any exception is logged and not
        /// rethrown.
        /// </summary>
        private void grdBuy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                // Retrieve the clicked row.
                Row row = grdBuy.HitTests.RowTest(e.Location);
                blSelected = false;
                // Check for null (no row clicked).
                if (row != null)
                {
                    ProcessSellGrid();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Offer grid double-click opens a buy, mirroring the bid grid handler above.
        /// </summary>
        private void grdSell_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                // Retrieve the clicked row.
                Row row = grdSell.HitTests.RowTest(e.Location);
                blSelected = false;
                // Check for null (no row clicked).
                if (row != null)
                {
                    ProcessBuyGrid();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sends an order-entry request to the host through TransactionOrderClickedHandlers. A
        /// throwaway BarButtonItem named MNU_DEPTHORDERENTRY carries the current instrument in its
        /// Tag, and the side is written into that instrument's APITopic. The side is set on
        /// _insItem itself and stays there after the call. Nothing happens when no instrument is
        /// loaded.
        /// </summary>
        private void InvokeCseSLOE(object sender, InstrumentMaster ObjIns, string Side)
        {
            if (_insItem != null)
            {
                BarButtonItem ObjParam = new BarButtonItem();
                ItemClickEventArgs args_ = new ItemClickEventArgs(ObjParam, null);
                args_.Item.Name = "MNU_DEPTHORDERENTRY";
                _insItem.APITopic = Side;
                args_.Item.Tag = _insItem;

                this.TransactionOrderClickedHandlers(sender, args_);
            }
        }

        /// <summary>
        /// Forwards the header's completed operation to OperationCompletedHandlers. It always tags
        /// the call "MarketwatchScriptRemove", whatever Type the header passed.
        /// </summary>
        private void nMarketDepthHeader_OperationCompleted(BaseObject Item, string Type)
        {
            if (this.OperationCompletedHandlers != null)
            {
                this.OperationCompletedHandlers(Item, "MarketwatchScriptRemove");
                return;
            }
        }

        /// <summary>
        /// Rebinds the depth to an instrument pushed from a linked window. It acts only when
        /// LinkName is set, is not "None", and equals the link half of the selected tab's
        /// "symbol|link" Tag. For example, Tag "ABC|Red" accepts LinkName "Red" and ignores "Blue".
        /// Data sources are detached and rows cleared before the new lists are bound. The trade
        /// history is touched only while its grid is visible.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string LinkName)
        {
            if (tabStripDepth.SelectedTabPage.Tag != null)
            {
                string[] SYMBOL_DETAILS = tabStripDepth.SelectedTabPage.Tag.ToString().Split('|');
                if (!string.IsNullOrEmpty(LinkName) && LinkName != "None"
                    && ObjInsMaster != null && LinkName == SYMBOL_DETAILS[1])
                {
                    _insItem = ObjInsMaster;
                    grdBuy.DataSource = null;
                    grdSell.DataSource = null;

                    grdBuy.Rows.Clear();
                    grdSell.Rows.Clear();

                    if (grdHistroy.Visible)
                    {
                        ObjHistory.Clear();                        
                        grdHistroy.Rows.Clear();
                    }

                    // BidInfo and OfferInfo keep the instrument's bid and offer level lists, and
                    // the grids bind to them directly.
                    BidInfo = _insItem.MarketItemData.BidInfo.m_BidInfoList;
                    OfferInfo = _insItem.MarketItemData.OfferInfo.m_OfferInfoList;

                    grdBuy.DataSource = BidInfo;
                    grdSell.DataSource = OfferInfo;

                    if (grdHistroy.Visible)
                    {
                        // ObjHistory receives the trade info object, while the history grid binds
                        // to its DepthLevelBinding.
                        ObjHistory.Add(_insItem.MarketItemData.TradeInfo);

                        grdHistroy.DataSource = _insItem.MarketItemData.TradeInfo.DepthLevelBinding;
                    }

                    // The title goes on the grandparent control as "<MAX_DEPTH_MSG_TITLE> -
                    // <display name> [<ExDestination>]".
                    if (this.Parent != null && this.Parent.Parent != null)
                    {
                        this.Parent.Parent.Text = this.MAX_DEPTH_MSG_TITLE + " - " + ObjInsMaster.StockItemData.DisplayName + " [" + ObjInsMaster.StockItemData.ExDestination + "]";
                    }

                    Exchange = ObjInsMaster.StockItemData.Exchange_Product;
                    Symbol = ObjInsMaster.StockItemData.UniqueSymbol;
                    // this.Tag holds the unique symbol; the buy and sell menu handlers pass it on
                    // as ParamObject.
                    this.Tag = Symbol;

                    tabStripDepth.SelectedTabPage.Text = ObjInsMaster.StockItemData.DisplayName;
                    // The tab is renamed and re-tagged, so later tab switches and refreshes
                    // resolve this instrument with the same link.
                    tabStripDepth.SelectedTabPage.Tag = Symbol + "|" + LinkName;

                    // A spot symbol, when present, is announced with DEPTHADDSCRIPT before the
                    // instrument itself, so listeners receive both.
                    if (ObjInsMaster.StockItemData.SpotSymbol != null && ScriptEventHandlers != null)
                        ScriptEventHandlers(ObjInsMaster.StockItemData.SpotSymbol, "DEPTHADDSCRIPT");

                    if (this.ScriptEventHandlers != null)
                        ScriptEventHandlers(Symbol, "DEPTHADDSCRIPT");

                    // FireRefreshEvent is off only while the combo value is set from code, and is
                    // back on before the details panel is rebound.
                    this.nMarketDepthHeader.FireRefreshEvent = false;
                    this.nMarketDepthHeader.ScriptCombo.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                    this.nMarketDepthHeader.FireRefreshEvent = true;
                   
                    this.marketDepthDetails1.SetDataSource(_insItem);

                    SetLabelDataBind();
                }

            }
        }

        /// <summary>
        /// On a tab change, the previous page's symbol (the first part of its Tag) is unsubscribed.
        /// The finally block runs even if that fails, so the new tab is always loaded through
        /// UpdateTabSelection and the font step always runs.
        /// </summary>
        private void tabStripDepth_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (e.PrevPage != null && e.PrevPage.Tag != null)
                {
                    string[] SYMBOL_DETAILS = e.PrevPage.Tag.ToString().Split('|');
                    UnSubscribeSymbol(SYMBOL_DETAILS[0]);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                UpdateTabSelection();
                bool ExchangeExist = false;
                try
                {
                    if (CacheManager.CacheManager.Exchange != null && CacheManager.CacheManager.Exchange.Count >= 1)
                    {
                        // Single() throws unless exactly one exchange has the display string
                        // "CSE". None or a duplicate lands in the catch and leaves ExchangeExist
                        // false, so the BBO depth font is applied only when there is one such
                        // entry.
                        ExchangeExist = CacheManager.CacheManager.Exchange.Where(c => c.DisplayString.Equals("CSE"))
                          .Select(c => true).Single();
                    }
                }
                catch (Exception)
                {
                    ExchangeExist = false;
                }
                if (ExchangeExist)
                {

                    this.lcGrpDetails.AppearanceGroup.Options.UseFont = true;
                    this.lcGrpDetails.AppearanceGroup.Font = CacheManager.CacheManager.ApplicationSettings.BBODepthFont;

                    // The font is applied to every tab header, not just the selected one.
                    foreach (DevExpress.XtraTab.XtraTabPage page in this.tabStripDepth.TabPages)
                    {
                        page.Appearance.Header.Font = CacheManager.CacheManager.ApplicationSettings.BBODepthFont;

                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected tab into the view. The symbol and link come from the tab strip's
        /// USymbol and Link when both are set, otherwise from the page Tag "symbol|link". The
        /// instrument is read through the cache indexer, so a symbol the cache lacks ends in the
        /// catch and is only logged. After rebinding, the chosen bid and offer rows are cleared and
        /// the order entry group is collapsed, so no order can carry rows from the previous tab.
        /// </summary>
        private void UpdateTabSelection()
        {
            this.EnableDisableRemoveAllButton();

            try
            {
                if (tabStripDepth.SelectedTabPage != null && tabStripDepth.SelectedTabPage.Tag != null)
                {

                    string USmbol = string.Empty;
                    string link = string.Empty;
               
                        if (tabStripDepth.USymbol == null || tabStripDepth.Link == null)
                        {
                            string[] strArray = tabStripDepth.SelectedTabPage.Tag.ToString().Split('|');
                            USmbol = strArray[0];
                            link = strArray[1];
                        }
                        else
                        {
                            USmbol = tabStripDepth.USymbol;
                            link = tabStripDepth.Link;
                        }
                        this._insItem = CacheManager.CacheManager.GetInstrumentMaster[USmbol];

                        // An empty or "None" link is shown as "White" in the header's link
                        // selector.
                        if (string.IsNullOrEmpty(link) || link == "None")
                        {
                            this.nMarketDepthHeader.LinkWindows.Text = "White";
                        }
                        else
                        {
                            this.nMarketDepthHeader.LinkWindows.Text = link;
                        }

                        UpdateDataSource(true);
                    // A lone tab gets its close button back, matching
                    // EnableDisableRemoveAllButton.
                    if (tabStripDepth.TabPages.Count == 1)
                    {
                        tabStripDepth.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    }

                        _marketDepthBidItem = null;
                        _marketDepthOfferItem = null;

                        lcGrpOrderEntry.Expanded = false;

                        UpdateFocusToGrid();

                   

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Refresh from the header symbol combo. When SyncLink is anything other than "None", the
        /// symbol is routed through FillSelectedRow, which accepts it only when the link matches
        /// the selected tab. A null SyncLink also takes that path, since string.Equals(null,
        /// "None") is false, and is then rejected there. Otherwise the method does one of three
        /// things: selects an existing tab for the symbol, replaces the placeholder "Default" tab,
        /// or adds a new tab within the MAX_DEPTHS limit.
        /// </summary>
        public void nMarketDepthHeader_OnRefreshButtonClicked(string Exchnage, string UniqueSymbol)
        {
            try
            {
                if (!string.Equals(this.SyncLink, "None"))
                {
                    FillSelectedRow(CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol], SyncLink);
                }
                else
                {
                    // The indexer lookup runs before any tab work, so an unknown symbol is logged
                    // and no tab changes.
                    string DispalyName = CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol].StockItemData.DisplayName;
                    bool BlNApplicable = true;

                    foreach (DevExpress.XtraTab.XtraTabPage PageObj in this.tabStripDepth.TabPages)
                    {
                        if (PageObj != null)
                        {
                            // The placeholder page titled "Default" is swapped for a real tab with
                            // link "None". The loop breaks right after the removal, so it does not
                            // keep walking the changed collection.
                            if (PageObj.Text.Equals("Default"))
                            {
                                this.tabStripDepth.TabPages.Remove(PageObj);
                                this.tabStripDepth.SelectedTabPage = this.tabStripDepth.AddTab(UniqueSymbol, "None", DispalyName);
                                this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;

                                if (this.tabStripDepth.Tag != null)
                                {
                                    PageObj.Tag = this.tabStripDepth.Tag;
                                }
                                else
                                {
                                    PageObj.Tag = UniqueSymbol + "|";
                                }

                                UpdateTabSelection();
                                BlNApplicable = false;
                                break;
                            }
                            else
                            {
                                // Otherwise a tab whose Tag symbol matches is reused instead of
                                // opening a duplicate.
                                string[] STOCK_DETAILS = PageObj.Tag.ToString().Split('|');
                                if (STOCK_DETAILS.Length > 0 && STOCK_DETAILS[0].Equals(UniqueSymbol))
                                {
                                    this.tabStripDepth.SelectedTabPage = PageObj;
                                    BlNApplicable = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (BlNApplicable)
                    {


                        // Limit on open tabs: with MAX_DEPTHS at 5 and five tabs open, a sixth
                        // symbol shows MAX_DEPTH_MSG and no tab is added.
                        if (this.tabStripDepth.TabPages.Count >= MAX_DEPTHS)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this,MAX_DEPTH_MSG, MAX_DEPTH_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // A new tab inherits the link currently shown in the header.
                        this.tabStripDepth.SelectedTabPage = this.tabStripDepth.AddTab(UniqueSymbol, this.nMarketDepthHeader.LinkWindows.Text, DispalyName);
                        this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds all tabs from a comma-separated symbol list, dropping the existing pages first.
        /// A plain entry adds one tab if the instrument cache knows the symbol; unknown symbols are
        /// skipped silently. An entry "A~B" adds A, then selects the already-added tab whose text
        /// equals B's display name and hides close buttons. For example, "X,Y~X" adds tabs X and Y,
        /// then selects X's tab at index 0.
        /// </summary>
        public void CreateDepthStrib(string UsymbolList)
        {
            try
            {
                string[] symbolEntries = UsymbolList.Split(',');
                this.tabStripDepth.TabPages.Clear();

                foreach (string symbol in symbolEntries)
                {
                    string DispalyName;

                    if (symbol.Contains("~"))
                    {
                        string[] symbolPair = symbol.Split('~');

                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(symbolPair[0]))
                        {
                            DispalyName = CacheManager.CacheManager.GetInstrumentMaster[symbolPair[0]].StockItemData.DisplayName;
                            this.tabStripDepth.AddTab(symbolPair[0], "None", DispalyName);
                        }

                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(symbolPair[1]))
                        {
                            DispalyName = CacheManager.CacheManager.GetInstrumentMaster[symbolPair[1]].StockItemData.DisplayName;

                            foreach (DevExpress.XtraTab.XtraTabPage PageObj in this.tabStripDepth.TabPages)
                            {
                                if (PageObj.Text.Equals(DispalyName))
                                {
                                    this.tabStripDepth.SelectedTabPage = PageObj;
                                    this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;

                                    if (this.tabStripDepth.TabPages.Count > 1)
                                    {
                                        this.tabStripDepth.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                                        this.tabStripDepth.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                                    }

                                    // UpdateTabSelection is called here only when the matched page
                                    // is the first tab. For any other index, loading is left to
                                    // the tab strip's page-change handling.
                                    int tabIndex = this.tabStripDepth.TabPages.IndexOf(PageObj);
                                    if (tabIndex != 0)
                                        break;

                                    this.UpdateTabSelection();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(symbol))
                        {
                            DispalyName = CacheManager.CacheManager.GetInstrumentMaster[symbol].StockItemData.DisplayName;
                            this.tabStripDepth.AddTab(symbol, "None", DispalyName);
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
        /// Returns true only when the order entry group was open; the group is then collapsed and
        /// focus goes back to the bid grid. False means nothing was open or an error was logged.
        /// </summary>
        public bool AbortOrderEntryMode()
        {
            bool blAbort = false;

            try
            {
                if (lcGrpOrderEntry.Expanded)
                {
                    lcGrpOrderEntry.Expanded = false;
                    blAbort = true;
                    grdBuy.Focus();
                }
                else
                {
                    blAbort = false;
                }
            }
            catch (Exception ex)
            {
                blAbort = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blAbort;
        }

        /// <summary>
        /// Prefers the symbol tracked by the tab strip and falls back to the Symbol set in
        /// FillSelectedRow. Returns null when there is no tab strip.
        /// </summary>
        public string GetActiveSymbol()
        {
            string USymbol = null;
            if (tabStripDepth != null)
            {
                USymbol = this.tabStripDepth.USymbol;
                if (USymbol == null)
                    USymbol = this.Symbol;
            }

            return USymbol;
        }


        /// <summary>
        /// Workspace whose layout folder the save and restore methods use. While it is null,
        /// SaveGridLayout and RestoreDefaultGridLayout do nothing.
        /// </summary>
        public string WorkspaceName { get; set; }

        /// <summary>
        /// Asks whether to keep layout changes made to the bid or offer grid; the history grid is
        /// not checked here. A Yes answer saves only the grids that changed, creating the workspace
        /// folder first. Any other answer clears both change flags, so the same changes are not
        /// asked about again.
        /// </summary>
        public void CheckLayoutChange()
        {
            try
            {
                if (grdBuy.LayoutChanged || grdSell.LayoutChanged)
                {
                    string TabText = "Market Depth";
                    String Message = null;
                     // The dialog title defaults to "Market Depth" and is replaced, through the
                     // ref argument, with text taken from the enclosing DockPanel.
                     CacheManager.CacheManager.GetParentControlText(ref TabText, this, typeof(DockPanel));

                    Message = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                    // Fallback text when the language resource has no ALERTLAYOUTCHANGE entry.
                    if (Message==null)
                        Message = "Layout changed. Do you want to save the current layout";

                    if (CacheManager.CacheManager.CustomMessageBox.Show(null, Message, TabText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        if (grdBuy.LayoutChanged && grdSell.LayoutChanged)
                        {
                            if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))
                            {
                                Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
                            }
                            grdBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
                            grdBuy.LayoutChanged = false;
                            grdSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
                            grdSell.LayoutChanged = false;
                        }
                        else if (grdBuy.LayoutChanged)
                        {
                            if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))
                            {
                                Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
                            }
                            grdBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
                            grdBuy.LayoutChanged = false;
                        }
                        else if (grdSell.LayoutChanged)
                        {
                            if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))
                            {
                                Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
                            }
                            grdSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
                            grdSell.LayoutChanged = false;
                        }
                    }
                    else
                    {
                        grdBuy.LayoutChanged = false;
                        grdSell.LayoutChanged = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Saves without asking. If any of the three grids changed, all three layouts are written
        /// and their flags cleared, so an unchanged grid is rewritten along with the changed one.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (this.WorkspaceName == null) return;

                if (grdBuy.LayoutChanged || grdSell.LayoutChanged || grdHistroy.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
                    }
                    grdBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
                    grdBuy.LayoutChanged = false;
                    grdSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
                    grdSell.LayoutChanged = false;
                    grdHistroy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath);
                    grdHistroy.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes this workspace's saved layout files for the three grids, then closes the hosting
        /// DockPanel. The type check is exact, so a panel of a derived type is not closed.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (this.WorkspaceName == null) return;

                if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
                }
                if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
                }
                if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath);
                }
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                {
                    ((this.Parent.Parent) as DockPanel).Close();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
   
        }

        /// <summary>
        /// IPersistentWidget identity: the fixed class key under which this widget is persisted.
        /// </summary>
        [Browsable(false)]
        public string WidgetClassName
        {
            get
            {
                return "MARKETDEPTH";
            }
        }
        /// <summary>
        /// The persisted symbol list comes straight from the tab strip's USymbolList.
        /// </summary>
        [Browsable(false)]
        public string WidgetClassUSymbol
        {
            get
            {
                string strUsymbols = string.Empty;
                strUsymbols = tabStripDepth.USymbolList;
                return strUsymbols;
            }
        }



        /// <summary>
        /// IPersistentWidget entry point that only forwards to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        /// <summary>
        /// IPersistentWidget entry point that only forwards to SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        /// <summary>
        /// This widget never offers the grid layout context menu.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public void ResetData()
        {
        }

        /// <summary>
        /// Passes the order entry's Invester control to CacheManager's ProcessRetainInvesterCode.
        /// </summary>
        public void InitializeControl()
        {
            FenbeNor.CacheManager.CacheManager.ProcessRetainInvesterCode(depthOrderEntry.Invester);
        }

        /// <summary>
        /// Opens or collapses the details group; true expands it.
        /// </summary>
        public void ExpandColapseDetailsSetion(bool Mode)
        {
            lcGrpDetails.Expanded = Mode;
        }

        #region OrderEntry Pop-up events

        /// <summary>
        /// Closes every tab except the active one. The loop removes Count-1 pages: it removes at
        /// index 0 until it reaches the active index, then at index 1, because the active page has
        /// shifted to 0. For example, with tabs A,B,C,D and C active at index 2, it removes A, then
        /// B, then D at index 1, leaving C. The Remove All button state is refreshed even if a
        /// removal fails.
        /// </summary>
        private void nMarketDepthHeader_OnRemoveAllButtonClicked(object sender, EventArgs e)
        {
            try
            {
                int Count = this.tabStripDepth.TabPages.Count;
                int Index = 0;
                int ActiveIndex = this.tabStripDepth.SelectedTabPageIndex;
                for (int i = 0; i < Count - 1; i++)
                {
                    if (i == ActiveIndex)
                    {
                        Index += 1;
                    }
                    this.tabStripDepth.TabPages.RemoveAt(Index);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            EnableDisableRemoveAllButton();
        }

        #endregion


        private void mnuBuyOrder_ItemClick(object sender, ItemClickEventArgs e)
        {


            // In integrated mode the buy request goes out through FireMenuClickedHandlers. Otherwise the depth's own
            // buy order entry is used.
            if (this._isIntegratedOrderEntry)
            {
                // An integrated request needs a chosen offer row and a listener; otherwise nothing
                // is sent.
                if (_marketDepthOfferItem != null && this.FireMenuClickedHandlers != null)
                {
                    BarButtonItem itm = new BarButtonItem();
                    ItemClickEventArgs args1 = new ItemClickEventArgs(itm, null);
                    args1.Item.Name = "MNU_MARKETDEPTH_BUY";

                    UIManagerTransactions ObjFactory = new UIManagerTransactions();

                    // With cumulative quantities enabled, the order size is GetBuyCumulativeQty's
                    // total, parsed from its APITopic (0 if it does not parse). The size is
                    // written onto the object returned by ObjectCopier.Clone, not onto
                    // _marketDepthOfferItem. For example, APITopic "1500" gives MDEntryOfferSize
                    // 1500.
                    if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                    {
                        BaseObject baseObj = this.GetBuyCumulativeQty();

                        if (baseObj != null)
                        {
                            MarketDetails.OfferPriceInfo objBidPriceInfo = ObjectCopier.Clone<MarketDetails.OfferPriceInfo>(_marketDepthOfferItem);
                            double qty = 0;
                            double.TryParse(baseObj.APITopic, out qty);
                            objBidPriceInfo.MDEntryOfferSize = qty;

                            ObjFactory.RequestObject = objBidPriceInfo as BaseObject;
                        }
                    }
                    else
                    {
                        ObjFactory.RequestObject = _marketDepthOfferItem;
                    }

                    ObjFactory.RequestType = "MNU_MARKETDEPTH_BUY";
                    // ParamObject is this.Tag, the unique symbol set by FillSelectedRow.
                    ObjFactory.ParamObject = this.Tag as Object;
                    args1.Item.Tag = ObjFactory;
                    this.FireMenuClickedHandlers(this, args1);
                }
            }
            else
            {
                // Outside integrated mode, the local buy entry runs even without a chosen offer
                // row, unlike the header Buy button.
                ProcessBuyGrid();
             }
        }

        #region Legacy Menu Cods - [.NET]

        /// <summary>
        /// Sell counterpart of mnuBuyOrder_ItemClick. The bid row supplies the request, with
        /// GetSellCumulativeQty's total placed in MDEntryBidSize when cumulative quantities are on.
        /// Outside integrated mode, the local sell entry runs only when _rowMenuOrderEntry is set.
        /// </summary>
        private void mnuSellOrder_ItemClick(object sender, ItemClickEventArgs e)
        {


            if (this._isIntegratedOrderEntry)
            {
                if (_marketDepthBidItem != null && this.FireMenuClickedHandlers != null)
                {
                    BarButtonItem itm = new BarButtonItem();
                    ItemClickEventArgs args1 = new ItemClickEventArgs(itm, null);
                    args1.Item.Name = "MNU_MARKETDEPTH_SELL";

                    UIManagerTransactions ObjFactory = new UIManagerTransactions();

                    if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                    {
                        BaseObject baseObj = this.GetSellCumulativeQty();

                        if (baseObj != null)
                        {
                            MarketDetails.BidPriceInfo objBidPriceInfo = ObjectCopier.Clone<MarketDetails.BidPriceInfo>(_marketDepthBidItem); ;
                            double qty = 0;
                            double.TryParse(baseObj.APITopic, out qty);
                            objBidPriceInfo.MDEntryBidSize = qty;

                            ObjFactory.RequestObject = objBidPriceInfo;
                        }
                    }
                    else
                    {
                        ObjFactory.RequestObject = _marketDepthBidItem;
                    }

                    ObjFactory.RequestType = "MNU_MARKETDEPTH_SELL";
                    ObjFactory.ParamObject = this.Tag as Object;
                    args1.Item.Tag = ObjFactory;
                    this.FireMenuClickedHandlers(this, args1);
                }
            }
            else if (_rowMenuOrderEntry != null)
            {
                ProcessSellGrid();
            }
            
        }

        /// <summary>
        /// Asks the host to open time and sales for the current instrument, passing it in the
        /// item's Tag under MNU_TIMEANDSALES.
        /// </summary>
        private void mnuTrades_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.TransactionOrderClickedHandlers != null && _insItem != null)
            {
                BarButtonItem itm = new BarButtonItem();
                ItemClickEventArgs args1 = new ItemClickEventArgs(itm, null);
                args1.Item.Name = "MNU_TIMEANDSALES";

                args1.Item.Tag = _insItem;
                this.TransactionOrderClickedHandlers(sender, args1);
            }
        }

        /// <summary>
        /// Same request pattern as the trades menu, under MNU_MARKETDEPTH_MM.
        /// </summary>
        private void mnuMMOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.TransactionOrderClickedHandlers != null && _insItem != null)
            {
                BarButtonItem itm = new BarButtonItem();
                ItemClickEventArgs args1 = new ItemClickEventArgs(itm, null);
                args1.Item.Name = "MNU_MARKETDEPTH_MM";

                args1.Item.Tag = _insItem;
                this.TransactionOrderClickedHandlers(sender, args1);
            }
        }

        #endregion


        /// <summary>
        /// Remove All is enabled only when there is more than one tab. A single remaining tab
        /// always shows its close button, and with no tabs only the button is disabled.
        /// </summary>
        private void EnableDisableRemoveAllButton()
        {
            try
            {
                if (this.tabStripDepth.TabPages.Count > 1)
                {
                    this.nMarketDepthHeader.RemoveAllButton.Enabled = true;
                }
                else
                {
                    this.nMarketDepthHeader.RemoveAllButton.Enabled = false;
                    if (this.tabStripDepth.TabPages.Count == 1)
                    {
                        this.tabStripDepth.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
