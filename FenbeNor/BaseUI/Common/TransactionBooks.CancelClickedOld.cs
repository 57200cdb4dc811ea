/*
 * Builds an order-cancel request from the row selected in one of the order-book views and sends it
 * out through the operationCompleted delegate. All input is static state in CacheManager: the
 * selected row for each book, the instrument master, the DerivativeCustomKey table and the
 * exchange dictionary. Each click first checks that a row is selected, then that its status allows
 * cancelling, then asks the user to confirm. Equity orders are matched to the instrument master by
 * their Symbol. Other orders go through a key built from exchange, symbol and display text, which
 * gives an instrument token. Any exception ends in a logged, generic error box.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;

using FenbeNor.BaseControls;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;


namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl,IPersistentWidget
    {
         /// <summary>
         /// Handles the cancel action for whichever order book this control shows. RequestType
         /// decides which cached selected row is read: the local book, the local spread book, the
         /// query books, or the query spread book. Each block runs the same steps. It checks that a
         /// row is selected and that its status allows cancelling, asks for confirmation, resolves
         /// the instrument, and then raises OperationCompleted with the Orders request it built.
         /// </summary>
         private void headerBookDetails1_OnCancelClicked_Old(object sender, EventArgs e)
        {
            // Any exception thrown while resolving the instrument or building the request is logged
            // in the catch below and shown to the user as an error, and OperationCompleted is not
            // raised for that click.
            try
            {
                // The four book sections are separate if statements, not an else-if chain, so
                // RequestType is read again before each one. Each section reads only its own
                // selected-item property. The tests use string ==, so they are ordinal and
                // case-sensitive: a RequestType of "mnu_localorderbook" would match no section,
                // and the click would do nothing.
                if (RequestType == "MNU_LOCALORDERBOOK")
                {
                    // The selected row comes from a static CacheManager property, not from the
                    // grid, so it is whatever row was last stored there for this book. A null row
                    // goes to the else branch, which asks the user to pick an order.
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
                    {
                        // Only "PENDING" and "PARTIALLY EXECUTED" let the cancel continue, and the
                        // match is exact. Any other status, including null or "Pending", ends the
                        // click with no message and no request.
                        if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED")
                        {
                            // Confirmation comes before any instrument lookup, so a refusal costs
                            // nothing. Only DialogResult.Yes continues; any other result ends the
                            // click silently.
                            DialogResult dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // An exact "EQUITY" product takes the else branch, which tries the
                                // row Symbol directly and raises the request even when no
                                // instrument is found. Any other value, including null or
                                // "Equity", takes this branch, which raises nothing unless an
                                // instrument resolves.
                                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Product != "EQUITY")
                                {
                                    // These locals link the two halves of this branch.
                                    // displaySymbol and keyorigin are filled only on the
                                    // derivation path, and instrumenttoken only after the key
                                    // resolves. If keyorigin is still null, the derived key was
                                    // never built.
                                    string displaySymbol = null;
                                    string instrumenttoken = null;
                                    string keyorigin = null;
                                    InstrumentMaster instrument = null;
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol))
                                    {
                                        // The order's Symbol is used directly as the instrument
                                        // master key. When it is absent, the derivation below
                                        // builds the key for the derived-key lookup.
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol))
                                        {

                                            // The read follows the ContainsKey test, so it finds
                                            // the entry as long as the master has not changed
                                            // between the two calls.
                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol];

                                            // Each click builds a new Orders object, so nothing
                                            // carries over from an earlier cancel. Fields this
                                            // code never sets keep whatever the Orders constructor
                                            // gives them.
                                            Orders cancelorder = new Orders();
                                            // Trim removes white space at both ends, so an ID
                                            // stored as " 1001 " is sent as "1001". A null OrderID
                                            // throws here, before any request exists, and the
                                            // catch shows the generic error.
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderID.Trim();
                                            // OriginalOrderID and ClientOrderID are fixed literal
                                            // strings in every section of this handler. They are
                                            // not read from the selected row.
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            // ClientID comes from the selected row. It is assigned
                                            // again, with the same value, at the end of the
                                            // parameter region.
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                            // Both leg fields are zero in every cancel this
                                            // handler builds, including those from the spread
                                            // books. No leg data is read from the row.
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            // ApplicationType comes from the shared application
                                            // settings, so it describes the running client, not
                                            // the stored order.
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            // TransactionDate and TransactionTime are constants,
                                            // not the clock or the order's own time. The literal
                                            // 000000 is the integer 0, because C# reads leading
                                            // zeros as decimal.
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>
                                          
                                            // instrument was just read from the master, so this
                                            // test only catches a null value stored under a key
                                            // that exists.
                                            if (instrument != null)
                                            {
                                                // The exchange entry is found by the instrument's
                                                // ExDestination and then null-checked. A null entry
                                                // skips product, spread flag and symbol, so those
                                                // keep their Orders defaults, but the request is
                                                // still raised.
                                                FenbenorEnum exchange = CacheManager.CacheManager.ExchangeDictonary[instrument.StockItemData.ExDestination];
                                                if (exchange != null)
                                                {
                                                    // The product is looked up by the exchange's
                                                    // DisplayString together with the instrument's
                                                    // product text. Its APIValue is the product code the
                                                    // request carries. A null prod leaves the same three
                                                    // fields unset.
                                                    FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                                    if (prod != null)
                                                    {
                                                        cancelorder.Product = prod.APIValue;
                                                        // The spread flag comes from the instrument, not
                                                        // from which book is open. A spread contract shown
                                                        // in the local book still goes out flagged as
                                                        // spread.
                                                        cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                        // The request Symbol is the instrument's
                                                        // UniqueSymbolAPI, not the row's Symbol text, and
                                                        // the two may differ.
                                                        cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                                    }
                                                }
                                            }
                                            // The remaining fields are copied from the selected
                                            // row as they are, so the cancel has the same order
                                            // type, cash/margin value, exchange symbol,
                                            // destination, side and time in force as the order it
                                            // targets. These copies run whether or not the
                                            // instrument lookups above filled anything.
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                            #endregion
                                            // The delegate can be null when nothing has
                                            // subscribed. In that case the request is built and
                                            // dropped with no message to the user. The text sent
                                            // with it keeps its trailing space.
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                            // Returning here ends the click after the
                                            // direct-symbol request is raised. Without it, control
                                            // would go on to the derived-key lookup with keyorigin
                                            // still null.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // derivation
                                        FenbenorEnum exseg = CacheManager.CacheManager.ExchangeDictonary[CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination];
                                        // Substring(1, 8) takes eight characters starting at the
                                        // second one, so "ABCDEFGHIJ" gives "BCDEFGHI".
                                        // DisplaySymbol needs at least nine characters; a shorter
                                        // or null value throws, and the catch shows the generic
                                        // error.
                                        displaySymbol = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.DisplaySymbol.Substring(1, 8);
                                        // The key joins the exchange APIValue, the row Symbol and
                                        // the trimmed display text with no separators. For "E1",
                                        // "abc" and "BCDEFGHI" it is "E1abcBCDEFGHI", which
                                        // becomes "E1ABCBCDEFGHI" below. If exseg is null, reading
                                        // APIValue throws into the catch.
                                        keyorigin = exseg.APIValue + CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol + displaySymbol;

                                    }
                                    // The null test keeps ToUpper off a key that was never built.
                                    // Upper-casing means row text in any letter case gives the
                                    // same lookup key.
                                    if (keyorigin != null)
                                    {
                                        keyorigin = keyorigin.ToUpper();
                                    }
                                    // This is a two-step resolution: the derived key gives an
                                    // instrument token, and the token gives the instrument master
                                    // entry. If either step misses, no request is raised; a missed
                                    // key shows the user an error.
                                    if (CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(keyorigin))
                                    {
                                        // The derived key maps to an instrument token, and that
                                        // token, not the row Symbol, is the key into
                                        // GetInstrumentMaster.
                                        instrumenttoken = CacheManager.CacheManager.DerivativeCustomKey[keyorigin];
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumenttoken))
                                        {
                                            // This instrument came through the token, so its
                                            // fields can describe a different symbol string than
                                            // the row shows.
                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[instrumenttoken];

                                            // This request is built field by field like the
                                            // direct-symbol one. The only difference is that its
                                            // instrument came through the derived token.
                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            // These are the same constant date and zero time as on
                                            // every other request in this handler.
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;


                                            #region << Set Order Parameters >>

                                            // This path gets the exchange from
                                            // GetExchangeByAPIValue, while the direct-symbol path
                                            // above uses the ExchangeDictonary indexer. Both are
                                            // given the instrument's ExDestination.
                                            if (instrument != null)
                                            {
                                                // exchange and prod are used straight away, so a
                                                // null from either lookup throws before any field is
                                                // set, and the catch ends the click.
                                                FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            // The row fields are copied after the instrument
                                            // fields and do not depend on them, so they are the
                                            // same whichever way the instrument was found.
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                            #endregion
                                            // No return follows this raise. Control falls through
                                            // to the later RequestType tests, which compare
                                            // against other book names.
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This box carries no detail about the failed key, and
                                        // this path writes nothing to the log. Tracing a miss
                                        // means rebuilding the key by hand from the row fields as
                                        // shown above.
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Equity orders skip the derived key. The row Symbol is tried
                                    // directly against the instrument master, and the request goes
                                    // out whether or not that lookup succeeds.
                                    Orders cancelorder = new Orders();
                                    // OrderID is trimmed and set before the lookup, so a null
                                    // OrderID throws here even for an equity order with a valid
                                    // symbol.
                                    cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderID.Trim();

                                    // instrument stays null when the Symbol is not a master key.
                                    // Then Product, IsSpreadContract and Symbol are never set,
                                    // while the row-copied fields still are.
                                    InstrumentMaster instrument = null;
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol))
                                    {

                                        instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Symbol];
                                    }
                                    // The same fixed literal identifiers are used as on the
                                    // derivative path.
                                    cancelorder.OriginalOrderID = "OrigClOrdId";
                                    cancelorder.ClientOrderID = "Test";
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                    cancelorder.NoOfOrderLegs = 0;
                                    cancelorder.OrderLegNo = 0;
                                    // ApplicationType again comes from shared settings, not the
                                    // row.
                                    cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                    cancelorder.TransactionDate = 20120731;
                                    cancelorder.TransactionTime = 000000;

                                    #region << Set Order Parameters >>
                                    if (instrument != null)
                                    {
                                        // Neither exchange nor prod is null-checked. A missing
                                        // exchange or product throws, and the catch stops the
                                        // request.
                                        FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                        // The equity product is resolved the same way as the
                                        // derivative product: exchange display name plus the
                                        // instrument's product text, then APIValue.
                                        FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                        cancelorder.Product = prod.APIValue;
                                        cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                        cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                    }
                                    // The row fields fill the request even when instrument was
                                    // null, so an unmatched equity order still carries side, type,
                                    // destination and time in force.
                                    cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderType;
                                    cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CashMargin;
                                    cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExchangeSymbol;
                                    cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination;
                                    cancelorder.Side = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side;
                                    cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.TimeInForce;
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID;
                                    #endregion
                                    // The equity request is raised here even without an instrument
                                    // match, because nothing above returns early on a miss.
                                    if (operationCompleted != null)
                                    {
                                        operationCompleted(cancelorder, "Order Cancellation Requested ");
                                    }



                                }
                            }
                        }

                    }
                    else
                    {
                        // A missing selection gets this prompt. The text, title and hand icon are
                        // the same in all four book sections.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // The local spread book reads TransactionLocalSPDOrderBookSelectedItem and applies
                // the same status, confirmation and equity checks as the local book.
                if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    // The spread selection is stored apart from the plain local one, so picking a
                    // row in one book does not affect a cancel in the other.
                    if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem != null)
                    {
                        // The same two exact status strings open this book's cancel. Any other
                        // status silently ends the click.
                        if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED")
                        {
                            DialogResult dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // Non-equity spread orders must resolve through the derived key
                                // before a request is raised.
                                if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Product != "EQUITY")
                                {
                                    string displaySymbol = null;
                                    string instrumenttoken = null;
                                    string keyorigin = null;
                                    InstrumentMaster instrument = null;
                                    if (RequestType == "MNU_LOCALORDERBOOK")
                                    {
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Symbol))
                                        {

                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Symbol];

                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>
                                            if (instrument != null)
                                            {
                                                FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                            #endregion
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // derivation
                                        FenbenorEnum exseg = CacheManager.CacheManager.ExchangeDictonary[CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExDestination];
                                        // The spread display text is trimmed like the local
                                        // book's: characters two through nine. So "S123456789"
                                        // gives "12345678", and anything shorter than nine
                                        // characters throws into the catch.
                                        displaySymbol = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.DisplaySymbol.Substring(1, 8);
                                        // The spread key has the same three parts and no trailing
                                        // code. "E2" + "xyz" + "12345678" gives "E2xyz12345678",
                                        // which is upper-cased to "E2XYZ12345678" before the
                                        // lookup.
                                        keyorigin = exseg.APIValue + CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Symbol + displaySymbol;

                                    }
                                    // The key is upper-cased only after it is built, as in the
                                    // local book.
                                    if (keyorigin != null)
                                    {
                                        keyorigin = keyorigin.ToUpper();
                                    }
                                    // If the key does not resolve to an instrument, the spread
                                    // cancel ends with an error message.
                                    if (CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(keyorigin))
                                    {
                                        // The token from the key table is the master key for the
                                        // spread instrument.
                                        instrumenttoken = CacheManager.CacheManager.DerivativeCustomKey[keyorigin];
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumenttoken))
                                        {
                                            // If the token has no master entry, the spread click
                                            // ends here with no request and no message.
                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[instrumenttoken];

                                            // The spread cancel is filled from
                                            // TransactionLocalSPDOrderBookSelectedItem. Its leg
                                            // fields are zero here too.
                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>

                                            if (instrument != null)
                                            {
                                                // The exchange is resolved by API value from the
                                                // instrument's destination, and then the product is
                                                // resolved for that exchange's display name.
                                                FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            // The row fields come from the spread selection, not
                                            // the plain local one.
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                            #endregion
                                            // As in the local book, the request is lost without a
                                            // message when no handler is attached.
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This box is reached only for a derived key that is
                                        // missing. A token missing from the master shows nothing.
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Equity spread rows use the direct-symbol route. The request
                                    // is raised even without an instrument match.
                                    Orders cancelorder = new Orders();
                                    cancelorder.OrderID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderID.Trim();

                                    InstrumentMaster instrument = null;
                                    // The lookup uses the spread row's Symbol text exactly as
                                    // stored, with no upper-casing.
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Symbol))
                                    {

                                        instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Symbol];
                                    }
                                    cancelorder.OriginalOrderID = "OrigClOrdId";
                                    cancelorder.ClientOrderID = "Test";
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                    cancelorder.NoOfOrderLegs = 0;
                                    cancelorder.OrderLegNo = 0;
                                    cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                    cancelorder.TransactionDate = 20120731;
                                    cancelorder.TransactionTime = 000000;

                                    #region << Set Order Parameters >>
                                    // exchange and prod are not null-tested here, so a failed
                                    // lookup throws into the catch.
                                    if (instrument != null)
                                    {
                                        FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                        FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                        cancelorder.Product = prod.APIValue;
                                        cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                        cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                    }
                                    // These fields are copied from the spread row whether or not
                                    // an instrument was found.
                                    cancelorder.OrderType = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderType;
                                    cancelorder.CashMargin = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.CashMargin;
                                    cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExchangeSymbol;
                                    cancelorder.ExDestination = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ExDestination;
                                    cancelorder.Side = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Side;
                                    cancelorder.TimeInForce = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.TimeInForce;
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID;
                                    #endregion
                                    // The equity spread request goes out with the same message
                                    // text as every other request.
                                    if (operationCompleted != null)
                                    {
                                        operationCompleted(cancelorder, "Order Cancellation Requested ");
                                    }



                                }
                            }
                        }

                    }
                    else
                    {
                        // This prompt appears when the spread book has no stored selection.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // Three request names share TransactionQueryOrderBookSelectedItem, so the query
                // book, the dealer query book and the _MM query book all cancel through the same
                // code.
                if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    // The query selection is checked here; a null one gets the same
                    // select-an-order prompt.
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null)
                    {
                        // The query books accept the same two exact statuses as the local books.
                        if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED")
                        {
                            // The same Yes-only confirmation gate applies.
                            DialogResult dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // Non-equity query orders use the longer derived key, which
                                // includes CiffCode.
                                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Product != "EQUITY")
                                {
                                    string displaySymbol = null;
                                    string instrumenttoken = null;
                                    string keyorigin = null;
                                    InstrumentMaster instrument = null;
                                    if (RequestType == "MNU_LOCALORDERBOOK")
                                    {
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol))
                                        {

                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol];

                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>
                                           if (instrument != null)
                                            {

                                                FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                            #endregion
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // derivation
                                        FenbenorEnum exseg = CacheManager.CacheManager.ExchangeDictonary[CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination];
                                        // Unlike the other books, this keeps everything after the
                                        // first character, not a fixed eight. "XABCDEFGHIJK" gives
                                        // "ABCDEFGHIJK", a one-character value gives "", and an
                                        // empty value asks for length -1 and throws into the
                                        // catch.
                                        displaySymbol = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.DisplaySymbol.Substring(1, CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.DisplaySymbol.Length-1);
                                        // When the exchange has no entry, the raw ExDestination
                                        // text goes into the key where the exchange APIValue would
                                        // be.
                                        if (exseg == null)
                                        {
                                            // Query keys end with CiffCode. For "D1", "abc",
                                            // "ABCDEFGHIJK" and "c9" the key is
                                            // "D1abcABCDEFGHIJKc9", which becomes
                                            // "D1ABCABCDEFGHIJKC9". A null CiffCode adds nothing,
                                            // because C# concatenation treats null as empty.
                                            keyorigin = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination + CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol + displaySymbol + CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CiffCode;
                                        }
                                        else
                                        {
                                            // When an exchange entry exists, its APIValue starts
                                            // the key and the rest is built the same way.
                                            keyorigin = exseg.APIValue + CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol + displaySymbol + CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CiffCode;
                                        }
                                    }
                                    if (keyorigin != null)
                                    {
                                        // Upper-casing also affects the CiffCode part, so "c9" and
                                        // "C9" give the same key.
                                        keyorigin = keyorigin.ToUpper();
                                    }

                                    // The lookup is the same two-step one: the derived key gives a
                                    // token, and the token gives the instrument master entry. A
                                    // miss at either step raises nothing; a missed key shows an
                                    // error.
                                    if (CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(keyorigin))
                                    {
                                        // The query key gives a token, which is then looked up in
                                        // the shared master.
                                        instrumenttoken = CacheManager.CacheManager.DerivativeCustomKey[keyorigin];
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumenttoken))
                                        {
                                            // The master entry found through the token is the
                                            // instrument this request is built from.
                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[instrumenttoken];

                                            // The request is filled from
                                            // TransactionQueryOrderBookSelectedItem with the same
                                            // fixed identifiers and zero leg fields as the other
                                            // books.
                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>
                                            // This test sits between the token lookup and the
                                            // field writes that depend on the instrument.
                                            if (instrument != null)
                                            {
                                                // This section gets the exchange from the
                                                // ExchangeDictonary indexer, the same table used to
                                                // build the key, instead of GetExchangeByAPIValue.
                                                // exsegment is used without a test, so a null throws
                                                // into the catch.
                                                FenbenorEnum exsegment = CacheManager.CacheManager.ExchangeDictonary[instrument.StockItemData.ExDestination];
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exsegment.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            // The query row supplies the order type, side,
                                            // destination and other copied fields.
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                            #endregion
                                            // The query-book request is raised without a return,
                                            // and control continues to the final RequestType test.
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This shows when the query key, with its CiffCode, is
                                        // missing from DerivativeCustomKey.
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Equity query rows are resolved by Symbol alone. CiffCode
                                    // plays no part in this branch.
                                    Orders cancelorder = new Orders();
                                    cancelorder.OrderID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderID.Trim();

                                    InstrumentMaster instrument = null;
                                    // A Symbol missing from the master still leads to a raised
                                    // request, without product or instrument symbol.
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol))
                                    {

                                        instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Symbol];
                                    }
                                    cancelorder.OriginalOrderID = "OrigClOrdId";
                                    cancelorder.ClientOrderID = "Test";
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                    cancelorder.NoOfOrderLegs = 0;
                                    cancelorder.OrderLegNo = 0;
                                    cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                    cancelorder.TransactionDate = 20120731;
                                    cancelorder.TransactionTime = 000000;

                                    #region << Set Order Parameters >>
                                    if (instrument != null)
                                    {
                                        // The exchange here is looked up by API value, as in the
                                        // equity branches of the local books.
                                        FenbenorEnum Exseg = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                        FenbenorEnum prod = CacheManager.CacheManager.GetProduct(Exseg.DisplayString, instrument.StockItemData.Product);
                                        cancelorder.Product = prod.APIValue;
                                        cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                        cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                    }
                                    // These fields are copied from the query row as they are.
                                    cancelorder.OrderType = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderType;
                                    cancelorder.CashMargin = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CashMargin;
                                    cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExchangeSymbol;
                                    cancelorder.ExDestination = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination;
                                    cancelorder.Side = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side;
                                    cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.TimeInForce;
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID;
                                    #endregion
                                    // The equity query request goes out whether or not an
                                    // instrument was found.
                                    if (operationCompleted != null)
                                    {
                                        operationCompleted(cancelorder, "Order Cancellation Requested ");
                                    }


                                }
                            }
                        }

                    }
                    else
                    {
                        // The query books share this prompt for a missing selection.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // The query spread book reads TransactionQuerySPDOrderBookSelectedItem. Its key
                // has the spread form, with no CiffCode.
                if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    // Its selection is kept apart from the plain query book's.
                    if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem != null)
                    {
                        // The same exact status strings decide whether the cancel continues.
                        if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED")
                        {
                            DialogResult dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // Non-equity rows in this book go through the derived key.
                                if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Product != "EQUITY")
                                {
                                    string displaySymbol = null;
                                    string instrumenttoken = null;
                                    string keyorigin = null;
                                    InstrumentMaster instrument = null;
                                    if (RequestType == "MNU_LOCALORDERBOOK")
                                    {
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Symbol))
                                        {

                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Symbol];

                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;

                                            #region << Set Order Parameters >>
                                            if (instrument != null)
                                            {
                                                FenbenorEnum exsegmt = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exsegmt.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                            #endregion
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // derivation
                                        FenbenorEnum exsegm = CacheManager.CacheManager.ExchangeDictonary[CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExDestination];
                                        // The query spread book keeps characters two through nine,
                                        // like the local spread book, not the open-ended trim of
                                        // the plain query book. Fewer than nine characters throws
                                        // into the catch.
                                        displaySymbol = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.DisplaySymbol.Substring(1, 8);
                                        // exsegm is not tested, so an exchange with no entry
                                        // throws when APIValue is read. The key is APIValue, then
                                        // Symbol, then the eight characters.
                                        keyorigin = exsegm.APIValue + CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Symbol + displaySymbol;

                                    }
                                    // The key is upper-cased before the table lookup.
                                    if (keyorigin != null)
                                    {
                                        keyorigin = keyorigin.ToUpper();
                                    }
                                    // If either step of the token resolution misses, the handler
                                    // ends with no request; a missed key shows an error.
                                    if (CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(keyorigin))
                                    {
                                        // The resolved token is the key into the instrument
                                        // master.
                                        instrumenttoken = CacheManager.CacheManager.DerivativeCustomKey[keyorigin];
                                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumenttoken))
                                        {
                                            instrument = CacheManager.CacheManager.GetInstrumentMaster[instrumenttoken];

                                            // The request is filled from the query spread
                                            // selection with the same fixed identifiers and zero
                                            // leg fields as the other books.
                                            Orders cancelorder = new Orders();
                                            cancelorder.OrderID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderID.Trim();
                                            cancelorder.OriginalOrderID = "OrigClOrdId";
                                            cancelorder.ClientOrderID = "Test";
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                            cancelorder.NoOfOrderLegs = 0;
                                            cancelorder.OrderLegNo = 0;
                                            cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                            cancelorder.TransactionDate = 20120731;
                                            cancelorder.TransactionTime = 000000;


                                            #region << Set Order Parameters >>
                                            if (instrument != null)
                                            {
                                                // The exchange is found by API value and then the
                                                // product for that exchange's display name. A null
                                                // from either throws into the catch.
                                                FenbenorEnum exDest = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                                FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exDest.DisplayString, instrument.StockItemData.Product);
                                                cancelorder.Product = prod.APIValue;
                                                cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                                cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                            }
                                            // The row fields are copied from the query spread
                                            // selection.
                                            cancelorder.OrderType = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderType;
                                            cancelorder.CashMargin = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.CashMargin;
                                            cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExchangeSymbol;
                                            cancelorder.ExDestination = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExDestination;
                                            cancelorder.Side = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Side;
                                            cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.TimeInForce;
                                            cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                            #endregion
                                            // The request is raised only if a delegate is
                                            // attached; otherwise it is dropped with no message.
                                            if (operationCompleted != null)
                                            {
                                                operationCompleted(cancelorder, "Order Cancellation Requested ");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This shows only when the query spread key is missing
                                        // from the table.
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Equity rows in this book go through the direct-symbol route
                                    // and always raise a request once confirmed.
                                    Orders cancelorder = new Orders();
                                    cancelorder.OrderID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderID.Trim();

                                    InstrumentMaster instrument = null;
                                    // The lookup uses the query spread row's Symbol without
                                    // upper-casing.
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Symbol))
                                    {

                                        instrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Symbol];
                                    }
                                    cancelorder.OriginalOrderID = "OrigClOrdId";
                                    cancelorder.ClientOrderID = "Test";
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                    cancelorder.NoOfOrderLegs = 0;
                                    cancelorder.OrderLegNo = 0;
                                    cancelorder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                    cancelorder.TransactionDate = 20120731;
                                    cancelorder.TransactionTime = 000000;


                                    #region << Set Order Parameters >>
                                    if (instrument != null)
                                    {
                                        // A failed exchange or product lookup throws, and the
                                        // catch ends the click.
                                        FenbenorEnum exchange = CacheManager.CacheManager.GetExchangeByAPIValue(instrument.StockItemData.ExDestination);
                                        FenbenorEnum prod = CacheManager.CacheManager.GetProduct(exchange.DisplayString, instrument.StockItemData.Product);
                                        cancelorder.Product = prod.APIValue;
                                        cancelorder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                                        cancelorder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                                    }
                                    // These fields come from the query spread row whether or not
                                    // an instrument matched.
                                    cancelorder.OrderType = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderType;
                                    cancelorder.CashMargin = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.CashMargin;
                                    cancelorder.ExchangeSymbol = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExchangeSymbol;
                                    cancelorder.ExDestination = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ExDestination;
                                    cancelorder.Side = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Side;
                                    cancelorder.TimeInForce = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.TimeInForce;
                                    cancelorder.ClientID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID;
                                    #endregion
                                    // This raise is the last step the query spread equity path
                                    // reaches.
                                    if (operationCompleted != null)
                                    {
                                        operationCompleted(cancelorder, "Order Cancellation Requested ");
                                    }



                                }


                            }
                        }

                    }
                    else
                    {
                        // This prompt appears when the query spread book has no stored selection.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }


            }
            catch (Exception err1)
            {
                // The full exception text is logged and the user is told the cancel was not sent.
                // Nothing is rethrown.
                Log4FenbeNor.LogError(err1.ToString());
                // This is the same text as the missing-key box, so the user cannot tell an
                // exception from an unresolved key. Only this path writes the log entry that
                // separates the two.
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
