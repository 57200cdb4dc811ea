/*
 * Manages the charting features named Mtas inside the startup form. It turns their menu items and
 * the "Analysis" ribbon page on or off, loads and saves the user preference file, and starts or
 * stops the Commons handler with proxy settings. It also reacts when dock panels are activated or
 * closed, and creates new chart and data widgets for the active workspace. The WsKey property is
 * the shared state: setting it re-resolves the four cached charter objects, and the panel handlers
 * set it before they use those charters. InitMtas ends by starting the handler, and LogoffMtas
 * writes preferences before stopping it.
 */
namespace FenbeNor.BaseUIManager
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Net;
    
    // Framework
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTab;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Docking2010.Views.Tabbed;
    
    using FenbeNor.ObjectFactory;
    
    // from FenbeNorInterfaces
    using FenbeNor.Interfaces;

    // from FenbeNorUtilities
    using FenbeNor.Utilities;
    
    // from FenbeNorCacheManager
    using FenbeNor.CacheManager;

    // from FenbeNorResourceManager
    using FenbeNor.ResourceManager;

    // from FenbeNorVersionControler
    using VersionControler;


    // from FenbeNorBaseControls
    using FenbeNor.BaseControls;
    using FenbeNor.BaseControls.Controls;

    // from FenbeNor \ BaseUI.DALVEVIK
    using FenbeNor.BaseUI;
    using FenbeNor.BaseUI.Common;
    using FenbeNor.BaseUI.DALVEVIK.Common;

    // from FenbeNor \ BaseUI.DALVEVIK
    using FenbeNor.BaseUI.DALVEVIK;

    using FenbeNor.Workspace;

    // from FenbeNor \ Config
    using FenbeNor.DataLayer;

    using FenbeNor.CustomEditors;
    using FenbeNor.Graph.UI;
    using FenbeNor.Graph.Utilities;
    using FenbeNor.Strategy.BaseUI;
    
    #endregion Using
    /// <summary>
    /// Represents a UI for Application Loging
    /// </summary>
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, FenbeNor.ObjectFactory.IUIManager
    {
        #region Extracting of labes with respect to chart

        /// <summary>
        /// Turns the four Mtas menu items and every group on the "Analysis" page on or off. When
        /// disabling, the page is also removed from the ribbon. After that, a later call with true
        /// re-enables only the menu items, because the page can no longer be found.
        /// </summary>
        private void MtasMenuGroupsEnabled(bool _enable)
        {
            MtasMenuEnabled(_enable);
            // The "Analysis" page is looked up by name on every pass and for each group. The loop
            // is skipped when the page is no longer in the ribbon.
            for (int _i = 0; this.ribbon.Pages["Analysis"] != null && _i < this.ribbon.Pages["Analysis"].Groups.Count; _i++)
            {
                if (this.ribbon.Pages["Analysis"].Groups[_i] != null)
                {
                    this.ribbon.Pages["Analysis"].Groups[_i].Enabled = _enable;
                }
            }

            // Removal happens only after the groups have been disabled, and only on the disabling
            // path; enabling never adds the page back.
            if (!_enable)
            {
                RibbonPage _AnalysisPage = this.ribbon.Pages["Analysis"];
                if (_AnalysisPage != null)
                {
                    this.ribbon.Pages.Remove(_AnalysisPage);
                }

            }

        }


        /// <summary>
        /// Picks the item collection by menu style: barManager items when UseStandardMenuUI is set,
        /// ribbon items otherwise. Each of the four items is looked up by name, and any name not
        /// found in that collection is skipped, so a missing item never throws.
        /// </summary>
        private void MtasMenuEnabled(bool _enable)
        {
            BarItem _item = null;
            if (CacheManager.ApplicationSettings.UseStandardMenuUI)
            {
                _item = this.barManager.Items["MNU_MTAS_HISTORICALCHART"];
                if (_item != null) { this.barManager.Items["MNU_MTAS_HISTORICALCHART"].Enabled = _enable; }

                _item = this.barManager.Items["MNU_MTAS_STREAMCHART"];
                if (_item != null) { this.barManager.Items["MNU_MTAS_STREAMCHART"].Enabled = _enable; }

                _item = this.barManager.Items["MNU_MTAS_STOCK_VS_INDEX"];
                if (_item != null) { this.barManager.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = _enable; }


                _item = this.barManager.Items["MNU_MTAS_PREFERENCES"];
                if (_item != null) { this.barManager.Items["MNU_MTAS_PREFERENCES"].Enabled = _enable; }

            }
            else
            {
                _item = this.ribbon.Items["MNU_MTAS_HISTORICALCHART"];
                if (_item != null) { this.ribbon.Items["MNU_MTAS_HISTORICALCHART"].Enabled = _enable; }

                _item = this.ribbon.Items["MNU_MTAS_STREAMCHART"];
                if (_item != null) { this.ribbon.Items["MNU_MTAS_STREAMCHART"].Enabled = _enable; }

                _item = this.ribbon.Items["MNU_MTAS_STOCK_VS_INDEX"];
                if (_item != null) { this.ribbon.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = _enable; }

                _item = this.ribbon.Items["MNU_MTAS_PREFERENCES"];
                if (_item != null) { this.ribbon.Items["MNU_MTAS_PREFERENCES"].Enabled = _enable; }
            }
        }


        /// <summary>
        /// Workspace key that the charter fields are bound to.
        /// </summary>
        public string WsKey
        {
            get
            {
                return _WsKey;
            }
            // For each of the four workspace chart registries, the cached charter field is
            // replaced only when SetWS accepts the key. When SetWS returns false, the field keeps
            // the charter it already held, which may belong to an earlier key.
            set
            {
                _WsKey = value;
                if (WsCharting.SetWS(_WsKey))
                {
                    _Charter = WsCharting.GetWS(_WsKey);
                }
                if (WsStreamCharting.SetWS(_WsKey))
                {
                    _StreamCharter = WsStreamCharting.GetWS(_WsKey);
                }
                if (WsCompareCharting.SetWS(_WsKey))
                {
                    _CompareCharter = WsCompareCharting.GetWS(_WsKey);
                }
                if (WsStockVsIndex.SetWS(_WsKey))
                {
                    _StockVsIndexCharter = WsStockVsIndex.GetWS(_WsKey);
                }
            }
        }

     

        #endregion

        #region Mtas Functions
        /// <summary>
        /// For initialise mtas parameters
        /// </summary>
        private void InitMtas()
        {
            // Prepares the preference file of the active workspace and reads it. The read must
            // come before the product sequence, exchange index, chart type and period steps,
            // because those all use the file or the loaded preferences. Starting the handler comes
            // last.
            Log4FenbeNor.LogInformation("InitMtas ...");
            try
            {
                Preferences.PREF_FILE_NAME_PATH = CacheManager.GetActiveWSPath;
                string _Directory = System.IO.Path.GetDirectoryName(Preferences.PREF_FILE_NAME_PATH).ToString();

                // An empty directory part means a bare file name, so no directory is created for
                // it.
                if (!String.IsNullOrEmpty(_Directory) && !System.IO.Directory.Exists(_Directory))
                {
                    System.IO.Directory.CreateDirectory(_Directory);
                }

                // A missing preference file is seeded from the default UserPref.Xml. The existing
                // file is never overwritten, because the copy runs only when the file is absent.
                if (!System.IO.File.Exists(Preferences.PREF_FILE_NAME_PATH))
                {
                    System.IO.File.Copy(Application.StartupPath + "\\CFG\\Workspace\\Default\\UserPref.Xml",
                          Preferences.PREF_FILE_NAME_PATH, true);

                }

                Preferences.ReadUserPref();

                Commons.ReadMtasProductSequence(Preferences.PREF_FILE_NAME_PATH, "UserPref");
                Commons.ReadMtasExchangeIndex(Preferences.PREF_FILE_NAME_PATH, "UserPref");


                Preferences.ApplyChartType();
                Preferences.ApplyChartPeriod();

                Commons.AutoHideEmbededStatusbar = false;
                FenbeNor.Graph.UI.CompareCharting.MakeChart.CompareDone = true;

                // Scroll-on-drag is always the inverse of FitWholeChart, so the two options are
                // never both on.
                Preferences.StartUp.ChartScrollOnDrag = !Preferences.StartUp.FitWholeChart;
                Preferences.ChartParams.VolumeDisplayType = "Volume";
                // Resets the shared server request state to "complete, with no pending info or
                // type".
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                // Sets a floor of 50 on the indicator input period: a stored 20 becomes 50, while
                // 80 is left as it is.
                if (Preferences.Metrics.IndicatorInputPeriod < 50)
                {
                    Preferences.Metrics.IndicatorInputPeriod = 50;
                }
                Preferences.FirebirdDB.Path = Application.StartupPath + "\\CFG\\MtasMaster\\";

                // The product map is loaded from the DataSource file before it is applied to the
                // active exchange product.
                Commons.LoadExchangeProductDB(Application.StartupPath + "\\CFG\\DataSource\\ProductMapMtas.xml");
                Commons.ApplyMtasProductMap(CacheManager.ActiveExchangeProduct);

                //Searchfrom
                Commons.SymbolsSearch.IsTreeListExported = false;
                Commons.SymbolsSearch.ListFile = CacheManager.GetActiveWSPath;


                // Commons receives the same preference path before ReadAllDllParams runs.
                Commons.SET_PREF_FILE_NAME_PATH = Preferences.PREF_FILE_NAME_PATH;
                Commons.ReadAllDllParams();

                IntialiseMtasHandler();
            }
            catch (Exception _ex)
            {
                Log4FenbeNor.LogInformation("InitMtas >> " + _ex.Message);
            }
        }

        /// <summary>
        /// Saves the preferences of the given user and stops the handler. The path is Workspace\
        /// followed by the user name, with no extension added, and the default file is copied there
        /// when nothing exists yet.
        /// </summary>
        private void LogoffMtas(String LoggedUser)
        {
            Log4FenbeNor.LogInformation("LogoffMtas ...");
            try
            {
                Preferences.PREF_FILE_NAME_PATH = Application.StartupPath + "\\CFG\\Workspace\\" + LoggedUser;

                if (!System.IO.File.Exists(Preferences.PREF_FILE_NAME_PATH))
                {
                    System.IO.File.Copy(Application.StartupPath + "\\CFG\\Workspace\\Default\\UserPref.Xml",
                          Preferences.PREF_FILE_NAME_PATH, true);

                }


                // Writing comes before stopping the handler. If an earlier step throws, the
                // exception is logged and the handler stays initialised.
                Preferences.WriteUserPref();

                UnIntialiseMtasHandler();
            }
            catch (Exception _ex)
            {
                Log4FenbeNor.LogInformation("LogoffMtas >> " + _ex.Message);
            }
        }

        /// <summary>
        /// Intialise Mtas Handler
        /// </summary>
        private void IntialiseMtasHandler()
        {
            // Before the handler starts, slots 4 and 5 of MtasHttpParams are overwritten with a
            // proxy IP address and port. The active proxy is used when there is one; otherwise the
            // first entry of ProxyServerDetails is used. With no proxies at all, the slots are
            // left as they were.
            try
            {
                if (CacheManager.MtasHttpParams != null)
                {
                    ServerConfig _ProxyConfig = CacheManager.ServerConfigMaster.GetActiveProxyConfig();
                    if (_ProxyConfig != null)
                    {
                        CacheManager.MtasHttpParams[4] = _ProxyConfig.IPAddress;
                        CacheManager.MtasHttpParams[5] = _ProxyConfig.Port.ToString();

                    }
                    else if (CacheManager.ServerConfigMaster.ProxyServerDetails.Count > 0)
                    {
                        CacheManager.MtasHttpParams[4] = CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IPAddress;
                        CacheManager.MtasHttpParams[5] = CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.Port.ToString();

                    }
                }
            }
            catch
            {
            }
            // A failed start is only logged, and the caller is not told about it.
            if (!Commons.IntialiseMtasHandler(CacheManager.MtasHttpParams))
            {
                Log4FenbeNor.LogInformation("HandlerRequest: Error in connecting to Server! Please Restart the application.");
            }
        }

        /// <summary>
        /// Un-Intialise Mtas Handler
        /// </summary>
        private void UnIntialiseMtasHandler()
        {
            Commons.UnIntialiseMtasHandler();
        }


        #endregion

        #region Mtas Handler Public Process Functions

        #region WorkspaceEvent

        /// <summary>
        /// Has no body, so the event causes no action here.
        /// </summary>
        private void DockManager_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e)
        {

        }

        /// <summary>
        /// Applies the newly active panel to the shared chart and market-watch state. A null panel
        /// is ignored.
        /// </summary>
        private void ActivePanelChanged(object sender, DockPanel _panel)
        {
            if (_panel == null)
            {
                return;
            }

            AxGraph _axGraph = null;
            AxStreamGraph _axStream = null;
            AxCompareGraph _axCompare = null;
            StockVsIndex _axStockVsIndex = null;
            PayoffViewer _payoffViewer = null;

            string _widgetClassName = null;
            
            // VirtualWsKey is cleared on every activation, so only a payoff viewer panel sets it
            // again.
            Commons.VirtualWsKey = null;

            try
            {
                // The widget class name comes from the first hosted control when that control
                // implements IPersistentWidget. Otherwise it is an empty string, which matches no
                // branch below and falls through to the active workspace case.
                if ((_panel.ControlContainer.Controls.Count > 0) && ((_panel.ControlContainer.Controls[0] as IPersistentWidget) is IPersistentWidget))
                {
                    _widgetClassName = (_panel.ControlContainer.Controls[0] as IPersistentWidget).WidgetClassName;
                }
                else
                {
                    _widgetClassName = string.Empty;
                }

                if (_widgetClassName.Equals("MTAS_HISTORICALCHART"))
                {
                    _axGraph = (_panel.Controls[0] as ControlContainer).Controls[0] as AxGraph;
                }
                else if (_widgetClassName.Equals("MTAS_STREAMCHART"))
                {
                    _axStream = (_panel.Controls[0] as ControlContainer).Controls[0] as AxStreamGraph;
                }
                else if (_widgetClassName.Equals("MTAS_COMPARECHART"))
                {
                    _axCompare = (_panel.Controls[0] as ControlContainer).Controls[0] as AxCompareGraph;
                }
                else if (_widgetClassName.Equals("MTAS_STOCK_VS_INDEX"))
                {
                    _axStockVsIndex = (_panel.Controls[0] as ControlContainer).Controls[0] as StockVsIndex;
                }
                else if (_widgetClassName.Equals("STRATEGYPAYOFFVIEWER"))
                {
                    _payoffViewer = (_panel.Controls[0] as ControlContainer).Controls[0] as PayoffViewer;
                }

                // The historical, stream and compare charts handle activation themselves through
                // OnActivated and leave WsKey unchanged. The remaining cases set WsKey, which
                // re-binds the charters, and then report the active chart to Commons.
                if (_axGraph != null && _widgetClassName.Equals("MTAS_HISTORICALCHART"))
                {
                    _axGraph.OnActivated(_axGraph.WorkspaceName, true);
                }
                else if (_axStream != null && _widgetClassName.Equals("MTAS_STREAMCHART"))
                {
                    _axStream.OnActivated(_axStream.WorkspaceName, true);
                }
                else if (_axCompare != null && _widgetClassName.Equals("MTAS_COMPARECHART"))
                {
                    _axCompare.OnActivated(_axCompare.WorkspaceName);
                }
                else if (_axStockVsIndex != null && _widgetClassName.Equals("MTAS_STOCK_VS_INDEX"))
                {
                    WsKey = _axStockVsIndex.WorkspaceName;
                    Commons.SetActiveAxChart(null, null, null, null, _WsKey);
                }
                else if (_payoffViewer != null && _widgetClassName.Equals("STRATEGYPAYOFFVIEWER"))
                {
                    // The payoff viewer uses a composite key: for a workspace named "Main", WsKey
                    // and VirtualWsKey both become "Main#STRATEGYPAYOFFVIEWER".
                    WsKey = _payoffViewer.WorkspaceName + "#STRATEGYPAYOFFVIEWER";

                    Commons.VirtualWsKey = WsKey;
                    // Only the viewer's currently shown chart is registered. "HistoryChart" fills
                    // the first slot of SetActiveAxChart, "StreamChart" fills the third, and any
                    // other value registers nothing.
                    if (!String.IsNullOrEmpty(_payoffViewer.ActiveStockChart))
                    {
                        if (_payoffViewer.ActiveStockChart.Equals("HistoryChart"))
                        {
                            Commons.SetActiveAxChart(_payoffViewer.AxHistoryChart.Name, null, null, null, _WsKey);
                        }
                        else if (_payoffViewer.ActiveStockChart.Equals("StreamChart"))
                        {
                            Commons.SetActiveAxChart(null, null, _payoffViewer.AxStreamChart.Name, null, _WsKey);
                        }
                    }

                    // Titles for both embedded charts are rebuilt through _Charter and
                    // _StreamCharter, which the WsKey assignment above has just tried to bind to
                    // the composite key.
                    Preferences.MakeChartTitles(this._Charter.GetChart(_payoffViewer.AxHistoryChart.Name), _payoffViewer.DicStbHistory, true);
                    StreamCharting.MakeChartTitles(_StreamCharter.GetChart(_payoffViewer.AxStreamChart.Name), _payoffViewer.DicStbStream, true);
                }
                else
                {
                    // Any other panel binds the charters to the active workspace and clears every
                    // active chart slot.
                    WsKey = CacheManager.ActiveWSName;
                    Commons.SetActiveAxChart(null, null, null, null, _WsKey);
                }


                // This step runs whatever chart branch was taken. For either market-watch type,
                // the selected row goes into that type's cache slot, the other slot is cleared,
                // and that watch becomes ActiveMarketwatch. Any other hosted control leaves all
                // three cache entries untouched.
                if (_panel.Controls.Count > 0 && _panel.Controls[0].Controls.Count > 0)
                {
                    if (_panel.Controls[0].Controls[0] is OtherBoardMarketWatch)
                    {
                        OtherBoardMarketWatch _oMW = _panel.Controls[0].Controls[0] as OtherBoardMarketWatch;
                        if (_oMW.OtherBoardMarketWatchSelectedRow != null)
                        {
                            CacheManager.OtherMarketWatchSelectedItem = _oMW.OtherBoardMarketWatchSelectedRow;
                            CacheManager.MarketWatchSelectedItem = null;
                        }
                        else
                        {
                            CacheManager.OtherMarketWatchSelectedItem = null;
                            CacheManager.MarketWatchSelectedItem = null;
                        }

                        CacheManager.ActiveMarketwatch = _oMW;
                    }
                    else if (_panel.Controls[0].Controls[0] is SplitMarketWatch)
                    {
                        SplitMarketWatch _MW = _panel.Controls[0].Controls[0] as SplitMarketWatch;
                        if (_MW.MarketWatchSelectedRow != null)
                        {
                            CacheManager.MarketWatchSelectedItem = _MW.MarketWatchSelectedRow;
                            CacheManager.OtherMarketWatchSelectedItem = null;
                        }
                        else
                        {
                            CacheManager.MarketWatchSelectedItem = null;
                            CacheManager.OtherMarketWatchSelectedItem = null;
                        }

                        CacheManager.ActiveMarketwatch = _MW;
                    }
                }
            }
            catch (Exception ex)
            {
                // The panel name is included so the log shows which panel failed.
                Log4FenbeNor.LogError("DockManager_ActivePanelChanged >> " + _panel.Name + " >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Has no body; closing is not cancelled here.
        /// </summary>
        private void DockManager_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
        }

        /// <summary>
        /// Releases the chart resources held by a closing panel. The hosted control is found by
        /// widget class name in the same way as on activation.
        /// </summary>
        private void ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            AxGraph _axGraph = null;
            AxStreamGraph _axStream = null;
            AxCompareGraph _axCompare = null;
            StockVsIndex _axStockVsIndex = null;
            PayoffViewer _payoffViewer = null;
            string _widgetClassName = null;



            try
            {

                _widgetClassName = (e.Panel.ControlContainer.Controls[0] as IPersistentWidget).WidgetClassName;

                if (_widgetClassName.Equals("MTAS_HISTORICALCHART"))
                {
                    _axGraph = (e.Panel.Controls[0] as ControlContainer).Controls[0] as AxGraph;
                }
                else if (_widgetClassName.Equals("MTAS_STREAMCHART"))
                {
                    _axStream = (e.Panel.Controls[0] as ControlContainer).Controls[0] as AxStreamGraph;
                }
                else if (_widgetClassName.Equals("MTAS_COMPARECHART"))
                {
                    _axCompare = (e.Panel.Controls[0] as ControlContainer).Controls[0] as AxCompareGraph;
                }
                else if (_widgetClassName.Equals("MTAS_STOCK_VS_INDEX"))
                {
                    _axStockVsIndex = (e.Panel.Controls[0] as ControlContainer).Controls[0] as StockVsIndex;
                }
                else if (_widgetClassName.Equals("STRATEGYPAYOFFVIEWER"))
                {
                    _payoffViewer = (e.Panel.Controls[0] as ControlContainer).Controls[0] as PayoffViewer;
                }


                // Each branch sets WsKey first, so the charter fields point at the closing panel's
                // workspace before anything is removed from them.
                if (_axGraph != null && _widgetClassName.Equals("MTAS_HISTORICALCHART"))
                {
                    WsKey = _axGraph.WorkspaceName;
                    this._Charter.RemoveChart(_axGraph.AxChart.Name);
                }
                else if (_axStream != null && _widgetClassName.Equals("MTAS_STREAMCHART"))
                {
                    // A stream chart ends its subscription before it is dropped from the
                    // open-chart list and from the charter.
                    _axStream.UnSubscribeRequest();
                    WsKey = _axStream.WorkspaceName;
                    this._StreamCharter.RemoveOpenChart(_axStream.Key);
                    this._StreamCharter.RemoveChart(_axStream.AxChart.Name);
                }
                else if (_axCompare != null && _widgetClassName.Equals("MTAS_COMPARECHART"))
                {
                    WsKey = _axCompare.WorkspaceName;
                    this._CompareCharter.RemoveChart(_axCompare.AxChart.Name);
                    // Resets the compare state to the same values InitMtas sets: a shared scale
                    // and CompareDone set to true.
                    _axCompare.ShareScale = true;
                    FenbeNor.Graph.UI.CompareCharting.MakeChart.CompareDone = true;
                   
                }
                else if (_axStockVsIndex != null && _widgetClassName.Equals("MTAS_STOCK_VS_INDEX"))
                {
                    WsKey = _axStockVsIndex.WorkspaceName;
                    // Stock-vs-index forms are removed by the panel's caption text rather than by
                    // chart name.
                    this._StockVsIndexCharter.RemoveOpenForm(e.Panel.Text);
                }
                // Only one class name can match, so this standalone if never runs together with
                // another branch. It clears VirtualWsKey and drops both of the viewer's embedded
                // charts.
                if (_payoffViewer != null && _widgetClassName.Equals("STRATEGYPAYOFFVIEWER"))
                {
                    WsKey = _payoffViewer.WorkspaceName + "#STRATEGYPAYOFFVIEWER";
                    
                    Commons.VirtualWsKey = null;

                    this._Charter.RemoveChart(_payoffViewer.AxHistoryChart.Name);
                    this._StreamCharter.RemoveChart(_payoffViewer.AxStreamChart.Name);
                }

               // Forces a full garbage collection after the charts have been removed.
               GC.Collect();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("DockManager_ClosingPanel >> " + ex.ToString());
            }
        }

        private void DockManager_ClosedPanel(object sender, DockPanelEventArgs e)
        {           
            // Runs after the panel has closed and only logs its name.
            Log4FenbeNor.LogInformation("DockManager_ClosedPanel >> " + e.Panel.Name);
        }

        #endregion

    #region Mtas Window Creators

    /// <summary>
    /// Create Mtas Chart
    /// </summary>
    /// 

        private Control CreateMtasHistchart(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens at most one historical chart panel per workspace. If FindPanel finds one, that
            // panel is activated and null is returned. Null is also returned when there is no
            // active document or when creation fails; otherwise the new AxGraph is returned.
            AxGraph _Content = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel _Panel = null;
                    TxWorkspace _Wsp = viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    _Panel = FindPanel(_Wsp, "MTAS_HISTORICALCHART");

                    if (_Panel != null)
                    {
                        ActivatePanel(_Panel);
                        return null;
                    }
                    _Content = CreateMtasHistchartBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _Content;
        }

        private AxGraph CreateMtasHistchartBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Builds an AxGraph for the row selected in the market watch. The key used to open the
            // chart is the active workspace name.
            AxGraph _Content = null;
            try
            {
                _Content = new AxGraph("GWS");
                _Content.WorkspaceName = CacheManager.ActiveWSName;
                _Content.WsKey = _Content.WorkspaceName;
                _Content.Width = 600;
                _Content.Height = 400;
                _Content.Dock = DockStyle.Fill;

                FenbenorEnum market;
                int _MktType;
                string symbol, contract, exchange_code, ext_symbol, product;
                

                // With no selected row, null is returned and the new control is discarded.
                InstrumentMaster _marketWatchSelectedItem = CacheManager.MarketWatchSelectedItem;
                if (_marketWatchSelectedItem == null)
                {
                    return null;
                }
                else
                {
                    // Only rows whose BoardType is "NR" may be charted. Any other board shows the
                    // disclaimer built from InstrumentDisclaimer[0] and [1] and returns null.
                    if (!_marketWatchSelectedItem.StockItemData.BoardType.Equals("NR"))
                    {

                        CacheManager.CustomMessageBox.Show(this, InstrumentDisclaimer[0],
                                                             InstrumentDisclaimer[1],
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    // The exchange is resolved from ExDestination, first as an API value and then
                    // as a display value. Null is returned when neither lookup finds it.
                    market = CacheManager.GetExchangeByAPIValue(_marketWatchSelectedItem.StockItemData.ExDestination);

                    if (market == null)
                    {
                        market = CacheManager.GetExchangeByDisplayValue(_marketWatchSelectedItem.StockItemData.ExDestination);
                    }

                    if (market == null)
                    {
                        return null;
                    }
                    
                    FenbenorEnum _Product = CacheManager.GetProduct(market.DisplayString, _marketWatchSelectedItem.StockItemData.Product);
                    


                    // Market type is 1 when the row's product text equals the resolved product's
                    // display string. Otherwise it is the product's API value parsed as an
                    // integer; an API value of "3" gives 3.
                    if (_marketWatchSelectedItem.StockItemData.Product.Equals(_Product.DisplayString))
                    {
                        _MktType = 1;
                    }
                    else
                    {
                        _MktType = int.Parse(_Product.APIValue);
                    }
                   
                    symbol = _marketWatchSelectedItem.StockItemData.UniqueSymbolAPI;
                    contract = "";
                    exchange_code = market.APIValue;
                    ext_symbol = _marketWatchSelectedItem.StockItemData.ExchangeSymbol;
                    product = _Product.APIValue;
                    // The product API value is replaced by the sequence that Commons maps for this
                    // exchange and product pair.
                    product = Commons.GetMtasProductSequence(exchange_code, product);

                    // Produces six comma-separated fields, with the contract always empty. For
                    // type 1, symbol "ABC", exchange "E1", exchange symbol "ABC" and product "P",
                    // the string is "1,ABC,,E1,ABC,P".
                    String _MtasHttpParams = "" + _MktType + "" + "," + symbol + "," + contract + "," + exchange_code + "," + ext_symbol + "," + product;

                    // If the chart cannot be opened under the control's WsKey, null is returned.
                    if (!(WsCharting.OpenChart(_MtasHttpParams, _Content.WsKey, _Content, null)))
                    {
                        Log4FenbeNor.LogError("Error Opening chart!");
                        return null;
                    }

                    // Removing before adding keeps exactly one MenuItemClick subscription on each
                    // of the two events, even if this code runs again for the same control.
                    _Content.OnMenuCompareChart -= MenuItemClick;
                    _Content.OnMenuCompareChart += MenuItemClick;

                    _Content.OnMenuOE -= MenuItemClick;
                    _Content.OnMenuOE += MenuItemClick;


                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _Content;
        }



        /// <summary>
        /// Create Mtas Buyers Sellers
        /// </summary>
        /// 

        private Control CreateMtasBuyerSeller(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Follows the single-panel rule of the historical chart, keyed by
            // "MTAS_ONLY_BUYERS_SELLERS". Null means a panel already existed and was activated,
            // there was no active document, or creation failed.
            BuyersSellers _Content = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel _Panel = null;
                    TxWorkspace _Wsp = viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    _Panel = FindPanel(_Wsp, "MTAS_ONLY_BUYERS_SELLERS");

                    if (_Panel != null)
                    {
                        ActivatePanel(_Panel);
                        return null;
                    }
                    _Content = CreateMtasBuyerSellerBaseControl(e);
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _Content;
        }

        private BuyersSellers CreateMtasBuyerSellerBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Needs no market-watch selection. Quote launching is turned off for this widget.
            BuyersSellers _Content = null;
            try
            {
                _Content = new BuyersSellers();
                _Content.WorkspaceName = CacheManager.ActiveWSName;
                _Content.EnableLaunchQuote = false;
                _Content.Dock = DockStyle.Fill;
               

                // With Dock set to Fill, this size applies only until the control is placed in a
                // parent, which then sizes it.
                _Content.Width = 600;
                _Content.Height = 400;
               

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
             return _Content;
        }


        /// <summary>
        /// Create Mtas Index Data
        /// </summary>
        /// 

        private Control CreateMtasIndexData(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Follows the same single-panel rule, keyed by "MTAS_INDEX_DATA", and delegates
            // construction to CreateMtasIndexDataBaseControl.
            IndexData _Content = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel _Panel = null;
                    TxWorkspace _Wsp = viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    _Panel = FindPanel(_Wsp, "MTAS_INDEX_DATA");

                    if (_Panel != null)
                    {
                        ActivatePanel(_Panel);
                        return null;
                    }
                    _Content = CreateMtasIndexDataBaseControl(e);
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _Content;
        }

    #endregion

        #endregion
    }
}
