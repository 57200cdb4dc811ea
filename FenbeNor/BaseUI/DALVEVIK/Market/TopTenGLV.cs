/*
 * Hosts a tabbed market-statistics widget that shows top-N lists (gainers, losers, volume, value
 * and trades) for the CSE equity and debt products enabled in CacheManager. On load, BuildTabPage
 * creates one tab per enabled product. Each tab holds either a TopNpage with all lists or, when a
 * menu name was given, a single Gainer, Loser, Volume, Value or Trade control. Tab clicks, page
 * changes and the hosted controls' refresh and option events all lead into MyXtraTabPageClick,
 * which disables the tabs, clears the cached top-N lists and raises RefreshedClicked with a
 * MostActiveInfo request built from the page caption. DataDownloadCompled, called once the data is
 * in CacheManager, draws the pie charts from those lists and enables the tabs again.
 * CacheManager.SuccessDownload is the shared gate: a request goes out only while it is true, and
 * sending one sets it false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FenbeNor.BaseUI;
using FenbeNor.BaseControls;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Docking;

using Dapfor.Net.Ui;

using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using DevExpress.XtraCharts;

using RadioButton = FenbeNor.BaseControls.Controls.RadioButton;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class TopTenGLV : XtraUserControl, IPersistentWidget
    {
        #region Class Members
        //contains a tab page container
        private XtraTabControl xtcTmp;

        //a dynamic page of which an instatiated object
        private TopNpage lTopNpage;

        /// <summary>
        /// Index name taken from the checked Gainer radio button in MyXtraTabPageClick and mapped
        /// there to the request's APITopic. It keeps its previous value when neither button is
        /// checked, and stays empty in single-list mode where the buttons are never read.
        /// </summary>
        string strIndexName = String.Empty;

        //contains a tapage objects
        private readonly string[] a_strPages = new string[] { "CSE:EQUITY", "CSE:DEBT" };

        //Grid containers
        private TxGrid gridGainer;
        /// <summary>
        /// Filled by name lookup inside the selected page's TopNpage each time MyXtraTabPageClick
        /// runs in multi-list mode. They therefore point at the controls of the page last clicked,
        /// and in single-list mode they are never set.
        /// </summary>
        private TxGrid gridLooser;
        private TxGrid gridVolume;
        private TxGrid gridValue;
        private TxGrid gridTrade;

        //Chartcontrols containers
        private TxXtraChart chartGainer;
        /// <summary>
        /// DrawCharts draws into these fields, so the charts of the page whose controls were last
        /// looked up are the ones updated.
        /// </summary>
        private TxXtraChart chartLooser;
        private TxXtraChart chartVolume;
        private TxXtraChart chartValue;
        private TxXtraChart chartTrade;

        /// <summary>
        /// Both refer to the Gainer section's buttons (rbtnGainerAll and rbtnGainerIndex). Their
        /// Text decides the index name sent with every request, whichever list the user is looking
        /// at.
        /// </summary>
        private RadioButton rbtnAll;
        private RadioButton rbtnIndex;

        /// <summary>
        /// Set false at the start of BuildTabPage and true once the tab control has been published.
        /// </summary>
        bool blnBuildTabPageComplete = false;
        bool blnPieChart3D;
        bool blnPieChart3DRotaion;

        /// <summary>
        /// Handed to each single-list control created in BuildTabPage; TopNpage pages do not
        /// receive it.
        /// </summary>
        string _wsName;

        /// <summary>
        /// Event raised to request the <b>top N market data</b>
        /// </summary>
        public event OperationCompeled RefreshedClicked;
        #endregion

        #region Properties

        /// <summary>
        /// Workspace name like MDIaC1 or other
        /// </summary>
        public string WorkspaceName
        {
            get { return _wsName; }
            set { _wsName = value; }
        }

        /// <summary>
        /// Empty selects multi-list mode, where each tab holds a TopNpage. MNU_GAINER, MNU_LOSER,
        /// MNU_VOLUME, MNU_VALUE or MNU_TRADE selects one list control per tab and the matching
        /// data-requested flag in MyXtraTabPageClick. Any other non-empty value leaves the tabs
        /// empty and sets no flag.
        /// </summary>
        string strMenuName = string.Empty;
        #endregion

        #region Method members
        /// <summary>
        /// To initialize the class
        /// </summary>
        public TopTenGLV()
        {
            //To initialize the control or WinForm
            InitializeComponent();
            // A static DevExpress switch that turns off cross-thread access detection for data
            // controllers process-wide. Only this constructor sets it; the other one leaves it as
            // it is.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            // Opens the request gate so that the first tab selection can send a request.
            CacheManager.SuccessDownload = true;
        }

        /// <summary>
        /// Creates the widget in the mode chosen by MenuName and keeps the workspace name for the
        /// single-list controls. IsSingleMenuItem is accepted but not stored.
        /// </summary>
        public TopTenGLV(bool IsSingleMenuItem = true, string MenuName = "", string WorkspaceName = "")
        {            
            //To initialize the control or WinForm
            InitializeComponent();
            // Opens the request gate, as the parameterless constructor does.
            CacheManager.SuccessDownload = true;
            this.strMenuName = MenuName;
            this._wsName = WorkspaceName;
        }

        #region Column Events

        #region Trade

        /// <summary>
        /// Every column and appearance handler of the five grids only marks the workspace as
        /// changed in CacheManager. They are attached in MyXtraTabPageClick each time a page's
        /// grids are looked up.
        /// </summary>
        void gridTrade_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridTrade_AppearanceChanged(object sender, EventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }
        #endregion

        #region Value

        /// <summary>
        /// Same workspace-changed marking as the Trade handlers, for the Value grid.
        /// </summary>
        void gridValue_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridValue_AppearanceChanged(object sender, EventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }
        #endregion

        #region Volume

        /// <summary>
        /// Same workspace-changed marking, for the Volume grid.
        /// </summary>
        void gridVolume_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridVolume_AppearanceChanged(object sender, EventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }
        #endregion

        #region Loser

        /// <summary>
        /// Same workspace-changed marking, for the Loser grid.
        /// </summary>
        void gridLooser_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridLooser_AppearanceChanged(object sender, EventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }
        #endregion

        #region Gainer

        /// <summary>
        /// Same workspace-changed marking, for the Gainer grid.
        /// </summary>
        void gridGainer_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }

        void gridGainer_AppearanceChanged(object sender, EventArgs e)
        {
            //To set the Workspaces
            CacheManager.IsWorkSpaceChanged = true;
        }
        #endregion

        #endregion

        #region Private Members
        /// <summary>
        /// Builds the tab pages for the enabled products.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopTenGLV_Load(object sender, EventArgs e)
        {
            // The order of adding sets the tab order, with EQUITY before DEBT. Each tab is added
            // only when its product is enabled for DALVEVIK, and with neither enabled no tabs are
            // built.
            List<string> ProdList = new List<string>();

            if (CacheManager.IsProductEnabled("DALVEVIK", "5"))
                ProdList.Add("CSE:EQUITY");

            if (CacheManager.IsProductEnabled("DALVEVIK", "9"))
                ProdList.Add("CSE:DEBT");


            // With both products enabled the array is {"CSE:EQUITY", "CSE:DEBT"}. With neither
            // enabled it is empty, and BuildTabPage still adds a tab control that has no pages.
            // Every Load builds a new tab control.
            BuildTabPage(ProdList.ToArray());

        }

        /// <summary>
        /// A method to build the tabpages.
        /// </summary>
        /// <param name="a_strPages"></param>
        private void BuildTabPage(string[] a_strPages )
        {
            // Builds a new tab control docked over the widget and adds one page per entry, named
            // and captioned with the entry. It fills each page with content for the current mode,
            // and only then publishes the control to the xtcTmp field.
            blnBuildTabPageComplete = false;

            // This local shadows the field. The field keeps its old value (null on first load)
            // until the end of this method, and while it is null MyXtraTabPageClick uses the event
            // sender as the page.
            XtraTabControl xtcTmp = new XtraTabControl();
            xtcTmp.Name = "ParentTabControl";
            xtcTmp.Parent = this;
            xtcTmp.Dock = DockStyle.Fill;

            // Header clicks and selection changes both route into MyXtraTabPageClick, so either
            // one can send a request; the SuccessDownload gate there keeps a second one from going
            // out at once.
            xtcTmp.Click += new EventHandler(xtraTabControl_Click);
            xtcTmp.SelectedPageChanged += new TabPageChangedEventHandler(xtraTabControl_SelectedPageChanged);

            //Adding a list of tab pages
            for (int intCnt = 0; intCnt < a_strPages.Length; intCnt++)
            {
                XtraTabPage xtpTopN = new XtraTabPage();
                // The name doubles as the caption. MyXtraTabPageClick later splits the caption on
                // ':' into exchange and product, so entries must keep the EXCHANGE:PRODUCT form.
                xtpTopN.Name = a_strPages[intCnt];
                xtpTopN.Text = xtpTopN.Name;
                // Multi-list mode picks the TopNpage layout by matching exchange and product
                // substrings in the lower-cased page name, and the first matching branch wins.
                if (string.IsNullOrEmpty(strMenuName))
                {
                    TopNpage topN = null;
                    /* Find out which exchange and product is contained 
                     * and accordingly create new instance of TopNpage with 
                     * required parameters */

                    //NSE, BSE
                    if ((xtpTopN.Name.ToLower().Contains("NSE".ToLower()) ||
                        xtpTopN.Name.ToLower().Contains("BSE".ToLower())) &&
                        xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()))
                    {
                        //Gainer, Loser, Volume and Value
                        if (xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()))
                            topN = new TopNpage(true, true, true, false, false, true, true);
                        else //Trade is not applicable for Debt
                            topN = new TopNpage(true, true, true, false, false, true, false);
                    }

                    //MCX-SX
                    else if (xtpTopN.Name.ToLower().Contains("MCX-SX".ToLower()) &&
                        (xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()) ||
                        xtpTopN.Name.ToLower().Contains("FUTOPT".ToLower())))
                    {
                        //Gainer, Loser, Volume and Value
                        if (xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()))
                            topN = new TopNpage(true, true, true, false, false, true, true);
                        else //Trade is not applicable for Debt
                            topN = new TopNpage(true, true, true, false, false, true, false);
                    }

                    else if (xtpTopN.Name.ToLower().Contains("MCX-SX".ToLower()) &&
                        (xtpTopN.Name.ToLower().Contains("CURFUT".ToLower()) ||
                        xtpTopN.Name.ToLower().Contains("OPTCUR".ToLower())))
                    {
                        //Value, Turnover
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }

                    //NSE-FUT, NSE-CURFUT
                    else if (xtpTopN.Name.ToLower().Contains("NSE".ToLower()) &&
                        (xtpTopN.Name.ToLower().Contains("FUTOPT".ToLower()) ||
                        xtpTopN.Name.ToLower().Contains("CURFUT".ToLower()) ||
                        xtpTopN.Name.ToLower().Contains("OPTCUR".ToLower())))
                    {
                        //Value, Turnover
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }

                    else if (xtpTopN.Name.ToLower().Contains("MCX".ToLower()) &&
                        xtpTopN.Name.ToLower().Contains("FUTCOM".ToLower()))
                    {
                        //Value, Turnover
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }
                    else if (xtpTopN.Name.ToLower().Contains("NCDEX".ToLower()) &&
                        xtpTopN.Name.ToLower().Contains("FUTCOM".ToLower()))
                    {
                        //Value, Turnover
                        topN = new TopNpage(false, false, true, false, false, true, false);
                    }
                    else if (xtpTopN.Name.ToLower().Contains("CSE".ToLower()))
                    {
                        // Example: "CSE:EQUITY" lower-cases to "cse:equity", which matches none of
                        // the NSE, BSE, MCX-SX, MCX or NCDEX tests above, so it lands here with
                        // all seven flags true. "CSE:DEBT" follows the same path.
                        topN = new TopNpage(true, true, true, true, true, true, true);
                    }
                    else
                    {
                        // A name that matches no exchange above gets every flag set except the
                        // last.
                        topN = new TopNpage(true, true, true, true, true, true, false);
                    }

                    //Subscribe the TopN page handler call-backs
                    if (topN != null)
                    {
                        //Load topn method when user changes button selection
                        topN.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                        // Removing before adding keeps a single subscription per handler. Both
                        // events end in MyXtraTabPageClick, which sends a fresh request for the
                        // selected page.
                        topN.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                        //Load topn method when user clicks refresh card
                        topN.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                        topN.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);                        
                    }

                    // Placing the TopNpage inside the tab page is what lets MyXtraTabPageClick
                    // find it later by searching that page's controls for the name TopNpage.
                    topN.Parent = xtpTopN;
                    topN.Dock = DockStyle.Fill;

                    //Setting of RadioButtons
                    SetRadioButtons(topN, xtpTopN);

                    // Overwritten for each page, so after the loop it holds the last page's
                    // TopNpage, which is the one ResetData resets; with both products enabled that
                    // is the DEBT page.
                    lTopNpage = topN;
                }
                else
                {
                    // Single-list mode gives every tab a new control of the kind named by the
                    // menu. Each control is wired to the same two handlers, docked in the page and
                    // given the workspace name. A name outside these five cases leaves the tab
                    // empty.
                    switch (strMenuName)
                    {
                        case "MNU_GAINER":
                            Gainer g = new Gainer();
                            if (g != null)
                            {
                                g.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                                g.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);
                                //Load topn method when user changes button selection
                                g.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                                g.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                                g.Parent = xtpTopN;
                                g.Dock = DockStyle.Fill;
                                // The single-list control is placed directly in the page, so
                                // MyXtraTabPageClick's lookup of the grids and radio buttons is
                                // skipped in this mode.
                                g.WorkspaceName = _wsName;
                            }
                            break;
                        case "MNU_LOSER":
                            Loser l = new Loser();
                            if (l != null)
                            {
                                l.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                                l.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);
                                //Load topn method when user changes button selection
                                l.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                                l.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                                l.Parent = xtpTopN;
                                l.Dock = DockStyle.Fill;
                                l.WorkspaceName = _wsName;
                            }
                            break;
                        case "MNU_VOLUME":
                            Volume v = new Volume();
                            if (v != null)
                            {
                                v.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                                v.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);
                                //Load topn method when user changes button selection
                                v.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                                v.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                                v.Parent = xtpTopN;
                                v.Dock = DockStyle.Fill;
                                v.WorkspaceName = _wsName;
                            }
                            break;
                        case "MNU_VALUE":
                            Value val = new Value();
                            if (val != null)
                            {
                                val.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                                val.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);

                                //Load topn method when user changes button selection
                                val.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                                val.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                                val.Parent = xtpTopN;
                                val.Dock = DockStyle.Fill;
                                val.WorkspaceName = _wsName;
                            }
                            break;
                        case "MNU_TRADE":
                            Trade t = new Trade();
                            if (t != null)
                            {
                                t.OnRefreshClicked -= new ButtonClick(topN_OnRefreshClicked);
                                t.OnRefreshClicked += new ButtonClick(topN_OnRefreshClicked);
                                //Load topn method when user changes button selection
                                t.OnOptionChanged -= new ButtonClick(topN_OnOptionChanged);
                                t.OnOptionChanged += new ButtonClick(topN_OnOptionChanged);
                                t.Parent = xtpTopN;
                                t.Dock = DockStyle.Fill;
                                t.WorkspaceName = _wsName;
                            }
                            break;
                    }
                }

                //Adding tabpage to the xtraTabControl
                xtcTmp.TabPages.Add(xtpTopN);
            }
            //Hide tabs if only one tabpage present
            if (xtcTmp.TabPages.Count == 1)
                xtcTmp.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // The tab header was hidden just above when exactly one page exists, as happens with
            // only one product enabled.
            xtcTmp.Show();

            // Publishing the control here makes MyXtraTabPageClick use its SelectedTabPage instead
            // of the sender, and lets DataDownloadCompled enable it again.
            this.xtcTmp = xtcTmp;

            blnBuildTabPageComplete = true;
        }

        /// <summary>
        /// Sends a most-active request for CSE equity directly, without reading any page or radio
        /// button. It clears only the cached trade list and uses a blank topic. It follows the same
        /// SuccessDownload gate as MyXtraTabPageClick but does not disable the tabs.
        /// </summary>
        void TopTen_OnRefreshClickedEquity(object sender, EventArgs e)
        {
            try
            {
                if (sender == null || CacheManager.SuccessDownload == false) return;

                // Closing the gate before building the request keeps further refreshes from going
                // out until SuccessDownload is set true again.
                CacheManager.SuccessDownload = false;
                FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo oMostActive = new FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo();

                // Only TopTrade is emptied here; the gainer, loser, value and volume lists keep
                // their previous entries.
                FenbeNor.CacheManager.CacheManager.TopTrade.Clear();

                oMostActive.ExDestination = "CSE";
                oMostActive.Product = "EQUITY";

                // A single space is the same topic MyXtraTabPageClick sends when no Nifty or
                // Sensex index is chosen.
                oMostActive.APITopic = " ";

                // Any exception thrown while raising RefreshedClicked is swallowed by the empty
                // catch below.
                RefreshedClicked((BaseObject)oMostActive, "MOSTACTIVEREQ");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same request as the equity handler, with the product set to DEBT.
        /// </summary>
        void TopTen_OnRefreshClickedDebt(object sender, EventArgs e)
        {
            try
            {
                if (sender == null || CacheManager.SuccessDownload == false) return;
                CacheManager.SuccessDownload = false;

                FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo oMostActive = new FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo();


                FenbeNor.CacheManager.CacheManager.TopTrade.Clear();

                oMostActive.ExDestination = "CSE";
                oMostActive.Product = "DEBT";

                oMostActive.APITopic = " ";

                RefreshedClicked((BaseObject)oMostActive, "MOSTACTIVEREQ");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Option changes and refresh clicks from the hosted page controls both lead to a new
        /// request. The sender is that control. It only matters for the null check, and only until
        /// the tab control field has been published.
        /// </summary>
        void topN_OnOptionChanged(object sender, EventArgs e)
        {
            MyXtraTabPageClick(sender, e);
        }

        /// <summary>
        /// Refresh clicks take the same path as option changes.
        /// </summary>
        void topN_OnRefreshClicked(object sender, EventArgs e)
        {
            MyXtraTabPageClick(sender, e);
        }
        /// <summary>
        /// An event handler for xtraTabControl when user clicks on xtraTabHeader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xtraTabControl_Click(object sender, EventArgs e)
        {
            try
            {
                // HotTrackedTabPage is the page under the pointer. When none is there, the null
                // check in MyXtraTabPageClick returns at once, and the empty catch covers a sender
                // that is not an XtraTabControl.
                MyXtraTabPageClick(((XtraTabControl)sender).HotTrackedTabPage, e);
            }
            catch { }
        }

        /// <summary>
        /// Occurs only changes the selected tabpage in a chaged mode using arrow keys
        /// </summary>
        /// <param name="sender">Object contains an xtratabpage</param>
        /// <param name="e">EventArgument</param>
        void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Keyboard or programmatic page changes send a request for the newly selected page.
            MyXtraTabPageClick(((XtraTabControl)sender).SelectedTabPage, e);
        }

        /// <summary>
        /// An event handler method to handle an xtratabpage controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyXtraTabPageClick(object sender, EventArgs e)
        {
            // Central request path. It checks and closes the SuccessDownload gate and disables the
            // tab control, then finds the selected page. In multi-list mode it re-binds the grid,
            // chart and radio-button fields to that page's controls. Finally it clears the five
            // cached top-N lists and raises RefreshedClicked with the exchange, product and index
            // topic.
            try
            {
                if (sender == null) return;
                // While a request is outstanding the gate is false, and the click is dropped
                // rather than queued.
                if (CacheManager.SuccessDownload == false) return;
                // The constructors are the only code in this class that set the gate true;
                // DataDownloadCompled enables the tabs again but leaves the gate as it is.
                CacheManager.SuccessDownload = false;

                //To disable Tabpage operation
                if (xtcTmp != null)
                {
                    // BeginInvoke queues the disable on the UI thread without waiting, so when
                    // called from another thread the tabs may stay enabled for a moment after this
                    // line.
                    if (xtcTmp.InvokeRequired == true)
                    {
                        xtcTmp.BeginInvoke((MethodInvoker)delegate { xtcTmp.Enabled = false; });
                    }
                    else
                    {
                        xtcTmp.Enabled = false;
                    }
                }

                XtraTabPage xtpTmp = null;
                // Before BuildTabPage has finished, the field is null and the sender itself must
                // be a tab page. After that the sender is ignored and the selected page is used.
                if (xtcTmp == null)
                {
                    xtpTmp = (XtraTabPage)sender;
                }
                else
                {
                    xtpTmp = xtcTmp.SelectedTabPage;
                }


                //To find all child controls contains in Topn Page
                Control[] FoundControls = null;
                // Searches every descendant of the page for a control named TopNpage. In
                // multi-list mode the first match is used, and a page without one throws on index
                // 0 and ends in the catch below.
                FoundControls = xtpTmp.Controls.Find("TopNpage", true);

                if (string.IsNullOrEmpty(strMenuName))
                {
                    Control[] FoundControls2 = null;
                    // Each lookup takes the first descendant with the given name, so these names
                    // must be unique within a TopNpage. A missing name throws and skips the rest
                    // of the method.
                    FoundControls2 = FoundControls[0].Controls.Find("gridGainer", true);
                    this.gridGainer = (TxGrid)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("gridLooser", true);
                    this.gridLooser = (TxGrid)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("gridVolume", true);
                    this.gridVolume = (TxGrid)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("gridValue", true);
                    this.gridValue = (TxGrid)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("gridTrade", true);
                    this.gridTrade = (TxGrid)FoundControls2[0];

                    #region Grid Event Handler
                    //Gainer
                    this.gridGainer.AppearanceChanged -= new EventHandler<EventArgs>(gridGainer_AppearanceChanged);
                    // Removing then adding each handler keeps exactly one subscription per event,
                    // although this block runs again on every click for the same grids.
                    this.gridGainer.AppearanceChanged += new EventHandler<EventArgs>(gridGainer_AppearanceChanged);

                    this.gridGainer.ColumnAdded -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnAdded);
                    this.gridGainer.ColumnAdded += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnAdded);

                    this.gridGainer.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnAppearanceChanged);
                    this.gridGainer.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnAppearanceChanged);

                    this.gridGainer.ColumnMoved -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnMoved);
                    this.gridGainer.ColumnMoved += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnMoved);

                    this.gridGainer.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnRemoved);
                    this.gridGainer.ColumnRemoved += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnRemoved);

                    this.gridGainer.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnVisibilityChanged);
                    this.gridGainer.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnVisibilityChanged);

                    this.gridGainer.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(gridGainer_ColumnWidthChanged);
                    this.gridGainer.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(gridGainer_ColumnWidthChanged);

                    //Loser
                    this.gridLooser.AppearanceChanged -= new EventHandler<EventArgs>(gridLooser_AppearanceChanged);
                    this.gridLooser.AppearanceChanged += new EventHandler<EventArgs>(gridLooser_AppearanceChanged);

                    this.gridLooser.ColumnAdded -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnAdded);
                    this.gridLooser.ColumnAdded += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnAdded);

                    this.gridLooser.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnAppearanceChanged);
                    this.gridLooser.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnAppearanceChanged);

                    this.gridLooser.ColumnMoved -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnMoved);
                    this.gridLooser.ColumnMoved += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnMoved);

                    this.gridLooser.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnRemoved);
                    this.gridLooser.ColumnRemoved += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnRemoved);

                    this.gridLooser.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnVisibilityChanged);
                    this.gridLooser.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnVisibilityChanged);

                    this.gridLooser.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(gridLooser_ColumnWidthChanged);
                    this.gridLooser.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(gridLooser_ColumnWidthChanged);

                    //Volume
                    this.gridVolume.AppearanceChanged -= new EventHandler<EventArgs>(gridVolume_AppearanceChanged);
                    this.gridVolume.AppearanceChanged += new EventHandler<EventArgs>(gridVolume_AppearanceChanged);

                    this.gridVolume.ColumnAdded -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnAdded);
                    this.gridVolume.ColumnAdded += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnAdded);

                    this.gridVolume.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnAppearanceChanged);
                    this.gridVolume.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnAppearanceChanged);

                    this.gridVolume.ColumnMoved -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnMoved);
                    this.gridVolume.ColumnMoved += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnMoved);

                    this.gridVolume.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnRemoved);
                    this.gridVolume.ColumnRemoved += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnRemoved);

                    this.gridVolume.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnVisibilityChanged);
                    this.gridVolume.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnVisibilityChanged);

                    this.gridVolume.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(gridVolume_ColumnWidthChanged);
                    this.gridVolume.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(gridVolume_ColumnWidthChanged);

                    //Value
                    this.gridValue.AppearanceChanged -= new EventHandler<EventArgs>(gridValue_AppearanceChanged);
                    this.gridValue.AppearanceChanged += new EventHandler<EventArgs>(gridValue_AppearanceChanged);

                    this.gridValue.ColumnAdded -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnAdded);
                    this.gridValue.ColumnAdded += new EventHandler<GridColumnEventArgs>(gridValue_ColumnAdded);

                    this.gridValue.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnAppearanceChanged);
                    this.gridValue.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(gridValue_ColumnAppearanceChanged);

                    this.gridValue.ColumnMoved -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnMoved);
                    this.gridValue.ColumnMoved += new EventHandler<GridColumnEventArgs>(gridValue_ColumnMoved);

                    this.gridValue.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnRemoved);
                    this.gridValue.ColumnRemoved += new EventHandler<GridColumnEventArgs>(gridValue_ColumnRemoved);

                    this.gridValue.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnVisibilityChanged);
                    this.gridValue.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(gridValue_ColumnVisibilityChanged);

                    this.gridValue.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(gridValue_ColumnWidthChanged);
                    this.gridValue.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(gridValue_ColumnWidthChanged);

                    //Trade
                    this.gridTrade.AppearanceChanged -= new EventHandler<EventArgs>(gridTrade_AppearanceChanged);
                    this.gridTrade.AppearanceChanged += new EventHandler<EventArgs>(gridTrade_AppearanceChanged);

                    this.gridTrade.ColumnAdded -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnAdded);
                    this.gridTrade.ColumnAdded += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnAdded);

                    this.gridTrade.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnAppearanceChanged);
                    this.gridTrade.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnAppearanceChanged);

                    this.gridTrade.ColumnMoved -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnMoved);
                    this.gridTrade.ColumnMoved += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnMoved);

                    this.gridTrade.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnRemoved);
                    this.gridTrade.ColumnRemoved += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnRemoved);

                    this.gridTrade.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnVisibilityChanged);
                    this.gridTrade.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnVisibilityChanged);

                    this.gridTrade.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(gridTrade_ColumnWidthChanged);
                    this.gridTrade.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(gridTrade_ColumnWidthChanged);
                    #endregion

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("chartGainer", true);
                    // The chart fields re-bound here are the ones DrawCharts fills when the data
                    // arrives.
                    this.chartGainer = (TxXtraChart)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("chartLooser", true);
                    this.chartLooser = (TxXtraChart)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("chartVolume", true);
                    this.chartVolume = (TxXtraChart)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("chartValue", true);
                    this.chartValue = (TxXtraChart)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("chartTrade", true);
                    this.chartTrade = (TxXtraChart)FoundControls2[0];

                    FoundControls2 = null;
                    // Only the Gainer section's radio buttons are read, so their selection sets
                    // the index topic for every list on the page.
                    FoundControls2 = FoundControls[0].Controls.Find("rbtnGainerAll", true);
                    this.rbtnAll = (RadioButton)FoundControls2[0];

                    FoundControls2 = null;
                    FoundControls2 = FoundControls[0].Controls.Find("rbtnGainerIndex", true);
                    this.rbtnIndex = (RadioButton)FoundControls2[0];

                    //To find the selected TopNIndex value based on selected radiobutton
                    if (rbtnAll != null && rbtnAll.Checked == true)
                    {
                        // Example: on a CSE page SetRadioButtons set the index button's text to
                        // empty, so when the All button is checked its text is taken, and when the
                        // index button is checked strIndexName becomes empty.
                        strIndexName = rbtnAll.Text;

                    }
                    else if (rbtnIndex != null && rbtnIndex.Checked == true)
                    {
                        strIndexName = rbtnIndex.Text;
                    }
                }

                FoundControls = null;

                // With no subscriber, the caches are left as they are and no request is raised.
                if (this.RefreshedClicked != null)
                {
                    FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo oMostActive = new FenbeNor.ObjectFactory.MarketDetails.MostActiveInfo();

                    //Removing previously saved topn page
                    CacheManager.TopGainers.Clear();
                    // All five cached lists are emptied before the request, so DrawCharts only
                    // draws what arrives for this request.
                    CacheManager.TopLosers.Clear();
                    CacheManager.TopValue.Clear();
                    CacheManager.TopVolume.Clear();
                    CacheManager.TopTrade.Clear();                    

                    // Example: caption "CSE:DEBT" gives ExDestination "CSE" and Product "DEBT". A
                    // caption without ':' fails on index 1 and ends in the catch.
                    string[] a_strTmp = xtpTmp.Text.Split(':');                                      
                    //Assign the new values to IX
                    oMostActive.ExDestination = a_strTmp[0];
                    oMostActive.Product = a_strTmp[1];

                    // The comparison ignores case. "Nifty" maps to topic "N" and "Sensex" to "S",
                    // and anything else, including an empty index text, maps to a single space.
                    if (strIndexName.ToLower() == "nifty".ToLower())
                        oMostActive.APITopic = "N";
                    else if (strIndexName.ToLower() == "sensex".ToLower())
                        oMostActive.APITopic = "S";
                    else
                        oMostActive.APITopic = " ";


                    // A data-requested flag is set only in single-list mode, for the one list
                    // shown. In multi-list mode strMenuName is empty and no flag is set.
                    switch (strMenuName)
                    {
                        case "MNU_GAINER":
                            CacheManager.IsGainersDataRequested = true;
                            break;
                        case "MNU_LOSER":
                            CacheManager.IsLosersDataRequested = true;
                            break;
                        case "MNU_VOLUME":
                            CacheManager.IsVolumeDataRequested = true;
                            break;
                        case "MNU_VALUE":
                            CacheManager.IsTurnOverDataRequested = true;
                            break;
                        case "MNU_TRADE":
                            CacheManager.IsTradesDataRequested = true;
                            break;
                    }

                    // The tabs stay disabled until DataDownloadCompled is called.
                    RefreshedClicked((BaseObject)oMostActive, "MOSTACTIVEREQ");                    
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace are logged. The gate stays as it was set at the top of
                // the method.
                Log4FenbeNor.LogError("MyXtraTabPageClick: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called once the top-N data has been stored in CacheManager. It redraws the charts, then
        /// enables the tab control again, marshalling to the UI thread when needed. It does nothing
        /// before BuildTabPage has published the tab control.
        /// </summary>
        public void DataDownloadCompled()
        {
            try
            {                              
                if (this.xtcTmp != null)
                {
                    // DrawCharts runs on the calling thread, and each chart update is sent
                    // synchronously to the UI thread, so all charts are updated before the enable
                    // below is queued.
                    DrawCharts();

                    // BeginInvoke queues the enable without waiting for it, the same way
                    // MyXtraTabPageClick queues the disable.
                    if (this.xtcTmp.InvokeRequired == true)
                    {
                        //To enable Tabpage operation
                        this.xtcTmp.BeginInvoke((MethodInvoker)delegate { this.xtcTmp.Enabled = true; });
                    }
                    else
                    {
                        xtcTmp.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the chart updates, is only logged, and the
                // tabs may then stay disabled.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one pie series per non-empty cached list, with one point per entry labelled by
        /// its DisplayName. Gainers and losers use NetChangePercentage, volume uses LastTradeQty,
        /// value uses TotalTradedValue and trades use TotalNoofTrades. An empty list leaves its
        /// chart as it was.
        /// </summary>
        private void DrawCharts()
        {
            try
            {
                // A single index counter is shared by all five lists and reset to 0 after each
                // one.
                int i = 0;
                SeriesPoint[] seriespoints = null;

                if (CacheManager.TopGainers.Count > 0)
                {
                    // Example: three cached gainers give an array of length 3, filled at indexes
                    // 0, 1 and 2 as i counts up.
                    seriespoints = new SeriesPoint[CacheManager.TopGainers.Count];
                    foreach (var gain in CacheManager.TopGainers)
                    {
                        seriespoints[i++] = new SeriesPoint(gain.DisplayName, new double[] { gain.NetChangePercentage });
                    }

                    // MaxValue explodes the slice of the largest percentage gain.
                    DoPopulateChart(seriespoints, ref chartGainer, "", PieExplodeMode.MaxValue);
                    // Resetting i makes the next list's array start at index 0; without it the
                    // next loop would index past its own array.
                    i = 0; seriespoints = null;
                }


                if (CacheManager.TopLosers.Count > 0)
                {
                    seriespoints = new SeriesPoint[CacheManager.TopLosers.Count];

                    foreach (var gain in CacheManager.TopLosers)
                    {
                        seriespoints[i++] = new SeriesPoint(gain.DisplayName, new double[] { gain.NetChangePercentage });
                    }
                    

                    // MinValue explodes the slice with the lowest value; of −5.0 and −1.2 the −5.0
                    // slice is exploded.
                    DoPopulateChart(seriespoints, ref chartLooser, "", PieExplodeMode.MinValue);
                    i = 0; seriespoints = null;
                }

                if (CacheManager.TopVolume.Count > 0)
                {
                    seriespoints = new SeriesPoint[CacheManager.TopVolume.Count];

                    foreach (var gain in CacheManager.TopVolume)
                    {
                        // Volume slices are sized by LastTradeQty and the largest one is exploded.
                        seriespoints[i++] = new SeriesPoint(gain.DisplayName, new double[] { gain.LastTradeQty });
                    }

                    DoPopulateChart(seriespoints, ref chartVolume, "", PieExplodeMode.MaxValue);
                    i = 0; seriespoints = null;
                }

                if (CacheManager.TopValue.Count > 0)
                {
                    seriespoints = new SeriesPoint[CacheManager.TopValue.Count];

                    foreach (var gain in CacheManager.TopValue)
                    {
                        // Value slices are sized by TotalTradedValue.
                        seriespoints[i++] = new SeriesPoint(gain.DisplayName, new double[] { gain.TotalTradedValue });
                    }

                    DoPopulateChart(seriespoints, ref chartValue, "", PieExplodeMode.MaxValue);
                    i = 0; seriespoints = null;
                }

                if (CacheManager.TopTrade.Count > 0)
                {
                    seriespoints = new SeriesPoint[CacheManager.TopTrade.Count];

                    foreach (var gain in CacheManager.TopTrade)
                    {
                        // Trade slices are sized by TotalNoofTrades.
                        seriespoints[i++] = new SeriesPoint(gain.DisplayName, new double[] { gain.TotalNoofTrades });
                    }

                    DoPopulateChart(seriespoints, ref chartTrade, "", PieExplodeMode.MaxValue);
                    i = 0; seriespoints = null;
                }
            }
            catch (Exception ex)
            {
                // An exception in one list stops the later charts from being drawn and is only
                // logged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Signature matches DoPopulateChart, so a call can be sent again through Control.Invoke.
        /// </summary>
        private delegate void PopulateChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = 0);

        private void DoPopulateChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = 0)
        {
            // From another thread the call is re-sent through Invoke, which blocks until
            // UpdatePieChart has run on the UI thread. The return keeps the chart from being
            // updated a second time on the calling thread.
            if (InvokeRequired)
            {
                this.Invoke(new PopulateChart(DoPopulateChart), new object[] { seriespoints, MyChart, strTitle, explodeMode });
                return;
            }

            // On the UI thread the points go straight to UpdatePieChart along with the title and
            // explode mode.
            UpdatePieChart(seriespoints, ref MyChart, strTitle, explodeMode);
        }

        #region Setting of RadioButtons
        /// <summary>
        /// A method to change the names of RadioButtons
        /// </summary>
        /// <param name="topN"></param>
        /// <param name="xtpTopN"></param>
        private void SetRadioButtons(TopNpage topN, XtraTabPage xtpTopN)
        {
            // Looks up the index radio button of each of the five sections in a new TopNpage and
            // sets its caption from the exchange in the page name. The All buttons are not
            // touched.
            Control[] FoundControls0 = null;

            // Only the odd slots 1, 3, 5, 7 and 9 are filled. The Trade button in slot 9 is looked
            // up but neither relabelled nor disabled below.
            RadioButton[] rbt = new RadioButton[10];

            try
            {
                FoundControls0 = null;
                FoundControls0 = topN.Controls.Find("rbtnGainerIndex", true);
                // A missing name throws on index 0, which skips all relabelling for this page and
                // goes to the catch.
                rbt[1] = (RadioButton)FoundControls0[0];

                FoundControls0 = null;
                FoundControls0 = topN.Controls.Find("rbtnLooserIndex", true);
                rbt[3] = (RadioButton)FoundControls0[0];

                FoundControls0 = null;
                FoundControls0 = topN.Controls.Find("rbtnVolumeIndex", true);
                rbt[5] = (RadioButton)FoundControls0[0];

                FoundControls0 = null;
                FoundControls0 = topN.Controls.Find("rbtnValueIndex", true);
                rbt[7] = (RadioButton)FoundControls0[0];

                FoundControls0 = null;
                FoundControls0 = topN.Controls.Find("rbtnTradeIndex", true);
                rbt[9] = (RadioButton)FoundControls0[0];


                // The first match wins: NSE equity or currency-option pages show Nifty, BSE equity
                // pages show Sensex, and MCX-SX pages show SX40. Nifty and Sensex are the two
                // texts MyXtraTabPageClick maps to a topic.
                if (xtpTopN.Name.ToLower().Contains("NSE".ToLower()) &&
                    (xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()) ||
                    xtpTopN.Name.ToLower().Contains("OPTCUR".ToLower())))
                {
                    //Gainer,Loser, Volume and Value
                    rbt[1].Text = "Nifty";
                    rbt[3].Text = "Nifty";
                    rbt[5].Text = "Nifty";
                    rbt[7].Text = "Nifty";
                }
                else if (xtpTopN.Name.ToLower().Contains("BSE".ToLower()) &&
                    xtpTopN.Name.ToLower().Contains("EQUITY".ToLower()))
                {
                    rbt[1].Text = "Sensex";
                    rbt[3].Text = "Sensex";
                    rbt[5].Text = "Sensex";
                    rbt[7].Text = "Sensex";
                }
                else if (xtpTopN.Name.ToLower().Contains("MCX-SX".ToLower()))
                {
                    // SX40 has no topic mapping in MyXtraTabPageClick, so choosing it sends a
                    // single-space topic.
                    rbt[1].Text = "SX40";
                    rbt[3].Text = "SX40";
                    rbt[5].Text = "SX40";
                    rbt[7].Text = "SX40";

                }
                else
                {
                    // Example: "CSE:EQUITY" matches none of the tests above, so the four index
                    // buttons get empty text and are disabled, leaving the All buttons as the only
                    // choice.
                    rbt[1].Text = string.Empty;
                    rbt[3].Text = string.Empty;
                    rbt[5].Text = string.Empty;
                    rbt[7].Text = string.Empty;

                    rbt[1].Enabled = false;
                    rbt[3].Enabled = false;
                    rbt[5].Enabled = false;
                    rbt[7].Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Logs the message and stack trace; the tab page is still added by BuildTabPage.
                Log4FenbeNor.LogError("SetRadioButtons: " + ex.Message + ex.StackTrace);
            }
            finally
            {
                // Only the local references are cleared; the controls themselves stay with the
                // page.
                FoundControls0 = null;
                rbt = null;
                topN = null;
                xtpTopN = null;
            }
        }
        #endregion
        #endregion
        #endregion

        #region IPersistentWidget Members

        /// <summary>
        ///  API accepted Widget [ CLASSNAME,USYMBOL(Use Symbol) ]
        /// </summary>
        public string WidgetClassName
        {
            // Constant class name reported through IPersistentWidget; the symbol part below is
            // always empty.
            get { return "MARKETSTATISTICS"; }
        }

        /// <summary>
        ///  API accepted Widget [ CLASSNAME,USYMBOL(Use Symbol) ]
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Restores the default grid layout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
        }
        /// <summary>
        /// Saves  the grid layout.
        /// </summary>
        public void SaveIGridLayout()
        {

        }
        /// <summary>
        /// Sets the value indicating whether to show the grid layout context menu.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            // Always true; this widget does not vary it.
            get { return true; }
        }

        /// <summary>
        /// Resets the state of the widget.
        /// </summary>
        public void ResetData()
        {
            //To change the workspace name to correct one.
            if (this.Parent != null && this.Parent.Parent != null)
            {
                //Update workspace name
                if (InvokeRequired)
                {
                    // The grandparent is cast with as to DockPanel and captioned Market
                    // Statistics. When called from another thread this runs through Invoke, which
                    // waits until it is done.
                    Invoke((MethodInvoker)(() =>
                    {
                        (this.Parent.Parent as DockPanel).Text = "Market Statistics";
                    }));
                }
                else
                {
                    (this.Parent.Parent as DockPanel).Text = "Market Statistics";
                }
            }

            // No TopNpage is built in single-list mode or with no products enabled.
            if (lTopNpage != null)
                lTopNpage.ResetData();
        }
        /// <summary>
        /// Initializes the control.
        /// </summary>
        public void InitializeControl()
        {
        }
        /// <summary>
        /// Loads the internal layout.
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        public void LoadInternalLayout(string FileName)
        {
        }
        /// <summary>
        /// Saves the internal layout.
        /// </summary>
        /// <returns>empty string (not used)</returns>
        public string SaveInternalLayout()
        {
            // Internal layouts are not saved. Both save overloads return an empty string, and the
            // load overloads do nothing.
            return string.Empty;
        }

        /// <summary>
        /// Loads the internal layout.
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        /// <param name="Values">Values passed from workspace manager to widget.</param>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }
        /// <summary>
        /// Saves the internal layout.
        /// </summary>
        /// <returns>empty string (not used)</returns>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// Stored only; nothing in this class reads the UI mode.
        /// </summary>
        string _uiMode;
        /// <summary>
        /// Gets or sets the UI mode.
        /// </summary>
        /// <value>The UI mode.</value>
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

        /// <summary>
        /// Stored only; nothing in this class reads the sync link.
        /// </summary>
        string _syncLink;
        /// <summary>
        /// Gets or sets the sync link.
        /// </summary>
        /// <value>The sync link.</value>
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
