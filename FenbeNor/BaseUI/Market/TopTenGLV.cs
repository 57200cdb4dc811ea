/*
 * Shows market top-N statistics (gainers, losers, volume, value, trades) as one tab per enabled
 * exchange and product, each tab holding a TopNpage with grids, pie charts and index radio
 * buttons. On load the enabled products become page names of the form EXCHANGE:PRODUCT,
 * BuildTabPage creates the tabs and labels the index buttons, and a tab click, page change or
 * option change is routed to MyXtraTabPageClick. That method uses the static
 * CacheManager.SuccessDownload flag as a one-request-at-a-time gate, disables the tabs, binds the
 * selected page's controls to fields, clears the cached top lists and raises RefreshedClicked with
 * a MostActiveInfo. DataDownloadCompled then turns the refilled CacheManager lists into pie charts
 * on those bound fields and re-enables the tabs, so it relies on an earlier MyXtraTabPageClick
 * having bound them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using FenbeNor.UIFocusHelper;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraVerticalGrid;

using FenbeNor.BaseControls ;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory ;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;

using RadioButton = FenbeNor.BaseControls.Controls.RadioButton;

namespace FenbeNor.BaseUI.Market
{
    public partial class TopTenGLV : DevExpress.XtraEditors.XtraUserControl, Interfaces.IPersistentWidget
    {
        #region  ---------------Local Variables---------------

        /// <summary>
        /// Cleared at the start of BuildTabPage and set once every tab page has been added.
        /// </summary>
        bool blnBuildTabPageComplete = false;

        XtraTabControl xtcTopN = null;
        /// <summary>
        /// Raised by MyXtraTabPageClick with a MostActiveInfo and the request name "MOSTACTIVEREQ";
        /// the request object is built only when at least one handler is attached.
        /// </summary>
        public event OperationCompeled RefreshedClicked;
        /// <summary>
        /// Text of whichever gainer radio button, all or index, was checked at the last tab click;
        /// if neither is checked the previous value is kept, and MyXtraTabPageClick maps it to the
        /// APITopic.
        /// </summary>
        string strIndexName = string.Empty;
        RadioButton rbtnAll = null;
        RadioButton rbtnIndex = null;

        /// <summary>
        /// These grid and chart fields are re-pointed at the selected tab's TopNpage controls on
        /// every MyXtraTabPageClick, so DrawCharts paints into the page that made the last request;
        /// they stay null until the first request.
        /// </summary>
        TxGrid gridGainer = null;
        TxGrid gridLooser = null;
        TxGrid gridVolume = null;
        TxGrid gridValue = null;
        TxGrid gridTrade = null;
        TxXtraChart chartGainer = null;
        TxXtraChart chartLooser = null;
        TxXtraChart chartVolume = null;
        TxXtraChart chartValue = null;
        TxXtraChart chartTrade = null;

        bool blnPieChart3D = false;// To get 3d pie chart
        bool blnPieChart3DRotaion = false;
        bool _blnRequestCompleted = false;
        #endregion 

        #region  -- Dispose --
        protected override void Dispose(bool disposing)
        {
            // Child controls are released through CacheManager before the designer components and
            // the base control are disposed.
            CacheManager.CacheManager.DisposeAllChilds(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion 

        #region  ---------------Constructor---------------

        public TopTenGLV()
        {
            InitializeComponent();
            // Turns off DevExpress's process-wide detection of cross-thread data-controller
            // access; the code below checks InvokeRequired, so updates can arrive from threads
            // other than the UI thread.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            // The gate flag is static and starts true here so that the first tab click is allowed
            // to send a request.
            CacheManager.CacheManager.SuccessDownload = true;
        }
        #endregion 

        #region  ---------------Event Handler---------------

        private void TopTenGLV_Load(object sender, EventArgs e)
        {
            // Each enabled exchange and product-code pair adds one page name of the form
            // EXCHANGE:PRODUCT; the order of these checks is the tab order, and with no enabled
            // product the tab control gets no pages.
            List<string> lstXXX = new List<string>();
            if (CacheManager.CacheManager.IsProductEnabled("NSE", "5"))
                lstXXX.Add("NSE:EQUITY");
            if (CacheManager.CacheManager.IsProductEnabled("BSE", "5"))
                lstXXX.Add("BSE:EQUITY");
            if (CacheManager.CacheManager.IsProductEnabled("MCX", "5"))
                lstXXX.Add("MCX-SX:EQUITY");

            if (CacheManager.CacheManager.IsProductEnabled("NSE", "4"))
                lstXXX.Add("NSE:CURFUT");
            if (CacheManager.CacheManager.IsProductEnabled("MCX", "4"))
                lstXXX.Add("MCX-SX:CURFUT");

            if (CacheManager.CacheManager.IsProductEnabled("NSE", "13"))
                lstXXX.Add("NSE:FUTOPT");
            if (CacheManager.CacheManager.IsProductEnabled("BSE", "13"))
                lstXXX.Add("BSE:FUTOPT");
            if (CacheManager.CacheManager.IsProductEnabled("MCX", "13"))
                lstXXX.Add("MCX-SX:FUTOPT");

            // The MCD and NCD checks produce the MCX:FUTCOM and NCDEX:FUTCOM pages, while the MCX
            // checks above produce the MCX-SX pages.
            if (CacheManager.CacheManager.IsProductEnabled("MCD", "2"))
                lstXXX.Add("MCX:FUTCOM");
            if (CacheManager.CacheManager.IsProductEnabled("NCD", "2"))
                lstXXX.Add("NCDEX:FUTCOM");

            BuildTabPage(lstXXX.ToArray());
        }
        #endregion 

        #region  ---------------MyMethods BEGIN---------------

        private void BuildTabPage(string[] Pages)
        {
            blnBuildTabPageComplete = false;

            // A new tab control is created and docked into this control on each call; both its
            // Click and its SelectedPageChanged events lead to MyXtraTabPageClick.
            xtcTopN = new XtraTabControl();
            xtcTopN.Name = "ParentTabControl";
            xtcTopN.Parent = this;
            xtcTopN.Dock = DockStyle.Fill;
            xtcTopN.Click += new EventHandler(xtraTabControl_Click);
            xtcTopN.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl_SelectedPageChanged);
         
            for (int i = 0; i < Pages.Length; i++)
            {
                XtraTabPage xtpTopN = new XtraTabPage();
                xtpTopN.Name = Pages[i];
                // The page name doubles as its caption, and MyXtraTabPageClick later splits this
                // text on ':' into exchange and product.
                xtpTopN.Text = xtpTopN.Name;

                TopNpage topN = null;

                // Matching is case-insensitive substring matching against Common.Constants, and
                // the first branch that matches picks the seven flags passed to TopNpage; an NSE
                // or BSE equity name gets (true, true, true, false, false, true, true).
                if ((xtpTopN.Name.ToLower().Contains(Common.Constants.EX_NSE.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.EX_BSE.ToLower()))
                    && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                {   //NSE:EQUITY || BSE:EQUITY
                    if (xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                        topN = new TopNpage(true, true, true, false, false, true, true);
                    else
                        topN = new TopNpage(true, true, true, false, false, true, false);
                }
                else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_MCXSX.ToLower()) && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                { // MCX-SX:EQUITY
                    // MCX-SX equity names get the same flags as NSE and BSE equity names.
                    if (xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                        topN = new TopNpage(true, true, true, false, false, true, true);
                    else
                        topN = new TopNpage(true, true, true, false, false, true, false);
                }
                else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_MCXSX.ToLower()) && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_FUTOPT.ToLower())
                    || xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_CURFUT.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_OPTCUR.ToLower()))
                { // MCX-SX:FUTOPT   MCX-SX:CURFUT   MCX-SX:OPTCUR
                    // Because && binds tighter than ||, the condition above reads as (EX_MCXSX and
                    // TITLE_FUTOPT) or TITLE_CURFUT or TITLE_OPTCUR, so any name containing
                    // TITLE_CURFUT or TITLE_OPTCUR, from any exchange, lands here before the
                    // NSE/BSE test below is reached.
                    topN = new TopNpage(false, false, true, false, false, true, false);
                }
                else
                {
                    // Reached only by names that match none of the tests above; the futures and
                    // commodity branches here all use the same derivative flag set as the branch
                    // above.
                    if ((xtpTopN.Name.ToLower().Contains(Common.Constants.EX_NSE.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.EX_BSE.ToLower()))
                        && (xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_FUTOPT.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_CURFUT.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_OPTCUR.ToLower())))
                    {   //NSE:FUTOPT   BSE:FUTOPT   NSE:CURFUT   NSE:OPTCUR
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }
                    else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_MCX.ToLower()) && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_FUTCOM.ToLower()))
                    {   //MCX:FUTCOM
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }

                    else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_NCDEX.ToLower()) && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_FUTCOM.ToLower()))
                    {   //NCDEX:FUTCOM
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }


                    else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_CSESL.ToLower()))
                    {   //CSE-SL
                        // Names containing EX_CSESL get all seven flags true whichever inner
                        // branch runs; any other unmatched name falls to the final else with the
                        // first six flags true and the last false.
                        if (xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                            topN = new TopNpage(true, true, true, true, true, true, true);
                        else
                            topN = new TopNpage(true, true, true, true, true, true, true);
                    }
                    else
                        topN = new TopNpage(true, true, true, true, true, true, false);
                }

                if (topN != null)
                {
                    // Removing the handler before adding it keeps a single subscription per page
                    // even if the same handler was already attached.
                    topN.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                    topN.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                }

                topN.Parent = xtpTopN;
                topN.Dock = DockStyle.Fill;

                // Labels the index radio buttons once, at creation, from the page name.
                SetRadioButtons(topN, xtpTopN);

                xtcTopN.TabPages.Add(xtpTopN);
            }

            xtcTopN.Show();
            blnBuildTabPageComplete = true;
        }

        /// <summary>
        /// Only a non-null sender matters here, because MyXtraTabPageClick reads the page from
        /// xtcTopN's selection once the tab control exists.
        /// </summary>
        void topN_OnOptionChanged(object sender, EventArgs e)
        {
            MyXtraTabPageClick(sender, e);
        }

        void xtraTabControl_Click(object sender, System.EventArgs e)
        {
            try
            {
                // HotTrackedTabPage is the page whose header is under the mouse, or null for a
                // click elsewhere, which MyXtraTabPageClick ignores; any exception raised here,
                // such as from the cast, is discarded.
                MyXtraTabPageClick(((XtraTabControl)sender).HotTrackedTabPage, e);
            }
            catch 
            {                
            }
        }

        void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Selecting a page by keyboard or from code also sends a request for that page.
            MyXtraTabPageClick(((XtraTabControl)sender).SelectedTabPage, e);
        }

        #region ---------------- MyXtraTabPageClick----------

        private void MyXtraTabPageClick(object sender, System.EventArgs e)
        {
            Control[] _Control = null;
            Control[] _ControlPage = null;
            XtraTabPage theTabPage;
            
            MostActiveInfo mostactiveInfo;
            string[] strSearchFilter_SelectedPage;

            try
            {
                // A null sender, as from a click outside any tab header, sends nothing.
                if (sender == null)
                    return;

                // While CacheManager.SuccessDownload is false a previous request counts as
                // outstanding and the event is ignored.
                if (!CacheManager.CacheManager.SuccessDownload)
                    return;

                // Clearing the flag here blocks further requests until something sets it true
                // again.
                CacheManager.CacheManager.SuccessDownload = false;

                if (xtcTopN != null)
                {
                    // The tab control is disabled for the duration of the request; off the UI
                    // thread BeginInvoke only queues the change, so it can take effect after this
                    // method has moved on.
                    if (xtcTopN.InvokeRequired)
                        xtcTopN.BeginInvoke((MethodInvoker)delegate()
                        {
                            xtcTopN.Enabled = false;
                        });
                    else
                        xtcTopN.Enabled = false;
                }                        


                theTabPage = null;

                // Once the tab control exists the selected page is used rather than the sender, so
                // clicks and option changes both target the visible tab.
                if (xtcTopN == null)
                    theTabPage = (XtraTabPage)sender;
                else
                    theTabPage = xtcTopN.SelectedTabPage;

                _Control = null;

                // Controls.Find with searchAllChildren true searches the whole page, and each
                // lookup below takes the first match, so every name must be present once in a
                // TopNpage or the [0] index throws and the request goes to the catch below.
                _Control = theTabPage.Controls.Find("TopNpage", true);

                _ControlPage = null;

                // Binding the fields to this page's controls is what lets DataDownloadCompled draw
                // into the right charts later.
                _ControlPage = _Control[0].Controls.Find("gridGainer", true);
                gridGainer = (TxGrid)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("gridLooser", true);
                gridLooser = (TxGrid)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("gridVolume", true);
                gridVolume = (TxGrid)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("gridValue", true);
                gridValue = (TxGrid)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("gridTrade", true);
                gridTrade = (TxGrid)_ControlPage[0];


                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("chartGainer", true);
                chartGainer = (TxXtraChart)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("chartLooser", true);
                chartLooser = (TxXtraChart)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("chartVolume", true);
                chartVolume = (TxXtraChart)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("chartValue", true);
                chartValue = (TxXtraChart)_ControlPage[0];

                _ControlPage = null;

                _ControlPage = _Control[0].Controls.Find("chartTrade", true);
                chartTrade = (TxXtraChart)_ControlPage[0];


                _ControlPage = null;
                _ControlPage = _Control[0].Controls.Find("rbtnGainerAll", true);
                rbtnAll = (RadioButton)_ControlPage[0];

                _ControlPage = null;
                _ControlPage = _Control[0].Controls.Find("rbtnGainerIndex", true);
                rbtnIndex = (RadioButton)_ControlPage[0];


                // Only the gainer pair of radio buttons decides the index; if neither is checked
                // strIndexName keeps its last value.
                if ((rbtnAll != null ) && (rbtnAll.Checked))
                    strIndexName = rbtnAll.Text;
                else if ((rbtnIndex != null) && (rbtnIndex.Checked))
                    strIndexName = rbtnIndex.Text;

                _Control = null;
                _ControlPage = null;

                if (RefreshedClicked != null)
                {
                    mostactiveInfo = new MostActiveInfo();

                    // The gainer, loser, value and volume lists are emptied before the request so
                    // their old entries are not redrawn; DrawCharts skips any list that is still
                    // empty.
                    CacheManager.CacheManager.TopGainers.Clear();
                    CacheManager.CacheManager.TopLosers.Clear();
                    CacheManager.CacheManager.TopValue.Clear();
                    CacheManager.CacheManager.TopVolume.Clear();

                    // Page text such as "NSE:EQUITY" splits into ExDestination "NSE" and Product
                    // "EQUITY"; each name built in TopTenGLV_Load has exactly one colon.
                    strSearchFilter_SelectedPage = theTabPage.Text.Split(':');
                    mostactiveInfo.ExDestination = strSearchFilter_SelectedPage[0];//NSE / BSE / MCX
                    mostactiveInfo.Product = strSearchFilter_SelectedPage[1];//CASH / OPTIDX / OPTSTK etc

                    // Index text set by SetRadioButtons maps CnxNifty to "N" and Sensex to "S";
                    // anything else, such as SX40 or the all button's text, gives a single space.
                    if (strIndexName.ToLower().Contains("nifty"))
                        mostactiveInfo.APITopic = "N";
                    else if (strIndexName.ToLower().Contains("sensex"))
                        mostactiveInfo.APITopic = "S";
                    else
                        mostactiveInfo.APITopic = " ";

                    RefreshedClicked(mostactiveInfo, "MOSTACTIVEREQ");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with message and stack trace and are not rethrown.
                Log4FenbeNor.LogError("MyXtraTabPageClick: " + ex.Message + ex.StackTrace);
            }
            

        }
        #endregion

        #region ---------------DataDownloadCompled---------

        /// <summary>
        /// Called when the requested data has been downloaded: redraws the charts and re-enables the tabs.
        /// </summary>
        public void DataDownloadCompled()
        {
            try
            {
                // Nothing happens before the tab control exists; DrawCharts runs on the calling
                // thread and marshals each chart update itself, then enabling and focusing the
                // tabs is queued to the UI thread when needed.
                if (xtcTopN != null)
                {
                    DrawCharts();
                    if (xtcTopN.InvokeRequired)
                        xtcTopN.BeginInvoke((MethodInvoker)delegate()
                        {
                                xtcTopN.Enabled = true;
                                xtcTopN.Focus();
                        });
                    else
                    {
                            xtcTopN.Enabled = true;
                            xtcTopN.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void DrawCharts()
        {
            try
            {
                // One counter and one array are reused across the five lists, which is why each
                // block resets index to 0: with three gainers the first block writes slots 0 to 2,
                // and without the reset the losers would start at slot 3 and overrun their array.
                int index = 0;
                SeriesPoint[] seriesPoints = null;

                // A list with no entries is skipped, so its chart keeps whatever it showed before.
                if (FenbeNor.CacheManager.CacheManager.TopGainers.Count > 0)
                {
                    seriesPoints = new SeriesPoint[FenbeNor.CacheManager.CacheManager.TopGainers.Count];

                    // Gainers and losers are charted by net change percentage, cast to double for
                    // SeriesPoint.
                    foreach (var item in FenbeNor.CacheManager.CacheManager.TopGainers)
                        seriesPoints[index++] = new SeriesPoint(item.DisplayName, (double)item.NetChangePercentage);

                    // chartGainer is the field bound by the last MyXtraTabPageClick; if none has
                    // run it is null and UpdatePieChart returns without drawing.
                    DoPopulateChart(seriesPoints, ref chartGainer, "", PieExplodeMode.MaxValue);

                    index = 0; seriesPoints = null;
                }

                if (FenbeNor.CacheManager.CacheManager.TopLosers.Count > 0)
                {
                    seriesPoints = new SeriesPoint[FenbeNor.CacheManager.CacheManager.TopLosers.Count];

                    foreach (var item in FenbeNor.CacheManager.CacheManager.TopLosers)
                        seriesPoints[index++] = new SeriesPoint(item.DisplayName, (double)item.NetChangePercentage);

                    DoPopulateChart(seriesPoints, ref chartLooser, "", PieExplodeMode.MinValue);

                    index = 0; seriesPoints = null;
                }

                if (FenbeNor.CacheManager.CacheManager.TopVolume.Count > 0)
                {
                    seriesPoints = new SeriesPoint[FenbeNor.CacheManager.CacheManager.TopVolume.Count];

                    // Volume slices are sized by each item's LastTradeQty.
                    foreach (var item in FenbeNor.CacheManager.CacheManager.TopVolume)
                        seriesPoints[index++] = new SeriesPoint(item.DisplayName, item.LastTradeQty);

                    DoPopulateChart(seriesPoints, ref chartVolume, "", PieExplodeMode.MaxValue);

                    index = 0; seriesPoints = null;
                }

                if (FenbeNor.CacheManager.CacheManager.TopValue.Count > 0)
                {
                    seriesPoints = new SeriesPoint[FenbeNor.CacheManager.CacheManager.TopValue.Count];

                    // Value slices use TotalTradedValue, cast to double.
                    foreach (var item in FenbeNor.CacheManager.CacheManager.TopValue)
                        seriesPoints[index++] = new SeriesPoint(item.DisplayName, (double)item.TotalTradedValue);

                    DoPopulateChart(seriesPoints, ref chartValue, "", PieExplodeMode.MaxValue);

                    index = 0; seriesPoints = null;
                }

                if (FenbeNor.CacheManager.CacheManager.TopTrade.Count > 0)
                {
                    seriesPoints = new SeriesPoint[FenbeNor.CacheManager.CacheManager.TopTrade.Count];

                    // Trade slices use TotalNoofTrades.
                    foreach (var item in FenbeNor.CacheManager.CacheManager.TopTrade)
                        seriesPoints[index++] = new SeriesPoint(item.DisplayName, item.TotalNoofTrades);

                    DoPopulateChart(seriesPoints, ref chartTrade, "", PieExplodeMode.MaxValue);

                    index = 0; seriesPoints = null;
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// Mirrors DoPopulateChart's signature so that method can re-enter itself through
        /// Control.Invoke.
        /// </summary>
        private delegate void PopulateChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = PieExplodeMode.None);
        /// <summary>
        /// Updates the pie chart, invoking on the UI thread when required.
        /// </summary>
        /// <param name="seriespoints">seriespoints</param>
        /// <param name="MyChart">MyChart</param>
        /// <param name="strTitle">strTitle</param>
        /// <param name="explodeMode">explodeMode</param>
        private void DoPopulateChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = PieExplodeMode.None)
        {
            // Off the UI thread the call is re-entered synchronously on the UI thread through
            // Invoke; on the UI thread the chart is updated directly.
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateChart(DoPopulateChart), new object[] { seriespoints, MyChart, strTitle, explodeMode = PieExplodeMode.None });
            }
            else
            {
                UpdatePieChart(seriespoints, ref MyChart, strTitle, explodeMode = PieExplodeMode.None);
            }
        }

        /// <summary>
        /// Shows the points as the chart's only pie series, titled strTitle.
        /// </summary>
        private void UpdatePieChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = PieExplodeMode.None)
        {
            // Charts not yet bound by a tab click are skipped.
            if (MyChart == null)
                return;
            // The series must be of ViewType.Pie for the PieSeriesView cast below to succeed.
            Series series = new Series(strTitle, DevExpress.XtraCharts.ViewType.Pie);
            series.Points.AddRange(seriespoints);
            ((PieSeriesView)series.View).ExplodeMode = explodeMode;
            // Clearing the existing series and titles first means each refresh shows only the
            // latest points instead of stacking another series.
            MyChart.Series.Clear();
            MyChart.Series.Add(series);
            MyChart.Titles.Clear();
            ChartTitle title = new ChartTitle();
            title.Text = strTitle;
            MyChart.Titles.Add(title);
        }
        #endregion

        #region ---------------SetRadioButtons-------------
        /// <summary>
        /// This is called only when tab page is created.
        /// Based on exchange the proper index name is set on the index RadioButtons
        /// rbtnGainerIndex, rbtnLooserIndex, rbtnVolumeIndex, rbtnValueIndex
        /// </summary>
        /// <param name="topN">TopNpage:  UI</param>
        /// <param name="xtpTopN">XtraTabPage</param>
        private void SetRadioButtons(TopNpage topN , XtraTabPage xtpTopN)
        {
            Control[] _Control = null;
            // Only odd slots are filled: 1 gainer, 3 looser, 5 volume, 7 value and 9 trade index
            // buttons.
            RadioButton[] RadioButtons = new RadioButton[10];
            try
            {
                _Control = null;
                // If any of these names is missing from the TopNpage, the [0] index throws, the
                // error is logged and no labels are set.
                _Control = topN.Controls.Find("rbtnGainerIndex", true);
                RadioButtons[1] = (RadioButton)_Control[0];
                _Control = null;

                _Control = null;
                _Control = topN.Controls.Find("rbtnLooserIndex", true);
                RadioButtons[3] = (RadioButton)_Control[0];
                _Control = null;

                _Control = null;
                _Control = topN.Controls.Find("rbtnVolumeIndex", true);
                RadioButtons[5] = (RadioButton)_Control[0];
                _Control = null;

                _Control = null;
                _Control = topN.Controls.Find("rbtnValueIndex", true);
                RadioButtons[7] = (RadioButton)_Control[0];
                _Control = null;

                _Control = null;
                _Control = topN.Controls.Find("rbtnTradeIndex", true);
                RadioButtons[9] = (RadioButton)_Control[0];
                _Control = null;
                _Control = null;

                // An NSE equity or OPTCUR page labels the gainer, looser, volume and value index
                // buttons CnxNifty, which MyXtraTabPageClick turns into APITopic "N".
                if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_NSE.ToLower())
                    && (xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()) || xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_OPTCUR.ToLower())))
                {   //NSE:EQUITY || NSE:OPTCUR
                    RadioButtons[1].Text = "CnxNifty";
                    RadioButtons[3].Text = "CnxNifty";
                    RadioButtons[5].Text = "CnxNifty";
                    RadioButtons[7].Text = "CnxNifty";
                }

                else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_BSE.ToLower()) && xtpTopN.Name.ToLower().Contains(Common.Constants.TITLE_EQUITY.ToLower()))
                {   //BSE:EQUITY
                    // Sensex here becomes APITopic "S" when the request is built.
                    RadioButtons[1].Text = "Sensex";
                    RadioButtons[3].Text = "Sensex";
                    RadioButtons[5].Text = "Sensex";
                    RadioButtons[7].Text = "Sensex";
                }
                else if (xtpTopN.Name.ToLower().Contains(Common.Constants.EX_MCXSX.ToLower()))
                {   //MCX-SX:EQUITY || MCX-SX:FUTOPT || MCX-SX:CURFUT || MCX-SX:OPTCUR
                    // Every MCX-SX page gets SX40, which maps to a blank APITopic.
                    RadioButtons[1].Text = "SX40";
                    RadioButtons[3].Text = "SX40";
                    RadioButtons[5].Text = "SX40";
                    RadioButtons[7].Text = "SX40";
                }

                else
                {
                    // Every other page, such as NSE:FUTOPT or MCX:FUTCOM, gets blank, disabled
                    // index buttons.
                    RadioButtons[1].Text = string.Empty;
                    RadioButtons[3].Text = string.Empty;
                    RadioButtons[5].Text = string.Empty;
                    RadioButtons[7].Text = string.Empty;
                    RadioButtons[1].Enabled = false;
                    RadioButtons[3].Enabled = false;
                    RadioButtons[5].Enabled = false;
                    RadioButtons[7].Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("SetRadioButtons: " + ex.Message + ex.StackTrace);
            }
            finally
            {
                _Control = null;
                RadioButtons = null;
                topN = null;
                xtpTopN = null;
            }
        }
        #endregion

        #endregion  ---------------MyMethods END---------------

        #region IPersistentWidget Members

        public string WidgetClassName
        {
            // Fixed class name reported through IPersistentWidget; the layout save and restore
            // members below do nothing and return empty strings.
            get { return "MARKETSTATISTICS"; }
        }

        public string WidgetClassUSymbol
        {
            get { return ""; }
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public void ResetData() { }

        public void InitializeControl() {}

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
 
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// Plain backing fields for the interface; this class only stores and returns them.
        /// </summary>
        string _uiMode=string.Empty;
        public string UIMode 
        {
            get {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        string _syncLink = string.Empty;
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
    }
}
