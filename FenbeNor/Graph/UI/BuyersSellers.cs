/*
 * Builds a tabbed view of buyers and sellers, with one tab per active exchange product, and fills
 * it from two chained server requests. Loading the control creates a gridBook on each tab and
 * sends a BUYER request. Its reply arrives in DllResponse, which fills the left grid and then
 * sends the SELLER request, whose reply fills the right grid. While a request is out, the shared
 * Commons.ServerRequest object holds Complete=false with its Info and Type, and the refresh button
 * refuses to start another one. WsStreamCharting keeps a static per-workspace registry of chart
 * controls, open chart forms and numbered chart names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Text;
using System.ComponentModel;
using System.Threading;

using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.Graph.UI;
using FenbeNor.ObjectFactory;
using FenbeNor.DataLayer;

using DevExpress.XtraWaitForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using AxSTOCKCHARTXLib;

namespace FenbeNor.Graph.UI
{ 
    /// <summary>
    /// User control that hosts the buyers/sellers tabs; it implements IPersistentWidget with a
    /// fixed class name and no saved layout.
    /// </summary>
    public class BuyersSellers : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        public BuyersSellers()
        {
            InitializeComponent();
        }

        #region IPersistentWidget
        /// <summary>
        /// The layout load, save and reset members below are empty, and the save methods return
        /// null, so nothing about this widget's layout is persisted.
        /// </summary>
        private string _uiMode;
        private string _syncLink;
        public string WorkspaceName { get; set; }
        public void InitializeControl() { }
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public void LoadInternalLayout(string FileName) { }
        public void ResetData() { }
        public void RestoreIDefaultGridLayout() { }
        public void SaveIGridLayout() { }
        public string SaveInternalLayout(params object[] Values) { return null; }
        public string SaveInternalLayout() { return null; }
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            get { return "MTAS_ONLY_BUYERS_SELLERS"; }
        }

        public string WidgetClassUSymbol
        {
            get { return null; }
        }

        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion

        /// <summary>
        /// Progress overlay that Commons.DoProgressPanel shows over the tab control while a request
        /// is in flight.
        /// </summary>
        private ProgressPanel MyProgressPanel = new ProgressPanel();
        /// <summary>
        /// Created in code rather than in InitializeComponent, and added to Controls only in the
        /// Load handler outside design mode.
        /// </summary>
        private XtraTabControl MyXtraTabControl = new XtraTabControl();
        private bool _EnableLaunchQuote = true;
        /// <summary>
        /// Copied into each gridBook when the tabs are built in the Load handler, so changing it
        /// afterwards does not reach grids that already exist.
        /// </summary>
        public bool EnableLaunchQuote
        {
            get { return _EnableLaunchQuote; }
            set { _EnableLaunchQuote = value; }
        }

        private bool _EnableCharts = false;
        public bool EnableCharts
        {
            get { return _EnableCharts; }
            set { _EnableCharts = value; }
        }

        private bool _EnableSinglePage = false;
        public bool EnableSinglePage
        {
            get { return _EnableSinglePage; }
            set { _EnableSinglePage = value; }
        }

        /// <summary>
        /// Read-only row bound to a grid page, holding the symbol and company name from one entry
        /// of the server reply.
        /// </summary>
        public class Record
        {
            private string _Symbol;
            private string _uniqueSymbol;
            private string _companyName;
            private string _exchange;

            public Record(string Symbol, string companyName)
            {
                _Symbol = Symbol;
                _companyName = companyName;
            }

            public string Symbol
            {
                get { return _Symbol; }
            }
            public string CompanyName
            {
                get { return _companyName; }
            }
        }

        #region HELPER FUNCTIONS
        /// <summary>
        /// Builds the tabs, wires the handlers and sends the first request; in design mode it only
        /// positions the button and label.
        /// </summary>
        private void BuyersSellers_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.MyXtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                gridBook GridBook = null;
                XtraTabPage page = null;
                this.MyXtraTabControl.BeginUpdate();
                // Each active product gets a page whose Name is the exchange code; FetchBuyer and
                // FetchSeller later match reply rows against this Name.
                foreach (FenbeNor.Graph.Utilities.ProductMap item in Commons.ExchangeProduct)
                {
                    if (item.Active)
                    {
                        page = new XtraTabPage();
                        page.Name = item.Exchange;
                        page.Text = item.DisplayName;
                        // The creation time stands in as the page's "last updated" text until its
                        // first successful fill; the Selected handler shows it.
                        page.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");

                        GridBook = new gridBook();
                        // Both grid pages carry the exchange code in their Tag.
                        GridBook.LeftPageView.Tag = item.Exchange;
                        GridBook.RightPageView.Tag = item.Exchange;
                        // The left page shows buyers and the right page shows sellers, which is
                        // how PopulateBuyerGrid and PopulateSellerGrid address them.
                        GridBook.SetTitles("Buyers", "Sellers");
                        GridBook.EnableLaunchQuote = _EnableLaunchQuote;
                        GridBook.EnableCharts = _EnableCharts;
                        GridBook.EnableSinglePage = _EnableSinglePage;
                        GridBook.Dock = System.Windows.Forms.DockStyle.Fill;
                        page.Controls.Add(GridBook);
                        MyXtraTabControl.TabPages.Add(page);
                    }
                }
                // With no active products no page is selected, and RequestBuyer then returns false
                // without sending anything.
                if (MyXtraTabControl.TabPages.Count > 0)
                {
                    MyXtraTabControl.SelectedTabPageIndex = 0;
                }
                this.MyXtraTabControl.EndUpdate();
                Controls.Add(this.MyXtraTabControl);
                // Handlers are attached only after the pages exist and the first one is selected,
                // so building the tabs does not start a refresh; the explicit
                // SendBuyerSellerRequest below makes the first request instead.
                this.Disposed += new System.EventHandler(this.BuyersSellers_Disposed);
                this.btnRefreshUpdate.Click += new System.EventHandler(this.btnRefreshUpdate_Click);
                this.MyXtraTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.MyXtraTabControl_Selected);
                this.MyXtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.MyXtraTabControl_SelectedPageChanged);
                this.lblUpdateTime.Text = "Last updated: ";
                SendBuyerSellerRequest();
            }
            ResizeItems();
        }

        /// <summary>
        /// Releases the shared request state when the control goes away, so the next widget is not
        /// blocked by a request this one left open.
        /// </summary>
        private void BuyersSellers_Disposed(object sender, EventArgs e)
        {
            //clear the Server Request object ...
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;

            // DisposeDelegate has to receive the current Type before the next line clears it.
            DataLayer.RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        private void BuyersSellers_Resize(object sender, EventArgs e)
        {
            ResizeItems();
        }

        /// <summary>
        /// Aligns the refresh button with the tab control's top-right corner and puts the label 200
        /// pixels to its left. For example, with Left=0 and Width=500 the 24-pixel button goes to
        /// 476 and the label to 276. Math.Abs keeps both values non-negative on a narrow control:
        /// at Width=100 the button goes to 76 and the label to |76-200| = 124.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshUpdate.Top = MyXtraTabControl.Top;
            btnRefreshUpdate.Left = Math.Abs(MyXtraTabControl.Width - btnRefreshUpdate.Width + MyXtraTabControl.Left);
            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
            lblUpdateTime.Top = btnRefreshUpdate.Top + 3;
        }

        /// <summary>
        /// Public entry point for a refresh. It starts only the buyer request, because the seller
        /// request is chained from DllResponse once the buyer reply has been handled.
        /// </summary>
        public void SendBuyerSellerRequest()
        {
            Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestBuyer()");
            RequestBuyer();
        }

        /// <summary>
        /// Guards against overlapping requests: while Commons.ServerRequest.Complete is false it
        /// tells the user which request is running and sends nothing.
        /// </summary>
        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(
                    this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            SendBuyerSellerRequest();
        }
        #endregion

        #region SETUP BUYER REQUEST FOR SERVER

        /// <summary>
        /// Marks the shared request as busy, shows the progress panel and sends the buyer query
        /// with DllResponse as the callback. It returns the send status. If the send fails, it
        /// restores the panel, the controls and the shared state at once, because no callback will
        /// arrive to do it.
        /// </summary>
        private bool RequestBuyer()
        {
            if (MyXtraTabControl.SelectedTabPage == null)
            {
                return false;
            }
            Commons.DoProgressPanel(this.MyXtraTabControl, this.MyProgressPanel, true);
            Log4FenbeNor.LogInformation("Start RequestBuyer...");
            bool Status = false;
            // These three fields must be set before the send, since the callback may clear them as
            // soon as a reply arrives.
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Buyer Seller - Buyer";
            Commons.ServerRequest.Type = "BUYER";
            RequestHandler.ClientCallback CB = new RequestHandler.ClientCallback(this.DllResponse);
            // The query asks for all exchanges at once, and the reply is filtered per tab in
            // FetchBuyer. Only actionType differs from the seller query.
            string strParam = "reqType=BUYSELL"
            + "&exchange=ALL"
            + "&product=EQUITY"
            + "&actionType=onlyBuyers"
            + "&noOfRec=10"
            + "&deviceType=AW"
            + "&sendResponseFormat=JSON";
            Status = RequestHandler.MTASRequest(strParam, "BUYER", CB);
            if (Status == true)
            {
                EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParam);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this,
                    "Error in sending request to server! Please retry with valid connection.", "Request Data",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParam);
                Commons.DoProgressPanel(this.MyXtraTabControl, this.MyProgressPanel, false); EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }
            return Status;
        }

        /// <summary>
        /// Parses the buyer reply and binds the rows for the selected tab's exchange to the left
        /// grid. It returns true only when responseCode is 0, the list is present and a tab is
        /// selected. Any other reply is passed to Commons.GetJsonErrDesc and returns false.
        /// </summary>
        private bool FetchBuyer(string strData)
        {
            bool FetchBuyerStatus = false;
            BindingList<Record> bBuyList = new BindingList<Record>();
            JavaScriptSerializer viewModel = new JavaScriptSerializer();

            try
            {
                // Adds a leading brace when the payload lacks one. An empty string makes Substring
                // throw, and that lands in the catch below and returns false.
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }
                JsonObjectsFactory.BuyersSellers.RootObject JsonRootObject = viewModel.Deserialize<JsonObjectsFactory.BuyersSellers.RootObject>(strData);
                if (JsonRootObject.responseCode == 0
                    && JsonRootObject.responseObject.buyersSellersRsp != null && MyXtraTabControl.SelectedTabPage != null)
                {
                    for (int i = 0; i < JsonRootObject.responseObject.buyersSellersRsp.Count; i++)
                    {
                        // Exchange codes are compared case-insensitively, so a row with "nse"
                        // matches a tab named "NSE". Rows for other exchanges are dropped, and an
                        // empty match still binds an empty list.
                        if (JsonRootObject.responseObject.buyersSellersRsp[i].exchange.Equals
                            (MyXtraTabControl.SelectedTabPage.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            bBuyList.Add(new Record(
                                JsonRootObject.responseObject.buyersSellersRsp[i].symbol,
                                JsonRootObject.responseObject.buyersSellersRsp[i].companyName));
                        }
                    }
                    PopulateBuyerGrid(bBuyList);
                    FetchBuyerStatus = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchBuyer");
                    FetchBuyerStatus = false;
                }

            }
            catch (Exception ex)
            {                
                Log4FenbeNor.LogError("Exception in FetchBuyer: " + ex.Message + ex.StackTrace);

                // The callback can run off the UI thread, so the message box is marshalled with
                // Invoke when needed.
                if (this.InvokeRequired)
                {
                    MethodInvoker method = delegate
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchBuyer!", "FetchBuyer",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }; this.Invoke(method);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchBuyer!", "FetchBuyer",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                FetchBuyerStatus = false;
            }
            return FetchBuyerStatus;
        }

        /// <summary>
        /// Lets PopulateBuyerGrid call itself again on the UI thread.
        /// </summary>
        delegate void DoBuyerDelegate(BindingList<Record> bBuyList);
        /// <summary>
        /// Binds the list to the selected page's left grid and stamps the page and label with the
        /// current time. Nothing happens before the control's handle exists. The page's first
        /// control is assumed to be the gridBook added in the Load handler; if it is not, the
        /// exception is only logged.
        /// </summary>
        private void PopulateBuyerGrid(BindingList<Record> bBuyList)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DoBuyerDelegate(PopulateBuyerGrid), new object[] { bBuyList });
                    }
                    else
                    {
                        (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.DataSource = bBuyList;
                        Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridNseBuyers");
                        // The stamp uses the d/M/yyyy format, without leading zeros on day and
                        // month, and is kept in Tag so the Selected handler can show it again
                        // later.
                        MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                        lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
                    }
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); return; }
        }
        #endregion

        #region SEND SELLER REQUEST TO SERVER
        
        /// <summary>
        /// Same steps as RequestBuyer, for the seller list. It is called from DllResponse after a
        /// successful buyer fetch, and its return value decides whether the shared request state is
        /// cleared there. On a failed send it does not reset Commons.ServerRequest itself;
        /// DllResponse's finally block does that when this returns false.
        /// </summary>
        private bool RequestSeller()
        {
            if (MyXtraTabControl.SelectedTabPage == null)
            {
                return false;
            }
            Commons.DoProgressPanel(this.MyXtraTabControl, this.MyProgressPanel, true);
            Log4FenbeNor.LogInformation("Start RequestSeller...");
            bool Status = false;
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Buyer Seller - Seller";
            Commons.ServerRequest.Type = "SELLER";
            RequestHandler.ClientCallback CB = new RequestHandler.ClientCallback(this.DllResponse);
            string strParam = "reqType=BUYSELL"
            + "&exchange=ALL"
            + "&product=EQUITY"
            + "&actionType=onlySellers"
            + "&noOfRec=10"
            + "&deviceType=AW"
            + "&sendResponseFormat=JSON";
            Status = RequestHandler.MTASRequest(strParam, "SELLER", CB);
            if (Status == true)
            {
                EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParam);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this,
                "Error in sending request to server! Please retry with valid connection.", "Request Data",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParam);
                Commons.DoProgressPanel(this.MyXtraTabControl, this.MyProgressPanel, false); EnableControls(true);
            }
            return Status;
        }

        /// <summary>
        /// Mirror of FetchBuyer: it applies the same brace fix-up, response checks and exchange
        /// filter, then binds the matches to the right grid through PopulateSellerGrid.
        /// </summary>
        private bool FetchSeller(string strData)
        {
            bool FetchSellerStatus = false;
            BindingList<Record> bSellList = new BindingList<Record>();
            JavaScriptSerializer viewModel = new JavaScriptSerializer();

            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }
                JsonObjectsFactory.BuyersSellers.RootObject JsonRootObject = viewModel.Deserialize<JsonObjectsFactory.BuyersSellers.RootObject>(strData);
                if (JsonRootObject.responseCode == 0
                    && JsonRootObject.responseObject.buyersSellersRsp != null && MyXtraTabControl.SelectedTabPage != null)
                {
                    for (int i = 0; i < JsonRootObject.responseObject.buyersSellersRsp.Count; i++)
                    {
                        if (JsonRootObject.responseObject.buyersSellersRsp[i].exchange.Equals
                            (MyXtraTabControl.SelectedTabPage.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            bSellList.Add(new Record(
                                 JsonRootObject.responseObject.buyersSellersRsp[i].symbol,
                                 JsonRootObject.responseObject.buyersSellersRsp[i].companyName));
                        }
                    }
                    PopulateSellerGrid(bSellList);
                    FetchSellerStatus = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchSeller");
                    FetchSellerStatus = false;
                }
            }
            catch (Exception ex)
            {                
                Log4FenbeNor.LogError("Exception in FetchSeller: " + ex.Message + ex.StackTrace);

                if (this.InvokeRequired)
                {
                    MethodInvoker method = delegate
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchSeller!", "FetchSeller",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }; this.Invoke(method);
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchSeller!", "FetchSeller",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                FetchSellerStatus = false;
            }
            return FetchSellerStatus;
        }

        delegate void DoSellerDelegate(BindingList<Record> bSellList);
        /// <summary>
        /// Right-grid counterpart of PopulateBuyerGrid, with the same handle check, UI-thread
        /// marshalling and timestamp update.
        /// </summary>
        private void PopulateSellerGrid(BindingList<Record> bSellList)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DoSellerDelegate(PopulateSellerGrid), new object[] { bSellList });
                    }
                    else
                    {
                        (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).RightPage.DataSource = bSellList;
                        Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridNseBuyers");
                        MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                        lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
                    }
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); return; }
        }

        #endregion

        /// <summary>
        /// True when the buyer/seller chain has finished or been abandoned. DllResponse clears the
        /// shared request state only when this is true, and leaves it set while a seller request is
        /// still pending.
        /// </summary>
        private bool _IsSecondRequestComplete = false;
        public bool IsSecondRequestComplete
        {
            get { return _IsSecondRequestComplete; }
            set { _IsSecondRequestComplete = value; }
        }

        /// <summary>
        /// Shows the newly selected page's stored timestamp. Tags are set when pages are created,
        /// so the empty-text branch covers only a page that lacks a Tag.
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
        /// Changing tabs refreshes through the button click, so it goes through the same
        /// in-progress guard as a manual refresh.
        /// </summary>
        private void MyXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.btnRefreshUpdate.PerformClick();
        }

        /// <summary>
        /// Callback for both requests, told apart by ReqType. Data is decoded as UTF-8 only when
        /// DataType is 0 and Valid is true; anything else goes to Commons.GetBinaryErrDesc and ends
        /// the chain. A successful BUYER reply sends the SELLER request, and a SELLER reply always
        /// ends the chain. Any other ReqType leaves IsSecondRequestComplete as it was.
        /// </summary>
        public void DllResponse(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            string strWebParams = string.Empty;
            try
            {
                if (DataType == 0 && Valid != false)
                {
                    byte[] b = (byte[])Data;
                    strWebParams = Encoding.UTF8.GetString(b);
                    if (ReqType.Equals("BUYER"))
                    {
                        if(FetchBuyer(strWebParams))
                        {
                            Log4FenbeNor.LogInformation("End FetchBuyer.");
                            IsSecondRequestComplete = false;
                            Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestSeller()");
                            // If RequestSeller fails to send, the flag becomes true and the
                            // finally block releases the shared state; if it succeeds, the state
                            // stays busy until the seller reply.
                            IsSecondRequestComplete = !RequestSeller();
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchBuyer! Not calling the RequestSeller()");
                            IsSecondRequestComplete = true;
                        }
                        
                    }
                    else if (ReqType.Equals("SELLER"))
                    {
                        if (FetchSeller(strWebParams))
                        {
                            Log4FenbeNor.LogInformation("End FetchSeller.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchSeller!");
                        }
                        IsSecondRequestComplete = true;
                    }
                }
                else { IsSecondRequestComplete = true; Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text); }
            }
            catch (Exception ex) { IsSecondRequestComplete = true; Log4FenbeNor.LogError(ex.ToString()); }
            finally
            {
                // Runs on every path, including exceptions, so a failed reply cannot leave
                // Complete stuck at false.
                if (IsSecondRequestComplete)
                {
                    //clear the Server Request object ...
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;
                }

                Log4FenbeNor.LogInformation(String.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}",
                    strWebParams, Len, ReqType, Valid, DataType));
                // The panel is hidden and the controls are re-enabled after every reply, including
                // the buyer reply that has just started the seller request.
                Commons.DoProgressPanel(this.MyXtraTabControl, this.MyProgressPanel, false);
                EnableControls(true);
            }
        }

        /// <summary>
        /// Lets EnableControls call itself again on the UI thread.
        /// </summary>
        delegate void DoEnableControls(bool blnEnable);
        /// <summary>
        /// Enables or disables the refresh button and the whole tab control together. Disabling the
        /// tab control also blocks tab changes, and so blocks the refresh triggered by
        /// SelectedPageChanged. Nothing happens until the control's handle exists.
        /// </summary>
        private void EnableControls(bool blnEnable)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DoEnableControls(EnableControls), new object[] { blnEnable });
                    }
                    else
                    {
                        this.btnRefreshUpdate.Enabled = blnEnable;
                        this.MyXtraTabControl.Enabled = blnEnable;
                    }
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); return; }
        }
        
        protected override void Dispose(bool disposing)
        {
            // Pumps pending window messages and pauses 10 ms before the components are released.
            Application.DoEvents();
            Thread.Sleep(10);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;
        private DevExpress.XtraEditors.LabelControl lblUpdateTime;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyersSellers));
            this.btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lblUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnRefreshUpdate
            // 
            this.btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            this.btnRefreshUpdate.Location = new System.Drawing.Point(19, 42);
            this.btnRefreshUpdate.Name = "btnRefreshUpdate";
            this.btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshUpdate.TabIndex = 40;
            this.btnRefreshUpdate.ToolTip = "Refresh";
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Location = new System.Drawing.Point(19, 23);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.Size = new System.Drawing.Size(67, 13);
            this.lblUpdateTime.TabIndex = 41;
            this.lblUpdateTime.Text = "Last updated:";
            // 
            // BuyersSellers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefreshUpdate);
            this.Controls.Add(this.lblUpdateTime);
            this.Name = "BuyersSellers";
            this.Load += new System.EventHandler(this.BuyersSellers_Load);
            this.Resize += new System.EventHandler(this.BuyersSellers_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

    /// <summary>
    /// Static registry of Charter objects keyed by workspace key. Each Charter tracks that
    /// workspace's chart controls, open chart forms, selected chart form name and numbered chart
    /// names.
    /// </summary>
    public class WsStreamCharting
    {
        public class Charter
        {
            /// <summary>
            /// Workspace key used as the middle part of every chart name that GetChartName produces
            /// and SetFreeIndex parses.
            /// </summary>
            private string WsKey;
            private Dictionary<string, AxStockChartX> dicSelectedChart;
            private Dictionary<string, string> dicSelectedChartFormName;    
            private Dictionary<string, object> dicOpenChart;
            /// <summary>
            /// Slot table sized by Preferences.Metrics.MaximumCharts. Slot i holds i+1 while chart
            /// number i+1 is in use and 0 while it is free.
            /// </summary>
            private int[] FreeChartIndex;

            public Charter(string WsKey)
            {
                dicSelectedChart = new Dictionary<string, AxSTOCKCHARTXLib.AxStockChartX>();
                dicSelectedChartFormName = new Dictionary<string, string>();
                dicOpenChart = new Dictionary<string, object>();
                FreeChartIndex = new int[Preferences.Metrics.MaximumCharts];
                this.WsKey = WsKey;
            }

            /// <summary>
            /// Adds or replaces the chart stored under the key, so a duplicate key overwrites the
            /// earlier chart.
            /// </summary>
            public void AddChart(string strKey, AxSTOCKCHARTXLib.AxStockChartX AxChart)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                {
                    dicSelectedChart.Remove(strKey);
                }
                dicSelectedChart.Add(strKey, AxChart);
            }

            /// <summary>
            /// Besides dropping the chart, this frees its number slot. The key must therefore be a
            /// name from GetChartName, or else slot 1 is freed after the parse fails.
            /// </summary>
            public void RemoveChart(string strKey)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                {
                    dicSelectedChart.Remove(strKey);
                }
                SetFreeIndex(strKey);
            }

            /// <summary>
            /// Only the chart map is cleared; slot reservations in FreeChartIndex are left as they
            /// are.
            /// </summary>
            public void RemoveAllChart()
            {
                dicSelectedChart.Clear();
            }

            /// <summary>
            /// Returns null for a missing key, and also for a null key, whose ArgumentNullException
            /// is caught.
            /// </summary>
            public AxStockChartX GetChart(string strKey)
            {
                try
                {
                    if (dicSelectedChart.ContainsKey(strKey))
                    {
                        return dicSelectedChart[strKey];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }

            public int GetChartCount()
            {
                return dicSelectedChart.Count;
            }

            /// <summary>
            /// Keeps a single entry under "ChartFormSelected", so each call replaces the previously
            /// selected chart form name.
            /// </summary>
            public void SetChartBearer(string strValue)
            {
                if (dicSelectedChartFormName.ContainsKey("ChartFormSelected"))
                {
                    dicSelectedChartFormName.Remove("ChartFormSelected");
                }
                dicSelectedChartFormName.Add("ChartFormSelected", strValue);
            }

            public string GetChartBearer()
            {
                try
                {
                    if (dicSelectedChartFormName.ContainsKey("ChartFormSelected"))
                    {
                        return dicSelectedChartFormName["ChartFormSelected"];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Returns the lowest free 1-based chart number and reserves it. For example, slots
            /// [1,2,0,...] give 3 and set slot 2 to 3. When every slot is taken it returns 1
            /// without reserving anything, so that number can be handed out twice.
            /// </summary>
            private int GetFreeIndex()
            {
                int j = 1;
                for (int i = 0; i < FreeChartIndex.Length; i++)
                {
                    if (FreeChartIndex[i] == 0)
                    {
                        j = i + 1;
                        UpdateFreeIndex(j);
                        return j;
                    }
                }
                return j;
            }

            private void UpdateFreeIndex(int intIndex)
            {
                FreeChartIndex[intIndex - 1] = intIndex;
            }

            /// <summary>
            /// Recovers the number by stripping "StreamChart" plus WsKey from the name. For
            /// example, with WsKey "Main", "StreamChartMain3" gives 3 and zeroes slot 2. A name
            /// that does not parse falls back to 1. A number below 1 or above MaximumCharts throws,
            /// because that index is outside the slot array.
            /// </summary>
            private void SetFreeIndex(string strName)
            {
                int j = 1;
                try
                {
                    j = int.Parse(strName.Replace("StreamChart" + WsKey, ""));
                }
                catch
                { }

                FreeChartIndex[j - 1] = 0;
            }

            /// <summary>
            /// Each call reserves a slot, so asking for a name and never adding a chart under it
            /// keeps that number taken until RemoveChart frees it.
            /// </summary>
            public string GetChartName()
            {
                return "StreamChart" + WsKey + GetFreeIndex();
            }

            /// <summary>
            /// Adds or replaces the open chart form stored under the key.
            /// </summary>
            public void AddOpenChart(string strKey, object frmObj)
            {
                if (dicOpenChart.ContainsKey(strKey))
                {
                    dicOpenChart.Remove(strKey);
                }
                dicOpenChart.Add(strKey, frmObj);
            }

            public void RemoveOpenChart(string strKey)
            {
                if (dicOpenChart.ContainsKey(strKey))
                {
                    dicOpenChart.Remove(strKey);
                }
            }

            public void RemoveAllOpenChart()
            {
                dicOpenChart.Clear();
            }

            /// <summary>
            /// Returns null for a missing key, and also for a null key, whose exception is caught.
            /// </summary>
            public object GetOpenChart(string strKey)
            {
                try
                {
                    if (dicOpenChart.ContainsKey(strKey))
                    {
                        return dicOpenChart[strKey];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Shared by every caller in the process; entries live until RemoveWS or ClearWS.
        /// </summary>
        private static Dictionary<string, Charter> dictionary = new Dictionary<string, Charter>();

        /// <summary>
        /// Idempotent: an existing key keeps its Charter and still returns true. A null key makes
        /// ContainsKey throw, so the call returns false.
        /// </summary>
        public static bool SetWS(string _key)
        {
            bool Status = false;
            try
            {
                if (!dictionary.ContainsKey(_key))
                {
                    dictionary.Add(_key, new Charter(_key));
                }
                Status = true;
            }
            catch
            { Status = false; }
            return Status;
        }

        /// <summary>
        /// Returns null when the workspace has not been registered with SetWS or when the key is
        /// null.
        /// </summary>
        public static Charter GetWS(string _key)
        {
            try
            {
                if (dictionary.ContainsKey(_key))
                {
                    return dictionary[_key];
                }
                else
                {
                    return null;
                }
            }
            catch
            { return null; }
        }

        /// <summary>
        /// Returns true only if an entry was actually removed; a missing or null key gives false.
        /// </summary>
        public static bool RemoveWS(string _key)
        {
            try
            {
                if (dictionary.ContainsKey(_key))
                {
                    dictionary.Remove(_key);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            { return false; }
        }

        public static void ClearWS()
        {
            dictionary.Clear();
        }

        public static int GetWSCount()
        {
            return dictionary.Count;
        }
    }
}
