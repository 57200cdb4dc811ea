/*
 * Opens an order-entry screen for whatever the caller passes in, fills it with a proposed order,
 * switches the order-entry tab to it and moves focus to the quantity box. ActivateOrderEntry works
 * out an exchange-product key such as "CSE_EQUITY" or "CSE_DEBT" and looks up the matching control
 * in CacheManager.OrderEntry. The input can be a holding (StockStatementOE), an existing Orders
 * object, a pipe-separated string or an InstrumentMaster. With no input it uses the market-watch
 * selection, or, if nothing is selected, resets every order-entry control. The tab control's
 * Selected handler is detached for the whole call and reattached in a finally block. A separate
 * handler for the ONE board tabs maps each tab caption to a fixed cache key and focuses that
 * screen's quantity text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using System.Runtime.InteropServices;

using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseControls;
using FenbeNor.CacheManager;
using FenbeNor.CustomEditors;
using FenbeNor.DataLayer;
using FenbeNor.VersionControler;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using FenbeNor.Interfaces;


namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        #region order entry handler

        /// <summary>
        /// Chooses its branch by the runtime type of stockData. Mode is the order side: it is
        /// written to order.Side and passed to the fill calls, and a value of "SELL" also prefills
        /// quantity for holdings. IsNewOrder and IsCopyOrder are only used when stockData is an
        /// Orders object. Any other non-null type matches no branch, so the call does nothing.
        /// </summary>
        private void ActivateOrderEntry(string Mode, Object stockData = null, bool IsNewOrder=false,
            bool IsCopyOrder = false)
        {
            // A tab selected here keeps the entry's fill: the Selected handler, which sets a tab's
            // defaults, is for a tab turned to by hand.
            _tabCtrlOrderEntry.Selected -= _tabCtrlOrderEntry_TabIndexChanged;
            // Everything below runs inside try/finally, so the handler detached above is
            // reattached even when a branch throws.
            try
            {
                StockStatementOE _stockOrder = null;
                StockStatementDetailInfo stockInfo = null;
                Orders order = null;

                // A null stockData falls through to the market-watch path further down.
                if (stockData != null)
                {
                    if (stockData is StockStatementOE)
                    {
                        _stockOrder = stockData as StockStatementOE;

                        // Registers the holding's client in the investor cache. The placeholder
                        // entry is added to both the dictionary and the binding list only once per
                        // user code, but NewInvestorRequest is sent on every activation, even for
                        // a client already cached.
                        if (!string.IsNullOrEmpty(_stockOrder.StockStatementDetailInfo.ClientID))
                        {
                            var _inv = new EQInvesterDetails();
                            _inv.UserCode = _stockOrder.StockStatementDetailInfo.ClientID;
                            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(_inv.UserCode))
                            {
                                CacheManager.CacheManager.InvestorDetails.Add(_inv.UserCode, _inv);
                                CacheManager.CacheManager.InvestorDetailsBinding.Add(_inv);
                            }
                            CacheManager.CacheManager.NewInvestorRequest(_inv.UserCode, "CSE", "5");      
                        }

                        stockInfo = _stockOrder.StockStatementDetailInfo;
                        if (stockInfo != null)
                        {
                            string exch_Product = null;
                            string ExDestination = null;
                            
                            order = new Orders();

                            //-- exch product
                            //--get selected exchange
                            InstrumentMaster _StockInfoMaster = null;

                            // Each exchange-wise entry can overwrite _StockInfoMaster, and a miss
                            // never clears it, so the last entry that matches wins. The break
                            // further down only leaves the board loop, not this loop.
                            foreach (StockStmtExchangeWiseInfo exInfo in stockInfo.StockStmtExchangeWiseInfoList)
                            {
                                // Instruments store the exchange's display string as
                                // ExDestination, so the API value is turned into its display
                                // string for the comparison. If the exchange is not cached, the
                                // raw API value is used unchanged.
                                var _exch = CacheManager.CacheManager.GetExchangeByAPIValue(exInfo.ExDestination);

                                string _sExch = string.Empty;
                                if (_exch != null)
                                {
                                    _sExch = _exch.DisplayString;
                                }
                                else
                                {
                                    _sExch = exInfo.ExDestination;
                                }

                                // Debt holdings are found by direct key: destination, then "-9-",
                                // then the trimmed DP account number. For example, "CSE" and
                                // account "AB12 " give the key "CSE-9-AB12". If the key is absent,
                                // nothing is set for this entry.
                                if (stockInfo.Product == "DEBT")
                                {
                                    var _symbol = exInfo.ExDestination + "-9-" + stockInfo.UserDPAccNo.Trim();
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_symbol))
                                    {
                                        _StockInfoMaster = CacheManager.CacheManager.GetInstrumentMaster[_symbol];
                                    }
                                }
                                else
                                {
                                    foreach (var board in CacheManager.CacheManager.BoardData)
                                    {
                                        // Only these four board API values are searched for a
                                        // holdings match. stockInfo.InstrumentGroup is set to a
                                        // board's display string only when that board matches.
                                        if (board.APIValue == "NR" || board.APIValue == "AT" || board.APIValue == "SM" || board.APIValue == "SP")
                                        {
                                            string _boardName = board.DisplayString;
                                            // The filter is lazy. Count() runs it once and
                                            // ElementAt(0) runs it again, and on each pass the
                                            // lambda reads the current _boardName and _sExch. An
                                            // instrument qualifies when its exchange display
                                            // string and trimmed board name match, its exchange
                                            // symbol or trading code equals the holding's symbol,
                                            // and its status is "A".
                                            var _list = CacheManager.CacheManager.GetInstrumentMaster
                                                .Values.Where(_i => _i.StockItemData.ExDestination == _sExch
                                                                    && (_i.StockItemData.ExchangeSymbol == stockInfo.Symbol
                                                                        || _i.StockItemData.TradingCode == stockInfo.Symbol)
                                                                    &&
                                                                    (_i.StockItemData.ExchangeSymbol.Length == stockInfo.Symbol.Length ||
                                                                    _i.StockItemData.TradingCode.Length == stockInfo.Symbol.Length)
                                                                    && _i.StockItemData.Board == _boardName.Trim()
                                                                    && _i.StockItemData.Status=="A");

                                            if (_list != null && _list.Count() > 0)
                                            {
                                                // With several matches, the first one in the
                                                // dictionary's value order is kept.
                                                _StockInfoMaster = _list.ElementAt(0);

                                                if (_StockInfoMaster != null)
                                                {
                                                    // This writes to the holding object passed in by the
                                                    // caller, and the value is later copied into
                                                    // order.BoardID.
                                                    stockInfo.InstrumentGroup = _boardName;
                                                    break;
                                                }
                                            }                                    
                                        }
                                    }
                                }                                
                            }

                            // The matched instrument supplies the destination. Otherwise the
                            // exchange fallback below sets it.
                            if (_StockInfoMaster != null)
                            {
                                ExDestination = _StockInfoMaster.StockItemData.ExDestination;
                            }
                            else
                            {
                                // Fallback when no board match was found: try each cached exchange
                                // in order and keep the first active instrument. It ignores length
                                // and uses the holding's own InstrumentGroup. If
                                // nothing matches, ExDestination ends up as the last exchange's
                                // display string.
                                for (int j = 0; j < CacheManager.CacheManager.Exchange.Count; j++)
                                {
                                    // ExDestination is assigned before the query, and the lambda
                                    // captures the variable itself. The query is counted in this
                                    // same pass, so it sees this exchange's name. If the cached
                                    // exchange list is empty, ExDestination stays null.
                                    ExDestination = CacheManager.CacheManager.Exchange[j].DisplayString;

                                    var _list = CacheManager.CacheManager.GetInstrumentMaster
                                                .Values.Where(_i => _i.StockItemData.ExDestination == ExDestination
                                                                    && (_i.StockItemData.ExchangeSymbol == stockInfo.Symbol
                                                                        || _i.StockItemData.TradingCode == stockInfo.Symbol)
                                                                    && _i.StockItemData.Board == stockInfo.InstrumentGroup.Trim()
                                                                    && _i.StockItemData.Status == "A");

                                    if (_list != null && _list.Count() > 0)
                                    {
                                        _StockInfoMaster = _list.ElementAt(0);
                                        break;
                                    }
                                }
                            }

                            // The key choice: equity holdings use the instrument's
                            // Exchange_Product, and all other products use destination + "_DEBT"
                            // (e.g. "CSE_DEBT"). With no instrument, the product is forced to
                            // EQUITY and the key becomes destination + "_EQUITY", built from the
                            // fallback destination.
                            if (_StockInfoMaster != null)
                            {
                                order.Product = _StockInfoMaster.StockItemData.Product;
                                exch_Product = _StockInfoMaster.StockItemData.Exchange_Product;

                                if (stockInfo.Product.Equals("EQUITY"))
                                {
                                    exch_Product = _StockInfoMaster.StockItemData.Exchange_Product;
                                }
                                else
                                {
                                    exch_Product = ExDestination + "_DEBT";
                                }
                            }
                            else
                            {
                                order.Product = "EQUITY";
                                exch_Product = ExDestination + "_" + order.Product;
                            }

                            order.ExDestination = ExDestination;

                            //--get default display name
                            if (_StockInfoMaster != null)
                            {
                                // The instrument's display name is used as the symbol.
                                // UniqueSymbol is only set when an instrument was found. Otherwise
                                // the holding's raw symbol is used and UniqueSymbol is left at the
                                // Orders default.
                                order.ExchangeSymbol = _StockInfoMaster.StockItemData.DisplayName;
                                order.UniqueSymbol = _StockInfoMaster.StockItemData.UniqueSymbol;
                            }
                            else
                            {
                                order.ExchangeSymbol = stockInfo.Symbol;
                            }
                            
                            if (_StockInfoMaster != null)
                                order.Product = _StockInfoMaster.StockItemData.Product; 

                            // A holding always opens as a limit, delivery, good-for-day order with
                            // zero price, stop price, max floor and expiry.
                            order.OrderType = "LMT";
                            order.CashMargin = "DELIVERY";
                            order.Side = Mode;

                            // The comparison is exact and case-sensitive. A sell prefills quantity
                            // with the first available-for-sale limit, and any other mode starts
                            // at 0.
                            if (Mode.Equals("SELL"))
                                order.RemainingQty = stockInfo.LmtMaxAvailForSale_First;
                            else
                                order.RemainingQty = 0;

                            order.Price = 0;
                            order.TimeInForce = "GFD";
                            order.MaxFloor = 0;
                            order.StopPrice = 0;
                            
                            // The statement's Key takes priority over the detail's ClientID. If
                            // both are empty, ClientID keeps its Orders default.
                            if (!string.IsNullOrEmpty(_stockOrder.Key))
                            {
                                order.ClientID = _stockOrder.Key;
                            }
                            else if (!string.IsNullOrEmpty(_stockOrder.StockStatementDetailInfo.ClientID))
                            {
                                 order.ClientID = _stockOrder.StockStatementDetailInfo.ClientID;
                            }

                            order.ExpiryDate = 0;
                            order.BoardID = stockInfo.InstrumentGroup;

                            // Only a control hosted in a tab page is filled. An unparented control
                            // gets nothing in this branch, whereas the Orders branch fills before
                            // it checks the parent.
                            if ((CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent != null)
                            {
                                TxTabPage selectedPage = (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent as TxTabPage;

                                // The tab is selected first, then the control gets selection and
                                // focus, then it is filled, and the quantity box gets focus last.
                                _tabCtrlOrderEntry.SelectedTabPage = selectedPage;
                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Select();
                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Focus();

                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).
                                    FillTransactionalSelectedRow(order, Mode, true);

                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetFocusToQty();


                            }
                        }
                    }
                    else if (stockData is Orders)
                    {
                        // An existing order is routed by its own product. EQUITY gives destination
                        // + "_EQUITY", and BILL, ZBOND or CORPBOND give destination + "_DEBT". For
                        // any other product exch_Product stays null.
                        order = stockData as Orders;
                        string exch_Product = null;

                        if (order.Product.Equals("EQUITY"))
                        {
                            exch_Product = order.ExDestination + "_" + order.Product;
                        }
                        else if (order.Product.Equals("BILL") || order.Product.Equals("ZBOND") || order.Product.Equals("CORPBOND"))
                        {
                            exch_Product = order.ExDestination + "_DEBT";
                        }

                        (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).
                            FillTransactionalSelectedRow(order, order.Side, IsNewOrder,
                            IsCopyOrder);

                        // The fill above uses order.Side rather than Mode, and it runs before this
                        // parent check. Only the tab is switched here, with no Select, Focus or
                        // quantity focus.
                        if ((CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent != null)
                        {
                            TxTabPage selectedPage = (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent as TxTabPage;

                            _tabCtrlOrderEntry.SelectedTabPage = selectedPage;
                        }
                    }
                    else if (stockData is string)
                    {
                        // The string is split on '|'. Field 1 is the instrument-master key, and
                        // field 3 is the destination used for the fallback. For example,
                        // "x|KEY|y|CSE" looks up "KEY" and falls back to "CSE_EQUITY". If the
                        // needed fields are missing, IndexOutOfRangeException is thrown and logged
                        // by the outer catch.
                        Log4FenbeNor.LogInformation(string.Format("NDDE ActivateOrderEntryTab: {0}", stockData));

                        string[] _items = stockData.ToString().Split('|');
                        string exch_Product = null;
                        InstrumentMaster _StockInfoMaster = null;

                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_items[1]))
                        {
                            _StockInfoMaster = CacheManager.CacheManager.GetInstrumentMaster[_items[1]];
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation(string.Format("NDDE ActivateOrderEntryTab: InstrumentMaster KeyNotFound={0}", _items[1]));
                        }

                        if (_StockInfoMaster != null)
                        {
                            exch_Product = _StockInfoMaster.StockItemData.Exchange_Product;
                        }
                        else
                        {
                            // With no instrument, the key assumes an equity screen on the given
                            // destination, and FillSelectedRow below receives a null instrument.
                            exch_Product = _items[3] + "_EQUITY";
                        }

                        (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).FillSelectedRow(_StockInfoMaster, Mode, false);

                        if ((CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent != null)
                        {
                            TxTabPage selectedPage = (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent as TxTabPage;
                            // Only this branch null-checks the tab control and page before
                            // switching tabs.
                            if (_tabCtrlOrderEntry != null && selectedPage != null)
                            {
                                _tabCtrlOrderEntry.SelectedTabPage = selectedPage;
                            }

                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetOEDefaultValues(true);
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Select();
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Focus();
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetFocusToQty();
                        }
                    }
                    else if (stockData is InstrumentMaster)
                    {
                        // Failures in this branch are logged by this inner catch, so the outer
                        // catch never sees them. The finally block still reattaches the tab
                        // handler.
                        try
                        {
                            order = new Orders();
                            InstrumentMaster instrument = stockData as InstrumentMaster;
                            string ExDestination = instrument.StockItemData.ExDestination;
                            string exch_Product = null;   

                            order.ExDestination = ExDestination;
                            order.Product = instrument.StockItemData.Product;

                            // Debt products go to destination + "_DEBT". Every other product takes
                            // the instrument's Exchange_Product, so this branch never leaves the
                            // key null the way the Orders branch can.
                            if (order.Product.Equals("BILL") || order.Product.Equals("ZBOND") || order.Product.Equals("CORPBOND"))
                            {
                                exch_Product = order.ExDestination + "_DEBT";
                            }
                            else
                            {
                                exch_Product = instrument.StockItemData.Exchange_Product;
                            }

                            order.ExchangeSymbol = instrument.StockItemData.ExchangeSymbol;

                            order.OrderType = "LMT";
                            order.CashMargin = "DELIVERY";
                            // Unlike the holding path, quantity and price are prefilled. They are
                            // read through the cache's GetLongValue and GetDoubleValue from the
                            // instrument's market fields.
                            order.RemainingQty = CacheManager.CacheManager.GetLongValue(instrument.MarketItemData.APITopic);
                            order.Side = Mode;
                            order.Price = CacheManager.CacheManager.GetDoubleValue(instrument.MarketItemData.ParamObject);
                            order.TimeInForce = "GFD";
                            order.MaxFloor = 0;
                            order.StopPrice = 0;
                            // ClientID is cleared rather than taken from any source, so the user
                            // must supply it on the screen.
                            order.ClientID = "";
                            order.ExpiryDate = 0;
                            order.BoardID = instrument.StockItemData.Board;
                            order.UniqueSymbol = instrument.StockItemData.UniqueSymbol;

                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).FillTransactionalSelectedRow(order, Mode, true);

                            if ((CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent != null)
                            {
                                TxTabPage selectedPage = (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent as TxTabPage;

                                _tabCtrlOrderEntry.SelectedTabPage = selectedPage;
                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Select();
                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Focus();
                                (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetFocusToQty();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
                else
                {
                    // The market-watch selection is routed by the same product rules as the Orders
                    // branch.
                    if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                    {
                        string exch_Product = null;

                        if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("EQUITY"))
                        {
                            exch_Product = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination + "_" + CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product;
                        }
                        else if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("BILL") || CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("ZBOND") || CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("CORPBOND"))
                        {
                            exch_Product = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination + "_DEBT";
                        }

                        // Equity screens get SetOEDefaultValues(true) and every other product gets
                        // false. In both cases this happens before the selected row is filled, and
                        // a holding request follows the fill.
                        if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("EQUITY"))
                        {
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetOEDefaultValues(true);
                        }
                        else
                        {
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetOEDefaultValues(false);
                        }

                        (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).FillSelectedRow(CacheManager.CacheManager.MarketWatchSelectedItem, Mode, false);

                        (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetOEHoldingRequest();

                        if ((CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent != null)
                        {
                            TxTabPage selectedPage = (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Parent as TxTabPage;

                            _tabCtrlOrderEntry.SelectedTabPage = selectedPage;
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Select();
                            (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).Focus();
                        }

                        (CacheManager.CacheManager.OrderEntry[exch_Product] as OrderEntry).SetFocusToQty();
                    }
                    else
                    {      
                        // With nothing selected, every order-entry control is reset, switched to
                        // Mode, given its default script and focused. The loop runs from the last
                        // value to the first, so the control at index 0 is focused last and keeps
                        // focus. Values that are not OrderEntry instances become null through 'as'
                        // and are skipped.
                        for (int i = CacheManager.CacheManager.OrderEntry.Values.Count - 1; i >= 0; i--)
                        {
                            var _oe = CacheManager.CacheManager.OrderEntry.Values.ElementAt(i) as OrderEntry;
                            if (_oe != null)
                            {
                                _oe.SetOEDefaultValues(true);
                                _oe.SwapOrderEntryMode(Mode);
                                _oe.SetDefaultScript();
                                _oe.Select();
                                _oe.Focus();
                                _oe.SetFocusToQty();
                            }   
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the caller gets no result or exception either way.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Reattached whether the body finished, returned early or threw, so tabs the user
                // switches to by hand get their defaults again.
                _tabCtrlOrderEntry.Selected += _tabCtrlOrderEntry_TabIndexChanged;
            }
        }
        #endregion

        #region ONE Board

        /// <summary>
        /// The handler focuses the quantity text of the ONE board screen that matches the newly
        /// selected tab. The first child control is only checked for presence, and the screen that
        /// gets focus is fetched from the cache by key, not taken from the tab.
        /// </summary>
        private void _tabCtrlOBOrderEntry_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (_tabCtrlOBOrderEntry != null)
            {
                XtraTabPage selectedTab = _tabCtrlOBOrderEntry.SelectedTabPage;

                if (selectedTab != null)
                {
                    if (selectedTab.Controls != null)
                    {
                        if (selectedTab.Controls[0] != null)
                        {
                            // Captions must match exactly and case-sensitively. For example,
                            // "Normal" maps to "CSE_EQUITY_OBOE", and any caption other than these
                            // four does nothing.
                            switch (selectedTab.Text)
                            {
                                case "Normal":
                                    {
                                        (CacheManager.CacheManager.OrderEntry["CSE_EQUITY_OBOE"] as OtherBoardOrderEntry).SetQtyTextFocus();
                                        break;
                                    }
                                case "BULK":
                                    {
                                        (CacheManager.CacheManager.OrderEntry["CSE_EQUITY_BULK"] as OtherBoardOrderEntry).SetQtyTextFocus();
                                        break;
                                    }
                                case "FRNEG":
                                    {
                                        (CacheManager.CacheManager.OrderEntry["CSE_EQUITY_FRNEG"] as OtherBoardOrderEntry).SetQtyTextFocus();
                                        break;
                                    }
                                case "AUCTION":
                                    {
                                        (CacheManager.CacheManager.OrderEntry["CSE_EQUITY_AUCTION"] as OtherBoardOrderEntry).SetQtyTextFocus();
                                        break;
                                    }
                            }
                        }
                    }
                }

            }
        }

        #endregion     
    }   
}
