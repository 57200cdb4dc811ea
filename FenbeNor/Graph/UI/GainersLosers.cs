/*
 * Shows market breadth: a summary grid of gainer, loser and unchanged counts per exchange, plus
 * one tab per active exchange whose gridBook lists top gainers on the left and top losers on the
 * right. Every server call goes through RequestHandler.MTASRequest with DllResponse as the
 * callback, and all calls share one slot, Commons.ServerRequest, whose Complete flag blocks
 * refresh clicks while a reply is pending. The first load runs a chain: market summary, then
 * gainers (only the first time), then losers. Each Request method claims the slot before sending,
 * and DllResponse frees it only when no chained request has taken it over. Replies may arrive off
 * the UI thread, so grid binding and control enabling go through Invoke, and gainer and loser
 * replies are filtered down to the tab that is selected when the reply arrives.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;
using System.Web.Script.Serialization;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.DataLayer;

namespace FenbeNor.Graph.UI
{
    public partial class GainersLosers : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Overlay shown on the tab control through Commons.DoProgressPanel from the moment a
        /// request is sent until DllResponse frees the slot or a failed send rolls it back.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();

        /// <summary>
        /// Starts false and is set by the first PopulateSummaryGrid call. Only the first summary
        /// reply chains into RequestGainers; later summary refreshes update the summary grid alone.
        /// </summary>
        private bool blnLoadOnce;

        /// <summary>
        /// Stored for IPersistentWidget through UIMode; nothing in this class reads it.
        /// </summary>
        private string _uiMode;

        /// <summary>
        /// Stored for IPersistentWidget through SyncLink; nothing in this class reads it.
        /// </summary>
        private string _syncLink;

        /// <summary>
        /// Copied into each new gridBook when Load builds the tabs. Changing it after Load does not
        /// reach tabs that already exist.
        /// </summary>
        private bool _EnableLaunchQuote = true;

        public bool EnableLaunchQuote
        {
            get { return _EnableLaunchQuote; }
            set { _EnableLaunchQuote = value; }
        }
        
        /// <summary>
        /// Like EnableLaunchQuote, this is only read when Load creates the gridBooks.
        /// </summary>
        private bool _EnableCharts;

        public bool EnableCharts
        {
            get { return _EnableCharts; }
            set { _EnableCharts = value; }
        }

        /// <summary>
        /// Handed to each gridBook at Load. Later changes do not touch existing tabs.
        /// </summary>
        private bool _EnableSinglePage;

        public bool EnableSinglePage
        {
            get { return _EnableSinglePage; }
            set { _EnableSinglePage = value; }
        }

        /// <summary>
        /// One row of the summary grid, built from one MarketSummaryRsp entry. It is read-only
        /// after construction, so a refresh rebinds a new list instead of editing rows.
        /// </summary>
        public class Summary
        {
            private string _Exchange;
            private double _Gainers;
            private double _Losers;
            private double _Unchanged;

            /// <summary>
            /// The server field noOfLossers arrives here as Losers. The counts are kept as doubles,
            /// just as the JSON object supplies them.
            /// </summary>
            public Summary(string Exchange, double Gainers, double Losers, double Unchanged)
            {
                _Exchange = Exchange;
                _Gainers = Gainers;
                _Losers = Losers;
                _Unchanged = Unchanged;
            }
            public string Exchange
            {
                get { return _Exchange; }
            }
            public double Unchanged
            {
                get { return _Unchanged; }
            }
            public double Losers
            {
                get { return _Losers; }
            }
            public double Gainers
            {
                get { return _Gainers; }
            }
        }

        /// <summary>
        /// One gainer or loser row. The constructor takes seven values, but only Symbol, YCP, LTP,
        /// ChangePct and LTT are public properties. The grid binds those five, and
        /// PopulateGainerGrid and PopulateLoserGrid look columns up by these same names, so
        /// renaming a property breaks the formatting code.
        /// </summary>
        public class Record
        {
            private string _Symbol;
            private double _LTPrice;
            private double _ChangePct;
            private double _PrevClosPric;
            /// <summary>
            /// TTValue and TTQ are stored but have no property, so they never reach the bound grid.
            /// </summary>
            private double _TTValue;
            private int _TTQ;
            private string _LTTime;
            public Record(string Symbol, double LTPrice, double ChangePct, double PrevClosPric, double TTValue, int TTQ, string LTTime)
            {
                _Symbol = Symbol;
                _LTPrice = LTPrice;
                _ChangePct = ChangePct;
                _PrevClosPric = PrevClosPric;
                _TTValue = TTValue;
                _TTQ = TTQ;
                _LTTime = LTTime;
            }
            public string Symbol
            {
                get { return _Symbol; }
            }
            /// <summary>
            /// The grid column name YCP maps to the previous close price passed as PrevClosPric.
            /// </summary>
            public double YCP
            {
                get { return _PrevClosPric; }
            }
            public double LTP
            {
                get { return _LTPrice; }
            }
            public double ChangePct
            {
                get { return _ChangePct; }
            }
            /// <summary>
            /// Holds the string produced by Commons.MakeDateTimeString, not a DateTime value.
            /// </summary>
            public string LTT
            {
                get { return _LTTime; }
            }
        }

        public GainersLosers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the exchange tabs, wires events, applies the grid preferences and starts the
        /// request chain. All of this is skipped in the designer so that no server call or
        /// shared-slot change happens at design time.
        /// </summary>
        private void GainersLosers_Load(object sender, EventArgs e)
        {
            if (!(DesignMode))
            {
                this.MyXtraTabControl.Dock = DockStyle.Fill;

                gridBook MyGridBook = null;

                DevExpress.XtraTab.XtraTabPage DefXtraTabPage = null;

                MyXtraTabControl.BeginUpdate();

                // One tab is created per active ProductMap, in the order of
                // Commons.ExchangeProduct. Inactive products get no tab, so their rows in gainer
                // and loser replies are dropped by the exchange filter.
                foreach (ProductMap Productmap in Commons.ExchangeProduct)
                {
                    if (Productmap.Active)
                    {
                        DefXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
                        // The page Name holds the exchange code. FetchGainers and FetchLosers
                        // compare it, ignoring case, with each reply block's exchange, so it has
                        // to match the server's exchange values.
                        DefXtraTabPage.Name = Productmap.Exchange;
                        DefXtraTabPage.Text = Productmap.DisplayName;
                        // This seeds the Tag with the tab's creation time, so the Selected handler
                        // has a time to show before any data has loaded. PopulateGainerGrid and
                        // PopulateLoserGrid overwrite it on each reply.
                        DefXtraTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");

                        MyGridBook = new gridBook();
                        MyGridBook.LeftPageView.Tag = Productmap.Exchange;
                        MyGridBook.RightPageView.Tag = Productmap.Exchange;
                        // Left holds gainers and right holds losers. PopulateGainerGrid and
                        // PopulateLoserGrid rely on this, binding to LeftPage and RightPage.
                        MyGridBook.SetTitles("Gainers", "Losers");
                        MyGridBook.EnableLaunchQuote = _EnableLaunchQuote;
                        MyGridBook.EnableCharts = _EnableCharts;
                        MyGridBook.EnableSinglePage = _EnableSinglePage;
                        MyGridBook.Dock = DockStyle.Fill;

                        // The gridBook is the page's first and only control. Later code reaches it
                        // as SelectedTabPage.Controls[0].
                        DefXtraTabPage.Controls.Add(MyGridBook);
                        MyXtraTabControl.TabPages.Add(DefXtraTabPage);
                    }
                }

                // When no product is active there are no pages and SelectedTabPage stays null.
                // Every Request method then returns false before touching the shared slot, so no
                // data is fetched.
                if (MyXtraTabControl.TabPages.Count > 0)
                {
                    MyXtraTabControl.SelectedTabPageIndex = 0;
                }
                MyXtraTabControl.EndUpdate();

                // These handlers are attached only after the tabs are built and the first one is
                // selected. That is why those changes do not fire SelectedPageChanged and start an
                // extra gainers request alongside the summary chain.
                this.Disposed += new System.EventHandler(GainersLosers_Disposed);
                btnRefreshSummary.Click += new System.EventHandler(btnRefreshSummary_Click);
                btnRefreshUpdate.Click += new System.EventHandler(btnRefreshUpdate_Click);
                this.MyXtraTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.MyXtraTabControl_Selected);
                this.MyXtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.MyXtraTabControl_SelectedPageChanged);

                // Menu, group panel, editing and column moving on the summary grid follow the
                // application-wide Preferences.XtraOptions settings.
                GridView DefaultView = (GridView)this.gridSummary.MainView;
                DefaultView.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                DefaultView.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                DefaultView.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                DefaultView.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                DefaultView.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                DefaultView.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;

                lblUpdateTime.Text = "Last updated: ";

                // This starts the chain. Its reply, through PopulateSummaryGrid and blnLoadOnce,
                // is what loads the first tab's gainers and losers.
                RequestMarketSummary();
            }
            // This runs even in design mode, because the refresh buttons and labels sit outside
            // the layout control and must be placed by hand.
            ResizeItems();
        }

        public void InitializeControl()
        {
            
        }

        /// <summary>
        /// This releases the shared request slot when the widget goes away, whatever request is
        /// pending. Type is passed to RequestHandler.DisposeDelegate before it is cleared, so the
        /// pending request's tag, or null, is what gets handed over.
        /// </summary>
        private void GainersLosers_Disposed(object sender, EventArgs e)
        {
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }
        private void GainersLosers_Resize(object sender, EventArgs e)
        {
            ResizeItems();
        }
        /// <summary>
        /// The refresh buttons and time labels are direct children of this control, not layout
        /// items. They are placed over the group captions here on every resize. Example: lcgSummary
        /// is 400 wide and the button is 24 wide, so the button's Left is 376 and the label's is
        /// 176. Math.Abs keeps the results non-negative when the control is narrower than the
        /// 200-pixel offset.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshSummary.Top = lcgSummary.Bounds.Top + 2;
            btnRefreshSummary.Left = Math.Abs(lcgSummary.Bounds.Width - btnRefreshSummary.Width);
            lblSummaryTime.Top = btnRefreshSummary.Top + 3;
            lblSummaryTime.Left = Math.Abs(btnRefreshSummary.Left - 200);

            // The update button lines up with the top of the tab area and its right edge with the
            // tab control's right edge. Example: Left 5 and Width 390 give 371 for the button and
            // 171 for the label.
            btnRefreshUpdate.Top = MyXtraTabControl.Top;
            btnRefreshUpdate.Left = Math.Abs((MyXtraTabControl.Width - btnRefreshUpdate.Width) + MyXtraTabControl.Left);
            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
            lblUpdateTime.Top = btnRefreshUpdate.Top + 3;
        }
        /// <summary>
        /// Complete is false while any request in this widget's chain is pending, so a click in
        /// that window only shows a notice. Because blnLoadOnce is already true after the first
        /// load, a manual summary refresh does not chain into gainers.
        /// </summary>
        private void btnRefreshSummary_Click(object sender, EventArgs e)
        {
            if (Commons.ServerRequest.Complete == false)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Log4FenbeNor.LogInformation("btnRefreshSummary_Click: calling the RequestMarketSummary()");
            RequestMarketSummary();
        }
        /// <summary>
        /// Uses the same in-progress guard as the summary button. A successful send leads to
        /// gainers and then losers through DllResponse.
        /// </summary>
        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {
            if (Commons.ServerRequest.Complete == false)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestGainers()");
            RequestGainers();
        }
        /// <summary>
        /// The selected page's Tag holds the time of its own last gainer or loser update. Switching
        /// tabs shows that time, not the time of the most recent request overall.
        /// </summary>
        private void MyXtraTabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            if (e.Page.Tag != null)
            {
                lblUpdateTime.Text = "Last updated: " + e.Page.Tag.ToString();
            }
            else
            {
                lblUpdateTime.Text = "Last updated: ";
            }
        }

        /// <summary>
        /// Switching tabs reuses the refresh button's click handler, so the same in-progress guard
        /// applies. The new tab's gainers and losers are fetched, because both fetches filter by
        /// the selected tab.
        /// </summary>
        private void MyXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.btnRefreshUpdate.PerformClick();
        }

        /// <summary>
        /// This is the callback for all three request types. ReqType is compared with the tags
        /// MKTSUM, GAINNER and LOSER, which the Request methods store in Commons.ServerRequest.Type
        /// and pass to MTASRequest. Len is only logged; the payload length comes from the byte
        /// array itself.
        /// </summary>
        public void DllResponse(Object Data, Int16 Len, String ReqType, Boolean Valid, Int32 DataType)
        {
            String StrData = String.Empty;
            Byte[] TempBuffer = null;

            try
            {
                // A text payload is expected only when DataType is 0 and Valid is true. Any other
                // combination goes to Commons.GetBinaryErrDesc, and the finally block still frees
                // the slot.
                if ((DataType == 0) && (Valid != false))
                {
                    TempBuffer = (Byte[])Data;
                    StrData = Encoding.UTF8.GetString(TempBuffer);
                    // After a summary reply, the chained RequestGainers, if any, runs inside
                    // FetchMarketSummary through PopulateSummaryGrid, before this method reaches
                    // its finally block.
                    if (ReqType.Equals("MKTSUM"))
                    {
                        if (this.FetchMarketSummary(StrData))
                        {
                            Log4FenbeNor.LogInformation("End FetchMarketSummary.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchMarketSummary!");
                        }
                    }
                    else if (ReqType.Equals("GAINNER"))
                    {
                        if (this.FetchGainers(StrData))
                        {
                            Log4FenbeNor.LogInformation("End FetchGainers.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchGainers!");
                        }
                        Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestLosers()");                        
                        // Losers are requested after every gainers reply, even when parsing
                        // failed, so the chain always moves on. The slot Type becomes LOSER, which
                        // keeps the finally block below from freeing it.
                        RequestLosers();
                    }
                    else if (ReqType.Equals("LOSER"))
                    {
                        if (this.FetchLosers(StrData))
                        {
                            Log4FenbeNor.LogInformation("End FetchLosers.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchLosers!");
                        }
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text, "");
                }
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // This runs on every path, including parse failures, so the progress panel is
                // hidden and the buttons come back, unless a chained request now holds the slot.
                bool blnSlotFree = (Commons.ServerRequest.Type == null || Commons.ServerRequest.Type == ReqType);
                // Example: a first-load MKTSUM reply chains RequestGainers, which leaves Type as
                // GAINNER, so the slot stays taken and the panel stays up for the gainers reply.
                // If that send had failed, RequestGainers would already have set Type to null, and
                // the slot is released again here.
                if (blnSlotFree)
                {
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;
                }
                Log4FenbeNor.LogInformation(String.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}", StrData, Len, ReqType, Valid, DataType));
                // The same flag is tested again after logging, so the progress panel and buttons
                // change only when the slot was actually released above.
                if (blnSlotFree)
                {
                    Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                    this.EnableControls(true);
                }
            }
        }

        /// <summary>
        /// Returns true only when the request was handed to RequestHandler. It claims the shared
        /// slot before sending. If the send fails, it frees the slot and undoes the progress panel
        /// and button state so the user can retry.
        /// </summary>
        private bool RequestMarketSummary()
        {
            // Returning here leaves the shared slot and progress panel untouched, so the caller's
            // state is left as it was.
            if (MyXtraTabControl.SelectedTabPage == null)
            {
                return false;
            }

            // The panel is shown and the slot is claimed before sending. That way a fast reply
            // reaching DllResponse finds Type already set and can free it.
            Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, true, "", "");
            Log4FenbeNor.LogInformation("Start RequestMarketSummary...");

            bool blnReturn = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Gainers Losers - MarketSummary";
            // This tag is both the value DllResponse checks and the ReqType passed to MTASRequest.
            // The reqType inside StrReqParam is a separate string sent to the server.
            Commons.ServerRequest.Type = "MKTSUM";

            RequestHandler.ClientCallback managedcallback = new RequestHandler.ClientCallback(DllResponse);

            String StrReqParam = "reqType=MKTSUMM&exchange=ALL&product=EQUITY&deviceType=AW&sendResponseFormat=JSON";
            blnReturn = RequestHandler.MTASRequest(StrReqParam, Commons.ServerRequest.Type, managedcallback, "");

            if (blnReturn)
            {
                // Disabling also covers the group that holds the tab control, so the selected tab
                // used by the later fetch filters is expected to stay put while the chain runs.
                this.EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + StrReqParam);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + StrReqParam);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                this.EnableControls(true);
            }

            return blnReturn;
        }

        /// <summary>
        /// Parses a summary reply into Summary rows and binds them. It returns false when
        /// MarketSummaryRsp is missing or any exception occurs, after reporting through
        /// GetJsonErrDesc or a message box. An empty MarketSummaryRsp list still binds an empty
        /// grid and returns true.
        /// </summary>
        private bool FetchMarketSummary(String strData)
        {
            bool blnStatus = false;

            BindingList<Summary>SummaryList = new BindingList<Summary>();

            JavaScriptSerializer js = new JavaScriptSerializer();
            
            try
            {
                // A reply that does not start with an opening brace gets one added before
                // deserializing. An empty string makes Substring throw, which lands in the catch
                // and returns false.
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }

                Utilities.JsonObjectsFactory.MarketSummary.RootObject JsonObjectRootObject = js.Deserialize<Utilities.JsonObjectsFactory.MarketSummary.RootObject>(strData);

                if (JsonObjectRootObject.MarketSummaryRsp != null)
                {
                    for (int intCount = 0; intCount < JsonObjectRootObject.MarketSummaryRsp.Count; intCount++)
                    {
                        SummaryList.Add(
                            new Summary(
                            JsonObjectRootObject.MarketSummaryRsp[intCount].exchange,
                            JsonObjectRootObject.MarketSummaryRsp[intCount].noOfGainers,
                            JsonObjectRootObject.MarketSummaryRsp[intCount].noOfLossers,
                            JsonObjectRootObject.MarketSummaryRsp[intCount].unChanged)
                            );
                    }

                    this.PopulateSummaryGrid(SummaryList);

                    blnStatus = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchMarketSummary", false, "");
                    blnStatus = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Exception in FetchMarketSummary: " + ex.Message + ex.StackTrace);
                // The message box has to be shown on the UI thread, so when this runs on the
                // callback thread it is invoked onto the control.
                MethodInvoker methodInvokerDelegate = delegate
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchMarketSummary!", "FetchMarketSummary", MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchMarketSummary!", "FetchMarketSummary", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                blnStatus = false;
            }
            return blnStatus;
        }

        private delegate void SetSummaryDelegate(BindingList<Summary>bSummaryList);
        /// <summary>
        /// Re-enters itself on the UI thread when needed, then binds the new list, stamps the
        /// summary time and re-enables the controls. The finally block in DllResponse may still
        /// keep the panel up when a chained request holds the slot.
        /// </summary>
        private void PopulateSummaryGrid(BindingList<Summary>bSummaryList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetSummaryDelegate(PopulateSummaryGrid), new object[] { bSummaryList });
            }
            else
            {
                this.gridSummary.DataSource = bSummaryList;
                lblSummaryTime.Text = "Last updated: " + DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                EnableControls(true);
                Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridSummary");
                // Only the first summary reply chains into gainers. On the UI thread,
                // RequestGainers sets Type to GAINNER before DllResponse reaches its finally
                // block.
                if (!blnLoadOnce)
                {
                    blnLoadOnce = true;
                    this.RequestGainers();
                }
            }
        }

        /// <summary>
        /// Follows the same claim, send and rollback pattern as RequestMarketSummary, with the tag
        /// GAINNER. The server is asked for 10 records for all exchanges, and FetchGainers narrows
        /// the reply to the selected tab.
        /// </summary>
        private bool RequestGainers()
        {
            if (MyXtraTabControl.SelectedTabPage == null)
            {
                return false;
            }

            Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, true, "", "");
            Log4FenbeNor.LogInformation("Start RequestGainers...");

            bool blnReturn = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Gainers Losers - Gainers";
            Commons.ServerRequest.Type = "GAINNER";

            RequestHandler.ClientCallback managedcallback = new RequestHandler.ClientCallback(DllResponse);

            String StrReqParam = "reqType=TOPN&exchange=ALL&product=EQUITY&actionType=Gainers&noOfRec=10&deviceType=AW&sendResponseFormat=JSON";
            blnReturn = RequestHandler.MTASRequest(StrReqParam, Commons.ServerRequest.Type, managedcallback, "");

            if (blnReturn)
            {
                this.EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + StrReqParam);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + StrReqParam);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                this.EnableControls(true);
            }

            return blnReturn;
        }

        /// <summary>
        /// Builds Record rows from the TopN reply for the selected tab's exchange only, binds them
        /// to the left grid and refreshes the left pie chart. A missing topNMovers goes to
        /// GetJsonErrDesc and returns false; exceptions show a message box and return false.
        /// </summary>
        private bool FetchGainers(String strData)
        {
            bool blnStatus = false;

            String[] strTemp = null;
            
            BindingList<Record> GainersList = new BindingList<Record>();

            JavaScriptSerializer js = new JavaScriptSerializer();
            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }

                Utilities.JsonObjectsFactory.TopN.RootObject JsonObjectRootObject = js.Deserialize<Utilities.JsonObjectsFactory.TopN.RootObject>(strData);

                if (JsonObjectRootObject.topNMovers != null)
                {
                    // Each outer entry is one exchange block. The exchange test sits inside the
                    // inner loop, but it depends only on the block, so whole blocks are either
                    // kept or skipped.
                    for (int intCountExchange = 0; intCountExchange < JsonObjectRootObject.topNMovers.Count; intCountExchange++)
                    {
                        for (int intCountShare = 0; intCountShare < JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList.Count; intCountShare++)
                        {
                            if (JsonObjectRootObject.topNMovers[intCountExchange].exchange.Equals(MyXtraTabControl.SelectedTabPage.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                            {
                                // The symbol is cut at the first '#'. For example, ABC#1 becomes
                                // ABC, and a symbol with no '#' is kept whole.
                                strTemp = JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].symbol.Split(new char[] { '#' });
                                GainersList.Add(
                                    new Record(strTemp[0],
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].lastTradePrice,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].changePct,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].prevClosPric,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].totalTradeValue,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].totalTradeQty,
                                        Commons.MakeDateTimeString(JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].lastTradeTime.ToString(), "Time"))
                                        );
                            }
                        }
                    }
                    // PopulateGainerGrid and the pie chart call both reach the gridBook through
                    // Controls[0] with an as cast. If that first control is not a gridBook, the
                    // cast gives null and the call throws into the catch below.
                    this.PopulateGainerGrid(GainersList);
                    (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).UpdateLeftPieChart();

                    blnStatus = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchGainers", false, "");
                    blnStatus = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Exception in FetchGainers: " + ex.Message + ex.StackTrace);
                MethodInvoker methodInvokerDelegate = delegate
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchGainers!", "FetchGainers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchGainers!", "FetchGainers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                blnStatus = false;
            }
            return blnStatus;
        }

        private delegate void SetGainerDelegate(BindingList<Record> bGainersList);
        /// <summary>
        /// Binds the gainers to the selected tab's left grid on the UI thread and sets display
        /// formats by column name. Prices and percent use #,#0.00, so 1234.5 shows as 1,234.50
        /// under a culture that groups with commas. It then stamps the tab's Tag and the label with
        /// the update time.
        /// </summary>
        private void PopulateGainerGrid(BindingList<Record> bGainersList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetGainerDelegate(PopulateGainerGrid), new object[] { bGainersList });
            }
            else
            {
                (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.DataSource = bGainersList;

                GridView DefaultView = ((GridView)(MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.MainView);
                DefaultView.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                DefaultView.Columns["LTT"].DisplayFormat.FormatString = "T";

                Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridGainers");
                // The Tag keeps this tab's update time, so the Selected handler can show it again
                // later when the user returns to the tab.
                MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
            }
        }

        /// <summary>
        /// Follows the same claim, send and rollback pattern as RequestGainers, with the tag LOSER
        /// and actionType Losers. It is sent from DllResponse after a gainers reply, so the LOSER
        /// reply is the last step of the chain and the one that frees the slot.
        /// </summary>
        private bool RequestLosers()
        {
            if (MyXtraTabControl.SelectedTabPage == null)
            {
                return false;
            }

            Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, true, "", "");
            Log4FenbeNor.LogInformation("Start RequestLosers...");

            bool blnReturn = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Gainers Losers - Losers";
            Commons.ServerRequest.Type = "LOSER";

            RequestHandler.ClientCallback managedcallback = new RequestHandler.ClientCallback(DllResponse);

            String StrReqParam = "reqType=TOPN&exchange=ALL&product=EQUITY&actionType=Losers&noOfRec=10&deviceType=AW&sendResponseFormat=JSON";
            blnReturn = RequestHandler.MTASRequest(StrReqParam, Commons.ServerRequest.Type, managedcallback, "");

            if (blnReturn)
            {
                this.EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + StrReqParam);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + StrReqParam);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                this.EnableControls(true);
            }

            return blnReturn;
        }

        /// <summary>
        /// Mirrors FetchGainers for losers: it applies the same selected-tab exchange filter and
        /// '#' symbol cut, binds to the right grid and refreshes the right pie chart. It returns
        /// false on a missing topNMovers or any exception.
        /// </summary>
        private bool FetchLosers(String strData)
        {
            bool blnStatus = false;

            String[] strTemp = null;
            
            BindingList<Record> LosersList = new BindingList<Record>();

            JavaScriptSerializer js = new JavaScriptSerializer();
            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }

                Utilities.JsonObjectsFactory.TopN.RootObject JsonObjectRootObject = js.Deserialize<Utilities.JsonObjectsFactory.TopN.RootObject>(strData);

                if (JsonObjectRootObject.topNMovers != null)
                {
                    for (int intCountExchange = 0; intCountExchange < JsonObjectRootObject.topNMovers.Count; intCountExchange++)
                    {
                        for (int intCountShare = 0; intCountShare < JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList.Count; intCountShare++)
                        {
                            if (JsonObjectRootObject.topNMovers[intCountExchange].exchange.Equals(MyXtraTabControl.SelectedTabPage.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                            {
                                strTemp = JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].symbol.Split(new char[] { '#' });
                                LosersList.Add(
                                    new Record(strTemp[0],
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].lastTradePrice,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].changePct,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].prevClosPric,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].totalTradeValue,
                                        JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].totalTradeQty,
                                        Commons.MakeDateTimeString(JsonObjectRootObject.topNMovers[intCountExchange].topNMoversRecList[intCountShare].lastTradeTime.ToString(), "Time"))
                                        );
                            }
                        }
                    }
                    // A reply with no block for the selected exchange binds an empty list and
                    // still returns true.
                    this.PopulateLoserGrid(LosersList);
                    (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).UpdateRightPieChart();
                    blnStatus = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchLosers", false, "");
                    blnStatus = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Exception in FetchLosers: " + ex.Message + ex.StackTrace);
                MethodInvoker methodInvokerDelegate = delegate
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchLosers!", "FetchLosers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchLosers!", "FetchLosers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                blnStatus = false;
            }
            return blnStatus;
        }

        private delegate void SetLoserDelegate(BindingList<Record> bLosersList);
        /// <summary>
        /// Does the same work as PopulateGainerGrid for the right page. The column names must again
        /// match Record's properties, and it also overwrites the tab's Tag and the update label.
        /// </summary>
        private void PopulateLoserGrid(BindingList<Record> bLosersList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetLoserDelegate(PopulateLoserGrid), new object[] { bLosersList });
            }
            else
            {
                (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).RightPage.DataSource = bLosersList;
                
                GridView DefaultView = ((GridView)(MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).RightPage.MainView);
                DefaultView.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                DefaultView.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                DefaultView.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                DefaultView.Columns["LTT"].DisplayFormat.FormatString = "T";

                Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridLosers");
                MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
            }
        }

        private delegate void DoEnableControls(Boolean blnEnable);
        /// <summary>
        /// Turns both layout groups, both labels and both refresh buttons on or off together. It
        /// can be called from the reply thread, since it re-enters itself through Invoke when
        /// needed.
        /// </summary>
        private void EnableControls(Boolean blnEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoEnableControls(EnableControls), blnEnable);
            }
            else
            {
                lcgSummary.Enabled = blnEnable;
                lblSummaryTime.Enabled = blnEnable;
                btnRefreshSummary.Enabled = blnEnable;
                lcgGainersLosers.Enabled = blnEnable;
                lblUpdateTime.Enabled = blnEnable;
                btnRefreshUpdate.Enabled = blnEnable;
            }
        }

        /// <summary>
        /// Workspace name kept for IPersistentWidget; nothing in this class uses it.
        /// </summary>
        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        /// The layout load and save members do no work here. The save methods return null, so there
        /// is no layout string for the caller to store.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void ResetData()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return null;
        }

        public string SaveInternalLayout()
        {
            return null;
        }

        /// <summary>
        /// Always false, so the grid layout context menu does not apply to this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed class identifier that this widget reports through IPersistentWidget.
        /// </summary>
        public string WidgetClassName
        {
            get { return "MTAS_GAINERS_LOSERS"; }
        }

        /// <summary>
        /// Returns null here.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return null; }
        }

        /// <summary>
        /// Reads and writes _uiMode with no further effect in this class.
        /// </summary>
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        /// <summary>
        /// Reads and writes _syncLink with no further effect in this class.
        /// </summary>
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
    }
}
