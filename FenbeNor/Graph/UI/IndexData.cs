/*
 * Shows a tab for each active exchange, each holding a gridBook with that exchange's index values,
 * above a collapsible line chart for one selected index. On load it builds the tabs and asks for
 * index values for the first tab. The refresh button and every tab change ask again, and a click
 * on the left grid asks for a chart of the focused row's Index. Every request goes through
 * RequestHandler.MTASRequest with DllResponse as the callback, which routes by request type to
 * FetchIndex (JSON text) or FetchChart (an ArrayList of comma-separated rows), and the results are
 * marshalled to the UI thread. Commons.ServerRequest acts as a single request slot: a request sets
 * Complete to false, and the response, a failed send or disposal sets it back, so new requests are
 * refused while one is pending.
 */
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;

using System;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraWaitForm;


namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Implements IPersistentWidget mostly as no-ops: the layout methods do nothing, the
    /// SaveInternalLayout overloads return null, and the layout context menu is reported as off.
    /// </summary>
    public class IndexData : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        #region "Properties"
        //Implement IPersistentWidget interface
        public string WorkspaceName { set; get; }
        public void InitializeControl() { }
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public void LoadInternalLayout(string FileName) { }
        public void ResetData() { }
        public void RestoreIDefaultGridLayout() { }
        public void SaveIGridLayout() { }
        public string SaveInternalLayout(params object[] Values) { return null; }
        public string SaveInternalLayout() { return null; }
        public bool ShowGridLayoutContextMenu { get { return false; } }
        public string WidgetClassName
        {
            get
            {
                return "MTAS_INDEX_DATA";
            }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// UIMode and SyncLink are only stored and returned; no code in this class reads them.
        /// </summary>
        private string _uiMode;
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

        private string _syncLink;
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

        // *** For Json-v2 ***
        private const double _hostFactor = 10000d;
        // *** For Json-v2 ***

        private bool _EnableLaunchQuote = true;

        /// <summary>
        /// EnableLaunchQuote, EnableCharts and EnableSinglePage are copied into each gridBook once,
        /// in IndexData_Load, so they must be set before the control loads; changing them later
        /// does not reach tabs that already exist.
        /// </summary>
        public bool EnableLaunchQuote
        {
            get { return _EnableLaunchQuote; }
            set { _EnableLaunchQuote = value; }
        }

        public bool EnableCharts
        {
            get { return _EnableCharts; }
            set { _EnableCharts = value; }
        }
        private bool _EnableCharts;

        public bool EnableSinglePage
        {
            get { return _EnableSinglePage; }
            set { _EnableSinglePage = value; }
        }
        private bool _EnableSinglePage;
        #endregion

        #region "Controls"
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraCharts.ChartControl MyChart;
        private DevExpress.XtraTab.XtraTabControl MyXtraTabControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgIndexChart;
        private DevExpress.XtraLayout.LayoutControlGroup lcgIndexData;
        private DevExpress.XtraEditors.LabelControl lblUpdateTime;
        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;

        /// <summary>
        /// One progress panel serves both index and chart requests and is shown or hidden through
        /// Commons.DoProgressPanel.
        /// </summary>
        ProgressPanel MyProgressPanel = new ProgressPanel();
        /// <summary>
        /// Used by MyChart_MouseMove to show and hide the hint for the point under the mouse.
        /// </summary>
        DevExpress.Utils.ToolTipController MyToolTipController = new DevExpress.Utils.ToolTipController();
        #endregion

        #region "Class Variables"
        /// <summary>
        /// Set by the left-grid click handler and read again by BuildChart to name the series;
        /// RequestChart's parameters of the same names hide these fields inside that method.
        /// </summary>
        private string strExchange = String.Empty;
        private string strSymbol = String.Empty;

        #endregion

        public IndexData()
        {
            InitializeComponent();
        }

        #region "Designer"
        protected override void Dispose(bool disposing)
        {
            // Processes pending window messages and waits 10 ms before the designer components are
            // released.
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two collapsible groups of 400x175: the data group with the tab control at the
        /// top and the chart group below it. The refresh button and the time label are added to the
        /// control directly, not to the layout, so ResizeItems places them by hand over the data
        /// group's header.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexData));
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.MyXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MyChart = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgIndexChart = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgIndexData = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIndexChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIndexData)).BeginInit();
            this.SuspendLayout();
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.MyChart);
            this.MyLayoutControl.Controls.Add(this.MyXtraTabControl);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.Root = this.layoutControlGroup1;
            this.MyLayoutControl.Size = new System.Drawing.Size(400, 350);
            this.MyLayoutControl.TabIndex = 0;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgIndexChart,
            this.lcgIndexData});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 350);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // MyXtraTabControl
            // 
            this.MyXtraTabControl.Location = new System.Drawing.Point(5, 24);
            this.MyXtraTabControl.Name = "MyXtraTabControl";
            this.MyXtraTabControl.Size = new System.Drawing.Size(390, 146);
            this.MyXtraTabControl.TabIndex = 2;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.MyXtraTabControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(394, 150);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // MyChart
            // 
            this.MyChart.Location = new System.Drawing.Point(5, 199);
            this.MyChart.Name = "MyChart";
            this.MyChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.MyChart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.MyChart.Size = new System.Drawing.Size(390, 146);
            this.MyChart.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MyChart;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(394, 150);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lcgIndexChart
            // 
            this.lcgIndexChart.CustomizationFormText = "Index Chart";
            this.lcgIndexChart.ExpandButtonVisible = true;
            this.lcgIndexChart.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.lcgIndexChart.Location = new System.Drawing.Point(0, 175);
            this.lcgIndexChart.Name = "lcgIndexChart";
            this.lcgIndexChart.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgIndexChart.Size = new System.Drawing.Size(400, 175);
            this.lcgIndexChart.Text = "Index Chart";
            // 
            // lcgIndexData
            // 
            this.lcgIndexData.CustomizationFormText = "Index data";
            this.lcgIndexData.ExpandButtonVisible = true;
            this.lcgIndexData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgIndexData.Location = new System.Drawing.Point(0, 0);
            this.lcgIndexData.Name = "lcgIndexData";
            this.lcgIndexData.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgIndexData.Size = new System.Drawing.Size(400, 175);
            this.lcgIndexData.Text = "Index data";
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Location = new System.Drawing.Point(175, 5);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.Size = new System.Drawing.Size(67, 13);
            this.lblUpdateTime.TabIndex = 47;
            this.lblUpdateTime.Text = "Last updated:";
            // 
            // btnRefreshUpdate
            // 
            this.btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            this.btnRefreshUpdate.Location = new System.Drawing.Point(371, 3);
            this.btnRefreshUpdate.Name = "btnRefreshUpdate";
            this.btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshUpdate.TabIndex = 48;
            // 
            // IndexData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefreshUpdate);
            this.Controls.Add(this.lblUpdateTime);
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "IndexData";
            this.Size = new System.Drawing.Size(400, 350);
            this.Load += new System.EventHandler(this.IndexData_Load);
            this.Resize += new System.EventHandler(this.IndexData_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIndexChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIndexData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region "Form Events"
        private void IndexData_Load(object sender, EventArgs e)
        {
            // Tabs, handlers and the first request are set up only at run time; the designer gets
            // only the ResizeItems call below.
            if (!DesignMode)
            {
                MyXtraTabControl.Dock = DockStyle.Fill;
                gridBook MygridBook = null;
                DevExpress.XtraTab.XtraTabPage MyTabPage = null;

                MyXtraTabControl.BeginUpdate();
                // Each active ProductMap becomes one tab; inactive entries are skipped without a
                // placeholder tab.
                foreach (ProductMap Pm in Commons.ExchangeProduct)
                {
                    if (Pm.Active == true)
                    {
                        MyTabPage = new DevExpress.XtraTab.XtraTabPage();
                        // The page Name is the exchange code and the Text is its display name.
                        MyTabPage.Name = Pm.Exchange;
                        MyTabPage.Text = Pm.DisplayName;
                        // The Tag holds a day/month/year 24-hour time stamp that the Selected
                        // handler shows as the last update time; at this point it is the time the
                        // tab was created, and PopulateIndexGrid replaces it when data arrives.
                        MyTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                        
                        MygridBook = new gridBook();
                        // Both page views carry the exchange code; later code reads
                        // LeftPageView.Tag to learn which exchange the selected tab belongs to.
                        MygridBook.LeftPageView.Tag = Pm.Exchange;
                        MygridBook.RightPageView.Tag = Pm.Exchange;
                        MygridBook.SetTitles(" ", " ");
                        MygridBook.EnableLaunchQuote = _EnableLaunchQuote;
                        MygridBook.EnableCharts = _EnableCharts;
                        MygridBook.EnableSinglePage = _EnableSinglePage;

                        // Only left-page clicks are handled here, and they are what starts a chart
                        // request.
                        MygridBook.OnGvLeftPageClick += new Commons.ButtonClick(_grdIndex_OnGvLeftPageClick);
                        MygridBook.Dock = DockStyle.Fill;

                        // The gridBook must stay as Controls[0] of its page, because the load,
                        // refresh, click and populate code all cast Controls[0] to gridBook.
                        MyTabPage.Controls.Add(MygridBook);
                        MyXtraTabControl.TabPages.Add(MyTabPage);
                    }
                }

                // With no active exchanges no tab exists, nothing is selected, and the index
                // request below is skipped.
                if (MyXtraTabControl.TabPages.Count > 0)
                {
                    MyXtraTabControl.SelectedTabPageIndex = 0;
                }
                MyXtraTabControl.EndUpdate();

                // These handlers are attached only after the tabs exist and the first one is
                // selected, so building the tabs does not fire SelectedPageChanged and start
                // refresh requests.
                this.Disposed += new EventHandler(IndexData_Disposed);
                btnRefreshUpdate.Click += new EventHandler(btnRefreshUpdate_Click);
                MyXtraTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(MyXtraTabControl_Selected);
                // SelectedPageChanged clicks the refresh button, so each tab switch asks for that
                // tab's index values again, subject to the busy check in btnRefreshUpdate_Click.
                MyXtraTabControl.SelectedPageChanged += MyXtraTabControl_SelectedPageChanged;

                lblUpdateTime.Text = "Last updated: ";
                // The chart group starts collapsed; RequestChart expands it once a chart request
                // has been sent.
                this.lcgIndexChart.Expanded = false;
                
                // To fetch the Index Value of the exchange traded under this tab when 
                // UI loading
                if (MyXtraTabControl.SelectedTabPage != null)
                    RequestIndex((MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPageView.Tag.ToString());

            }
            // Also runs in design mode, so the button and label sit over the data group's header
            // there too.
            ResizeItems();

        }

        private void IndexData_Disposed(object sender, System.EventArgs e)
        {
            // Releases the shared request slot on disposal so that later requests are not refused
            // because of a request this control started.
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            // Passes the pending request type to RequestHandler.DisposeDelegate before the type is
            // cleared.
            RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        private void IndexData_Resize(object sender, System.EventArgs e)
        {
            ResizeItems();
        }

        /// <summary>
        /// Keeps the refresh button 2 px inside the right edge of the data group's header and the
        /// label 200 px to its left. Math.Abs keeps the positions non-negative on narrow widths: a
        /// width of 20 with a 24 px button gives |20-24-2| = 6 for the button, and then |6-200| =
        /// 194 for the label.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshUpdate.Top = lcgIndexData.Bounds.Top + 2;
            btnRefreshUpdate.Left = Math.Abs(lcgIndexData.Bounds.Width - btnRefreshUpdate.Width - 2);

            lblUpdateTime.Left = Math.Abs(btnRefreshUpdate.Left - 200);
            lblUpdateTime.Top = btnRefreshUpdate.Top + 3;
        }

        private void MyXtraTabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            // A page with no Tag shows the label with no time.
            if (e.Page.Tag != null)
            {
                lblUpdateTime.Text = "Last updated: " + e.Page.Tag.ToString();
            }
            else
            {
                lblUpdateTime.Text = "Last updated: ";
            }
        }

        private void MyXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Reuses the refresh click path, so the same busy check and request apply.
            btnRefreshUpdate.PerformClick();
        }

        //Index Grid click
        private void _grdIndex_OnGvLeftPageClick(object sender, EventArgs e)
        {
            // Flock the other Index Grid while processing the first one by user click
            if (Commons.ServerRequest.Complete == false)
            {
                // While another request is pending, the click only logs and shows a message; no
                // chart is requested.
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Log4FenbeNor.LogInformation("_grdIndex_OnGvLeftPageClick");

            // The exchange comes from the selected tab and the symbol from the focused row's
            // "Index" column, which is the Index property of the Record bound in
            // PopulateIndexGrid.
            strExchange = ((gridBook)MyXtraTabControl.SelectedTabPage.Controls[0]).LeftPageView.Tag.ToString();
            strSymbol = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedRowCellValue("Index").ToString();
            RequestChart(strExchange, strSymbol);
        }

        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {
            // Same busy guard as the grid click: a pending request blocks the refresh.
            if (Commons.ServerRequest.Complete == false)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestIndex()");
            if (MyXtraTabControl.SelectedTabPage != null)
                RequestIndex((MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPageView.Tag.ToString());
        }
        #endregion


        #region "Index Grid"
        // *** For Json-v2 ***
        public void DllResponse(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            //DataType=0=string, DataType=1=ArrayList
            ArrayList aryReceivedData = new ArrayList();
            // Single callback for both request types. DataType 0 carries UTF-8 bytes of JSON for
            // INDEXVALUE, and ResponseTypes.CommonResponse carries an ArrayList of rows for RATE.
            // Any other DataType, or Valid set to false, goes to Commons.GetBinaryErrDesc.
            string strRow = string.Empty;

            try
            {
                if (DataType == 0 && Valid != false)
                {
                    byte[] response = (byte[])Data;
                    strRow = Encoding.UTF8.GetString(response);

                    // Request types are compared without regard to case; a text response of any
                    // other type is decoded and then ignored.
                    if (ReqType.ToLower() == "INDEXVALUE".ToLower())
                    {
                        if (FetchIndex(strRow))
                        {
                            Log4FenbeNor.LogInformation("End FetchIndex.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchIndex!");
                        }
                    }
                }
                else if (DataType == (int)ResponseTypes.CommonResponse && Valid != false)
                {
                    aryReceivedData = (ArrayList)Data;

                    // An ArrayList response of any type other than RATE is ignored apart from the
                    // cleanup in finally.
                    if (ReqType.ToLower() == "RATE".ToLower()) //***RATE
                    {
                        if (FetchChart(aryReceivedData))
                        {
                            Log4FenbeNor.LogInformation("End FetchChartIndex.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchChartIndex!");
                        }
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text, string.Empty);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs on every path, including exceptions, so the slot is freed and the controls
                // are enabled again after any reply.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
                Log4FenbeNor.LogInformation(String.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}", 
                                        Data, Len, ReqType, Valid, DataType));
                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, string.Empty, string.Empty);
                // May run on the callback thread; EnableControls marshals itself to the UI thread.
                EnableControls(true);
            }
        }

        // *** For Json-V2 ***
        private bool RequestIndex(string strExchange)
        {
            // The progress panel is shown over the tab control before the slot is claimed.
            Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, true, "", "");
            Log4FenbeNor.LogInformation("Start RequestIndex... " + strExchange);

            bool Ret = false;

            // The slot is claimed before sending. If the send fails it is released again below;
            // otherwise the reply or disposal sets Complete back to true.
            Commons.ServerRequest.Complete = false;
            // Info is used as the caption of the busy message that other clicks show, and Type is
            // what disposal passes to RequestHandler.DisposeDelegate.
            Commons.ServerRequest.Info = "Index - Data";
            Commons.ServerRequest.Type = "INDEXVALUE";

            RequestHandler.ClientCallback ThreadCallback = new RequestHandler.ClientCallback(DllResponse);
            // The exchange code is inserted as is, e.g. an exchange X gives
            // reqType=INDEX&exchange=X&deviceType=AW&sendResponseFormat=JSON.
            string strParams = "reqType=INDEX&exchange=" + strExchange + "&deviceType=AW&sendResponseFormat=JSON";

            // The type passed here, INDEXVALUE, is the one DllResponse matches when it routes the
            // reply to FetchIndex.
            Ret = RequestHandler.MTASRequest(strParams, "INDEXVALUE", ThreadCallback, "");
            if (Ret == true)
            {
                // Controls stay disabled until DllResponse re-enables them in its finally block.
                EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
            }
            else
            {
                // A failed send undoes every step above: message, progress panel hidden, controls
                // enabled and the slot released.
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, "", "");
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            return Ret;
        }

        //*** For Json-V2
        private bool FetchIndex(string strData)
        {
            // Returns true only when the reply parsed, carried responseCode 0 and an
            // indexResponse, and a tab was selected.
            bool Ret = false;
            BindingList<Record> bIndexList = new BindingList<Record>();

            JavaScriptSerializer json_serializer = new JavaScriptSerializer();

            try
            {
                //to overcome corrupted data>not starting with "{"
                if (strData.Substring(0, 1) != "{")
                {
                    // An empty string makes Substring throw, which the catch below turns into a
                    // message and a false result.
                    strData = "{" + strData;
                }

                JsonObjectsFactory.IndexValue.RootObject rootObject = json_serializer.Deserialize<JsonObjectsFactory.IndexValue.RootObject>(strData);

                // The rows go to whichever tab is selected when the reply arrives.
                if (rootObject.responseCode == 0 && rootObject.responseObject.indexResponse != null && MyXtraTabControl.SelectedTabPage != null)
                {
                    // Each entry of indexValuesList becomes one Record with its index name,
                    // previous, current and net change values.
                    for (int i = 0; i < rootObject.responseObject.indexResponse.indexValuesList.Count; i++)
                    {
                        bIndexList.Add(new Record(rootObject.responseObject.indexResponse.indexValuesList[i].index,
                                                  rootObject.responseObject.indexResponse.indexValuesList[i].prevIndexVal,
                                                  rootObject.responseObject.indexResponse.indexValuesList[i].currIndexVal,
                                                  rootObject.responseObject.indexResponse.indexValuesList[i].netChangeVal));
                    }
                    PopulateIndexGrid(bIndexList);
                    Ret = true;
                }
                else
                {
                    // Any other response is passed to Commons.GetJsonErrDesc together with the raw
                    // text.
                    Commons.GetJsonErrDesc(this, strData, "FetchIndex", false, string.Empty);
                    Ret = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Exception in FetchIndex: " + ex.Message + ex.StackTrace);
                // FetchIndex can run on the callback thread, so the message box is shown through
                // Invoke when needed.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() => CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchIndex!", "FetchIndex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                else
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Exception in FetchIndex!", "FetchIndex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Ret = false;
            }
            return Ret;
        }
        //*** For Json-V2

        delegate void DoIndexDelegate(BindingList<Record> bIndexList);
        /// <summary>
        /// Does nothing if the control's handle has not been created. Called off the UI thread, it
        /// invokes itself on the UI thread with the same list.
        /// </summary>
        private void PopulateIndexGrid(BindingList<Record> bIndexList)
        {
            try
            {
                if (IsHandleCreated)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new DoIndexDelegate(PopulateIndexGrid), new object[] { bIndexList });
                    }
                    else
                    {
                        (MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.DataSource = bIndexList;

                        //Dealing with grid calculation...
                        DevExpress.XtraGrid.Views.Grid.GridView FooterView = (DevExpress.XtraGrid.Views.Grid.GridView)(MyXtraTabControl.SelectedTabPage.Controls[0] as gridBook).LeftPage.MainView;

                        // The column names match the property names of Record. "#,#0.00" shows
                        // group separators and two decimals, e.g. 12345.678 becomes 12,345.68.
                        FooterView.Columns["NetChangeVal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        FooterView.Columns["NetChangeVal"].DisplayFormat.FormatString = "#,#0.00";

                        FooterView.Columns["PrevIndexVal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        FooterView.Columns["PrevIndexVal"].DisplayFormat.FormatString = "#,#0.00";

                        FooterView.Columns["CurrIndexVal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        FooterView.Columns["CurrIndexVal"].DisplayFormat.FormatString = "#,#0.00";

                        Log4FenbeNor.LogInformation("Complete: PopulateGrid for gridIndex");

                        //Set the tag and Timer on TabPage
                        MyXtraTabControl.SelectedTabPage.Tag = DateTime.Now.ToString("d/M/yyyy HH:mm:ss");
                        lblUpdateTime.Text = "Last updated: " + MyXtraTabControl.SelectedTabPage.Tag.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Immutable grid row; its property names are the field names used for formatting and by
        /// the click handler's "Index" lookup.
        /// </summary>
        public class Record
        {
            private double _NetChangeVal;
            private string _Index;
            private double _PrevIndexVal;
            private double _CurrIndexVal;

            public Record(string Index, double PrevIndexVal, double CurrIndexVal, double NetChangeVal)
            {
                _Index = Index;
                _PrevIndexVal = PrevIndexVal;
                _CurrIndexVal = CurrIndexVal;
                _NetChangeVal = NetChangeVal;
            }

            public string Index
            {
                get { return _Index; }
            }

            public double PrevIndexVal
            {
                get { return _PrevIndexVal; }
            }
            public double CurrIndexVal
            {
                get { return _CurrIndexVal; }
            }
            public double NetChangeVal
            {
                get { return _NetChangeVal; }
            }
        }
        #endregion


        #region  "Index Chart"
        // *** For Json-v2 ***
        private bool RequestChart(string strExchange, string strSymbol)
        {
            // Here the progress panel is shown over the chart, not over the tab control.
            Commons.DoProgressPanel(MyChart, MyProgressPanel, true, "", "Ploting Chart ...");
            Log4FenbeNor.LogInformation("Start RequestChart... " + strExchange + "/" + strSymbol);

            bool Ret = false;
            string strParams = string.Empty;

            // The slot is claimed before the parameters are checked, so the failure branch below
            // also has to release it when nothing was sent.
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Index - Chart";
            Commons.ServerRequest.Type = "RATE"; //***

            RequestHandler.ClientCallback ThreadCallback = new RequestHandler.ClientCallback(DllResponse);
            // UrlEncode escapes symbol characters that would break the query, e.g. A&B becomes
            // A%26B.
            strSymbol = HttpUtility.UrlEncode(strSymbol);
            // An empty exchange or symbol sends nothing; Ret stays false and the failure branch
            // shows the connection message.
            if (strExchange.Trim() != string.Empty && strSymbol.Trim() != string.Empty)
            {
                // Asks for three days of index rates with lastExchTime and lastDate set to 0.
                strParams = "reqType=RATE&exchange=" + strExchange + "&product=EQUITY" +
                            "&symbol=" + strSymbol + "&rateType=index&noOfDays=3&lastExchTime=0&lastDate=0&deviceType=AW";
                Ret = RequestHandler.MTASRequest(strParams, "RATE", ThreadCallback, "");
            }

            if (Ret == true)
            {
                EnableControls(false);
                // The chart group is expanded as soon as the request is sent, before any data
                // arrives.
                lcgIndexChart.Expanded = true;
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
                Commons.DoProgressPanel(MyXtraTabControl, MyProgressPanel, false, string.Empty, string.Empty);
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            // The logged symbol is the URL-encoded form.
            Log4FenbeNor.LogInformation(string.Format("RequestChart: strExchange={0}, strSymbol={1}, strParams={2}", strExchange, strSymbol, strParams));
            return Ret;
        }

        // *** For Json-v2 ***
        private bool FetchChart(ArrayList a_Data)
        {
            // Each row is a comma-separated string: fields 0 and 1 are combined into a time by
            // Commons.GetTimestampForDateTimeString, and field 5 is the value.
            bool Ret = false;
            string[] aryStrValues;
            BindingList<RecordChart> ChartBindingList = new BindingList<RecordChart>();

            try
            {
                Log4FenbeNor.LogInformation(string.Format("{0}: BEGIN >> a_Data", MethodBase.GetCurrentMethod().Name));
                // The loop stops at Count - 1, so the last element of a_Data is never converted;
                // an empty or one-element list yields an empty chart list, which BuildChart
                // rejects.
                for (int i = 0; i < a_Data.Count - 1; i++)
                {
                    aryStrValues = a_Data[i].ToString().Split(',');
                    DateTime dateTime = Commons.GetTimestampForDateTimeString(aryStrValues[0], aryStrValues[1], false); //***

                    // double.Parse uses the current culture; one bad row throws and the whole
                    // chart is abandoned through the catch.
                    double doubleValue = double.Parse(aryStrValues[5]);
                    // Raw values are scaled down by 10000, e.g. 1234567 becomes 123.4567.
                    doubleValue = doubleValue / _hostFactor; //***

                    ChartBindingList.Add(new RecordChart(dateTime, doubleValue));

                    // Per-row logging happens only when the start-up WriteLog preference is on.
                    if (FenbeNor.Graph.Utilities.Preferences.StartUp.WriteLog == true)
                        Log4FenbeNor.LogInformation(String.Format("row[{2:0###}] dtValue={0}, dblValue={1}", dateTime, doubleValue, i));
                } //end_for

                Log4FenbeNor.LogInformation(String.Format("{0}: END of {1} records << a_Data", MethodBase.GetCurrentMethod().Name, a_Data.Count));

                PopulateChart(ChartBindingList);

                Ret = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(String.Format("{0}: {1}{2}", MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() => CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + ex.Message, "FetchChart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                else
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + ex.Message, MethodBase.GetCurrentMethod().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Ret = false;
            }
            return Ret;
        }

        delegate void SetChartDelegate(BindingList<RecordChart> ChartBindingList);

        /// <summary>
        /// Same marshalling as PopulateIndexGrid: nothing happens without a handle, and off-thread
        /// calls re-enter through Invoke.
        /// </summary>
        private void PopulateChart(BindingList<RecordChart> ChartBindingList)
        {
            try
            {
                if (IsHandleCreated)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new SetChartDelegate(PopulateChart), new object[] { ChartBindingList });
                    }
                    else
                    {
                        BuildChart(ChartBindingList);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the chart from scratch with one line series; fewer than two points leaves the
        /// previous chart untouched and only logs.
        /// </summary>
        private void BuildChart(BindingList<RecordChart> ChartBindingList)
        {
            SeriesPoint seriesPoint; //to represent the ArgNVal in Chart
            double dblMin = 0;
            double dblMax = 0;

            if (ChartBindingList.Count > 1)
            {
                try
                {
                    MyChart.Series.Clear(); //reset the deafult serie added!
                    MyChart.Titles.Clear();

                    //1. Initialise a new series with its point
                    string strSeriesName = strSymbol + " - " + strExchange;
                    // The series name comes from the fields set by the last grid click, not from
                    // the request parameters.
                    Series series = new Series(strSeriesName, ViewType.Line);

                    //2. Pull out each record set in to the series
                    for (int i = 0; i < ChartBindingList.Count; i++)
                    {
                        // Arguments are time-of-day text only; the date part is dropped.
                        seriesPoint = new SeriesPoint(ChartBindingList[i].Date.ToShortTimeString(), new double[] { ChartBindingList[i].Value });
                        series.Points.Add(seriesPoint);

                        //to get min-max
                        if (ChartBindingList[i].Value < dblMin || dblMin == 0)
                            dblMin = ChartBindingList[i].Value;
                        // dblMax starts at 0, so a series of only negative values keeps 0 and the
                        // Y range below is not set.
                        if (ChartBindingList[i].Value > dblMax)
                            dblMax = ChartBindingList[i].Value;
                    }

                    //3. Assign it to the chart
                    MyChart.Series.Add(series);
                    // The qualitative scale places points in list order by their text arguments.
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    MyChart.Series[strSeriesName].Label.Visible = false; //to hide value labels

                    //4. Format the view-type of this series
                    LineSeriesView View = (LineSeriesView)series.View;
                    View.LineMarkerOptions.Kind = MarkerKind.Triangle;
                    View.LineStyle.DashStyle = DashStyle.Solid;

                    //5. Format chart's look & feel
                    XYDiagram MyDiagram = (XYDiagram)MyChart.Diagram;
                    // Zooming and scrolling are allowed on the X axis, but scrolling works only
                    // through the scroll bars.
                    MyDiagram.EnableAxisXZooming = true;
                    MyDiagram.EnableAxisXScrolling = true;
                    MyDiagram.ScrollingOptions.UseTouchDevice = false;
                    MyDiagram.ScrollingOptions.UseKeyboard = false;
                    MyDiagram.ScrollingOptions.UseMouse = false;
                    MyDiagram.ScrollingOptions.UseScrollBars = true;

                    // The axis scale is auto scaled, we have to change this to manual scaling
                    MyDiagram.AxisX.Range.Auto = false;
                    MyDiagram.AxisY.Range.Auto = false;
                    int minIndex = 0;
                    int maxIndex = 0;
                    // If number of pannels exceed 10 show first 10 elements
                    // otherwise, show number of pannels.
                    if (series.Points.Count > 10)
                    {
                        // Shows the points from index 0 up to index 10, that is 11 points; 25
                        // points show 0–10 and 4 points show 0–3.
                        maxIndex = 10;
                    }
                    else
                    {
                        maxIndex = series.Points.Count - 1;
                    }
                    MyDiagram.AxisX.Range.SetMinMaxValues(series.Points[minIndex].Argument, series.Points[maxIndex].Argument);

                    //the MIN MAX
                    if (dblMin != 0 && dblMax != 0)
                    {
                        // The Y range is padded by 2 on each side, e.g. values from 98.5 to 103.2
                        // show from 96.5 to 105.2.
                        MyDiagram.AxisY.Range.SetMinMaxValues(dblMin - 2, dblMax + 2);
                    }

                    MyDiagram.AxisX.GridLines.Visible = true;

                    //6. Make it visible finally
                    MyChart.Legend.Visible = true;
                    MyChart.Visible = true;
                    Log4FenbeNor.LogInformation(String.Format("PopulateChart: Chart drawn for: {0}", strSeriesName));
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("BuildChart: " + ex.Message + ex.StackTrace);
                }
            }
            else
            {
                Log4FenbeNor.LogError(String.Format("PopulateChart: Chart requires atleast 2-points to draw; received={0}", ChartBindingList.Count));
            }
        }

        //to extract the the Point coordinates for Chart
        private void MyChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the mouse position; only a position over a series point shows a hint.
            ChartHitInfo hi = MyChart.CalcHitInfo(e.X, e.Y);
            SeriesPoint point = hi.SeriesPoint;
            if (point != null)
            {
                string hint = "Time: " + point.Argument.ToString();
                // "#,#.00" shows group separators and two decimals without a leading zero, e.g.
                // 1234.5 gives 1,234.50 and 0.5 gives .50.
                string values = "Value(s): " + String.Format("{0:#,#.00}", point.Values[0]);
                if (point.Values.Length > 1)
                {
                    for (int i = 1; i < point.Values.Length; i++)
                        values = values + ", " + String.Format("{0:#,#.00}", point.Values[i]);
                }
                MyToolTipController.ShowHint(hint + "\n" + values, "SeriesPoint Data");

                //set the status in UserClickPlot
                Commons.UpdateStatusbar("NULL", "NULL", "NULL", String.Format("Series {0}, {1}", hint, values));
            }
            else
            {
                MyToolTipController.HideHint();
            }
        }

        /// <summary>
        /// Immutable time/value pair built by FetchChart and read by BuildChart.
        /// </summary>
        public class RecordChart
        {
            private DateTime _Date;
            private double _Value;

            public RecordChart(DateTime Date, double Value)
            {
                _Date = Date;
                _Value = Value;
            }

            public DateTime Date
            {
                get { return _Date; }
            }

            public double Value
            {
                get { return _Value; }
            }
        }
        #endregion


        #region "Functions"
        //***
        delegate void DoEnableControls(bool blnEnable);
        /// <summary>
        /// Turns the refresh button, tabs and chart off while a request is pending and back on
        /// afterwards. Calls from other threads go through Invoke, and nothing happens when there
        /// is no handle.
        /// </summary>
        private void EnableControls(bool blnEnable)
        {
            try
            {
                if (IsHandleCreated)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new DoEnableControls(EnableControls), new object[] { blnEnable });
                    }
                    else
                    {
                        btnRefreshUpdate.Enabled = blnEnable;
                        MyXtraTabControl.Enabled = blnEnable;
                        MyChart.Enabled = blnEnable;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
