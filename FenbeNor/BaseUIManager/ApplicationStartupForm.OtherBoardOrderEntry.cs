/*
 * Builds and refreshes a tabbed order entry window that hosts one cached OtherBoardOrderEntry
 * control per board. CreateOtherBoardTabbedOrderEntry has two paths. While the tab control has no
 * pages, it wraps each control found under five fixed keys in its own tab page, then activates one
 * control and initialises the window. On later calls it only pushes the new side and mode to the
 * existing controls, activates one, and shows the window if it is hidden. ActivateOBOrderEntry
 * chooses which control to fill and focus from a passed order, the active market watch selection,
 * or a fallback loop. State is shared through the static CacheManager.CacheManager members and the
 * form fields _tabCtrlOBOrderEntry and _OBOrderEntry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI;
using DevExpress.XtraEditors;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using System.Reflection;
using DevExpress.XtraBars;
using FenbeNor.Workspace;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.Utils;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.BaseUI.Common;
using DevExpress.XtraBars.Docking;
using FenbeNor.DataLayer;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Side is stored globally and given to every hosted control, Mode is passed to each
        /// control's FillSelectedRow, and stockData, IsNewOrder and IsCopyOrder go only to
        /// ActivateOBOrderEntry.
        /// </summary>
        private void CreateOtherBoardTabbedOrderEntry(OrderVerb Side, string Mode, object stockData = null, bool IsNewOrder = false, bool IsCopyOrder = false)
        {
            try
            {
                UIParent oUIParent = null;

                // The side is written to the shared cache before any control is touched, so
                // anything reading CacheManager.OrderVerb during the fills below already sees the
                // new side.
                CacheManager.CacheManager.OrderVerb = Side;

                // The build path runs only while the tab control is empty. If none of the five
                // keys is in OrderEntry, no page is added, the control stays empty, and the next
                // call takes this path again.
                if (_tabCtrlOBOrderEntry.TabPages.Count <= 0)
                {
                    // Removing the handler before adding it leaves exactly one subscription, even
                    // when this branch runs more than once.
                    _tabCtrlOBOrderEntry.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(_tabCtrlOBOrderEntry_SelectedPageChanged);
                    _tabCtrlOBOrderEntry.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(_tabCtrlOBOrderEntry_SelectedPageChanged);

                    // The five board blocks share one shape: tag the page with the cache key, size
                    // the tab control, set the side, choose a title, host and dock the control,
                    // fill it with no row, update it, and add the page.
                    if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_ODDLOT"))
                    {
                        TxTabPage _tPage1 = new TxTabPage();
                        _tPage1.Tag = "CSE_EQUITY_ODDLOT";
                        // Each present board overwrites the tab control size in turn, so the last
                        // board added (AUCTION when present) sets the size later passed to
                        // InitOBOrderEntryForm.
                        _tabCtrlOBOrderEntry.Size = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).Size;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).OrderVerb = Side;

                        // The tab title is the DisplayName of the matching UIMaster entry when one
                        // exists, otherwise the fixed fallback text.
                        if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEOBODOrderEntry"))
                        {
                            _tPage1.Text = "ODDLOT";
                        }
                        else
                        {
                            oUIParent = CacheManager.CacheManager.UIMasterDB.UIMaster["CSEOBODOrderEntry"];
                            _tPage1.Text = oUIParent.DisplayName;
                        }

                        // Adding the control to the page's Controls makes that page its Parent.
                        // ActivateOBOrderEntry relies on this to find and select the tab that
                        // holds a control.
                        _tPage1.Controls.Add(((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]));
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).Dock = DockStyle.Fill;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).FillSelectedRow(null, Mode);
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).UpdateInvCache();
                        // The page is added only after its control is set up. The block order
                        // fixes the tab order: ODDLOT, Normal, BULK, FRNEG, AUCTION.
                        _tabCtrlOBOrderEntry.TabPages.Add(_tPage1);
                    }
                    if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_OBOE"))
                    {
                        // Same steps as the ODDLOT block, keyed on CSE_EQUITY_OBOE with the
                        // fallback title "Normal".
                        TxTabPage _tPage2 = new TxTabPage();
                        _tPage2.Tag = "CSE_EQUITY_OBOE";
                        _tabCtrlOBOrderEntry.Size = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).Size;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).OrderVerb = Side;

                        if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey("OBOENormalOrderEntry"))
                        {
                            _tPage2.Text = "Normal";
                        }
                        else
                        {
                            oUIParent = CacheManager.CacheManager.UIMasterDB.UIMaster["OBOENormalOrderEntry"];
                            _tPage2.Text = oUIParent.DisplayName;
                        }
                        _tPage2.Controls.Add(((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]));
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).Dock = DockStyle.Fill;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).FillSelectedRow(null, Mode);
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).UpdateInvCache();
                        _tabCtrlOBOrderEntry.TabPages.Add(_tPage2);
                    }
                    if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_BULK"))
                    {
                        // Same steps for the BULK board.
                        TxTabPage _tPage3 = new TxTabPage();
                        _tPage3.Tag = "CSE_EQUITY_BULK";
                        _tabCtrlOBOrderEntry.Size = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).Size;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).OrderVerb = Side;

                        if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEOBBKOrderEntry"))
                        {
                            _tPage3.Text = "BULK";
                        }
                        else
                        {
                            oUIParent = CacheManager.CacheManager.UIMasterDB.UIMaster["CSEOBBKOrderEntry"];
                            _tPage3.Text = oUIParent.DisplayName;
                        }
                        _tPage3.Controls.Add(((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]));
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).Dock = DockStyle.Fill;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).FillSelectedRow(null, Mode);
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).UpdateInvCache();
                        _tabCtrlOBOrderEntry.TabPages.Add(_tPage3);
                    }
                    if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_FRNEG"))
                    {
                        // Same steps for the FRNEG board.
                        TxTabPage _tPage4 = new TxTabPage();
                        _tPage4.Tag = "CSE_EQUITY_FRNEG";
                        _tabCtrlOBOrderEntry.Size = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).Size;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).OrderVerb = Side;

                        if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEOBFROrderEntry"))
                        {
                            _tPage4.Text = "FRNEG";
                        }
                        else
                        {
                            oUIParent = CacheManager.CacheManager.UIMasterDB.UIMaster["CSEOBFROrderEntry"];
                            _tPage4.Text = oUIParent.DisplayName;
                        }
                        _tPage4.Controls.Add(((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]));
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).Dock = DockStyle.Fill;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).FillSelectedRow(null, Mode);
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).UpdateInvCache();
                        _tabCtrlOBOrderEntry.TabPages.Add(_tPage4);
                    }
                    if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_AUCTION"))
                    {
                        // Same steps for the AUCTION board.
                        TxTabPage _tPage5 = new TxTabPage();
                        _tPage5.Tag = "CSE_EQUITY_AUCTION";
                        _tabCtrlOBOrderEntry.Size = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).Size;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).OrderVerb = Side;

                        if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEOBAUOrderEntry"))
                        {
                            _tPage5.Text = "AUCTION";
                        }
                        else
                        {
                            oUIParent = CacheManager.CacheManager.UIMasterDB.UIMaster["CSEOBAUOrderEntry"];
                            _tPage5.Text = oUIParent.DisplayName;
                        }
                        _tPage5.Controls.Add(((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]));
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).Dock = DockStyle.Fill;
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).FillSelectedRow(null, Mode);
                        ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).UpdateInvCache();
                        _tabCtrlOBOrderEntry.TabPages.Add(_tPage5);
                    }

                    // Activation runs only after every page has been added, so the Parent lookups
                    // in ActivateOBOrderEntry find a hosting TxTabPage.
                    if (stockData == null)
                        ActivateOBOrderEntry(Mode);
                    else
                        ActivateOBOrderEntry(Mode, stockData, IsNewOrder, IsCopyOrder);

                    // Both branches pass the size left by the last board block and false. The
                    // focus call after this indexes CSE_EQUITY_OBOE directly, so if that key is
                    // absent the indexer throws and the outer catch logs the error.
                    if (stockData == null)
                        InitOBOrderEntryForm(_tabCtrlOBOrderEntry.Size, false);
                    else
                        InitOBOrderEntryForm(_tabCtrlOBOrderEntry.Size, false);

                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).SetQtyTextFocus();

                    // Returning here skips the refresh and show steps below, which only apply once
                    // the pages exist.
                    return;
                }

                // Refresh path: each cached board control that exists gets the new side and is
                // refilled with no row in the given mode before activation picks one to populate.
                if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_ODDLOT"))
                {
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).OrderVerb = Side;
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).FillSelectedRow(null, Mode);
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_ODDLOT"]).UpdateInvCache();
                }
                if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_OBOE"))
                {
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).OrderVerb = Side;
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).FillSelectedRow(null, Mode);
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).UpdateInvCache();
                }
                if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_BULK"))
                {
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).OrderVerb = Side;
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).FillSelectedRow(null, Mode);
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"]).UpdateInvCache();
                }
                if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_FRNEG"))
                {
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).OrderVerb = Side;
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).FillSelectedRow(null, Mode);
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"]).UpdateInvCache();
                }
                if (CacheManager.CacheManager.OrderEntry.ContainsKey("CSE_EQUITY_AUCTION"))
                {
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).OrderVerb = Side;
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).FillSelectedRow(null, Mode);
                    ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"]).UpdateInvCache();
                }

                // Activation follows the same rule as on the build path: a passed object selects
                // the order branch, and otherwise the market watch selection decides.
                if (stockData == null)
                    ActivateOBOrderEntry(Mode);
                else
                    ActivateOBOrderEntry(Mode, stockData, IsNewOrder, IsCopyOrder);

                
                // The window is shown only when hidden. Its location is reset first, so the window
                // appears at the reset position rather than where it was last closed.
                if (!_OBOrderEntry.Visible)
                {
                    ResetFormLocation(_OBOrderEntry);
                    // WinForms controls must be shown on the thread that created them. Invoke runs
                    // the Show call synchronously on the UI thread, and Show(this) makes this form
                    // the owner.
                    if (this.InvokeRequired)
                    {
                        MethodInvoker _MethodInvoker = new MethodInvoker(() => _OBOrderEntry.Show(this));
                        this.Invoke(_MethodInvoker);
                    }
                    else
                        _OBOrderEntry.Show(this);
                }

                ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"]).SetQtyTextFocus();
            }
            catch (Exception ex)
            {
                // Any exception in either path is logged and swallowed. Steps already done stay in
                // place, so pages added before a failure remain in the tab control.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fills and focuses one board control. A passed Orders object targets its own board. With
        /// no object, the active market watch selection targets a board, and otherwise a loop
        /// visits every control.
        /// </summary>
        private void ActivateOBOrderEntry(string Mode, object stockData = null, bool IsNewOrder = false, bool IsCopyOrder = false)
        {
            try
            {
                Orders selectedOrder = null;

                // A non-null stockData that is not an Orders instance leads to no action at all.
                if (stockData != null)
                {
                    if (stockData is Orders)
                    {
                        selectedOrder = ((Orders)stockData);

                        // The key is built in the same form as the cache keys, for example
                        // ExDestination "CSE", Product "EQUITY" and BoardID "oddlot" give
                        // "CSE_EQUITY_ODDLOT". A null BoardID throws, and the catch below logs it.
                        string key = selectedOrder.ExDestination + "_" + selectedOrder.Product + "_" + selectedOrder.BoardID.ToUpper();

                        if (CacheManager.CacheManager.OrderEntry.ContainsKey(key))
                        {
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).FillTransactionalSelectedRow(selectedOrder, selectedOrder.Side, IsNewOrder, IsCopyOrder);

                            // The tab is switched only while the window is hidden, so an open
                            // window keeps the user's current tab. Select and Focus below run even
                            // when the control has no parent.
                            if (((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent != null && !_OBOrderEntry.Visible)
                            {
                                TxTabPage _tPage = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent as TxTabPage;
                                _tabCtrlOBOrderEntry.SelectedTabPage = _tPage;
                            }

                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Select();
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Focus();
                        }
                    }
                }
                else
                {
                    // This branch is taken when an item is selected in an OtherBoardMarketWatch.
                    // The key comes from the selected stock's product and upper-cased board.
                    if (CacheManager.CacheManager.OtherMarketWatchSelectedItem != null && CacheManager.CacheManager.ActiveMarketwatch is OtherBoardMarketWatch)
                    {
                        string selectedWidgetClass = ((OtherBoardMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).WidgetClassUSymbol;
                        // For example, Exchange_Product "CSE_EQUITY" and Board "bulk" give
                        // "CSE_EQUITY_BULK".
                        string key = CacheManager.CacheManager.OtherMarketWatchSelectedItem.StockItemData.Exchange_Product + "_" + CacheManager.CacheManager.OtherMarketWatchSelectedItem.StockItemData.Board.ToUpper();

                        // A match assigns key an equal string and a miss leaves it unchanged, so
                        // the ContainsKey check below is what decides whether a control is filled.
                        foreach (string widgetClassKey in CacheManager.CacheManager.OrderEntry.Keys)
                        {
                            if (widgetClassKey == key)
                            {
                                key = widgetClassKey;
                                break;
                            }
                        }

                        // Values that are not OtherBoardOrderEntry controls are skipped, as is a
                        // key with no cached control.
                        if (CacheManager.CacheManager.OrderEntry.ContainsKey(key) && CacheManager.CacheManager.OrderEntry[key] is OtherBoardOrderEntry)
                        {
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).SetOEDefaultValues(selectedWidgetClass.ToUpper());
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).FillSelectedRow(CacheManager.CacheManager.OtherMarketWatchSelectedItem, Mode);

                            // Unlike the order branch, Select and Focus happen here only when the
                            // control is hosted in a page.
                            if (((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent != null)
                            {
                                if (!_OBOrderEntry.Visible)
                                {
                                    TxTabPage _tPage = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent as TxTabPage;
                                    _tabCtrlOBOrderEntry.SelectedTabPage = _tPage;
                                }
                                
                                ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Select();
                                ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Focus();
                            }
                        }
                    }
                    else if (CacheManager.CacheManager.MarketWatchSelectedItem != null && CacheManager.CacheManager.ActiveMarketwatch is SplitMarketWatch)
                    {
                        string selectedWidgetClass = ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).WidgetClassUSymbol;
                        string key = "CSE_EQUITY_OBOE"; 

                        foreach (string widgetClassKey in CacheManager.CacheManager.OrderEntry.Keys)
                        {
                            if (widgetClassKey == key)
                            {
                                key = widgetClassKey;
                                break;
                            }
                        }
                        // The same presence and type check as in the other-board branch guards the
                        // fixed key.
                        if (CacheManager.CacheManager.OrderEntry.ContainsKey(key) && CacheManager.CacheManager.OrderEntry[key] is OtherBoardOrderEntry)
                        {
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).SetOEDefaultValues(CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Board);
                            ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).FillSelectedRow(CacheManager.CacheManager.MarketWatchSelectedItem, Mode);

                            if (((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent != null)
                            {
                                if (!_OBOrderEntry.Visible)
                                {
                                    TxTabPage _tPage = ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Parent as TxTabPage;
                                    _tabCtrlOBOrderEntry.SelectedTabPage = _tPage;
                                }

                                ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Select();
                                ((OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[key]).Focus();
                            }
                        }
                    }
                    else
                    {
                        // The loop walks the cached values from last to first, selecting each
                        // control's tab and focusing it. The tab and control left selected at the
                        // end belong to the first OtherBoardOrderEntry in dictionary enumeration
                        // order. ElementAt is re-enumerated for every index.
                        for (int indx = CacheManager.CacheManager.OrderEntry.Values.Count - 1; indx >= 0; indx--)
                        {
                            // Values that are not OtherBoardOrderEntry give null under the cast
                            // and are skipped.
                            OtherBoardOrderEntry _OtherBoardOrderEntry = CacheManager.CacheManager.OrderEntry.Values.ElementAt(indx) as OtherBoardOrderEntry;

                            if (_OtherBoardOrderEntry != null)
                            {
                                TxTabPage _tPage = _OtherBoardOrderEntry.Parent as TxTabPage;
                                _tabCtrlOBOrderEntry.SelectedTabPage = _tPage;
                                // The tab title, either a UIMaster DisplayName or a fallback such
                                // as "Normal", is passed as the default value source. A control
                                // with no parent throws here, and the catch logs it and ends the
                                // loop.
                                _OtherBoardOrderEntry.SetOEDefaultValues(_OtherBoardOrderEntry.Parent.Text);
                                _OtherBoardOrderEntry.SetDefaultScript();
                                _OtherBoardOrderEntry.Select();
                                _OtherBoardOrderEntry.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a caller cannot tell whether a control was
                // filled.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        /// <summary>
        /// Hooks key handling only when the panel is floating, that is when FloatForm is non-null.
        /// Docked panels are left unchanged. Each call adds another KeyDown subscription, so
        /// calling it twice for the same float form runs FloatForm_KeyDown twice per key.
        /// </summary>
        private void SubscribePanel(DockPanel ObjPan)
        {
            if (ObjPan.FloatForm != null)
            {
                // KeyPreview makes the float form receive key events before its child controls, so
                // FloatForm_KeyDown sees keys typed anywhere in the panel.
                ObjPan.FloatForm.KeyPreview = true;
                ObjPan.FloatForm.KeyDown += new KeyEventHandler(FloatForm_KeyDown);
            }
        }
    }
}
