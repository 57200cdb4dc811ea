using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenbeNor.Graph.UI
{
    public partial class PriceShockers : DevExpress.XtraEditors.XtraUserControl, Interfaces.IPersistentWidget
    {
        #region Delegates

        //Delegates For Cross Threads

        private delegate void SetShockerDelegate(BindingList<Record> ShockersBindingList);
        private delegate void EnableControls(bool blnEnable);

        #endregion

        #region Variables

        DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
        DevExpress.XtraTab.XtraTabControl MyXtraTabControl = new DevExpress.XtraTab.XtraTabControl();

        private bool _EnableLaunchQuote = true;
        public bool EnableLaunchQuote { get { return _EnableLaunchQuote; } set { _EnableLaunchQuote = value; } }
        private bool _EnableCharts = false;
        public bool EnableCharts { get { return _EnableCharts; } set { _EnableCharts = value; } }
        private bool _EnableSinglePage = false;
        public bool EnableSinglePage { get { return _EnableSinglePage; } set { _EnableSinglePage = value; } }

        #endregion

        #region Constructor

        public PriceShockers()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Events


        /// <summary>
        /// Builds one tab per active exchange at run time only; in the designer only the layout
        /// pass runs.
        /// </summary>
        private void PriceShockers_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                MyXtraTabControl.Dock = DockStyle.Fill;

                gridBook grbk = null;
                DevExpress.XtraTab.XtraTabPage xTab = null;

                MyXtraTabControl.BeginUpdate();
                foreach (Utilities.ProductMap _svr in Utilities.Commons.ExchangeProduct)
                {
                    if (_svr.Active == true)
                    {
                        xTab = new DevExpress.XtraTab.XtraTabPage();

                        xTab.Name = _svr.Exchange;
                        xTab.Text = _svr.DisplayName;

                        // Each tab's Tag holds its last-updated time as text, read back by
                        // MyXtraTabControl_Selected.
                        xTab.Tag = System.DateTime.Now.ToString("d/M/yyyy HH:mm:ss");

                        grbk = new gridBook();
                        // Both page Tags carry the exchange code, which SendPriceShockerRequest
                        // sends to the server.
                        grbk.LeftPageView.Tag = _svr.Exchange;
                        grbk.RightPageView.Tag = _svr.Exchange;
                        grbk.SetTitles(" ", " ");
                        grbk.EnableLaunchQuote = this._EnableLaunchQuote;
                        grbk.EnableCharts = this._EnableCharts;
                        grbk.EnableSinglePage = this._EnableSinglePage;
                        grbk.Dock = DockStyle.Fill;

                        xTab.Controls.Add(grbk);

                        MyXtraTabControl.TabPages.Add(xTab);
                    }
                }
                // Setting the index needs at least one page; with no active exchange no tab is
                // selected and no request goes out.
                if (MyXtraTabControl.TabPages.Count > 0)
                {
                    MyXtraTabControl.SelectedTabPageIndex = 0;
                }
                MyXtraTabControl.EndUpdate();

                Controls.Add(MyXtraTabControl);

                this.Disposed += new EventHandler(PriceShockers_Disposed);

                //Events - UI

                btnRefreshUpdate.Click +=new EventHandler(btnRefreshUpdate_Click);
                // Handlers are attached after the tabs are built, so adding the pages fires no
                // refresh.
                MyXtraTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(MyXtraTabControl_Selected);
                MyXtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(MyXtraTabControl_SelectedPageChanged);

                lblUpdateTime.Text = "Last updated: ";
                // The first load asks for the selected tab's data straight away.
                SendPriceShockerRequest();
            }

            ResizeItems();
        }

        /// <summary>
        /// Resets the shared request state and releases the handler's delegate for the request
        /// type, so no reply is sent to this disposed control.
        /// </summary>
        private void PriceShockers_Disposed(object sender, EventArgs e)
        {
            Utilities.Commons.ServerRequest.Complete = true;
            Utilities.Commons.ServerRequest.Info = null;
            FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new string[] { Utilities.Commons.ServerRequest.Type });
            Utilities.Commons.ServerRequest.Type = null;
        }

        private void PriceShockers_Resize(object sender, EventArgs e)
        {
            ResizeItems();
        }

        #endregion

        #region UI Functions

        /// <summary>
        /// Puts the refresh button at the top right of the tab control and the label 200 pixels to
        /// its left. Math.Abs keeps the positions from going negative when the control is narrower
        /// than the button.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshUpdate.Top = MyXtraTabControl.Top;
            btnRefreshUpdate.Left = Math.Abs(MyXtraTabControl.Width - btnRefreshUpdate.Width + MyXtraTabControl.Left);

            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
            lblUpdateTime.Top = btnRefreshUpdate.Top + 3;
        }

        public void SendPriceShockerRequest()
        {
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestPriceShocker()");
            if (MyXtraTabControl.SelectedTabPage != null)
            {
                // Assumes the first control on every page is a gridBook, as PriceShockers_Load
                // builds it.
                RequestPriceShocker((MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPageView.Tag.ToString());
            }
        }

        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {

            SendPriceShockerRequest();
        }

        private void MyXtraTabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            if (e.Page.Tag != null)
                lblUpdateTime.Text = "Last updated: " + e.Page.Tag.ToString();
            else
                lblUpdateTime.Text = "Last updated: ";
        }

        /// <summary>
        /// Changing tab refreshes that exchange by clicking the refresh button.
        /// </summary>
        private void MyXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.btnRefreshUpdate.PerformClick();
        }

        #endregion

        #region Communication And Data Function

        /// <summary>
        /// Server callback, possibly on a worker thread. DataType 0 with Valid set means a byte
        /// payload; anything else goes to the error description.
        /// </summary>
        public void DllResponse(object Data, Int16 Len, String ReqType, bool Valid, int DataType)
        {
            string strData = string.Empty;
            try
            {
                if (DataType == 0 && Valid != false)
                {
                    byte[] dataRec = (byte[])Data;
                    strData = System.Text.Encoding.UTF8.GetString(dataRec);

                    if (ReqType.ToLower() == "PRICESHOCKER".ToLower())
                    {
                        if (FetchPriceShocker(strData))
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchPriceShocker.");
                        }
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchPriceShocker!");
                        }
                    }
                }
                else
                {
                    Utilities.Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text, "");
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                Utilities.Commons.ServerRequest.Complete = true;
                Utilities.Commons.ServerRequest.Info = null;
                Utilities.Commons.ServerRequest.Type = null;
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("DllResponse received web-params: " + strData + ", Len=" + Len + ", ReqType=" + ReqType + ", Valid=" + Valid + ", DataType=" + DataType);
                Utilities.Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                this.DoEnableControls(true);
            }
        }

        /// <summary>
        /// Marks the shared request as pending and locks the button and tabs until DllResponse. If
        /// the send fails, it unlocks them here because no reply will come.
        /// </summary>
        private bool RequestPriceShocker(string strExchange)
        {
            Utilities.Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, true, "", "");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestPriceShocker...");
            bool blnRetValue = false;
            Utilities.Commons.ServerRequest.Complete = false;
            Utilities.Commons.ServerRequest.Info = "Price Shocker";
            Utilities.Commons.ServerRequest.Type = "PRICESHOCKER";
            FenbeNor.DataLayer.RequestHandler.ClientCallback ClientCB = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);
            // Asks for 10 equity price shockers for one exchange, answered in JSON.
            string strRequest = "reqType=SHOCK&exchange=" + strExchange + "&product=EQUITY&actionType=Price&noOfRec=10&deviceType=AW&sendResponseFormat=JSON";
            blnRetValue = FenbeNor.DataLayer.RequestHandler.MTASRequest(strRequest, "PRICESHOCKER", ClientCB, "");
            if (blnRetValue)
            {
                this.btnRefreshUpdate.Enabled = false;
                this.MyXtraTabControl.Enabled = false;
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strRequest);
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strRequest);
                Utilities.Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                this.DoEnableControls(true);
                Utilities.Commons.ServerRequest.Complete = true;
                Utilities.Commons.ServerRequest.Info = null;
                Utilities.Commons.ServerRequest.Type = null;
            }

            return blnRetValue;
        }

        /// <summary>
        /// Only records for the exchange of the currently selected tab are kept. A tab switch while
        /// the request is pending is blocked because the tab control is disabled.
        /// </summary>
        private bool FetchPriceShocker(string strData)
        {
            bool blnRetValue = false;
            BindingList<Record> ShockersBindingList = new BindingList<Record>();
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            try
            {
                // A reply without its opening brace gets one added before parsing.
                if (strData.Substring(0, 1) != "{")                
                    strData = "{" + strData;                

                Utilities.JsonObjectsFactory.Shockers.RootObject shockers = serializer.Deserialize<Utilities.JsonObjectsFactory.Shockers.RootObject>(strData);

                if (shockers.responseCode == 0 && shockers.responseObject.ShockersRsp != null && MyXtraTabControl.SelectedTabPage != null)
                {
                    // All exchange entries are scanned, but only those matching the tab name
                    // count; the match ignores case.
                    for (int i = 0; i < shockers.responseObject.ShockersRsp.Count; i++)
					{
                        for (int j = 0; j < shockers.responseObject.ShockersRsp[i].shockersRecList.Count; j++)
					    {
                            if (shockers.responseObject.ShockersRsp[i].exchange.Equals(MyXtraTabControl.SelectedTabPage.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                            {
                                ShockersBindingList.Add(new Record(shockers.responseObject.ShockersRsp[i].shockersRecList[j].symbol,
                                shockers.responseObject.ShockersRsp[i].shockersRecList[j].volPct));
                            }
					    }
					}
                    PopulateShockerGrid(ShockersBindingList);
                    blnRetValue = true;
                }
                else
                {
                    Utilities.Commons.GetJsonErrDesc(this, strData, "FetchPriceShocker-" + MyXtraTabControl.SelectedTabPage.Name.ToString(), false, "");
                    blnRetValue = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchPriceShocker-" + MyXtraTabControl.SelectedTabPage.Name.ToString() + ": " + ex.Message+ex.StackTrace);
                // The message box has to be shown on the UI thread, so from a callback thread it
                // is marshalled with Invoke.
                if (this.InvokeRequired)
                {
                    MethodInvoker del = delegate { FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchPriceShocker!", "FetchPriceShocker-" + MyXtraTabControl.SelectedTabPage.Name.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information); };
                    this.Invoke(del);
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchPriceShocker!", "FetchPriceShocker-" + MyXtraTabControl.SelectedTabPage.Name.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                blnRetValue = false;
            }

            return blnRetValue;
        }

        /// <summary>
        /// Re-enters itself on the UI thread. If the handle is not yet created or already
        /// destroyed, the data is dropped silently.
        /// </summary>
        private void PopulateShockerGrid(BindingList<Record> ShockersBindingList)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new SetShockerDelegate(this.PopulateShockerGrid), new object[] { ShockersBindingList });
                    }
                    else
                    {
                        (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.DataSource = ShockersBindingList;
                        FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridPriceShockers");
                        // Stamps the refreshed tab's time so switching back shows when it was last
                        // loaded.
                        MyXtraTabControl.SelectedTabPage.Tag = System.DateTime.Now.ToString("d/M/yyyy HH:mm:ss"); //The Tag holds the last updated time of the page
                        lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(e.ToString());
            }
        }


        /// <summary>
        /// Same thread marshalling and handle check as PopulateShockerGrid.
        /// </summary>
        private void DoEnableControls(bool blnEnable)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EnableControls(DoEnableControls), new object[] { blnEnable });
                    }
                    else
                    {
                        btnRefreshUpdate.Enabled = blnEnable;
                        MyXtraTabControl.Enabled = blnEnable;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Nested Class

        /// <summary>
        /// Read-only row bound to the grid: the symbol and its price change percentage, which the
        /// shockers reply carries in volPct. ChangePct is the value column of gridBook's pie chart.
        /// </summary>
        public class Record
        {
            private string _Symbol;
            private double _ChangePct;

            public Record(string Symbol, double ChangePct)
            {
                this._Symbol = Symbol;
                this._ChangePct = ChangePct;
            }

            public string Symbol
            {
                get { return _Symbol; }
            }

            public double ChangePct
            {
                get { return _ChangePct; }
            }

        }
        #endregion

        //IPersistentWidget
        public string WorkspaceName { get; set; }
        public void InitializeControl() { }
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public void LoadInternalLayout(string FileName) { }
        public void ResetData() { }
        public void RestoreIDefaultGridLayout() { }
        public void SaveIGridLayout() { }
        public string SaveInternalLayout(params object[] Values) { return null; }
        public string SaveInternalLayout() { return null; }
        public bool ShowGridLayoutContextMenu { get { return false; } }
        /// <summary>
        /// Fixed name under which this widget is saved in a workspace.
        /// </summary>
        public string WidgetClassName { get { return "MTAS_PRICE_SHOCKERS"; } }
        public string WidgetClassUSymbol { get { return null; } }

        private string _uiMode;
        public string UIMode { get { return _uiMode; } set { _uiMode = value; } }
        private string _syncLink;
        public string SyncLink { get { return _syncLink; } set { _syncLink = value; } }
    }
}
