/*
 * Turns rows of the bid and offer depth grids into an order quantity and price, and sets the
 * control up when it loads. Pressing plus or minus on either grid starts a buy or sell. The
 * quantity and price come either from the opposite-side grid, cumulated, or from the single depth
 * level held in _marketDepthOfferItem or _marketDepthBidItem. The result then goes to
 * QuickOrderEntryHandlers when order entry is integrated, or is written into
 * _insItem.MarketItemData before the order dialog is opened. Quantity travels as text in
 * BaseObject.APITopic and price as text in ParamObject; a null APITopic means "nothing computed".
 * Loading restores optional XML layouts, fills the grids and builds the context menu, while event
 * wiring uses remove-then-add pairs so it can be repeated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using System.Linq;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseUI.Common
{
    public partial class StripMarketDepth:XtraUserControl,Interfaces.IPersistentWidget
    {
       
        #region UserDefined Function

        /// <summary>
        /// To get the Cumulative Quantity of Buy
        /// </summary>
        private BaseObject GetBuyCumulativeQty()
        {
            // Returned as it stands if an exception is thrown before it is reassigned;
            // ProcessBuyGrid treats a null result and a null APITopic alike and falls back to the
            // single offer level.
            BaseObject bOb = null;
            try
            {
                //If Order Entry Row is not null
                if (_rowSellOrderEntry != null)
                {
                    // The offer grid's selection is used only while an offer-side order entry row
                    // is set; otherwise ProcessBuyOrder decides the values.
                    bOb = new BaseObject();

                    //Getting the Selected Row from Non Selected Order Entry
                    List<Row> list = new List<Row>(grdSell.Selection);
                    // -1 means nothing is selected in grdSell; when several rows are selected,
                    // only the first one in the selection list counts.
                    int index = -1;
                    if (list.Count > 0)
                    {
                        index = list[0].VisibleIndex;
                    }

                    //Iterating the Loop if the Index value is 0 and greater
                    //if the index value is -1 then process the Next Level Order Entry
                    if (index >= 0)
                    {
                        // Sums offer sizes from the top row of grdSell down to and including the
                        // selected row. Example: sizes 100, 200 and 50 with the second row
                        // selected (index 1) give 100 + 200 = 300, and the price is that second
                        // row's MDEntryOfferPx.
                        double tQty = 0.0;
                        //Getting Cumulative Quantity in Buy Side Iterating the Loop upto the selected row
                        for (int i = 0; i <= index; i++)
                        {
                            // The as-cast gives null for a row that does not hold an
                            // OfferPriceInfo, and reading a size from it throws; the catch logs
                            // it, and the caller receives the BaseObject with APITopic still null,
                            // so the single-level fallback is used.
                            tQty += (grdSell.Rows[i].DataObject as OfferPriceInfo).MDEntryOfferSize;
                        }

                        //Updating the BaseObject
                        bOb.APITopic = tQty.ToString();
                        // The price is the selected level's own price, not an average over the
                        // summed levels.
                        bOb.ParamObject = (grdSell.Rows[index].DataObject as OfferPriceInfo).MDEntryOfferPx.ToString();
                    }
                    else
                    {
                        // With no row selected in grdSell, the result depends on ProcessBuyOrder,
                        // which checks the buy grid's selection instead.
                        bOb = ProcessBuyOrder();
                    }
                    //Removing the List
                    list = null;
                }
                else
                {
                    bOb = ProcessBuyOrder();
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller gets whatever bOb held when the exception was
                // thrown.
                Log4FenbeNor.LogError(e.ToString());
            }
            return bOb;

        }

        /// <summary>
        /// To get the Cumulative Quantity of Sell
        /// </summary>
        private BaseObject GetSellCumulativeQty()
        {
            // Same contract as GetBuyCumulativeQty: null only if an exception comes before
            // assignment.
            BaseObject bOb = null;
            try
            {
                //If Order Entry Row is not null
                if (_rowBuyOrderEntry != null)
                {
                    // Mirror of the buy side with the grids swapped: the selection is read from
                    // grdBuy, bid sizes are summed and the bid price is taken.
                    bOb = new BaseObject();

                    //Getting the Selected Row from Non Selected Order Entry
                    List<Row> list = new List<Row>(grdBuy.Selection);
                    int index = -1;
                    if (list.Count > 0)
                    {
                        index = list[0].VisibleIndex;
                    }

                    //Iterating the Loop if the Index value is 0 and greater
                    //if the index value is -1 then process the Next Level Order Entry
                    if (index >= 0)
                    {
                        // Example: bid sizes 500, 300 and 100 with the third row selected (index
                        // 2) give 900, and the price is the third row's MDEntryBidPx.
                        double tQty = 0.0;

                        //Getting Cumulative Quantity in Sell Side Iterating the Loop upto the selected row
                        for (int i = 0; i <= index; i++)
                        {
                            // A row that does not hold a BidPriceInfo makes this throw; the catch
                            // logs it and the caller falls back to _marketDepthBidItem.
                            tQty += (grdBuy.Rows[i].DataObject as BidPriceInfo).MDEntryBidSize;
                        }

                        //Updating the BaseObject
                        bOb.APITopic = tQty.ToString();
                        bOb.ParamObject = (grdBuy.Rows[index].DataObject as BidPriceInfo).MDEntryBidPx.ToString();
                    }
                    else
                    {
                        // No selection in grdBuy: the result depends on ProcessSellOrder, which
                        // checks grdSell's selection.
                        bOb = ProcessSellOrder();
                    }
                    //Removing the List
                    list = null;
                }
                else
                {
                    bOb = ProcessSellOrder();
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the partly filled or null object is still returned.
                Log4FenbeNor.LogError(e.ToString());
            }
            return bOb;

        }

        /// <summary>
        /// For Buy order entry (with or without cummulative
        /// </summary>
        private BaseObject ProcessBuyOrder()
        {
            // Starts empty, so when no row is selected the caller sees a null APITopic and uses
            // the single offer level.
            BaseObject bOb = new BaseObject();
            try
            {
                //Getting the Selected Row from non Selected Order Entry
                List<Row> list = new List<Row>(grdBuy.Selection);
                // The selection tested here is grdBuy's, while the totals below are taken from
                // grdSell.
                int index = -1;
                if (list.Count > 0)
                {
                    index = list[0].VisibleIndex;
                }

                //Iterating the Loop if the Index value is 0 and greater
                //if the index value is -1 then process the Next Level Order Entry
                if (index >= 0)
                {
                    OfferPriceInfo info = null;
                    double tQty = 0.0;


                    // Sums every row of grdSell, whatever is selected. Example: offer sizes 100,
                    // 200 and 50 give 350.
                    foreach (Row row in grdSell.Rows)
                    {
                        // info is overwritten on each pass, so after the loop it holds the last
                        // row's object and the price written is the last offer row's price. If
                        // that last row is not an OfferPriceInfo, info is null and nothing is
                        // written, even though earlier sizes were added to tQty.
                        info = row.DataObject as OfferPriceInfo;
                        if (info != null)
                        {
                            tQty += info.MDEntryOfferSize;
                        }
                    }
                    if(info!=null)
                    {
                        //Updating the BaseObject
                        bOb.APITopic = tQty.ToString();
                        bOb.ParamObject = info.MDEntryOfferPx.ToString();
                    }
                    info = null;
                }
                //Removing the List
                list = null;
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
            // Returned even when nothing was written, leaving APITopic null for the caller's
            // fallback.
            return bOb;
        }
        /// <summary>
        /// For Sell Order Entry (with or without cumulative)
        /// </summary>
        private BaseObject ProcessSellOrder()
        {
            // Same empty start as ProcessBuyOrder, so an unselected grid leads the caller to the
            // single bid level.
            BaseObject bOb = new BaseObject();
            try
            {
                //Getting the Selected Row from non Selected Order Entry
                List<Row> list = new List<Row>(grdSell.Selection);
                // Here the selection comes from grdSell, while the totals below come from grdBuy.
                int index = -1;
                if (list.Count > 0)
                {
                    index = list[0].VisibleIndex;
                }

                //Iterating the Loop if the Index value is 0 and greater
                //if the index value is -1 then process the Next Level Order Entry
                if (index >= 0)
                {
                    
                    BidPriceInfo info = null;
                    double tQty = 0.0;
                    // Adds up every bid row's size. Example: 500, 300 and 100 give 900. The price
                    // then comes from the last row only, and only if that row holds a
                    // BidPriceInfo.
                    foreach (Row row in grdBuy.Rows)
                    {
                        info = row.DataObject as BidPriceInfo;
                        if (info != null)
                        {
                            tQty += info.MDEntryBidSize;
                        }
                        
                    }
                    if(info!=null)
                    {
                        //Updating the BaseObject
                        bOb.APITopic = tQty.ToString();
                        bOb.ParamObject = info.MDEntryBidPx.ToString();
                    }
                    info = null;
                }
                //Removing the List
                list = null;
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
            return bOb;

        }

        /// <summary>
        /// To process the grid for placing Buy Order 
        /// This will check and include the Cumulative 
        /// Depth and non-Cumulative depth for Buy Side
        /// For both Split and Non-Split Depth,
        /// This will be custmozied 
        /// </summary>
        private void ProcessBuyGrid()
        {
            try
            {
                // Stays null when the cumulative setting is off and no offer item is set, in which
                // case both the handler and the _insItem update are skipped.
                BaseObject foBject = null;
                //Cumulative Depth
                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    // With cumulative depth on, the buy order is sized from the offer side. It can
                    // yield an object with empty fields rather than null; the fallback below
                    // takes that case too.
                    foBject = this.GetBuyCumulativeQty();
                }
                // Single-level fallback from _marketDepthOfferItem. Example: an offer size of 400
                // gives APITopic "400", and the offer price is written as text the same way.
                if ((foBject == null || foBject.APITopic == null) && _marketDepthOfferItem != null)
                {
                    foBject = new BaseObject();
                    //Else Non-Cumulative Depth
                    foBject.APITopic = _marketDepthOfferItem.MDEntryOfferSize.ToString();
                    foBject.ParamObject = _marketDepthOfferItem.MDEntryOfferPx.ToString();
                }

                //If Order entry is in work space,then update
                if (_isIntegratedOrderEntry)
                {
                    // In integrated mode with no offer item, nothing happens: neither the handler
                    // nor the order dialog is reached.
                    if (_marketDepthOfferItem != null)
                    {
                        if (QuickOrderEntryHandlers != null)
                        {
                            // Passes the depth item, the side, this control's Tag and the computed
                            // quantity and price to the workspace order entry.
                            QuickOrderEntryHandlers(_marketDepthOfferItem, "BUY", this.Tag, foBject);
                        }
                        return;
                    }
                }
                else
                {
                    if (foBject != null)
                    {
                        // Written before InvokeCseSLOE is called, so the values are already in
                        // place on _insItem when the dialog is opened; a null _insItem throws here
                        // and the catch logs it.
                        _insItem.MarketItemData.APITopic = foBject.APITopic;
                        _insItem.MarketItemData.ParamObject = foBject.ParamObject;
                    }

                    //Call Buy Dialog Widget
                    this.InvokeCseSLOE(null, CacheManager.CacheManager.MarketWatchSelectedItem, "BUY");
                }

            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        /// <summary>
        /// To process the grid for placing Sell Order 
        /// This will check and include the Cumulative 
        /// Depth and non-Cumulative depth for Sell Side
        /// For both Split and Non-Split Depth, This will
        /// be customized
        /// </summary>
        private void ProcessSellGrid()
        {
            try
            {
                // Null unless the cumulative path or the bid-level fallback below fills it.
                BaseObject foBject = null;
                //Cumulative Depth
                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    foBject = this.GetSellCumulativeQty();

                }
                // Single-level fallback from _marketDepthBidItem. Example: a bid size of 250 gives
                // APITopic "250".
                if ((foBject == null || foBject.APITopic == null) && _marketDepthBidItem != null)
                {
                    foBject = new BaseObject();
                    //Else Non-Cumulative Depth
                    foBject.APITopic = _marketDepthBidItem.MDEntryBidSize.ToString();
                    foBject.ParamObject = _marketDepthBidItem.MDEntryBidPx.ToString();

                }

                //If order entry is in work space,then update other wise 
                //call Order entry dialog widget
                if (_isIntegratedOrderEntry)
                {
                    // With no bid item in integrated mode, the method ends without raising
                    // anything or opening a dialog.
                    if (_marketDepthBidItem != null)
                    {
                        if (QuickOrderEntryHandlers != null)
                        {
                            QuickOrderEntryHandlers(_marketDepthBidItem, "SELL", this.Tag, foBject);
                        }

                        return;
                    }
                }
                else
                {
                    if (foBject != null)
                    {
                        // Copied onto _insItem before the sell dialog is invoked, in the same way
                        // as the buy side.
                        _insItem.MarketItemData.APITopic = foBject.APITopic;
                        _insItem.MarketItemData.ParamObject = foBject.ParamObject;
                    }
                    //Call Sell Dialog Widget
                    this.InvokeCseSLOE(null, CacheManager.CacheManager.MarketWatchSelectedItem, "SELL");
                }

            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }

        }

        /// <summary>
        /// This will check the key for Place Buy and Sell Order
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Shortcut strings are read and converted on every key release. If a lookup or a
                // conversion throws, the catch logs it and no key is acted on, plus and minus
                // included.
                KeysConverter cv = new KeysConverter();
                Keys buyShortcut = (Keys)(cv.ConvertFromString(CacheManager.CacheManager.ShortcutDictonary["MNU_BUYORDERENTRY"]));
                Keys sellShortcut = (Keys)(cv.ConvertFromString(CacheManager.CacheManager.ShortcutDictonary["MNU_SELLORDERENTRY"]));

                // Plus and minus are tested before the configured shortcuts, so a shortcut set to
                // one of those keys runs ProcessBuyGrid or ProcessSellGrid instead of raising the
                // menu event.
                if (e.KeyCode == Keys.Add || e.KeyCode==Keys.Oemplus)
                {
                    this.ProcessBuyGrid();
                }
                else if (e.KeyCode == Keys.Subtract || e.KeyCode==Keys.OemMinus)
                {
                    this.ProcessSellGrid();
                }
                else if (e.KeyCode == buyShortcut)
                {
                    //Calling place order for Buy
                    if (FireMenuClickedHandlers != null)
                    {
                        if (_marketDepthOfferItem != null)
                        {

                            // A throwaway BarButtonItem lets the keyboard shortcut reuse the
                            // menu-click event: the item's Name carries the command name and its
                            // Tag carries the request.
                            BarButtonItem barbtn = new BarButtonItem();
                            ItemClickEventArgs Eargs = new ItemClickEventArgs(barbtn, null);
                            Eargs.Item.Name = "MNU_MARKETDEPTH_BUY";
                            UIManagerTransactions uData = new UIManagerTransactions();

                            // The request is the single offer level, not a cumulative quantity,
                            // and ParamObject carries this control's Tag.
                            uData.RequestObject = _marketDepthOfferItem;
                            uData.RequestType = "MNU_MARKETDEPTH_BUY";
                            uData.ParamObject = this.Tag;

                            // The handler reads its request through Item.Tag, so the tag must be
                            // set before FireMenuClickedHandlers is raised.
                            Eargs.Item.Tag = uData;

                            // Raised synchronously, so the handler has finished before the local
                            // references are cleared.
                            FireMenuClickedHandlers(this, Eargs);

                            barbtn = null;
                            Eargs = null;
                            uData = null;
                        }


                    }
                }
                else if (e.KeyCode == sellShortcut)
                {
                    //Calling place order for sell
                    if (FireMenuClickedHandlers != null)
                    {
                        if (_marketDepthBidItem != null)
                        {
                            // Same construction as the buy shortcut, built around the bid item and
                            // the MNU_MARKETDEPTH_SELL command.
                            BarButtonItem barbtn = new BarButtonItem();
                            ItemClickEventArgs Eargs = new ItemClickEventArgs(barbtn, null);
                            Eargs.Item.Name = "MNU_MARKETDEPTH_SELL";

                            UIManagerTransactions uData = new UIManagerTransactions();

                            uData.RequestObject = _marketDepthBidItem;
                            uData.RequestType = "MNU_MARKETDEPTH_SELL";
                            uData.ParamObject = this.Tag;

                            Eargs.Item.Tag = uData;

                            // Only raised when both a subscriber and a bid level exist; otherwise
                            // the sell shortcut does nothing.
                            FireMenuClickedHandlers(this, Eargs);

                            barbtn = null;
                            Eargs = null;
                            uData = null;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        } 
        #endregion

        #region Overriden Function
        protected override void OnLoad(EventArgs e)
        {
            try
            {
               
                // In design mode none of this setup runs; only base.OnLoad is called.
                if (!this.DesignMode)
                {
                    //This is to be added for Split Depth
                    if (this._isSplitDepth)
                    {
                        //Loading the Depth Details
                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Split.xml"))
                        {
                            // Split depth stays on only when its layout file exists; otherwise
                            // _isSplitDepth is cleared, so the flag matches the fact that no split
                            // layout was loaded.
                            this.layMain.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Split.xml");
                            _grpDetailsText = "Details";
                        }
                        else
                        {
                            _isSplitDepth = false;
                        }

                        
                    }

                    //Market Details for DALVEVIK layout
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarketDepthDetails_DALVEVIK.xml"))
                    {
                        // The two detail layouts are checked one after the other. If both files
                        // exist, the CA layout is restored second and is the one left in place,
                        // while _detailHeight keeps the 120 set here.
                        this.marketDepthDetails1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\MarketDepthDetails_DALVEVIK.xml");
                        this._detailHeight = 120;
                        _grpDetailsText = "Details";
                    }
                    //Market Details for CA layout
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarketDepthDetails_CA.xml"))
                    {
                        this.marketDepthDetails1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\MarketDepthDetails_CA.xml");
                        
                        _grpDetailsText = "Details";
                        // The CA layout also shows the total buy and sell quantity items, whose
                        // captions and labels share one bold font at the control's point size.
                        Font f = new Font(lblTotalBuyQty.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                        lcTotalBuyQty.AppearanceItemCaption.Font = f;
                        lblTotalBuyQty.Font = f;

                        lcTotalSellQty.AppearanceItemCaption.Font = f;
                        lblTotalSellQty.Font = f;

                        this.lcTotalBuyQty.Visibility = LayoutVisibility.Always;
                        this.lcTotalSellQty.Visibility = LayoutVisibility.Always;
                        this.emptySpaceItem.Visibility = LayoutVisibility.Always;
                    }
                    // Set after the layout restores above and before the grids are loaded.
                    this.marketDepthDetails1.Font = CacheManager.CacheManager.ApplicationSettings.BBODepthFont;
                    this.LoadDepthGrids();
                    if (!CacheManager.CacheManager.IsWorkspaceLoading)
                    {
                        // Outside workspace loading, the order entry group starts collapsed with
                        // its expand button hidden, so the user cannot open it; during workspace
                        // loading its state is not changed here.
                        lcGrpOrderEntry.Expanded = false;
                        lcGrpOrderEntry.ExpandButtonVisible = false;
                    }

                    // Called after LoadDepthGrids, so the grids exist before data is bound to
                    // them.
                    this.UpdateDataSource(_subscribeScriptOnLoad);

                    if ((_insItem != null))
                    {
                        // Ampersands are doubled so that an & in the instrument name is shown
                        // literally rather than read as a mnemonic prefix.
                        pageDefault.Text = _insItem.StockItemData.DisplayName.Replace("&", "&&");
                        // The tab's Tag packs the symbol and the link-window text as
                        // "symbol|link".
                        pageDefault.Tag = Symbol + "|" + nMarketDepthHeader.LinkWindows.Text;
                    }

                    // The context menu is built only when the menu database holds a non-null
                    // MARKETDEPTHOPT entry; otherwise objPopupMenu and ObjMenuManager are not
                    // created here.
                    if (CacheManager.CacheManager.MenuDB.Menu != null && CacheManager.CacheManager.MenuDB.Menu.ContainsKey("MARKETDEPTHOPT"))
                    {
                        if (CacheManager.CacheManager.MenuDB.Menu["MARKETDEPTHOPT"] != null)
                        {
                            this.objPopupMenu = new TxPopupMenu();
                            this.ObjMenuManager = new TxBarManager();

                            Dictionary<string, FenbeNorMenuMaster> pr = CacheManager.CacheManager.MenuDB.Menu["MARKETDEPTHOPT"];
                            this.CreateContextMenu(pr, ref ObjMenuManager, this, ref objPopupMenu);

                            PopupMenuCloseHelper popupHelper = new PopupMenuCloseHelper(objPopupMenu);
                        }
                    }

                    this.depthOrderEntry.MakeDepthOrderEntry(false);
                }
                // Runs after the setup above, so the Load event is raised once layouts, grids and
                // menus are in place.
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                // Any failure in setup is logged, and the control stays with whatever parts were
                // already configured.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion


        private void SubscribeEvents()
        {
            try
            {

                // Each handler is removed before it is added, so calling this method again leaves
                // one subscription instead of doubling the event handling.
                this.tabStripDepth.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabStripDepth_SelectedPageChanged);
                this.tabStripDepth.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabStripDepth_SelectedPageChanged);

                this.tabStripDepth.CloseButtonClick -= new EventHandler(tabStripDepth_CloseButtonClick);
                this.tabStripDepth.CloseButtonClick += new EventHandler(tabStripDepth_CloseButtonClick);

                nMarketDepthHeader.OnRefreshButtonClicked -= new AddButtonClick(nMarketDepthHeader_OnRefreshButtonClicked);
                nMarketDepthHeader.OnRefreshButtonClicked += new AddButtonClick(nMarketDepthHeader_OnRefreshButtonClicked);

                nMarketDepthHeader.OnBuyButtonClicked -= new BuySellButtonClicked(nMarketDepthHeader_OnBuyButtonClicked);
                nMarketDepthHeader.OnBuyButtonClicked += new BuySellButtonClicked(nMarketDepthHeader_OnBuyButtonClicked);

                nMarketDepthHeader.OnSellButtonClicked -= new BuySellButtonClicked(nMarketDepthHeader_OnSellButtonClicked);
                nMarketDepthHeader.OnSellButtonClicked += new BuySellButtonClicked(nMarketDepthHeader_OnSellButtonClicked);

                nMarketDepthHeader.LinkChanged -= new MarketwatchDeleted(nMarketDepthHeader_LinkChanged);
                nMarketDepthHeader.LinkChanged += new MarketwatchDeleted(nMarketDepthHeader_LinkChanged);

                nMarketDepthHeader.InstrumentDetailsClicked -= new ItemClickEventHandler(nMarketDepthHeader_InstrumentDetailsClicked);
                nMarketDepthHeader.InstrumentDetailsClicked += new ItemClickEventHandler(nMarketDepthHeader_InstrumentDetailsClicked);

                nMarketDepthHeader.OnRemoveAllButtonClicked -= new ButtonClick(nMarketDepthHeader_OnRemoveAllButtonClicked);
                nMarketDepthHeader.OnRemoveAllButtonClicked += new ButtonClick(nMarketDepthHeader_OnRemoveAllButtonClicked);

                grdBuy.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);
                grdBuy.SelectionChanged += new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);

                grdBuy.MouseUp -= new MouseEventHandler(grdBuy_MouseUp);
                grdBuy.MouseUp += new MouseEventHandler(grdBuy_MouseUp);

                grdBuy.MouseDown -= new MouseEventHandler(grdBuy_MouseDown);
                grdBuy.MouseDown += new MouseEventHandler(grdBuy_MouseDown);

                grdSell.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);
                grdSell.SelectionChanged += new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);

                grdSell.MouseDown -= new MouseEventHandler(grdSell_MouseDown);
                grdSell.MouseDown += new MouseEventHandler(grdSell_MouseDown);

                grdSell.MouseUp -= new MouseEventHandler(grdSell_MouseUp);
                grdSell.MouseUp += new MouseEventHandler(grdSell_MouseUp);

                depthOrderEntry.OnDepthOrderClicked -= new PlaceOrderButtonclick(depthOrderEntry_OnDepthOrderClicked);
                depthOrderEntry.OnDepthOrderClicked += new PlaceOrderButtonclick(depthOrderEntry_OnDepthOrderClicked);

                // These SelectionChanged pairs repeat the ones above; because each handler is
                // removed first, it is still attached only once.
                grdBuy.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);
                grdBuy.SelectionChanged += new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);

                grdBuy.MouseDoubleClick -= new MouseEventHandler(grdBuy_MouseDoubleClick);
                grdBuy.MouseDoubleClick += new MouseEventHandler(grdBuy_MouseDoubleClick);

                grdSell.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);
                grdSell.SelectionChanged += new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);

                grdSell.MouseDoubleClick -= new MouseEventHandler(grdSell_MouseDoubleClick);
                grdSell.MouseDoubleClick += new MouseEventHandler(grdSell_MouseDoubleClick);
                this.layMain.GroupExpandChanged -= new LayoutGroupEventHandler(Main_GroupExpandChanged);
                this.layMain.GroupExpandChanged += new LayoutGroupEventHandler(Main_GroupExpandChanged);

                this.marketDepthDetails1.UpdateIndicator -= new UpdateIndicatorImage(marketDepthDetails1_UpdateIndicator);
                this.marketDepthDetails1.UpdateIndicator += new UpdateIndicatorImage(marketDepthDetails1_UpdateIndicator);

                nMarketDepthHeader.ScriptCountValidate -= new InstrumentSelectedCount(nMarketDepthHeader_ScriptCountValidate);
                nMarketDepthHeader.ScriptCountValidate += new InstrumentSelectedCount(nMarketDepthHeader_ScriptCountValidate);

                //To Key Strip
                this.grdBuy.KeyUp -= new KeyEventHandler(Grid_KeyUp);
                // One key handler serves both grids, so plus, minus and the configured shortcuts
                // work from either side of the depth.
                this.grdBuy.KeyUp += new KeyEventHandler(Grid_KeyUp);

                this.grdSell.KeyUp -= new KeyEventHandler(Grid_KeyUp);
                this.grdSell.KeyUp += new KeyEventHandler(Grid_KeyUp);

                this.grdBuy.RowAdded += new EventHandler<GridRowEventArgs>(grdBuy_RowAdded);
                this.grdSell.RowAdded += new EventHandler<GridRowEventArgs>(grdSell_RowAdded);

                // Paint handlers are wired per grid, so the buy and sell sides can be drawn
                // differently.
                this.grdBuy.PaintCell -= new EventHandler<PaintCellEventArgs>(grdBuy_PaintCell);
                this.grdBuy.PaintCell += new EventHandler<PaintCellEventArgs>(grdBuy_PaintCell);

                this.grdSell.PaintCell -= new EventHandler<PaintCellEventArgs>(grdSell_PaintCell);
                this.grdSell.PaintCell += new EventHandler<PaintCellEventArgs>(grdSell_PaintCell);
                
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// To Unsubscribe the previous symbol
        /// </summary>
        /// <param name="uSymbol"></param>
        private void UnSubscribeSymbol(string uSymbol)
        {
            try
            {
                if (UnLoadScriptsHandlers != null)
                {
                    // The unload event takes a list, so the single instrument is wrapped in one; a
                    // symbol missing from the instrument master raises nothing.
                    ThreadSafeBindingList<InstrumentMaster> mBindList = new ThreadSafeBindingList<InstrumentMaster>();
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uSymbol))
                    {
                        mBindList.Add(CacheManager.CacheManager.GetInstrumentMaster[uSymbol]);
                        // Sent with the "UnloadLoadWatchDepth" tag and this control as sender, so
                        // the listener knows which window is dropping the symbol.
                        UnLoadScriptsHandlers(this, mBindList, "UnloadLoadWatchDepth");
                    }
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }
    }
}
