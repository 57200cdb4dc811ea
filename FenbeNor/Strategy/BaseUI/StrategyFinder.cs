/*
 * A Windows Forms user control that places a finder input panel above a result grid, sends a
 * strategy finder request to the server through RequestHandler, and shows the returned strategies
 * one row per leg, grouped by strategy. Submitting from the input panel packs the request, marks
 * the shared Commons.ServerRequest state busy and registers DllResponse as the callback.
 * DllResponse keeps asking for further pages until the last one, collecting rows in bList and
 * payoff details in _strategyPayoffDetailsCollection, and PopulateGrid then binds and configures
 * the grid on the UI thread. Clicks on result rows are turned into StrategyOrderRequest or
 * StrategyPayoffRequest objects and raised as events for the host, while other child events are
 * passed on unchanged. The _ownsRequest flag records whether this control set the shared busy
 * state, so disposal clears that state only in that case.
 */
#region Libraries

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using FenbeNor.DataLayer;
using FenbeNor.Graph.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;

using DevExpress.XtraWaitForm;
using System.Runtime.InteropServices;

using FenbeNor.Strategy.BaseControls;
using DevExpress.XtraLayout;
#endregion

#region Namespace
namespace FenbeNor.Strategy.BaseUI
{
    #region Class
    /// <summary>
    /// In this StrategyFinder class , showing the result of strategy finders on inputing valid data.
    /// </summary>
    public class StrategyFinder : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Constructor
        /// <summary>
        /// Declared a variable for request.
        /// </summary>
        private StrategyFinderRequest _requestObject = new StrategyFinderRequest();

        /// <summary>
        /// Declared a Binding list.
        /// </summary>
        private BindingList<StrategyFinderResponseSpreadout> bList = new BindingList<StrategyFinderResponseSpreadout>();

        /// <summary>
        /// Declared the _strategyPayoffDetailsCollection dictionary which is of key values StrategyPayoffDetails.
        /// </summary>
        private Dictionary<string, StrategyPayoffDetails> _strategyPayoffDetailsCollection = new Dictionary<string, StrategyPayoffDetails>();

        /// <summary>
        /// Declared a variable to show progress.
        /// </summary> 
        private ProgressPanel MyProgressPanel = new ProgressPanel();

        /// <summary>
        /// HLD : Do initialization of StrategyFinder.
        /// </summary>
        public StrategyFinder()
        {
            // InitializeComponent must run first because it creates finderInput1 and
            // finderResult1, which the subscriptions below dereference.
            InitializeComponent();
            // These three forwards are wired in the constructor, so they work as soon as the
            // control exists; submit and row actions are wired later in the Load handler.
            this.finderInput1.SymbolComboChanged += new ScriptChanged(finderInput1_SymbolComboChanged);
            this.finderResult1.OnOptionchainClicked += new EventHandler(finderResult1_OnOptionchainClicked);
            this.finderResult1.OnOptionFinderCalcClicked += new DevExpress.XtraBars.ItemClickEventHandler(finderResult1_OnOptionFinderCalcClicked);

            // Localized captions are read only outside design mode and only when the language
            // resource is loaded. A lookup that returns null leaves the field at its previous
            // value, which is null for a field not yet assigned.
            if (!this.DesignMode)
            {
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("STR_PLACELMTORDER");
                    if (sData != null)
                        sPlaceMktOrder = sData;
                    sData = CacheManager.CacheManager.LanguageResource.GetString("STR_PLACELMTORDER");

                    if (sData != null)
                        sPlaceLimitOrder = sData;

                    sData = CacheManager.CacheManager.LanguageResource.GetString("STR_BACKTESTING");

                    if (sData != null)
                        sBackTesting = sData;



                    sData = CacheManager.CacheManager.LanguageResource.GetString("STR_OPTIONCALCULATOR");
                    if (sData != null)
                        sOptionCaculator = sData;

                }
            }

        }


        #endregion
        /// <summary>
        /// The Mode value is compared with the string "MTAS" wherever behaviour differs. Any other
        /// value, or the null left by the parameterless constructor, gives the standard behaviour.
        /// </summary>
        public StrategyFinder(object Mode)
            : this()
        {
            _Mode = Mode;
        }
        /// <summary>
        /// HLD : Set The Option Calculator Form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DevExpress.XtraBars.ItemClickEventArgs e</param>
        void finderResult1_OnOptionFinderCalcClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With no subscriber the click is dropped. The original sender from the result panel
            // is passed through unchanged.
            if (OnOptionCalcClicked != null)
            {
                OnOptionCalcClicked(sender, e);
            }
        }
        /// <summary>
        /// HLD : Set The Option Chain Form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs e</param>
        void finderResult1_OnOptionchainClicked(object sender, EventArgs e)
        {
            // Passes the result panel's sender and arguments straight to the host, and does
            // nothing when no host handler is attached.
            if (OnOptionchainClicked != null)
            {
                OnOptionchainClicked(sender, e);
            }
        }

        /// <summary>
        /// HLD : Transfer event to underlining layers.
        /// </summary>
        /// <param name="Item">Selected symbol object.</param>
        void finderInput1_SymbolComboChanged(object sender, BaseObject Item)
        {
            // Unlike the two forwards above, this one passes this control as sender rather than
            // the input panel, so host handlers see the finder widget as the source.
            if (SymbolComboChanged != null)
            {
                SymbolComboChanged(this, Item);
            }
        }

        /// <summary>
        /// HLD : Initialize Exchange Cobo on FinderInput
        /// </summary>
        public void InitExchangeCombo()
        {
            // Delegates entirely to the input panel. The host calls it when the exchange list must
            // be rebuilt.
            finderInput1.InitExchangeCombo();
        }

        /// <summary>
        /// HLD : Finder input from combo and populate grid on click.
        /// </summary>
        /// <param name="sender">Finder user data</param>
        /// <param name="e">Finder data type</param>
        private void StrategyFinder_Load(object sender, EventArgs e)
        {
            // Attaching the submit and row-action handlers here means they take effect only after
            // the control has been loaded.
            this.Disposed += new EventHandler(StrategyFinder_Disposed);

            finderInput1.OnSubmitClick += new System.EventHandler(finderInput1_OnSubmitClick);
            finderResult1.PlaceOrder += new OrderPlaced(finderResult1_PlaceOrder);
            finderResult1.PayoffViewerClicked += new OrderPlaced(finderResult1_PayoffViewerClicked);

            string Data;
            if (CacheManager.CacheManager.LanguageResource != null)
            {
                 Data = CacheManager.CacheManager.LanguageResource.GetString("STRATERGYFINDERLEGEND");
                if (Data != null)
                {
                    // Replaces the designer's default legend text with the localized one. When the
                    // resource or key is missing, the designer text stays.
                    lblLegent.Text = Data;
                }
            }
        }
        /// <summary>
        /// HLD : Dispose all request
        /// </summary>
        /// <param name="sender">Finder user data</param>
        /// <param name="e">Finder data type</param>
        void StrategyFinder_Disposed(object sender, EventArgs e)
        {
            // When this control owns the shared request, its state is cleared and the callback for
            // the current request type is released, so no late reply is delivered to a disposed control.
            if (_ownsRequest)
            {
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;

                // DisposeDelegate receives the current Type before it is set to null. Reversing
                // these two steps would pass null and leave the callback registered.
                RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
                Commons.ServerRequest.Type = null;
                _ownsRequest = false;
            }

        }

        /// <summary>
        /// HLD : Transfer event to underlining layers.
        /// </summary>
        /// <param name="Item">Strategy Payoff Requestobject.</param>
        void finderResult1_PayoffViewerClicked(object Item, params object[] Values)
        {
            if (PayoffViewerClicked != null)
            {
                // Only rows of type StrategyFinderResponseSpreadout produce a payoff request. Any
                // other item raises nothing.
                StrategyFinderResponseSpreadout _StrategyFinderResponseSpreadout = Item as StrategyFinderResponseSpreadout;
                if (_StrategyFinderResponseSpreadout != null)
                {
                    StrategyPayoffRequest _StrategyPayoffRequest = new StrategyPayoffRequest();
                    _StrategyPayoffRequest.Exchange = _StrategyFinderResponseSpreadout.Exchange;
                    _StrategyPayoffRequest.FinderDB = _StrategyFinderResponseSpreadout.FinderDB;
                    _StrategyPayoffRequest.StrategyProfile = _StrategyFinderResponseSpreadout.StrategyProfileString;

                    // In "MTAS" mode the symbol comes from the second click value, provided at
                    // least two values were passed. Otherwise it is resolved through the
                    // instrument and underlying caches below.
                    if (_Mode!=null && _Mode.Equals("MTAS") && Values.Length>=2)
                    {
                        _StrategyPayoffRequest.Symbol = Values[1].ToString();
                    }
                    else
                    {
                        // The instrument key joins the row's Exchange, the integer value of
                        // Product.DERIVATIVE and USymbol with hyphens. The instrument's
                        // ExDestination and ExchangeSymbol, also joined by a hyphen, then select
                        // the underlying symbol. If either lookup misses, Symbol stays unset.
                        string instrumentKey= _StrategyFinderResponseSpreadout.Exchange + "-" + ((int)Product.DERIVATIVE) + "-" + _StrategyFinderResponseSpreadout.USymbol;
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumentKey))
                        {
                            string ExchangeSymbol = CacheManager.CacheManager.GetInstrumentMaster[instrumentKey].StockItemData.ExDestination + "-"
                                    + CacheManager.CacheManager.GetInstrumentMaster[instrumentKey].StockItemData.ExchangeSymbol;

                            if (CacheManager.CacheManager.UnderlyingSymbols.ContainsKey(ExchangeSymbol))
                            {
                                _StrategyPayoffRequest.Symbol = CacheManager.CacheManager.UnderlyingSymbols[ExchangeSymbol];
                            }

                        }
                    }
                    _StrategyPayoffRequest.ParamObject = _StrategyFinderResponseSpreadout.MarketTrend;
                    _StrategyPayoffRequest.StrategyID = _StrategyFinderResponseSpreadout.StrategyID;
                    _StrategyPayoffRequest.ExpiryDate = _StrategyFinderResponseSpreadout.ExpiryMonth;
                    // The payoff event is raised with a one-element array that holds null, so
                    // handlers that index Values[0] get null rather than an exception.
                    PayoffViewerClicked(_StrategyPayoffRequest, new object[] { null });
                }
            }
        }

        /// <summary>
        /// HLD : For forward the place order to underlining layers.
        /// </summary>
        /// <param name="Item">Strategy Order Request.</param>
        /// <param name="Values">Order Request Type e.g. Limit Order.</param>
        void finderResult1_PlaceOrder(object Item, params object[] Values)
        {
            if (StrategyOrderPlaced != null)
            {
                StrategyFinderResponseSpreadout _StrategyFinderResponseSpreadout = Item as StrategyFinderResponseSpreadout;
                if (_StrategyFinderResponseSpreadout != null)
                {
                    StrategyOrderRequest _requestOrder = new StrategyOrderRequest();

                    StrategyPayoffDetails _payOffDetails = new StrategyPayoffDetails();
                    // This key is built the same way as specialUIdPerStrike in AddDataToList.
                    // ExpiryMonth was copied from the leg's expiryDate, and every other part comes
                    // from the same strategy values, so a clicked row finds the strategy it came
                    // from.
                    string specialUId = _StrategyFinderResponseSpreadout.Strategy + "_" + _StrategyFinderResponseSpreadout.ExpiryMonth + "_" + _StrategyFinderResponseSpreadout.NetValue.ToString() + "_" + _StrategyFinderResponseSpreadout.MaxProfitAt.ToString() + "_" + _StrategyFinderResponseSpreadout.MaxProfit + "_" + _StrategyFinderResponseSpreadout.MaxRiskAt.ToString() + "_" + _StrategyFinderResponseSpreadout.MaxRisk.ToString();
                    // If no stored strategy matches the key, no order event is raised.
                    if (_strategyPayoffDetailsCollection.ContainsKey(specialUId))
                    {
                        // The stored entry is the first strategy added under this key, because
                        // AddDataToList skips keys that already exist.
                        _payOffDetails = _strategyPayoffDetailsCollection[specialUId];
                        _requestOrder.NetValue = _payOffDetails.NetValue;
                        _requestOrder.OrderDetails = _payOffDetails.OrderDetails;
                        // Values[0] is the clicked action code. "PL" gives a limit order and any
                        // other code gives a market order. At least one value must be passed.
                        string OrderSelection = Values[0].ToString();
                        if (OrderSelection == "PL")
                        {
                            _requestOrder.OrderType = "Limit";
                        }
                        else
                            _requestOrder.OrderType = "Market";

                        // The underlying symbol is resolved through the same two-step cache lookup
                        // as in the payoff handler. A miss leaves Underlying unset, and the order
                        // is still raised.
                        string instrumentKey = _StrategyFinderResponseSpreadout.Exchange + "-" + ((int)Product.DERIVATIVE) + "-" + _StrategyFinderResponseSpreadout.USymbol;
                        // Setting the underlying symbol of the strategy
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrumentKey))
                        {
                            string ExchangeSymbol = CacheManager.CacheManager.GetInstrumentMaster[instrumentKey].StockItemData.ExDestination + "-"
                                      + CacheManager.CacheManager.GetInstrumentMaster[instrumentKey].StockItemData.ExchangeSymbol;
                            if (CacheManager.CacheManager.UnderlyingSymbols.ContainsKey(ExchangeSymbol))
                            {
                                _requestOrder.Underlying = CacheManager.CacheManager.UnderlyingSymbols[ExchangeSymbol];
                            }
                        }
                        _requestOrder.Exchange = _StrategyFinderResponseSpreadout.Exchange;
                        _requestOrder.Strategy = _StrategyFinderResponseSpreadout.Strategy;
                        _requestOrder.StrategyID = _StrategyFinderResponseSpreadout.StrategyID.ToString();
                        // The order type string is passed again as the event's extra value, next
                        // to the request that already carries it.
                        StrategyOrderPlaced(_requestOrder, _requestOrder.OrderType);
                    }
                }
            }
        }

        /// <summary>
        /// HLD : For Trasfer instrument object from outside.
        /// </summary>
        /// <param name="Item">InstrumentMaster Object.</param>
        public void SetInstrumentObject(InstrumentMaster Item)
        {
            // Passes the instrument straight to the result panel. This control keeps no copy of
            // it.
            this.finderResult1.SetInstrumentObject(Item);
        }

        /// <summary>
        /// HLD : On click event of submit button getting values from finder input and forward to server via request object.
        /// </summary>
        /// <param name="sender">Finder user data</param>
        /// <param name="e">Finder data type</param>
        void finderInput1_OnSubmitClick(object sender, System.EventArgs e)
        {
            // Commons.ServerRequest is shared state, so a request still pending from any user of
            // it blocks this submit and shows a wait message instead.
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                DevExpress.XtraEditors.XtraMessageBox.Show("Please wait! A request is in Progress...", Commons.ServerRequest.Info, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // Only a StrategyFinderRequest sender starts a search. Anything else, including null,
            // is ignored without a message.
            if (sender != null && sender is StrategyFinderRequest)
            {
                FenbeNor.Graph.Utilities.Commons.DoProgressPanel(this, MyProgressPanel, true, string.Empty, string.Empty);


                Log4FenbeNor.LogInformation("Start Strategy Finder Request...");

                // The old result is detached, and both panels stay disabled until PopulateGrid,
                // the error branch of DllResponse or the send-failure branch below re-enables
                // them.
                finderResult1.GrdResult.DataSource = null;
                finderInput1.Enabled = false;
                finderResult1.Enabled = false;

                // The request is kept in a field because DllResponse writes Ltp and LastStrategyID
                // into this same object to ask for the next page.
                _requestObject = sender as StrategyFinderRequest;
                StringBuilder _sbURLParms = new StringBuilder(_requestObject.PackData());

                // A new list and dictionary are created for each search, so rows and payoff
                // details from an earlier search are not mixed with the new ones.
                bList = new BindingList<StrategyFinderResponseSpreadout>();
                _strategyPayoffDetailsCollection = new Dictionary<string, StrategyPayoffDetails>();

                // In "MTAS" mode the result panel is given the requested underlying symbol.
                // Otherwise it is cleared to null.
                if ((_Mode != null) && (_Mode.Equals("MTAS")))
                {
                    finderResult1._pModeUsym = _requestObject.USymbol;
                }
                else
                    finderResult1._pModeUsym = null;

                Log4FenbeNor.LogInformation("Finder Request Raised...");

                // The busy state is set before the send. A reply handled on another thread resets
                // it in DllResponse's finally block, and setting these after the send could
                // overwrite that reset and leave the flag set.
                _ownsRequest = true;
                Commons.ServerRequest.Complete = false;
                Commons.ServerRequest.Info = "Strategy Finder";
                Commons.ServerRequest.Type = _requestObject.RequestType;


                RequestHandler.ClientCallback _clientCallback = new RequestHandler.ClientCallback(DllResponse);
                 // The return value reports only whether the request was sent; the data arrives
                 // later through DllResponse.
                 bool bSend= RequestHandler.MTASRequest(_sbURLParms.ToString(), _requestObject.RequestType, _clientCallback, "");

                // The symbol and last price are blanked while the search runs. The last page sets
                // them again.
                finderResult1.SetSymbol(String.Empty);
                finderResult1.SetLTP(0);

                // SetLink runs while SetLinkText is null, and the saved text is put back
                // afterwards, so the SetLink call after the last page sees the original text
                // again.
                string setLinkText = finderResult1.SetLinkText;
                finderResult1.SetLinkText = null;
                finderResult1.SetLink();
                finderResult1.SetLinkText = setLinkText;


                // Subscribers are notified after the send attempt, whether it succeeded or failed.
                if (OnSubmitClicked != null)
                {
                    OnSubmitClicked(this, EventArgs.Empty);

                }

                if (bSend)
                {
                    Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + _sbURLParms.ToString());
                }
                else
                {
                    // On a failed send, every piece of state set above is undone: ownership, the
                    // shared busy fields, the progress panel and both disabled panels.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Error in sending request to server! Please retry with valid connection.", "Request Strategies", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + _sbURLParms.ToString());

                    _ownsRequest = false;
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;

                    FenbeNor.Graph.Utilities.Commons.DoProgressPanel(this, MyProgressPanel, false, string.Empty, string.Empty);

                    finderInput1.Enabled = true;
                    finderResult1.Enabled = true;


                }

            }

        }

        /// <summary>
        /// HLD : To get Response from server in the form of Binary data.
        /// </summary>
        /// <param name="Data">Object which we get from server.(It's a byte data in this respect)</param>
        /// <param name="Len">Package Length</param>
        /// <param name="ReqType">FinderRequest processing Types.</param>
        /// <param name="Valid">Valid flag is 0/1 as stored in DataType.</param>
        /// <param name="DataType">Packed Data types e.g. SYMB_SET32_STRUCT = 1,.</param>
        private void DllResponse(Object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            // bNextPage turns true only when a further page was actually sent, and the finally
            // block uses it to decide whether the search has ended.
            bool bNextPage = false;
            try
            {
                
                // Only a reply marked valid with DataType SYMB_SET32_STRUCT is treated as data.
                // Every other reply takes the error branch.
                if (DataType == (int)ProcessingCode.SYMB_SET32_STRUCT && Valid != false)
                {
                    if (Data != null)
                    {
                        StrategyFinderResponse _details = Data as StrategyFinderResponse;
                        Log4FenbeNor.LogInformation("Finder Recived With ... " + _details.EndOfBlock);
                        // EndOfBlock "N" means more pages follow. The reply's Ltp and
                        // LastStrategyID are copied into the same request object, so the next
                        // PackData asks for the page after the last strategy received. The same
                        // DllResponse callback handles that page, so pages chain until a reply
                        // arrives with any other EndOfBlock value, and only then is the grid
                        // bound, or until the next page cannot be sent, which binds the pages
                        // received so far.
                        if (_details.EndOfBlock == "N")
                        {
                            // Each page's rows are appended to the same bList before the next page
                            // is requested.
                            AddDataToList(_details);
                            _requestObject.Ltp = _details.Ltp;
                            _requestObject.LastStrategyID = _details.LastStrategyID.ToString();
                            StringBuilder _sbURLParms = new StringBuilder(_requestObject.PackData());

                            Commons.ServerRequest.Complete = false;
                            Commons.ServerRequest.Info = "Strategy Finder";
                            Commons.ServerRequest.Type = _requestObject.RequestType;

                            RequestHandler.ClientCallback _clientCallback = new RequestHandler.ClientCallback(DllResponse);
                            bNextPage = RequestHandler.MTASRequest(_sbURLParms.ToString(), _requestObject.RequestType, _clientCallback, "");
                            // If the next page cannot be sent, the rows received so far are bound.
                            // The symbol, last price and link are not set in that case.
                            if (!bNextPage)
                                PopulateGrid(_details);
                        }
                        else
                        {
                            // The final page is appended, and only then is the grid bound and the
                            // header filled with the request symbol and this reply's last price.
                            AddDataToList(_details);
                            PopulateGrid(_details);
                            finderResult1.SetSymbol(_requestObject.Symbol);
                            finderResult1.SetLTP(_details.Ltp);
                            finderResult1.SetLink();
                        }
                    }
                }
                else
                {
                    // The error description is shown for the DataType received. The panels are
                    // then re-enabled through Invoke when this callback runs off the UI thread.
                    FenbeNor.Graph.Utilities.Commons.GetBinaryErrDesc(this, DataType, "Response: Strategy Finder", string.Empty);

                    if (finderInput1.InvokeRequired)
                        finderInput1.Invoke(new System.Windows.Forms.MethodInvoker(() => finderInput1.Enabled = true));
                    else
                        finderInput1.Enabled = true;

                    if (finderResult1.InvokeRequired)
                        finderResult1.Invoke(new System.Windows.Forms.MethodInvoker(() => finderResult1.Enabled = true));
                    else
                        finderResult1.Enabled = true;


                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The finally block below still ends the search.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // This runs for every reply, including invalid ones and ones that threw, except
                // one whose next page was sent: that page's reply clears them. Because of that, a
                // failed or throwing reply never leaves the shared busy flag set or the progress
                // panel showing.
                if (!bNextPage)
                {
                    _ownsRequest = false;
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;

                    FenbeNor.Graph.Utilities.Commons.DoProgressPanel(this, MyProgressPanel, false, string.Empty, string.Empty);
                }

            }
        }

        /// <summary>
        /// HLD : Add Request data to binding list.
        /// </summary>
        /// <param name="_details">request data</param>
        private void AddDataToList(StrategyFinderResponse _details)
        {
            // Each strategy is spread into one row per order leg. For example, a page with two
            // strategies of four and two legs adds six rows to bList.
            try
            {
                BindingList<StrategyPayoffDetails> list = _details.StrategiesDetails;

                foreach (StrategyPayoffDetails item in list)
                {
                    // This key uses the strategy's ExpiryType and becomes StrategyProfile, the
                    // value every leg of one strategy shares and the grid groups by.
                    string specialUId = item.StrategyName + "_" + item.ExpiryType + "_" + item.NetValue.ToString() + "_" + item.MaxProfitAt.ToString() + "_" + item.MaxPorfit + "_" + item.MaxRiskAt.ToString() + "_" + item.MaxRisk.ToString();
                    foreach (StrategyOrderDetails des in item.OrderDetails)
                    {
                        StrategyFinderResponseSpreadout temp = new StrategyFinderResponseSpreadout();
                        temp.MarketTrend = item.Trend;
                        temp.Strategy = item.StrategyName;
                        temp.NetValue = item.NetValue;
                        temp.MaxProfitAt = item.MaxProfitAt;
                        temp.MaxRiskAt = item.MaxRiskAt;
                        temp.StrategyID = item.StrategyID;
                        temp.MaxProfit = item.MaxPorfit;
                        temp.MaxRisk = item.MaxRisk;
                        // The per-leg key uses each leg's own expiryDate, so a strategy whose legs
                        // expire on different dates is stored under several keys. A clicked row
                        // then finds it from its ExpiryMonth alone.
                        string specialUIdPerStrike = item.StrategyName + "_" + des.expiryDate + "_" + item.NetValue.ToString() + "_" + item.MaxProfitAt.ToString() + "_" + item.MaxPorfit + "_" + item.MaxRiskAt.ToString() + "_" + item.MaxRisk.ToString();

                        // An existing key keeps its first strategy. Without the check,
                        // Dictionary.Add would throw on a duplicate key.
                        if (!_strategyPayoffDetailsCollection.ContainsKey(specialUIdPerStrike))
                            _strategyPayoffDetailsCollection.Add(specialUIdPerStrike, item);

                        temp.StrategyProfile = specialUId;
                        // The numeric format turns a NetValue of 1234.5 into "1,234.50". Strategy
                        // is a string, so its format specifier has no effect.
                        temp.StrategyProfileString = string.Format("Strategy : {0:#,#0.00}, Net Value : {1:#,#0.00},  Max Profit @ {2:#,#0.00} : {3:#,#0.00},    Max Risk @ {4:#,#0.00} : {5:#,#0.00}",temp.Strategy,temp.NetValue,temp.MaxProfitAt,temp.MaxProfit,temp.MaxRiskAt,temp.MaxRisk);
                        temp.Exchange = des.Exchange;
                        temp.USymbol = des.uniqueSymbol;
                        temp.ExpiryMonth = des.expiryDate;
                        temp.LegNo = des.legNo;
                        temp.Verb = des.Verb;
                        temp.Class = des.OptionType;
                        temp.Quantity = des.Lot;
                        temp.LotSize = des.quantity;
                        temp.StrikePrice = des.strikePrice;
                        temp.Premium = des.premium;
                        temp.Value = des.value;

                        bList.Add(temp);
                    }
                }
            }
            catch (Exception evt)
            {
                // Only the message is logged. Rows added before the failure stay in bList and are
                // still bound later.
                Log4FenbeNor.LogError(evt.Message);
            }
        }

        /// <summary>
        /// HLD : Populate Gird With Request Data.
        /// </summary>
        /// <param name="_details">request data</param>
        private delegate void DoPopulateGrid(StrategyFinderResponse _details);
        /// <summary>
        /// Can be called from the server callback thread. Invoke runs it again on the UI thread and
        /// waits until it has finished.
        /// </summary>
        private void PopulateGrid(StrategyFinderResponse _details)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoPopulateGrid(PopulateGrid), _details);
            }
            else
            {
                try
                {
                    // The grid is bound to the same bList instance that AddDataToList filled, and
                    // the grid columns come from the row object's properties.
                    finderResult1.GrdResult.DataSource = bList;
                    GridView _grdResult = finderResult1.GrdResult.MainView as GridView;

                    // One hyperlink editor is shared by every action column present, so those
                    // cells show as clickable links.
                    RepositoryItemHyperLinkEdit Link = new RepositoryItemHyperLinkEdit();

                    finderResult1.GrdResult.RepositoryItems.Add(Link);

                    // The action codes match the legend text, and each column is configured only
                    // if the row type exposes it.
                    if (_grdResult.Columns["PO"] != null)
                    {
                        _grdResult.Columns["PO"].ColumnEdit = Link;
                        _grdResult.Columns["PO"].Width = 20;
                        _grdResult.Columns["PO"].Caption = "Action";
                    }
                    if (_grdResult.Columns["PM"] != null)
                    {
                        _grdResult.Columns["PM"].ColumnEdit = Link;
                        _grdResult.Columns["PM"].Width = 20;
                        _grdResult.Columns["PM"].Caption = "Action";
                    }
                    if (_grdResult.Columns["PL"] != null)
                    {
                        _grdResult.Columns["PL"].ColumnEdit = Link;
                        _grdResult.Columns["PL"].Width = 20;
                        _grdResult.Columns["PL"].Caption = "Action";
                    }
                    if (_grdResult.Columns["BT"] != null)
                    {
                        _grdResult.Columns["BT"].ColumnEdit = Link;
                        _grdResult.Columns["BT"].Width = 20;
                        _grdResult.Columns["BT"].Caption = "Action";
                    }
                    if (_grdResult.Columns["OC"] != null)
                    {
                        _grdResult.Columns["OC"].ColumnEdit = Link;
                        _grdResult.Columns["OC"].Width = 20;
                        _grdResult.Columns["OC"].Caption = "Action";
                    }

                    // In "MTAS" mode every action column except PO is hidden.
                    if (_Mode != null && _Mode.Equals("MTAS"))
                    {
                        _grdResult.Columns["PM"].Visible = false;
                        _grdResult.Columns["PL"].Visible = false;
                        _grdResult.Columns["BT"].Visible = false;
                        _grdResult.Columns["OC"].Visible = false;

                    }
                    // Grouping by StrategyProfile places all legs of one strategy under a single
                    // group row. The column is hidden further down, and the grouping still holds.
                    _grdResult.ClearGrouping();

                    if (_grdResult.Columns["StrategyProfile"] != null)
                    {
                        _grdResult.Columns["StrategyProfile"].Group();
                    }
                    // BT is hidden in every mode, not only in "MTAS" mode.
                    if (_grdResult.Columns["BT"] != null)
                    {
                        _grdResult.Columns["BT"].Visible = false;
                    }
                    // These per-strategy values repeat on every leg row, so they are hidden. They
                    // stay on each row object for the payoff and order handlers.
                    if (_grdResult.Columns["StrategyID"] != null)
                    {
                        _grdResult.Columns["StrategyID"].Visible = false;
                    }
                    if (_grdResult.Columns["MaxProfit"] != null)
                        _grdResult.Columns["MaxProfit"].Visible = false;

                    if (_grdResult.Columns["MaxRisk"] != null)
                        _grdResult.Columns["MaxRisk"].Visible = false;

                    if (_grdResult.Columns["Strategy"] != null)
                        _grdResult.Columns["Strategy"].Visible = false;

                    if (_grdResult.Columns["MaxProfitAt"] != null)
                        _grdResult.Columns["MaxProfitAt"].Visible = false;

                    if (_grdResult.Columns["MaxRiskAt"] != null)
                        _grdResult.Columns["MaxRiskAt"].Visible = false;

                    if (_grdResult.Columns["NetValue"] != null)
                        _grdResult.Columns["NetValue"].Visible = false;

                    if (_grdResult.Columns["StrategyProfile"] != null)
                        _grdResult.Columns["StrategyProfile"].Visible = false;

                    if (_grdResult.Columns["StrategyProfileString"] != null)
                        _grdResult.Columns["StrategyProfileString"].Visible = false;
                    
                    if (_grdResult.Columns["LotSize"] != null)
                    {
                        // Quantities are shown as whole numbers with separators, so 2500 shows as
                        // "2,500". The price columns below use two decimals, so 145.5 shows as
                        // "145.50".
                        _grdResult.Columns["LotSize"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        _grdResult.Columns["LotSize"].DisplayFormat.FormatString = "#,#0";
                       
                    }
           
                    if (_grdResult.Columns["Quantity"] != null)
                    {
                        _grdResult.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        _grdResult.Columns["Quantity"].DisplayFormat.FormatString = "#,#0";

                    }


                    if (_grdResult.Columns["StrikePrice"] != null)
                    {
                        _grdResult.Columns["StrikePrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        _grdResult.Columns["StrikePrice"].DisplayFormat.FormatString = "#,#0.00";
                    }

                    if (_grdResult.Columns["Premium"] != null)
                    {
                        _grdResult.Columns["Premium"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        _grdResult.Columns["Premium"].DisplayFormat.FormatString = "#,#0.00";
                    }

                    if (_grdResult.Columns["Value"] != null)
                    {
                        _grdResult.Columns["Value"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        _grdResult.Columns["Value"].DisplayFormat.FormatString = "#,#0.00";

                    }

                    // On a successful bind, this is where the panels disabled at submit are
                    // re-enabled.
                    finderInput1.Enabled = true;
                    finderResult1.Enabled = true;
                }
                catch (Exception evt)
                {
                    Log4FenbeNor.LogError(evt.Message);
                }
            }
        }

        #region IPersistentWidget Members

        /// <summary>
        /// Stored for the workspace host. Nothing else in this control reads it.
        /// </summary>
        string _workspaceName = string.Empty;

        public string WorkspaceName
        {
            get
            {
                return _workspaceName;
            }
            set
            {
                _workspaceName = value;
            }
        }

        public string WidgetClassName
        {
            get
            {
                // A fixed name that identifies this widget type to the persistence host.
                return "STRATEGYFINDER";
            }
        }
        public string WidgetClassUSymbol
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Empty: this widget saves and restores no grid layout, which fits
        /// ShowGridLayoutContextMenu returning false.
        /// </summary>
        public void SaveIGridLayout()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Empty, so a reset request from the host leaves the current results in place.
        /// </summary>
        public void ResetData()
        {
        }

        public void InitializeControl()
        {
        }

        /// <summary>
        /// Returns an empty string, so a saved layout carries no state for this widget, and both
        /// load overloads ignore their input.
        /// </summary>
        public string SaveInternalLayout()
        {
            return String.Empty;
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return String.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        #endregion


        /// <summary>
        /// Stored only. Nothing in this control reads the value back.
        /// </summary>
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

        public String SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #region Event Implements

        /// <summary>
        /// OnSubmitClicked is raised after a finder request has been submitted.
        /// </summary>
        public event EventHandler OnSubmitClicked;

        /// <summary>
        /// Raised with the result panel's original sender when it reports an option chain click.
        /// </summary>
        public event EventHandler OnOptionchainClicked;

        /// <summary>
        /// Raised with the result panel's original sender and item-click arguments when it reports
        /// an option calculator click.
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler OnOptionCalcClicked;

        /// <summary>
        /// HLD : Transfer event to underling layer
        /// </summary>
        public event ScriptChanged SymbolComboChanged;

        /// <summary>
        /// StrategyOrderPlaced is an Event type OrderPlaced to transfer Order on Commodity Screen.
        /// </summary>
        public event OrderPlaced StrategyOrderPlaced;

        /// <summary>
        /// PayoffViewerClicked is an Event type OrderPlaced to transfer Order on Commodity StrategyPayoff user control.
        /// </summary>
        public event OrderPlaced PayoffViewerClicked;
        #endregion

        #region PrivateMemberVariables

        /// <summary>
        /// variable declared for the message of notepad for backtesting,placingmarketorder, placinglimitorder
        /// </summary>
        private string sData, sPlaceMktOrder, sPlaceLimitOrder, sBackTesting, sOptionCaculator;

        /// <summary>
        /// Set only by the Mode constructor, and compared with "MTAS" in the submit, payoff and
        /// grid code.
        /// </summary>
        object _Mode;
        string _uiMode, _syncLink;
        /// <summary>
        /// True from a successful submit until the final reply, a failed send or disposal. Only
        /// while it is true does disposal reset the shared request state.
        /// </summary>
        bool _ownsRequest;
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private finderResult finderResult1;
        private finderInput finderInput1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.Label lblLegent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container. Server-side cleanup is done separately
            // in StrategyFinder_Disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the input panel in the "Finder" group, the result panel and
        /// legend label in the lower group, and connects the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.finderResult1 = new finderResult();
            this.finderInput1 = new finderInput();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblLegent = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblLegent);
            this.txLayoutControl1.Controls.Add(this.finderResult1);
            this.txLayoutControl1.Controls.Add(this.finderInput1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(801, 400);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // finderResult1
            // 
            this.finderResult1.Location = new System.Drawing.Point(5, 174);
            this.finderResult1.Name = "finderResult1";
            this.finderResult1.Size = new System.Drawing.Size(791, 204);
            this.finderResult1.TabIndex = 1;
            // 
            // finderInput1
            // 
            this.finderInput1.Location = new System.Drawing.Point(5, 24);
            this.finderInput1.Name = "finderInput1";
            this.finderInput1.Size = new System.Drawing.Size(791, 121);
            this.finderInput1.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(801, 400);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Finder";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(801, 150);
            this.layoutControlGroup2.Text = "Finder";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.finderInput1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 125);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 125);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(795, 125);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Result";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 150);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(801, 250);
            this.layoutControlGroup3.Text = "Underlying Information";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.finderResult1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(795, 208);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lblLegent
            // 
            this.lblLegent.Location = new System.Drawing.Point(5, 382);
            this.lblLegent.Name = "lblLegent";
            this.lblLegent.Size = new System.Drawing.Size(337, 13);
            this.lblLegent.StyleController = this.txLayoutControl1;
            this.lblLegent.TabIndex = 4;
            this.lblLegent.Text = "* PM- Place Market Order|PL-Place Limit Order|OC - Option Calculator|";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblLegent;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 208);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(795, 17);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // StrategyFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "StrategyFinder";
            this.Size = new System.Drawing.Size(801, 400);
            this.Load += new System.EventHandler(this.StrategyFinder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
#endregion
