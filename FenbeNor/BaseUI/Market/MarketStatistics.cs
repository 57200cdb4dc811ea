/*
 * Shows a market statistics panel: a summary grid, plus gainer and loser grids for up to two
 * exchanges whose captions come from an XML config file. The constructor builds the controls,
 * applies grid preferences, reads the exchange list, and binds fixed or empty lists to the grids.
 * JSON payloads passed to the Fetch methods are deserialized into the nested response classes and
 * split by exchange into per-grid BindingLists. Those lists go to the Populate methods, which move
 * onto the UI thread before they bind and format. ExchangesListed is the shared state: its first
 * entry feeds the Nse-named controls and lists, and its second feeds the Bse-named ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FenbeNor.BaseUI;
using FenbeNor.Utilities;
using System.Web.Script.Serialization;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.BaseUI.Market
{
    public partial class MarketStatistics : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Exchange captions read by GetExchangesListed, in file order. Index 0 selects the
        /// Nse-named groups and lists, and index 1 the Bse-named ones. Each call to
        /// GetExchangesListed replaces the list with a new instance. The Fetch methods index it
        /// directly, so it must hold at least one entry before they run.
        /// </summary>
        public List<string> ExchangesListed;

        /// <summary>
        /// Order matters here: InitializeComponent creates the grids and group controls that the
        /// next two calls dereference.
        /// </summary>
        public MarketStatistics()
        {
            InitializeComponent();
            LoadGridSettings();
            // Runs after LoadGridSettings, so its ShowGroupPanel = false and Editable = false on
            // each grid override the preference values applied a moment earlier.
            LoadGridData();           
        }

        /// <summary>
        /// Applies the shared grid preferences to all five grids, loads the exchange list, and sets
        /// the group captions or visibility to match it. Any exception is logged rather than
        /// rethrown, so the control still gets built.
        /// </summary>
        public void LoadGridSettings()
        {
            // Each MainView is cast with 'as'. The designer assigns a GridView to every grid, but
            // any other view type would yield null and throw here, and the catch below would log
            // it.
            try
            {
                //Summary
                DevExpress.XtraGrid.Views.Grid.GridView grdMarketSummary = this.gridSummary.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // The one xGridOptionsMenu flag drives the column, group-panel and footer menus
                // together. The same pattern repeats for every grid below.
                grdMarketSummary.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketSummary.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketSummary.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketSummary.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                grdMarketSummary.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                grdMarketSummary.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;
                
                //Gainers
                DevExpress.XtraGrid.Views.Grid.GridView grdMarketGainersNSE = this.gridNseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                grdMarketGainersNSE.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersNSE.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersNSE.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersNSE.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                grdMarketGainersNSE.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                grdMarketGainersNSE.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;
                
                DevExpress.XtraGrid.Views.Grid.GridView grdMarketGainersBSE = this.gridBseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                grdMarketGainersBSE.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersBSE.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersBSE.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketGainersBSE.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                grdMarketGainersBSE.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                grdMarketGainersBSE.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;

                //Losers
                DevExpress.XtraGrid.Views.Grid.GridView grdMarketLosersNSE = this.gridNseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                grdMarketLosersNSE.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersNSE.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersNSE.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersNSE.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                grdMarketLosersNSE.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                grdMarketLosersNSE.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;
                
                DevExpress.XtraGrid.Views.Grid.GridView grdMarketLosersBSE = this.gridBseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                grdMarketLosersBSE.OptionsMenu.EnableColumnMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersBSE.OptionsMenu.EnableGroupPanelMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersBSE.OptionsMenu.EnableFooterMenu = Preferences.XtraOptions.xGridOptionsMenu;
                grdMarketLosersBSE.OptionsView.ShowGroupPanel = Preferences.XtraOptions.xGridOptionsView;
                grdMarketLosersBSE.OptionsBehavior.Editable = Preferences.XtraOptions.xGridOptionsBehavior;
                grdMarketLosersBSE.OptionsCustomization.AllowColumnMoving = Preferences.XtraOptions.XGridOptionsCustomization;

                // The branches below are driven by the list count, not by the bool this returns.
                // After a read error, the list holds only the records parsed before the failure.
                GetExchangesListed();

                // With zero entries, the box is shown and execution continues. Neither branch
                // below matches zero, so the four group captions keep their designer texts.
                if (ExchangesListed.Count == 0)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid config-file \"MarketStatistic.xml\" detected! Please use a valid one!\nThis application will quit.", "MTAS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Example: titles A and B give captions A on both Nse groups and B on both Bse
                // groups. With three or more entries, no branch matches, so the captions stay as
                // designed, and the Fetch methods use only the first two entries.
                if (ExchangesListed.Count == 2)
                {
                    grcNseGainers.Text = ExchangesListed[0];
                    grcNseLosers.Text = grcNseGainers.Text;
                    grcBseGainers.Text = ExchangesListed[1];
                    grcBseLosers.Text = grcBseGainers.Text;
                }
                else if (ExchangesListed.Count == 1)
                {
                    // With a single exchange, only the Nse-named groups are captioned. The Bse
                    // groups are hidden, which matches the Fetch methods filling the Bse lists
                    // only when two exchanges are listed.
                    grcNseGainers.Text = ExchangesListed[0];
                    grcNseLosers.Text = grcNseGainers.Text;
                    grcBseGainers.Visible = false;
                    grcBseLosers.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Logging here means a failure part-way through leaves the remaining grids with
                // their designer defaults.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        /// <summary>
        /// Gives every grid an initial data source. The summary gets two fixed rows, and the gainer
        /// and loser grids get empty typed lists. The Populate methods later replace these lists
        /// wholesale.
        /// </summary>
        public void LoadGridData()
        {
            BindingList<Summary> SummaryBindingList = new BindingList<Summary>();
            // The Summary constructor takes doubles, so these integer literals are widened, e.g.
            // 450 becomes 450.0.
            SummaryBindingList.Add(new Summary("NSE",450,10,40));
            SummaryBindingList.Add(new Summary("BSE", 750, 50, 50));
            gridSummary.DataSource = SummaryBindingList;
            DevExpress.XtraGrid.Views.Grid.GridView MarketSummaryGrid = this.gridSummary.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            MarketSummaryGrid.OptionsView.ShowGroupPanel = false;
            MarketSummaryGrid.OptionsBehavior.Editable = false;
            // DateTime.Now.ToString() uses the current culture's default format.
            // PopulateSummaryGrid writes the same label the same way.
            lblSummaryTime.Text = "Last updated: " + System.DateTime.Now.ToString();
            
            // A new empty list typed as RecordNse, so the grid is bound to the same element type
            // that PopulateNseGainerGrid later supplies.
            BindingList<RecordNse> NseGainersBindingList = new BindingList<RecordNse>();
            gridNseGainers.DataSource = NseGainersBindingList;
            DevExpress.XtraGrid.Views.Grid.GridView MarketGainersGridNSE = this.gridNseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            MarketGainersGridNSE.OptionsView.ShowGroupPanel = false;
            MarketGainersGridNSE.OptionsBehavior.Editable = false;

            BindingList<RecordBse> BseGainersBindingList = new BindingList<RecordBse>();
            gridBseGainers.DataSource = BseGainersBindingList;
            DevExpress.XtraGrid.Views.Grid.GridView MarketGainersGridBSE = this.gridBseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            MarketGainersGridBSE.OptionsView.ShowGroupPanel = false;
            MarketGainersGridBSE.OptionsBehavior.Editable = false;

            BindingList<RecordNse> NseLosersBindingList = new BindingList<RecordNse>();
            gridNseLosers.DataSource = NseLosersBindingList;
            DevExpress.XtraGrid.Views.Grid.GridView MarketLosersGridNSE = this.gridNseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            MarketLosersGridNSE.OptionsView.ShowGroupPanel = false;
            MarketLosersGridNSE.OptionsBehavior.Editable = false;

            BindingList<RecordBse> BseLosersBindingList = new BindingList<RecordBse>();
            gridBseLosers.DataSource = BseLosersBindingList;
            DevExpress.XtraGrid.Views.Grid.GridView MarketLosersGridBSE = this.gridBseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            MarketLosersGridBSE.OptionsView.ShowGroupPanel = false;
            MarketLosersGridBSE.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Exceptions from the request are logged instead of reaching the message loop.
        /// </summary>
        private void btnRefreshSummary_Click(object sender, EventArgs e)
        {
            try
            {
                RequestMarketSummary();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void RequestMarketSummary()
        {
        }

        #region Fetch and Populate

        /// <summary>
        /// Turns a market-summary JSON payload into Summary rows and shows them. It returns true
        /// only when the payload contains a MarketSummaryRsp list. A payload without that list is
        /// handed to GetJsonErrDesc, and a parse or other exception shows a message box. In both of
        /// those cases the result is false and the grid is left as it was.
        /// </summary>
        private bool FetchMarketSummary(string strData)
        {
            bool succeeded = false;
            
            BindingList<Summary> SummaryBindingList = new BindingList<Summary>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                // JavaScriptSerializer maps JSON keys onto the MarketSummary.RootObject property
                // names. A payload shaped differently deserializes with MarketSummaryRsp left
                // null.
                MarketSummary.RootObject MarketSummaryRsp = serializer.Deserialize<MarketSummary.RootObject>(strData);
                if (MarketSummaryRsp.MarketSummaryRsp != null)
                {
                    for (int i = 0; i < MarketSummaryRsp.MarketSummaryRsp.Count; i++)
                    {
                        // Each response entry becomes one row, with the arguments in the order
                        // exchange, gainers, losers, unchanged. The int counts widen to the
                        // doubles that Summary stores.
                        SummaryBindingList.Add(new Summary(MarketSummaryRsp.MarketSummaryRsp[i].exchange, 
                                                            MarketSummaryRsp.MarketSummaryRsp[i].noOfGainers,
                                                            MarketSummaryRsp.MarketSummaryRsp[i].noOfLossers,
                                                            MarketSummaryRsp.MarketSummaryRsp[i].unChanged));
                    }
                    // Called only once every row has been built, so the grid gets the complete
                    // list in a single DataSource swap.
                    PopulateSummaryGrid(SummaryBindingList);
                    succeeded = true;
                }
                else
                {
                    GetJsonErrDesc(strData, "FetchMarketSummary");
                    succeeded = false;
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user with this method's name as the caption.
                // Nothing is logged.
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + ex.Message, "FetchMarketSummary", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                succeeded = false;
            }
            return succeeded;
        }

        /// <summary>
        /// Signature matching PopulateSummaryGrid, so Invoke can re-enter that method on the UI
        /// thread.
        /// </summary>
        private delegate void SetSummaryDelegate(BindingList<Summary> SummaryBindingList);

        /// <summary>
        /// May be called from any thread. Off the UI thread, Invoke runs this same method on the
        /// control's thread and blocks the caller until it finishes. That second call takes the
        /// else branch.
        /// </summary>
        private void PopulateSummaryGrid(BindingList<Summary> SummaryBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetSummaryDelegate(this.PopulateSummaryGrid), new object[] { SummaryBindingList });
            }
            else
            {
                // Replaces the whole data source rather than editing rows, then stamps the refresh
                // time and enables the refresh button, grid and tab control.
                gridSummary.DataSource = SummaryBindingList;
                lblSummaryTime.Text = "Last updated: " + System.DateTime.Now.ToString();
                btnRefreshSummary.Enabled = true;
                gridSummary.Enabled = true;
                MyXtraTabControl.Enabled = true;
            }
        }
        
        /// <summary>
        /// Turns a top-movers JSON payload into gainer rows for up to two exchanges and shows them.
        /// Exchange names are compared case-insensitively against ExchangesListed. Movers whose
        /// exchange matches neither listed exchange are dropped. The result is true only when
        /// topNMovers is present. Any exception, including an empty ExchangesListed or a null
        /// record list, shows a message box and returns false.
        /// </summary>
        private bool FetchGainers(string strData)
        {
            bool succeeded = false;
            string[] words = null;
            
            BindingList<RecordNse> NseGainersBindingList = new BindingList<RecordNse>();
            BindingList<RecordBse> BseGainersBindingList = new BindingList<RecordBse>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                TopN.RootObject topNMoverRsp = serializer.Deserialize<TopN.RootObject>(strData);
                // With topNMovers null, neither grid is touched and false is returned, with no
                // error message.
                if (topNMoverRsp.topNMovers != null)
                {
                    for (int i = 0; i < topNMoverRsp.topNMovers.Count; i++)
                    {
                        // Every record in an exchange's list goes to the same target list, because
                        // the exchange test inside this loop depends only on i.
                        for (int j = 0; j < topNMoverRsp.topNMovers[i].topNMoversRecList.Count; j++)
                        {
                            // Matching uses ToLower on both sides, so "nse" in the payload matches
                            // a configured "NSE".
                            if(topNMoverRsp.topNMovers[i].exchange.ToLower() == ExchangesListed[0].ToLower())
                            {
                                // Only the text before the first '#' is kept as the symbol:
                                // "ABC#EQ" becomes "ABC", and a symbol without '#' is kept whole.
                                words = topNMoverRsp.topNMovers[i].topNMoversRecList[j].symbol.Split('#');
                                // The int lastTradeTime is turned into text and formatted in
                                // "Time" mode. For example, 93015250 becomes "09:30:15.250".
                                NseGainersBindingList.Add(new RecordNse(words[0],
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradePrice,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].changePct,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].prevClosPric,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeValue,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeQty, MakeDateTimeString(topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradeTime.ToString(), "Time")));

                            }
                            else if (ExchangesListed.Count == 2 && topNMoverRsp.topNMovers[i].exchange.ToLower() == ExchangesListed[1].ToLower())
                            {
                                // Reached only when two exchanges are configured. With one,
                                // records for any other exchange are skipped.
                                words = topNMoverRsp.topNMovers[i].topNMoversRecList[j].symbol.Split('#');
                                BseGainersBindingList.Add(new RecordBse(words[0],
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradePrice,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].changePct,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].prevClosPric,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeValue,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeQty, MakeDateTimeString(topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradeTime.ToString(), "Time")));

                            }
                        }
                    }
                    // Both grids are replaced, even when a list is empty. A payload with movers
                    // for only one exchange therefore clears the other exchange's grid.
                    PopulateNseGainerGrid(NseGainersBindingList);
                    PopulateBseGainerGrid(BseGainersBindingList);
                    succeeded = true;
                }
                else
                {
                    succeeded = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + ex.Message, "FetchGainers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                succeeded = false;
            }            
            return succeeded;
        }
        
        private delegate void SetNseGainerDelegate(BindingList<RecordNse> NseGainerBindingList);

        /// <summary>
        /// Binds the first exchange's gainers and formats four columns. Off the UI thread, it
        /// re-enters itself through Invoke, as PopulateSummaryGrid does.
        /// </summary>
        private void PopulateNseGainerGrid(BindingList<RecordNse> NseGainerBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetNseGainerDelegate(this.PopulateNseGainerGrid), new object[] { NseGainerBindingList });
            }
            else
            {
                gridNseGainers.DataSource = NseGainerBindingList;

                DevExpress.XtraGrid.Views.Grid.GridView MarketGainersGridNSE = this.gridNseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // The column names are the public property names of RecordNse. Renaming a property
                // makes this lookup return null and throw.
                MarketGainersGridNSE.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // The format "#,#0.00" adds thousands separators and two decimals, e.g. 1234.5
                // becomes "1,234.50".
                MarketGainersGridNSE.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                MarketGainersGridNSE.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketGainersGridNSE.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                MarketGainersGridNSE.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketGainersGridNSE.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                // The "T" pattern is the culture's long time format.
                MarketGainersGridNSE.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                MarketGainersGridNSE.Columns["LTT"].DisplayFormat.FormatString = "T";

                // Stores the time of the latest gainers refresh on the tab page. Both gainer
                // Populate methods write this Tag, so the one called last sets it.
                xtpGainers.Tag = System.DateTime.Now.ToString();
                MyXtraTabControl.Enabled = true;
                btnRefreshSummary.Enabled = true;
            }
        }

        private delegate void SetBseGainerDelegate(BindingList<RecordBse> BseGainerBindingList);

        /// <summary>
        /// Same as PopulateNseGainerGrid, but for the second exchange's grid and the RecordBse
        /// columns.
        /// </summary>
        private void PopulateBseGainerGrid(BindingList<RecordBse> BseGainerBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetBseGainerDelegate(this.PopulateBseGainerGrid), new object[] { BseGainerBindingList });
            }
            else
            {
                gridBseGainers.DataSource = BseGainerBindingList;

                DevExpress.XtraGrid.Views.Grid.GridView MarketGainersGridBSE = this.gridBseGainers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                MarketGainersGridBSE.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketGainersGridBSE.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                MarketGainersGridBSE.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketGainersGridBSE.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                MarketGainersGridBSE.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketGainersGridBSE.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                MarketGainersGridBSE.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                MarketGainersGridBSE.Columns["LTT"].DisplayFormat.FormatString = "T";

                // FetchGainers calls this after the NSE method, so this timestamp is the one that
                // remains on the tab.
                xtpGainers.Tag = System.DateTime.Now.ToString();
                MyXtraTabControl.Enabled = true;
                btnRefreshSummary.Enabled = true;
            }
        }
        
        /// <summary>
        /// Mirrors FetchGainers, routing records into the two loser lists and grids instead. The
        /// same matching, symbol trimming, time formatting and error handling apply.
        /// </summary>
        private bool FetchLosers(string strData)
        {
            bool succeeded = false;
            string[] words = null;
            
            BindingList<RecordNse> NseLosersBindingList = new BindingList<RecordNse>();
            BindingList<RecordBse> BseLosersBindingList = new BindingList<RecordBse>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                TopN.RootObject topNMoverRsp = serializer.Deserialize<TopN.RootObject>(strData);
                if (topNMoverRsp.topNMovers != null)
                {
                    for (int i = 0; i < topNMoverRsp.topNMovers.Count; i++)
                    {
                        for (int j = 0; j < topNMoverRsp.topNMovers[i].topNMoversRecList.Count; j++)
                        {
                            // The first configured exchange feeds the Nse loser list. Case is
                            // ignored in the comparison.
                            if (topNMoverRsp.topNMovers[i].exchange.ToLower() == ExchangesListed[0].ToLower())
                            {
                                words = topNMoverRsp.topNMovers[i].topNMoversRecList[j].symbol.Split('#');
                                NseLosersBindingList.Add(new RecordNse(words[0],
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradePrice,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].changePct,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].prevClosPric,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeValue,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeQty, MakeDateTimeString(topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradeTime.ToString(), "Time")));
                            }
                            else if (ExchangesListed.Count == 2 && topNMoverRsp.topNMovers[i].exchange.ToLower() == ExchangesListed[1].ToLower())
                            {
                                words = topNMoverRsp.topNMovers[i].topNMoversRecList[j].symbol.Split('#');
                                BseLosersBindingList.Add(new RecordBse(words[0],
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradePrice,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].changePct,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].prevClosPric,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeValue,
                                                                topNMoverRsp.topNMovers[i].topNMoversRecList[j].totalTradeQty, MakeDateTimeString(topNMoverRsp.topNMovers[i].topNMoversRecList[j].lastTradeTime.ToString(), "Time")));
                            }
                        }
                    }
                    // Both loser grids are replaced, so an exchange missing from the payload ends
                    // up with an empty grid.
                    PopulateNseLoserGrid(NseLosersBindingList);
                    PopulateBseLoserGrid(BseLosersBindingList);
                    succeeded = true;
                }
                else
                {
                    succeeded = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + ex.Message, "FetchLosers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                succeeded = false;
            }
            return succeeded;
        }

        private delegate void SetNseLoserDelegate(BindingList<RecordNse> NseLoserBindingList);

        /// <summary>
        /// Binds and formats the first exchange's losers, marshalling to the UI thread when needed.
        /// </summary>
        private void PopulateNseLoserGrid(BindingList<RecordNse> NseLoserBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetNseLoserDelegate(this.PopulateNseLoserGrid), new object[] { NseLoserBindingList });
            }
            else
            {
                gridNseLosers.DataSource = NseLoserBindingList;

                DevExpress.XtraGrid.Views.Grid.GridView MarketLosersGridNSE = this.gridNseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                MarketLosersGridNSE.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridNSE.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridNSE.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridNSE.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridNSE.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridNSE.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridNSE.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                MarketLosersGridNSE.Columns["LTT"].DisplayFormat.FormatString = "T";

                // The losers tab keeps its own refresh timestamp, separate from the gainers tab.
                xtpLosers.Tag = System.DateTime.Now.ToString();
                MyXtraTabControl.Enabled = true;
                btnRefreshSummary.Enabled = true;
            }
        }

        private delegate void SetBseLoserDelegate(BindingList<RecordBse> BseLoserBindingList);

        /// <summary>
        /// Binds and formats the second exchange's losers, marshalling to the UI thread when
        /// needed.
        /// </summary>
        private void PopulateBseLoserGrid(BindingList<RecordBse> BseLoserBindingList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetBseLoserDelegate(this.PopulateBseLoserGrid), new object[] { BseLoserBindingList });
            }
            else
            {
                gridBseLosers.DataSource = BseLoserBindingList;

                DevExpress.XtraGrid.Views.Grid.GridView MarketLosersGridBSE = this.gridBseLosers.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                MarketLosersGridBSE.Columns["YCP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridBSE.Columns["YCP"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridBSE.Columns["LTP"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridBSE.Columns["LTP"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridBSE.Columns["ChangePct"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                MarketLosersGridBSE.Columns["ChangePct"].DisplayFormat.FormatString = "#,#0.00";
                MarketLosersGridBSE.Columns["LTT"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                MarketLosersGridBSE.Columns["LTT"].DisplayFormat.FormatString = "T";

                xtpLosers.Tag = System.DateTime.Now.ToString();
                MyXtraTabControl.Enabled = true;
                btnRefreshSummary.Enabled = true;
            }
        }

        #endregion

        #region Supporting

        /// <summary>
        /// Rebuilds ExchangesListed from the XML config and returns whether the file was read
        /// without an exception. The new list is assigned before the try, so callers always get a
        /// non-null list, which may be empty.
        /// </summary>
        public bool GetExchangesListed()
        {
            bool succeeded = false;

            ExchangesListed = new List<string>();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities that the file
            // references.
            xmlDoc.XmlResolver = null;
            try
            {
                // The path is built from the executable's folder plus CFG\Layout and the file
                // name. A missing file throws into the catch, which leaves the list empty.
                xmlDoc.Load(Application.StartupPath + "\\" + "CFG\\Layout\\" + "\\MarketStatistic.xml");
                // The XPath is relative to the document, so only record elements under root/folder
                // are read, in document order.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("root/folder/record");
                foreach (XmlNode childrenNode in xmlNodeList)
                {
                    // A record without a title attribute makes Attributes["title"] null and
                    // throws. The catch then ends reading, keeping the titles added so far.
                    string tmpEntity = childrenNode.Attributes["title"].Value;
                    // Line feeds are stripped so multi-line attribute text compares cleanly with
                    // payload exchange names. Other whitespace is kept.
                    tmpEntity = tmpEntity.Replace("\n", string.Empty);
                    ExchangesListed.Add(tmpEntity);
                }
                succeeded = true;
            }
            catch (Exception)
            {
                // The exception itself is discarded, and the caller sees only false and whatever
                // the list holds.
                succeeded = false;
            }
            return succeeded;
        }

        /// <summary>
        /// Read-only row for the summary grid. The grid shows its four public getters as Exchange,
        /// Unchanged, Losers and Gainers.
        /// </summary>
        public class Summary
        {
            private string _Exchange;
            private double _Gainers;
            private double _Losers;
            private double _Unchanged;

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
        /// Read-only row for the first exchange's gainer and loser grids. Only Symbol, YCP, LTP,
        /// ChangePct and LTT are public properties, so the trade value and quantity passed to the
        /// constructor are stored but not exposed.
        /// </summary>
        public class RecordNse
        {
            private string _Symbol;
            private double _LTPrice;
            private double _ChangePct;
            private double _PrevClosPric;
            private double _TTValue;
            private int _TTQ;
            private string _LTTime;

            public RecordNse(string Symbol, double LTPrice, double ChangePct, double PrevClosPric, double TTValue, int TTQ, string LTTime)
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
            /// YCP returns the previous close price. The Populate methods look up the column by
            /// this property name.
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
            /// LTT is the preformatted text from MakeDateTimeString, not a DateTime value.
            /// </summary>
            public string LTT
            {
                get { return _LTTime; }
            }
        }

        /// <summary>
        /// Same shape as RecordNse, used for the second exchange's grids. Its property names must
        /// stay in step with the column lookups in the Bse Populate methods.
        /// </summary>
        public class RecordBse
        {
            private string _Symbol;
            private double _LTPrice;
            private double _ChangePct;
            private double _PrevClosPric;
            private double _TTValue;
            private int _TTQ;
            private string _LTTime;

            public RecordBse(string Symbol, double LTPrice, double ChangePct, double PrevClosPric, double TTValue, int TTQ, string LTTime)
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
            public string LTT
            {
                get { return _LTTime; }
            }
        }
              
        /// <summary>
        /// Inserts separators into a digits-only time or date string. The mode is matched
        /// case-insensitively against "Time", "StdTime" or "Date". An unknown mode returns an empty
        /// string, and input too short for its mode returns "0".
        /// </summary>
        public string MakeDateTimeString(string strDateTime,string strMode)
        {
            string strParsedDate = string.Empty;
            // Input is trimmed first, so the length checks below count only the digits and inner
            // characters.
            strDateTime = strDateTime.Trim();

            if (strMode.ToLower() == "Time".ToLower())
            {
                if (strDateTime.Length >= 8)
                {
                    // An eight-character time is padded with a leading zero to nine, e.g.
                    // "93015250" becomes "093015250". Longer input keeps only its first nine
                    // characters.
                    if (strDateTime.Length == 8)
                        strDateTime = "0" + strDateTime;

                    // Nine characters split as HH, MM, SS and three millisecond digits:
                    // "093015250" becomes "09:30:15.250".
                    strParsedDate = strDateTime.Substring(0, 2) + ":" + strDateTime.Substring(2, 2) + ":" + strDateTime.Substring(4, 2) + "." + strDateTime.Substring(6, 3);
                }
                else
                {
                    // Shorter strings yield the literal "0", which then appears as the LTT text in
                    // the grids.
                    strParsedDate = "0";
                }

            }
            else if (strMode.ToLower() == "StdTime".ToLower())
            {
                // "StdTime" needs at least six characters and drops anything after the sixth:
                // "093015" becomes "09:30:15".
                if (strDateTime.Length >= 6)
                {
                    strParsedDate = strDateTime.Substring(0, 2) + ":" + strDateTime.Substring(2, 2) + ":" + strDateTime.Substring(4, 2);
                }
                else
                {
                    strParsedDate = "0";
                }
            }
            else if (strMode.ToLower() == "Date".ToLower())
            {
                // "Date" needs exactly eight characters, split 4/2/2 into a slash-separated
                // year/month/day string. Any other length gives "0".
                if (strDateTime.Length == 8)
                {
                    strParsedDate = strDateTime.Substring(0, 4) + "/" + strDateTime.Substring(4, 2) + "/" + strDateTime.Substring(6, 2);
                }
                else
                {
                    strParsedDate = "0";
                }
            }

            return strParsedDate;
        }

        /// <summary>
        /// Target shape for summary JSON. The property names mirror the payload keys, including the
        /// spelling noOfLossers, which the serializer matches by name.
        /// </summary>
        public class MarketSummary
        {
            public class MarketSummaryRsp
            {
                public int noOfLossers { get; set; }
                public int noOfGainers { get; set; }
                public string exchange { get; set; }
                public int unChanged { get; set; }
            }

            public class RootObject
            {
                /// <summary>
                /// Left null when the payload has no such key, which is how FetchMarketSummary
                /// recognizes a non-summary response.
                /// </summary>
                public List<MarketSummaryRsp> MarketSummaryRsp { get; set; }
            }
        }

        /// <summary>
        /// Target shape for an error payload carrying errorMessage and errorCode strings, as
        /// deserialized in GetJsonErrDesc.
        /// </summary>
        public class ErrorDescription
        {
            public class RootObject
            {
                public string errorMessage { get; set; }
                public string errorCode { get; set; }
            }
        }

        /// <summary>
        /// Target shape for top-movers JSON: a list of exchanges, each holding its own list of
        /// mover records.
        /// </summary>
        public class TopN
        {
            public class TopNMoversRecList
            {
                public double lastTradePrice { get; set; }
                public string symbol { get; set; }
                public double changePct { get; set; }
                public int totalTradeQty { get; set; }
                public double prevClosPric { get; set; }
                public double totalTradeValue { get; set; }
                /// <summary>
                /// Read as an int of packed time digits and passed through MakeDateTimeString in
                /// "Time" mode before display.
                /// </summary>
                public int lastTradeTime { get; set; }
            }

            public class TopNMover
            {
                public string exchange { get; set; }
                public List<TopNMoversRecList> topNMoversRecList { get; set; }
            }

            public class RootObject
            {
                public List<TopNMover> topNMovers { get; set; }
            }
        }

        /// <summary>
        /// Immutable message/code pair exposed through read-only properties.
        /// </summary>
        public class ErrorDescriptions
        {
            private string _errorMessage;
            private string _errorCode;

            public ErrorDescriptions(string ErrorMessage, string ErrorCode)
            {
                _errorMessage = ErrorMessage;
                _errorCode = ErrorCode;
            }

            public string ErrorMessage
            {
                get { return _errorMessage; }
            }
            public string ErrorCode
            {
                get { return _errorCode; }
            }
        }
        
        /// <summary>
        /// Attempts to read the payload as an ErrorDescription.RootObject. Every parse failure is
        /// caught here, so a call from FetchMarketSummary's else branch does not throw. strTitle
        /// and strMsg are accepted but not read in the body.
        /// </summary>
        public void GetJsonErrDesc(string strData,string strTitle,string strMsg="")
        {
            List<ErrorDescription> List = new List<ErrorDescription>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                ErrorDescription.RootObject error = serializer.Deserialize<ErrorDescription.RootObject>(strData);
                if (error != null)
                {
                    if (List.Count > 1)
                        List.Clear();
                }
                else
                {
                    List.Clear();
                }
            }
            catch
            {
                List.Clear();
            }
        }

        /// <summary>
        /// Maps a numeric result code to a message box titled with strTitle. The codes 200, -1000,
        /// 202 and 1001 each get their own text, and every other code gets the generic server-error
        /// text.
        /// </summary>
        public void GetBinaryErrDesc(int DataType, string strTitle, string strMsg = "")
        {
            if (DataType == 200)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Request not sent to Server!", strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (DataType == -1000)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Socket connection got Disconnected!", strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (DataType == 202)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Connecting to Host failed!", strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (DataType == 1001)
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Requested data not available!", strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "An error occured while attempting to get data from server!", strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
