/*
 * A user control that shows two tabbed lists of top instruments, one ranked by traded volume and
 * one by traded value, for a product and exchange picked from two combo boxes. The Load handler
 * builds a gridBook per tab, fills the product list, selects defaults and fires a first query.
 * Query copies the combo text into fields and triggers Refresh, which sends a TOPN request for the
 * selected tab through RequestHandler with DllResponse as the callback. DllResponse parses the
 * JSON, binds the records to the left page (volume) or right page (value) of that tab's grid, and
 * releases the shared Commons.ServerRequest state. Only one request may be in flight, because the
 * busy flag in Commons.ServerRequest is shared and checked before each send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.Graph.UI
{
    public partial class ActiveVolumeValue : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Member Variable Declarations
        /// <summary>
        /// Shown over the tab control while a request is outstanding; Commons.DoProgressPanel turns
        /// it on in RequestVolume/RequestValue and off in DllResponse or on a failed send.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
        /// <summary>
        /// Product and exchange actually sent in the query strings; they change only when
        /// btnQuery_Click copies the combo text, so Refresh alone reuses the last queried pair.
        /// </summary>
        private string strProduct = "EQUITY";
        private string strExchange = "ALL";
        /// <summary>
        /// These three flags are copied into the gridBooks once, in the Load handler, so they must
        /// be set before Load; later changes never reach the grids.
        /// </summary>
        private bool _EnableLaunchQuote = true; 
        private bool _EnableCharts = false;
        private bool _EnableSinglePage = false;
        /// <summary>
        /// Grid for the "Volume" tab, whose left page holds the volume list; _grdValue below is the
        /// grid for the "Value" tab.
        /// </summary>
        private gridBook _grdVV;
        private gridBook _grdValue;
        private string _uiMode;
        private string _syncLink;
        #endregion

        #region Constructor 
        public ActiveVolumeValue()
        {
            InitializeComponent();  
        }

        protected override void Dispose(bool disposing)
        {
            // Processes pending window messages and then pauses 10 ms before the designer
            // components are disposed.
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        public bool EnableLaunchQuote
        {
            get
            {
                return _EnableLaunchQuote;
            }
            set
            {
                _EnableLaunchQuote = value;
            }
        }

        public bool EnableCharts
        {
            get
            {
                return _EnableCharts;
            }
            set
            {
                _EnableCharts = value;
            }
        }

        /// <summary>
        /// Only the volume grid receives this flag; the Load handler never passes it to the value
        /// grid.
        /// </summary>
        public bool EnableSinglePage
        {
            get
            {
                return _EnableSinglePage;
            }
            set
            {
                _EnableSinglePage = value;
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Work is skipped in the designer, so the tabs, grids and event wiring exist only at run
        /// time; ResizeItems still runs in both cases.
        /// </summary>
        private void ActiveVolumeValue_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                MyXtraTabControl.Dock = DockStyle.Fill;
                XtraTabPage xtraTabPage = null;
                // BeginUpdate/EndUpdate batch the two page additions so the tab control lays out
                // once.
                MyXtraTabControl.BeginUpdate();

                xtraTabPage = new XtraTabPage();
                xtraTabPage.Name = "Volume";
                xtraTabPage.Text = "Active Volume";
                // The page Tag holds the text shown after "Last updated:"; it starts as the
                // creation time and is overwritten each time the page's grid is filled.
                xtraTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                _grdVV = new gridBook();
                _grdVV.LeftPageView.Tag = "Volume";
                _grdVV.RightPageView.Tag = "Volume";

                // The volume grid titles only its left page, matching PopulateVolumeGrid, which
                // binds data to LeftPage.
                _grdVV.SetTitles("Volume", " ");
                _grdVV.EnableLaunchQuote = _EnableLaunchQuote;
                _grdVV.EnableCharts = _EnableCharts;
                _grdVV.EnableSinglePage = _EnableSinglePage;

                // ColName1/ColValue1 name the Record properties the left page uses; "TTQ" is the
                // traded quantity property of Record.
                _grdVV.ColName1 = "Symbol";
                _grdVV.ColValue1 = "TTQ";
                _grdVV.Dock = DockStyle.Fill;
                xtraTabPage.Controls.Add(_grdVV);

                MyXtraTabControl.TabPages.Add(xtraTabPage);

                // The value list (RequestValue) fills the right page of its own tab's grid.
                xtraTabPage = new XtraTabPage();
                xtraTabPage.Name = "Value";
                xtraTabPage.Text = "Active Value";
                xtraTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                _grdValue = new gridBook();
                _grdValue.LeftPageView.Tag = "Value";
                _grdValue.RightPageView.Tag = "Value";
                _grdValue.SetTitles(" ", "Value");
                _grdValue.EnableLaunchQuote = _EnableLaunchQuote;
                _grdValue.EnableCharts = _EnableCharts;
                // "TotTrdVal" is the Record property holding total traded value, the field the
                // value list is ranked on.
                _grdValue.ColValue2 = "TotTrdVal";
                _grdValue.Dock = DockStyle.Fill;
                xtraTabPage.Controls.Add(_grdValue);
                MyXtraTabControl.TabPages.Add(xtraTabPage);

                if (this.MyXtraTabControl.TabPages.Count > 0)
                {
                    MyXtraTabControl.SelectedTabPageIndex = 0;
                }
                MyXtraTabControl.EndUpdate();

                // Handlers are attached only after both pages exist, so the SelectedPageChanged
                // refresh cannot run while the grids are still null.
                this.Disposed += new EventHandler(ActiveVolumeValue_Disposed);
                btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
                btnRefreshUpdate.Click += new System.EventHandler(btnRefreshUpdate_Click);
                MyXtraTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(MyXtraTabControl_Selected);
                MyXtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(MyXtraTabControl_SelectedPageChanged);
                // TextChanged is wired before the product list is filled so that setting
                // SelectedIndex below refills cmbExchange through this handler.
                cmbProduct.TextChanged += new System.EventHandler(this.cmbProduct_TextChanged);
                lblUpdateTime.Text = "Last updated: ";

                // Only active entries count, and the product is the last space-separated word of
                // DisplayName, e.g. "A B EQUITY" gives "EQUITY"; duplicates from several exchanges
                // are added once.
                foreach (ProductMap ProductGroup in Commons.ExchangeProduct)
                {
                    if (ProductGroup.Active)
                    {
                        string[] strArray = ProductGroup.DisplayName.Split(' ');
                        string Product = strArray[strArray.Length - 1];

                        if (!this.cmbProduct.Properties.Items.Contains(Product))
                        {
                            this.cmbProduct.Properties.Items.Add(Product);
                        }
                    }
                }

                // HideTextEditor makes both combos pick-only, so their Text is always one of the
                // listed items or empty.
                cmbProduct.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                cmbExchange.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                // With no products nothing is selected and no query is sent; the Refresh button
                // would then ask the user to pick a product.
                if (this.cmbProduct.Properties.Items.Count > 0)
                {
                    this.cmbProduct.SelectedIndex = 0;
                    if (this.cmbExchange.Properties.Items.Count > 1)
                    {
                        // Index 1 is the first exchange after the "ALL" entry that the TextChanged
                        // handler always puts at index 0; with only "ALL" listed the exchange
                        // stays empty.
                        cmbExchange.SelectedIndex = 1;
                    }
                    // The first load therefore sends a request at once, for the tab selected above
                    // (index 0, the volume tab).
                    this.btnQuery.PerformClick();
                }
            }

            ResizeItems();
        }

        /// <summary>
        /// Releases the shared request state so a request left pending by this control does not
        /// block later ones, and asks RequestHandler to dispose the delegate kept under the current
        /// request type.
        /// </summary>
        private void ActiveVolumeValue_Disposed(object sender, System.EventArgs e)
        {
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;

            FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        /// <summary>
        /// Rebuilds the exchange list on every product change: "ALL" first, then each distinct
        /// exchange of any active entry, whatever product was chosen.
        /// </summary>
        private void cmbProduct_TextChanged(object sender, System.EventArgs e)
        {
            this.cmbExchange.Properties.Items.Clear();
            this.cmbExchange.Properties.Items.Add("ALL");

            foreach (ProductMap ProductGroup in Commons.ExchangeProduct)
            {
                if (ProductGroup.Active)
                {
                    // This local shadows the strExchange field, which is left unchanged here.
                    string strExchange = ProductGroup.Exchange;
                    if (!this.cmbExchange.Properties.Items.Contains(strExchange))
                    {
                        this.cmbExchange.Properties.Items.Add(strExchange);
                    }
                }
            }
        }

        private void ActiveVolumeValue_Resize(object sender, EventArgs e)
        {
            ResizeItems();
        }

        /// <summary>
        /// Pins the Refresh button to the top-right corner of the tab control and puts the label
        /// 200 px to its left. Example: tab Left 5, Width 390 and button width 24 give button Left
        /// 371 and label Left 171; Math.Abs keeps both positions non-negative when the control is
        /// narrow.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshUpdate.Top = MyXtraTabControl.Top;
            btnRefreshUpdate.Left = Math.Abs(MyXtraTabControl.Width - btnRefreshUpdate.Width + MyXtraTabControl.Left);
            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
            lblUpdateTime.Top = btnRefreshUpdate.Top + 3;
        }

        /// <summary>
        /// The exchange text is stored in the Tag of all four page views before refreshing,
        /// replacing the "Volume"/"Value" tags set in Load.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            strProduct = cmbProduct.Text;
            strExchange = cmbExchange.Text;
            _grdVV.LeftPageView.Tag = strExchange;
            _grdVV.RightPageView.Tag = strExchange;
            _grdValue.LeftPageView.Tag = strExchange;
            _grdValue.RightPageView.Tag = strExchange;
            // Refresh does the validation and the request, so Query and Refresh share one send
            // path.
            btnRefreshUpdate.PerformClick();
        }

        /// <summary>
        /// Requests data only for the selected tab, and only when both combos have text and no
        /// other request is marked in progress in Commons.ServerRequest.
        /// </summary>
        private void btnRefreshUpdate_Click(object sender, System.EventArgs e)
        {
            if ((this.cmbProduct.Text.Trim() != String.Empty) && (this.cmbExchange.Text.Trim() != String.Empty))
            {
                // Complete is false from the moment a request is sent until DllResponse's finally
                // block or a failed send resets it, so a second click in between only shows this
                // message.
                if (!Commons.ServerRequest.Complete)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (this.MyXtraTabControl.SelectedTabPage != null)
                    {
                        // Dispatch is by page Name, set to "Volume" or "Value" in Load; a page
                        // with any other name sends nothing.
                        if (MyXtraTabControl.SelectedTabPage.Name.Equals("Volume"))
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestVolume()");
                            RequestVolume();
                        }
                        else if (MyXtraTabControl.SelectedTabPage.Name.Equals("Value"))
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestValue()");
                            RequestValue();
                        }
                    }
                }
            }
            else
            {
                // Product is checked first, so when both are empty only the product prompt is
                // shown.
                if (this.cmbProduct.Text.Trim() == String.Empty)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select a Product.", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    cmbProduct.Focus();
                }
                else if (this.cmbExchange.Text.Trim() == String.Empty)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select a Exchange.", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    cmbExchange.Focus();
                }
            }
        }

        /// <summary>
        /// Fires on tab switch and shows the switched-to page's stored timestamp.
        /// </summary>
        private void MyXtraTabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            XtraTabPage SelectedPage = e.Page;

            if (SelectedPage.Tag != null)
            {
                lblUpdateTime.Text = "Last updated: " + SelectedPage.Tag.ToString();
            }
            else
            {
                lblUpdateTime.Text = "Last updated: ";
            }
        }

        /// <summary>
        /// Each tab switch sends a fresh request for the newly selected tab through the Refresh
        /// path, including its busy and input checks.
        /// </summary>
        private void MyXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            btnRefreshUpdate.PerformClick();
        }
        #endregion

        #region DLL Response Handler
        /// <summary>
        /// Callback handed to RequestHandler by RequestVolume/RequestValue. A valid DataType 0
        /// response is a UTF-8 byte array that is decoded and routed by ReqType to FetchVolume or
        /// FetchValue; anything else is reported through Commons.GetBinaryErrDesc.
        /// </summary>
        public void DllResponse(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            string strReason = string.Empty;
         
            try
            {
                // Data is cast to byte[] only on this branch; a cast or decode failure lands in
                // the catch below.
                if ((DataType == 0) && Valid != false)
                {
                    byte[] data = (byte[])Data;
                    strReason = System.Text.Encoding.UTF8.GetString(data);

                    // A ReqType other than these two is decoded and logged but produces no grid
                    // update.
                    if (ReqType.Equals("ACTIVEVOLUME"))
                    {
                        if (FetchVolume(strReason))
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchVolume.");
                        }
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchVolume!");
                        }
                    }
                    else if (ReqType.Equals("ACTIVEVALUE"))
                    {
                        if (FetchValue(strReason))
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("End FetchValue.");
                        }
                        else
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogInformation("ERROR in FetchValue!");
                        }
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text, "");
                }
            }
#pragma warning disable CA1031 // Do not catch general exception types
            catch (Exception x)
#pragma warning restore CA1031 // Do not catch general exception types
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(x.ToString());
            }
            finally
            {
                // Runs on every outcome, including exceptions, so the busy flag, progress panel
                // and disabled controls are always released once a response arrives.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                FenbeNor.Utilities.Log4FenbeNor.LogInformation(String.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}",
                                    strReason, Len, ReqType, Valid, DataType));

                Commons.DoProgressPanel(this.MyXtraTabControl, MyProgressPanel, false, "", "");
                EnableControls(true);
            }
        }

        /// <summary>
        /// Marks the shared request as busy before sending, builds a TOPN query for the top 10 by
        /// volume with the stored product and exchange, and registers DllResponse as the callback.
        /// Returns whether the send was accepted.
        /// </summary>
        private bool RequestVolume()
        {
            Commons.DoProgressPanel(this.MyXtraTabControl, MyProgressPanel, true, "", "");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestVolume...");
            bool blnReturn = false;

            // Set before MTASRequest so a click during the send is already rejected by the Refresh
            // busy check.
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Active Volume";
            Commons.ServerRequest.Type = "ACTIVEVOLUME";
            FenbeNor.DataLayer.RequestHandler.ClientCallback clientcallback = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);
            string strQueryString = "reqType=TOPN&exchange=" + strExchange + "&product=" + strProduct + "&actionType=Volume&noOfRec=10&deviceType=AW&sendResponseFormat=JSON";
            blnReturn = FenbeNor.DataLayer.RequestHandler.MTASRequest(strQueryString, "ACTIVEVOLUME", clientcallback, "");
            if (blnReturn)
            {
                // Controls stay disabled until DllResponse re-enables them, which also keeps the
                // selected tab fixed while the response is being handled.
                EnableControls(false);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strQueryString);
            }
            else
            {
                // A rejected send undoes every step taken above: progress panel, controls and
                // shared request state.
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strQueryString);

                Commons.DoProgressPanel(this.MyXtraTabControl, MyProgressPanel, false, "", "");
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }
            return blnReturn;
        }

        /// <summary>
        /// Parses the volume response into Record rows, one per entry of every group in topNMovers,
        /// and binds them to the left page. Returns false when topNMovers is absent or any step
        /// throws.
        /// </summary>
        private bool FetchVolume(string strData)
        {
            bool blnReturn = false;
            string[] strSymbols = null;
            BindingList<Record> VolumeBindingList = new BindingList<Record>();
            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
 
            try
            {
                // The payload is given a leading "{" when it lacks one, e.g.
                // "\"topNMovers\":[...]}" becomes "{\"topNMovers\":[...]}". An empty string throws
                // from Substring and is handled by the catch.
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }

                FenbeNor.Graph.Utilities.JsonObjectsFactory.TopN.RootObject RootObj = js.Deserialize<FenbeNor.Graph.Utilities.JsonObjectsFactory.TopN.RootObject>(strData);

                // The grid and pie chart used are those of the currently selected tab, which
                // matches the volume grid only because the tab control is disabled while the
                // request is pending.
                if (RootObj.topNMovers != null)
                {
                    //Populate List
                    for (int i = 0; i < RootObj.topNMovers.Count; i++)
                    {
                        // Groups are flattened in order; each row takes its exchange from the
                        // enclosing group, not from the record.
                        for(int x = 0; x < RootObj.topNMovers[i].topNMoversRecList.Count; x++ )
                        {
                            // Only the text before the first '#' is kept as the symbol, e.g.
                            // "ABC#X" gives "ABC"; a symbol with no '#' is kept whole.
                            strSymbols = RootObj.topNMovers[i].topNMoversRecList[x].symbol.Split('#');

                            VolumeBindingList.Add(new Record(strSymbols[0],
                                RootObj.topNMovers[i].topNMoversRecList[x].lastTradePrice,
                                RootObj.topNMovers[i].topNMoversRecList[x].changePct,
                                RootObj.topNMovers[i].topNMoversRecList[x].prevClosPric,
                                RootObj.topNMovers[i].topNMoversRecList[x].totalTradeValue,
                                RootObj.topNMovers[i].topNMoversRecList[x].totalTradeQty,
                                Commons.MakeDateTimeString(RootObj.topNMovers[i].topNMoversRecList[x].lastTradeTime.ToString(), "Time"),
                                RootObj.topNMovers[i].exchange));
                        }
                    }

                    //Populate Grid
                    PopulateVolumeGrid(VolumeBindingList);
                    (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).UpdateLeftPieChart();
                    blnReturn = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchVolume", false, "");
                    blnReturn = false;
                }
            }
#pragma warning disable CA1031 // Do not catch general exception types
            catch (Exception x)
#pragma warning restore CA1031 // Do not catch general exception types
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchVolume: " + x.Message + x.StackTrace);

                // DllResponse may run off the UI thread, so the error box is shown through Invoke
                // in that case.
                if (this.InvokeRequired)
                {
                    MethodInvoker method = () =>
                                            {
                                                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchVolume!", "FetchVolume", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            };
                    this.Invoke(method);
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchVolume!", "FetchVolume", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Lets PopulateVolumeGrid re-invoke itself on the UI thread.
        /// </summary>
        private delegate void SetVolumeDelegate(BindingList<Record> VolumeBindingList);
        private void PopulateVolumeGrid(BindingList<Record> VolumeBindingList)
        {
            // Invoke is synchronous, so FetchVolume's following pie-chart update runs only after
            // the grid is bound.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetVolumeDelegate(this.PopulateVolumeGrid), new object[] { VolumeBindingList });
            }
            else
            {
                (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.DataSource = VolumeBindingList;

                // Column names are the Record property names generated by binding. "#,#0.00" shows
                // 1234.5 as "1,234.50", "#,#0" shows 12345 as "12,345", and "T" is the long time
                // pattern.
                GridView VolumeGridView = ((GridView)(this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.MainView);             
                VolumeGridView.Columns["LTP"].DisplayFormat.FormatType = FormatType.Numeric;
                VolumeGridView.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";

                VolumeGridView.Columns["TTQ"].DisplayFormat.FormatType = FormatType.Numeric;
                VolumeGridView.Columns["TTQ"].DisplayFormat.FormatString = "#,#0";

                VolumeGridView.Columns["LTT"].DisplayFormat.FormatType = FormatType.DateTime;
                VolumeGridView.Columns["LTT"].DisplayFormat.FormatString = "T";

                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridVolume");

                // The new timestamp is stored in the page Tag so MyXtraTabControl_Selected can
                // show it again on later tab switches.
                this.MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                lblUpdateTime.Text = "Last updated: " + this.MyXtraTabControl.SelectedTabPage.Tag.ToString();
            }
        }

        /// <summary>
        /// Same flow as RequestVolume with actionType=Value and request type ACTIVEVALUE;
        /// DllResponse routes its reply to FetchValue.
        /// </summary>
        private bool RequestValue()
        {
            Commons.DoProgressPanel(this.MyXtraTabControl, MyProgressPanel, true, "", "");
            FenbeNor.Utilities.Log4FenbeNor.LogInformation("Start RequestValue...");

            bool blnReturn = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Active Value";
            Commons.ServerRequest.Type = "ACTIVEVALUE";
            FenbeNor.DataLayer.RequestHandler.ClientCallback clientcallback = new FenbeNor.DataLayer.RequestHandler.ClientCallback(DllResponse);
            string strQueryString = "reqType=TOPN&exchange=" + strExchange + "&product=" + strProduct + "&actionType=Value&noOfRec=10&deviceType=AW&sendResponseFormat=JSON";
            blnReturn = FenbeNor.DataLayer.RequestHandler.MTASRequest(strQueryString, "ACTIVEVALUE", clientcallback, "");
            if (blnReturn)
            {
                EnableControls(false);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strQueryString);
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strQueryString);

                Commons.DoProgressPanel(this.MyXtraTabControl, MyProgressPanel, false, "", "");
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }
            return blnReturn;
        }

        /// <summary>
        /// Same parsing as FetchVolume, but the rows go to the right page of the selected tab's
        /// grid and the right pie chart is updated.
        /// </summary>
        private bool FetchValue(string strData)
        {
            bool blnReturn = false;
            string[] strSymbols = null;
            BindingList<Record> ValueBindingList = new BindingList<Record>();
            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
 
            try
            {
                if (strData.Substring(0, 1) != "{")
                {
                    strData = "{" + strData;
                }

                FenbeNor.Graph.Utilities.JsonObjectsFactory.TopN.RootObject RootObj = js.Deserialize<FenbeNor.Graph.Utilities.JsonObjectsFactory.TopN.RootObject>(strData);

                if (RootObj.topNMovers != null)
                {
                    //Populate List
                    for (int i = 0; i < RootObj.topNMovers.Count; i++)
                    {
                        for (int x = 0; x < RootObj.topNMovers[i].topNMoversRecList.Count; x++)
                        {
                            strSymbols = RootObj.topNMovers[i].topNMoversRecList[x].symbol.Split('#');

                            ValueBindingList.Add(new Record(strSymbols[0],
                                RootObj.topNMovers[i].topNMoversRecList[x].lastTradePrice,
                                RootObj.topNMovers[i].topNMoversRecList[x].changePct,
                                RootObj.topNMovers[i].topNMoversRecList[x].prevClosPric,
                                RootObj.topNMovers[i].topNMoversRecList[x].totalTradeValue,
                                RootObj.topNMovers[i].topNMoversRecList[x].totalTradeQty,
                                Commons.MakeDateTimeString(RootObj.topNMovers[i].topNMoversRecList[x].lastTradeTime.ToString(), "Time"),
                                RootObj.topNMovers[i].exchange));
                        }
                    }

                    //Populate Grid
                    PopulateValueGrid(ValueBindingList);
                    (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).UpdateRightPieChart();
                    blnReturn = true;
                }
                else
                {
                    Commons.GetJsonErrDesc(this, strData, "FetchValue", false, "");
                    blnReturn = false;
                }
            }
#pragma warning disable CA1031 // Do not catch general exception types
            catch (Exception x)
#pragma warning restore CA1031 // Do not catch general exception types
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("Exception in FetchValue: " + x.Message + x.StackTrace);

                if (this.InvokeRequired)
                {
                    MethodInvoker method = () =>
                                            {
                                                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchValue!", "FetchValue", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            };
                    this.Invoke(method);
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchValue!", "FetchValue", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                blnReturn = false;
            }
            return blnReturn;
        }

        private delegate void SetValueDelegate(BindingList<Record> ValueBindingList);
        /// <summary>
        /// Binds to RightPage and additionally formats the TotTrdVal column with two decimals, e.g.
        /// 1234567.8 shows as "1,234,567.80".
        /// </summary>
        private void PopulateValueGrid(BindingList<Record> ValueBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetValueDelegate(this.PopulateValueGrid), new object[] { ValueBindingList });
            }
            else
            {
                (this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).RightPage.DataSource = ValueBindingList;
                GridView ValueGridView = ((GridView)(this.MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).RightPage.MainView);
                ValueGridView.Columns["TotTrdVal"].DisplayFormat.FormatType = FormatType.Numeric;
                ValueGridView.Columns["TotTrdVal"].DisplayFormat.FormatString = "#,#0.00";

                ValueGridView.Columns["LTP"].DisplayFormat.FormatType = FormatType.Numeric;
                ValueGridView.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";

                ValueGridView.Columns["TTQ"].DisplayFormat.FormatType = FormatType.Numeric;
                ValueGridView.Columns["TTQ"].DisplayFormat.FormatString = "#,#0";

                ValueGridView.Columns["LTT"].DisplayFormat.FormatType = FormatType.DateTime;
                ValueGridView.Columns["LTT"].DisplayFormat.FormatString = "T";

                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridValue");

                this.MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                lblUpdateTime.Text = "Last updated: " + this.MyXtraTabControl.SelectedTabPage.Tag.ToString();
            }
        }

        private delegate void DoEnableControls(bool blnEnable);
        /// <summary>
        /// Enables or disables the Refresh button, the tab control and the whole query group
        /// together, marshalling to the UI thread when called from the response callback.
        /// </summary>
        private void EnableControls(bool blnEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoEnableControls(this.EnableControls), new object[] { blnEnable });
            }
            else
            {
                btnRefreshUpdate.Enabled = blnEnable;
                this.MyXtraTabControl.Enabled = blnEnable;
                lcgQuery.Enabled = blnEnable;
            }
        }
        #endregion

        #region IPersistentWidget Members
        /// <summary>
        /// The IPersistentWidget members below store nothing about layout: the load, save and reset
        /// methods are empty and the save methods return null.
        /// </summary>
        public string WorkspaceName
        {
            get;
            set;
        }

        public void InitializeControl()
        {
        }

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

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed identifier returned for this widget class; the same value is returned for every
        /// instance.
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                return "MTAS_MOST_ACTIVE_VOLUME";
            }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                return null;
            }
        }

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

        public string SyncLink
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
        #endregion

        #region Class_Declarations
        /// <summary>
        /// Immutable row bound to both grids. Only Exchange, Symbol, LTP, TTQ, TotTrdVal and LTT
        /// are public properties, so change percent and previous close are stored but never become
        /// grid columns.
        /// </summary>
        public class Record
        {
            string _Symbol;
            double _LTPrice;
            double _ChangePct;
            double _PrevClosPric;
            double _TTValue;
            int    _TTQ;
            /// <summary>
            /// Last trade time is kept as the string built by Commons.MakeDateTimeString, not as a
            /// DateTime.
            /// </summary>
            string _LTTime;
            string _Exchange;

            public Record(string Symbol, double LTPrice, double ChangePct, double PrevClosPric, double TTValue, int TTQ, string LTTime, string Exchange)
            {
                _Symbol = Symbol;
                _LTPrice = LTPrice;
                _ChangePct = ChangePct;
                _PrevClosPric = PrevClosPric;
                _TTValue = TTValue;
                _TTQ = TTQ;
                _LTTime = LTTime;
                _Exchange = Exchange;
            }
   			
            public string Exchange
            {
                get
                { 
                    return _Exchange; 
                }
            }   
            
            public string Symbol
            {
                get
                {
                    return _Symbol;
                }
            }

            public double LTP
            {
                get
                {
                    return _LTPrice;
                }
            }

            public int TTQ
            {
                get
                {
                    return _TTQ;
                }
            }

            public double TotTrdVal
            {
                get
                {
                    return _TTValue;
                }
            }

            public string LTT
            {
                get
                {
                    return _LTTime;
                }

            }
        }
        #endregion
    }
}
