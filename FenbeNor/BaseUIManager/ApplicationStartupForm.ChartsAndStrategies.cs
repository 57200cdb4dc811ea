/*
 * Builds the dockable chart and strategy widgets for the active workspace of the startup form,
 * along with the dialogs they open. Most widgets use two steps: an outer Create method asks
 * FindPanel for an existing panel of that kind in the active TxWorkspace, brings it forward and
 * returns null if one exists, and otherwise calls a BaseControl method. That method constructs the
 * control, gives it CacheManager.CacheManager.ActiveWSName as its workspace, and docks it to fill.
 * Exceptions are logged with Log4FenbeNor and the method returns null or a partly configured
 * control. Strategy widgets report back through form handlers: placed orders open a modal order
 * preview whose confirmation goes to _processCompleted, symbol changes send a market-watch add
 * request, and menu clicks go to MenuItemClick. Stock vs Index charts are also registered with
 * _StockVsIndexCharter, with at most two open at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FenbeNor.CustomEditors;
using System.Reflection;
using System.Security.Permissions;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.ViewInfo;

using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;
using FenbeNor.Workspace;
using FenbeNor.CacheManager;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.VersionControler;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        #region MTAS_INDEX_DATA
        /// <summary>
        /// Only constructs and configures the control; it does not look for an existing panel
        /// first. If the constructor throws, null is returned. If a later setter throws, the
        /// control already built is returned with only some properties set.
        /// </summary>
        private Graph.UI.IndexData CreateMtasIndexDataBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.IndexData ofrm = null;
            try
            {
                ofrm = new Graph.UI.IndexData();
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ofrm.EnableLaunchQuote = false;
                ofrm.EnableSinglePage = true;
                ofrm.Dock = DockStyle.Fill;
                // Width and Height are set after Dock is set to Fill. They act as the control's
                // size until a parent's layout takes over and stretches it to fill.
                ofrm.Width = 600;
                ofrm.Height = 400;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region MTAS_PRICE_SHOCKERS
        /// <summary>
        /// Returns null in three cases that callers cannot tell apart: there is no active document
        /// or document control, an existing MTAS_PRICE_SHOCKERS panel was activated instead, or an
        /// exception was logged.
        /// </summary>
        private Control CreateMtasPriceShockers(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.PriceShockers ofrm = null;
            try
            {
                // Both checks are needed because the active document's Control is cast to
                // TxWorkspace and searched. Without an active document nothing is created at all.
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // The key names the kind of panel. When a match is found, the existing panel
                    // is activated, so a second request never adds a duplicate panel to the same
                    // workspace.
                    sourcePanel = FindPanel(tmpTxWorkspace, "MTAS_PRICE_SHOCKERS");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    // A new control is built only after the lookup fails. The caller receives it
                    // and is left to place it into the workspace.
                    ofrm = CreateMtasPriceShockersBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Same construction as the index data control: it takes the active workspace name,
        /// disables launch quote, enables single page and docks to fill.
        /// </summary>
        private Graph.UI.PriceShockers CreateMtasPriceShockersBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.PriceShockers ofrm = null;
            try
            {
                ofrm = new Graph.UI.PriceShockers();
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ofrm.EnableLaunchQuote = false;
                ofrm.EnableSinglePage = true;
                ofrm.Dock = DockStyle.Fill;
                ofrm.Width = 600;
                ofrm.Height = 400;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region MTAS_VOLUME_SHOCKERS
        /// <summary>
        /// Follows the same find-or-create flow as the price shockers, keyed by
        /// MTAS_VOLUME_SHOCKERS.
        /// </summary>
        private Control CreateMtasVolumeShockers(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.VolumeShockers ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // The key must be the one the volume shockers panel is found by; a different
                    // string would let duplicates open.
                    sourcePanel = FindPanel(tmpTxWorkspace, "MTAS_VOLUME_SHOCKERS");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateMtasVolumeShockersBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Errors during construction are logged. The control is returned as far as it got, or null
        /// if construction itself failed.
        /// </summary>
        private Graph.UI.VolumeShockers CreateMtasVolumeShockersBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.VolumeShockers ofrm = null;
            try
            {
                ofrm = new Graph.UI.VolumeShockers();
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ofrm.EnableLaunchQuote = false;
                ofrm.EnableSinglePage = true;
                ofrm.Dock = DockStyle.Fill;
                ofrm.Width = 600;
                ofrm.Height = 400;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region MTAS_STOCKVSINDEX
        /// <summary>
        /// Find-or-create flow keyed by MTAS_STOCK_VS_INDEX. A null result can also mean the chart
        /// was refused by OpenMtasStockVsIndex.
        /// </summary>
        private Control CreateMtasStockVsIndex(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.StockVsIndex ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // An existing panel with this key is activated without opening another chart,
                    // so _StockVsIndexCharter is not consulted in that case.
                    sourcePanel = FindPanel(tmpTxWorkspace, "MTAS_STOCK_VS_INDEX");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateMtasStockVsIndexBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Unlike the other builders, it also sets WsKey and opens the chart for the instrument
        /// selected in market watch. When that open step returns false, the new control is
        /// discarded and null is returned.
        /// </summary>
        private Graph.UI.StockVsIndex CreateMtasStockVsIndexBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.StockVsIndex ofrm = null;
            try
            {
                ofrm = new Graph.UI.StockVsIndex();
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ofrm.WsKey = ofrm.WorkspaceName;
                ofrm.Dock = DockStyle.Fill;
                ofrm.Width = 600;
                ofrm.Height = 400;

                // The market watch selection is read at this moment, so the chart follows whatever
                // row is selected when the menu item is clicked.
                if (OpenMtasStockVsIndex(ofrm, CacheManager.CacheManager.MarketWatchSelectedItem) == false)
                {
                    Log4FenbeNor.LogError("Error Opening StockVsIndex!");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Shows the Stock vs Index form.
        /// </summary>
        private bool OpenMtasStockVsIndex(Graph.UI.StockVsIndex _objGraph, InstrumentMaster _instrument)
        {
            // No selected instrument means no chart, and no message is shown.
            if (_instrument == null)
            {
                return false;
            }
            // Only instruments whose BoardType equals "NR" are charted; any other board shows the
            // disclaimer text and caption and refuses. These checks run outside the try block, so
            // an exception here reaches the caller's catch instead of the error box below.
            if (!_instrument.StockItemData.BoardType.Equals("NR"))
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, InstrumentDisclaimer[0],
                InstrumentDisclaimer[1], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            try
            {
                // The instrument's ExDestination may hold either an API value or a display value.
                // The API lookup is tried first and the display lookup second; if neither matches,
                // the method returns false silently.
                FenbenorEnum exEnum = CacheManager.CacheManager.GetExchangeByAPIValue(_instrument.StockItemData.ExDestination);
                if (exEnum == null)
                {
                    exEnum = CacheManager.CacheManager.GetExchangeByDisplayValue(_instrument.StockItemData.ExDestination);
                }
                if (exEnum == null)
                {
                    return false;
                }

                // The product is looked up using the exchange's display string, not its API value,
                // together with the instrument's product.
                FenbenorEnum product = CacheManager.CacheManager.GetProduct(exEnum.DisplayString, _instrument.StockItemData.Product);

                // Commons.StockVsIndex is shared static state. It is written before the duplicate
                // and limit checks, so it holds this instrument's values even when the method
                // later returns false.
                Commons.StockVsIndex.Product = product.DisplayString;
                Commons.StockVsIndex.Exchange = exEnum.APIValue;
                Commons.StockVsIndex.Symbol = _instrument.StockItemData.ExchangeSymbol;
                // The index symbol comes from the stock's exchange. That is why the exchange
                // appears twice in the unique ID.
                Commons.StockVsIndex.IndexSymbol = Commons.GetExchangeIndex(Commons.StockVsIndex.Exchange);

                // Example: with Symbol "ABC", Exchange "X" and IndexSymbol "IDX", the ID is "Stock
                // ABC/X vs Index IDX/X". One ID per stock and exchange pair prevents the same
                // comparison from opening twice.
                string _uniqueID = "Stock " + Commons.StockVsIndex.Symbol + "/" + Commons.StockVsIndex.Exchange
                    + " vs Index " + Commons.StockVsIndex.IndexSymbol + "/" + Commons.StockVsIndex.Exchange;
                // No form is registered under this ID yet, so a new chart may be opened if the
                // limit allows.
                if (_StockVsIndexCharter.GetOpenForm(_uniqueID) == null)
                {
                    // At most two Stock vs Index charts may be open, counted by
                    // _StockVsIndexCharter. A third request shows a message and returns false.
                    if (_StockVsIndexCharter.GetChartCount() >= 2)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this,
                            "Maximum allowed (" + 2.ToString() + ") Stock vs Index data has been reached!",
                            "Stock vs Index", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Registering before returning true means later requests with the same ID find
                    // this form. The ID also becomes the form's Text.
                    _StockVsIndexCharter.AddOpenForm(_uniqueID, _objGraph);
                    _objGraph.Text = _uniqueID;
                }
                else
                {
                    // The chart is already open. It is focused and selected, and false is
                    // returned, so the newly built control is dropped and the existing one stays
                    // the only one.
                    if (_StockVsIndexCharter.GetOpenForm(_uniqueID) is Graph.UI.StockVsIndex)
                    {
                        (_StockVsIndexCharter.GetOpenForm(_uniqueID) as Graph.UI.StockVsIndex).Focus();
                        (_StockVsIndexCharter.GetOpenForm(_uniqueID) as Graph.UI.StockVsIndex).Select();
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Both the message and the stack trace are logged. Only the message is shown to
                // the user, and the chart is refused.
                Log4FenbeNor.LogError(string.Format("Error in OpenStockVsIndex: {0}", ex.Message + ex.StackTrace));
                CacheManager.CacheManager.CustomMessageBox.Show(this,
                            ex.Message,
                        "Error: OpenStockVsIndex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        #endregion

        #region MTAS_STREAMCHART
        /// <summary>
        /// Find-or-create flow keyed by MTAS_STREAMCHART; construction is delegated to
        /// CreateMtasStreamchartBaseControl.
        /// </summary>
        private Control CreateMtasStreamchart(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.AxStreamGraph ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // This key also identifies stream charts in Mtas_OnApplyToAllClick, where they
                    // receive the full chart preferences.
                    sourcePanel = FindPanel(tmpTxWorkspace, "MTAS_STREAMCHART");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateMtasStreamchartBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region MTAS_COMPARECHART
        /// <summary>
        /// Find-or-create flow keyed by MTAS_COMPARECHART, so only one compare chart panel exists
        /// per workspace.
        /// </summary>
        private Control CreateMtasComparechart(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.AxCompareGraph ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    sourcePanel = FindPanel(tmpTxWorkspace, "MTAS_COMPARECHART");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateMtasComparechartBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        private Graph.UI.AxCompareGraph CreateMtasComparechartBaseControl(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Graph.UI.AxCompareGraph ofrm = null;
            try
            {
                // The static MakeChart.WsKey is set before the graph is constructed, so it already
                // holds the active workspace name while the graph is being built.
                Graph.UI.CompareCharting.MakeChart.WsKey = CacheManager.CacheManager.ActiveWSName;
                ofrm = new Graph.UI.AxCompareGraph("GWS");
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ofrm.WsKey = ofrm.WorkspaceName;
                ofrm.Dock = DockStyle.Fill;
                ofrm.Width = 600;
                ofrm.Height = 400;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region MTAS_PREFERENCES
        /// <summary>
        /// With ShowAsDialog true, the call blocks until the preferences form closes and then
        /// returns it. With false, the form is shown modeless and returned while still open. On any
        /// exception, whatever was built so far is returned.
        /// </summary>
        private Graph.UI.frmPreferences ShowMtasPreferences(DevExpress.XtraBars.ItemClickEventArgs e, bool ShowAsDialog = true)
        {
            Graph.UI.frmPreferences _obj = null;
            try
            {
                _obj = new Graph.UI.frmPreferences(false);
                _obj.WsKey = CacheManager.CacheManager.ActiveWSName;
                _obj.StartPosition = FormStartPosition.CenterScreen;
                _obj.ShowInTaskbar = false;
                // Removing the handler before adding it leaves exactly one subscription. On a new
                // form the removal has no effect.
                _obj.OnApplyToAllClick -= new Graph.Utilities.Commons.ButtonClick(Mtas_OnApplyToAllClick);
                _obj.OnApplyToAllClick += new Graph.Utilities.Commons.ButtonClick(Mtas_OnApplyToAllClick);

                // The splash form is closed here on the calling thread. Payoff_StrategyOrderPlaced
                // does this inside the marshalled call instead.
                CloaseProcessSpashForm();

                if (ShowAsDialog)
                {
                    // Control.Invoke runs the show on the UI thread and waits for it to finish, so
                    // a modal dialog still blocks the calling thread until it is closed.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            _obj.ShowDialog(this);
                        }));
                    }
                    else
                    {
                        _obj.ShowDialog(this);
                    }
                }
                else
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            _obj.Show(this);
                        }));
                    }
                    else
                    {
                        _obj.Show(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _obj;
        }

        //Handle all charts in current workspace to update their preferences.
        private void Mtas_OnApplyToAllClick(object sender, EventArgs e)
        {
            // Walks every dock panel of the active workspace and refreshes chart preferences by
            // widget class name. The loop is inside a single try, so an exception on one panel,
            // such as a first control that is not an IPersistentWidget, stops the update for all
            // remaining panels.
            TxWorkspace _obj = viewWorkspace.ActiveDocument.Control as TxWorkspace;
            Graph.UI.AxGraph _hiscChartObj = null;
            Graph.UI.AxStreamGraph _strmChartObj = null;
            Graph.UI.AxCompareGraph _cmpChartObj = null;
            try
            {
                string _uniqueName;
                foreach (DockPanel dockLayout in _obj.DockControlManager.Panels)
                {
                    // Each panel's first hosted control supplies WidgetClassName. Equals is
                    // case-sensitive, so only exact names match, and panels with other names are
                    // skipped.
                    _uniqueName = (dockLayout.ControlContainer.Controls[0] as FenbeNor.Interfaces.IPersistentWidget).WidgetClassName;
                    //Update Historical Preferences
                    if (_uniqueName.Equals("MTAS_HISTORICALCHART"))
                    {
                        // The chart is reached as the first child of the panel's first child
                        // container. If that child is not an AxGraph, the as-cast yields null and
                        // the next line throws into the catch.
                        _hiscChartObj = (((ControlContainer)((UserControl)dockLayout).Controls[0] as ControlContainer)).Controls[0] as Graph.UI.AxGraph;
                        Graph.Utilities.Preferences.ApplyChartPreferences(_hiscChartObj.AxChart);
                    }
                    //Update Stream Preferences
                    else if (_uniqueName.Equals("MTAS_STREAMCHART"))
                    {
                        // Stream charts receive the same full preference set as historical charts.
                        _strmChartObj = (((ControlContainer)((UserControl)dockLayout).Controls[0] as ControlContainer)).Controls[0] as Graph.UI.AxStreamGraph;
                        Graph.Utilities.Preferences.ApplyChartPreferences(_strmChartObj.AxChart);
                    }
                    //Update Compare Preferences
                    else if (_uniqueName.Equals("MTAS_COMPARECHART"))
                    {
                        _cmpChartObj = (((ControlContainer)((UserControl)dockLayout).Controls[0] as ControlContainer)).Controls[0] as Graph.UI.AxCompareGraph;
                        // Compare charts receive only the limited preference set.
                        Graph.Utilities.Preferences.ApplyChartLimitedPreferences(_cmpChartObj.AxChart);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("OnApplyToAllClick >> " + ex.ToString());
            }
        }

        #endregion

        #region MTAS_STRATEGY

        /// <summary>
        /// When a payoff panel already exists, the request is routed into that viewer instead of
        /// creating another. A non-null Item goes to InvokeFromFinder, and null goes to
        /// RefreshInvokeFromFinder. In both cases the panel is activated and null is returned.
        /// </summary>
        private Control CreateStrategyPayoff(ObjectFactory.Strategies.StrategyPayoffRequest Item = null)
        {
            Strategy.BaseUI.PayoffViewer ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    sourcePanel = FindPanel(tmpTxWorkspace, "StrategyPayoff");
                    if (sourcePanel != null)
                    {
                        // The panel's first control is taken as the PayoffViewer. Any other
                        // control gives null, and the call below then throws into the catch.
                        ofrm = (sourcePanel.ControlContainer.Controls[0] as Strategy.BaseUI.PayoffViewer);
                        if (Item != null)
                        {
                            ofrm.InvokeFromFinder(Item);
                        }
                        else
                        {
                            ofrm.RefreshInvokeFromFinder(Item);
                        }
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateStrategyPayoffBaseControl(Item);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                // Because ofrm may already hold the existing viewer from the reuse branch, it is
                // cleared so that a failure always returns null.
                ofrm = null;
            }
            return ofrm;
        }

        /// <summary>
        /// InitExchangeCombo runs after the workspace and event handlers are set and before an
        /// initial request is applied through InvokeFromFinder. With a null Item, the viewer opens
        /// without a request.
        /// </summary>
        private Strategy.BaseUI.PayoffViewer CreateStrategyPayoffBaseControl(ObjectFactory.Strategies.StrategyPayoffRequest Item = null)
        {
            Strategy.BaseUI.PayoffViewer ofrm = null;
            try
            {
                ofrm = new Strategy.BaseUI.PayoffViewer();
                ofrm.Dock = DockStyle.Fill;
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // Each handler is removed before it is added, which keeps exactly one subscription
                // per event. Order placement and symbol changes return to this form.
                ofrm.SymbolComboChanged -= new ObjectFactory.ScriptChanged(Payoff_SymbolComboChanged);
                ofrm.SymbolComboChanged += new ScriptChanged(Payoff_SymbolComboChanged);
                ofrm.StrategyOrderPlaced -= new OrderPlaced(Payoff_StrategyOrderPlaced);
                ofrm.StrategyOrderPlaced += new OrderPlaced(Payoff_StrategyOrderPlaced);
                ofrm.InitExchangeCombo();
                // The payoff viewer's compare chart menu is routed to MenuItemClick, the handler
                // its ItemClickEventHandler signature calls for.
                ofrm.OnPayoffMenuCompareChart -= new ItemClickEventHandler(MenuItemClick);
                ofrm.OnPayoffMenuCompareChart += new ItemClickEventHandler(MenuItemClick);
                if (Item != null)
                {
                    ofrm.InvokeFromFinder(Item);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Shows StrageyOrderPreview window
        /// </summary>
        private void Payoff_StrategyOrderPlaced(object Item, params object[] Values)
        {
            Strategy.BaseUI.OrderPreview orderPreviw;
            try
            {
                // This handler serves both the payoff viewer and the strategy finder. Values[0] is
                // required: an empty Values array throws, and the exception is logged without
                // showing a window. An Item that is not a StrategyOrderRequest reaches the preview
                // as null.
                orderPreviw = new Strategy.BaseUI.OrderPreview((Item as ObjectFactory.Strategies.StrategyOrderRequest), (Values[0].ToString()));
                orderPreviw.OrderConfirmed -= new OrderPlaced(_orderPreviw_OrderConfirmed);
                orderPreviw.OrderConfirmed += new OrderPlaced(_orderPreviw_OrderConfirmed);
                orderPreviw.CloseButtonClicked -= new ButtonClick(_orderPreviw_CloseButtonClicked);
                orderPreviw.CloseButtonClicked += new ButtonClick(_orderPreviw_CloseButtonClicked);
                // The preview is hosted in a TxForm sized to the preview's current size. Minimize
                // and maximize are disabled.
                BaseControls.Controls.TxForm ObjForm = new BaseControls.Controls.TxForm();
                ObjForm.Size = new System.Drawing.Size(orderPreviw.Width, orderPreviw.Height);
                ObjForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(orderPreviw);
                orderPreviw.Dock = DockStyle.Fill;
                // KeyPreview lets the form see key events before its child controls do, so
                // ObjForm_KeyUp receives keys pressed anywhere in the preview.
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp -= new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.KeyUp += new System.Windows.Forms.KeyEventHandler(ObjForm_KeyUp);
                ObjForm.FormClosing -= new FormClosingEventHandler(ObjForm_FormClosing);
                ObjForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ObjForm_FormClosing);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Order Preview";
                this.CenterToScreen(ObjForm);

                // Closing the splash and showing the modal dialog both happen on the UI thread.
                // Invoke waits, so this handler returns only after the preview closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Closes StrategyOrderPrevie window.
        /// </summary>
        private void _orderPreviw_CloseButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // The hosting form is found through Parent, which is the TxForm created in
                // Payoff_StrategyOrderPlaced. A preview hosted anywhere else gives null to
                // ProcessFormClosureFocus.
                Strategy.BaseUI.OrderPreview orderPreviw = sender as Strategy.BaseUI.OrderPreview;
                if (orderPreviw != null)
                {
                    BaseControls.Controls.TxForm objForm = orderPreviw.Parent as BaseControls.Controls.TxForm;
                    ApplicationFocus.ProcessFormClosureFocus(objForm);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Invokes OrderConfirmed
        /// </summary>
        private void _orderPreviw_OrderConfirmed(object Item, params object[] Values)
        {
            // Nothing is forwarded unless _processCompleted is set.
            if (_processCompleted != null)
            {
                // Item is cast to TxList of Orders; any other type is forwarded as null. Values[0]
                // is converted to a string, so an empty Values array throws.
                _processCompleted(Item as TxList<ObjectFactory.Transactional.Orders>, Values[0].ToString());
            }
        }

        /// <summary>
        /// invokes symbol_combo_Changed event.
        /// </summary>
        void Payoff_SymbolComboChanged(object sender, BaseObject Item)
        {
            // Item must be non-null, but only the sender's string is used. It is forwarded only
            // when it is a key in the instrument master. Example: a sender "ABC" found there
            // produces a BaseObject with APITopic "ABC" sent with "MarketwatchScriptAdd".
            if (sender != null && Item != null)
            {
                string script = sender.ToString();
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(script))
                {
                    if (_processCompleted != null)
                    {
                        BaseObject scriptItem = new BaseObject();
                        scriptItem.APITopic = script;
                        _processCompleted(scriptItem, "MarketwatchScriptAdd");
                        // Clearing the local reference releases nothing else; the object has
                        // already been passed on to _processCompleted.
                        scriptItem = null;
                    }
                }
            }
        }
        #endregion

        #region STRATEGY_VIEWER

        /// <summary>
        /// Find-or-create flow keyed by StrategyViewer. The viewer gets no event wiring from this
        /// form.
        /// </summary>
        private Control CreateStrategyViewer()
        {
            Strategy.BaseUI.StrategyViewer ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    sourcePanel = FindPanel(tmpTxWorkspace, "StrategyViewer");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateStrategyViewerBaseControl();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// The viewer receives only the workspace name and fill docking.
        /// </summary>
        private Strategy.BaseUI.StrategyViewer CreateStrategyViewerBaseControl()
        {
            Strategy.BaseUI.StrategyViewer ofrm = null;
            try
            {
                ofrm = new Strategy.BaseUI.StrategyViewer();
                ofrm.Dock = DockStyle.Fill;
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }
        #endregion

        #region STRATEGY_FINDER
        /// <summary>
        /// Find-or-create flow keyed by StrategyFinder. An existing finder is only activated and
        /// keeps its current state.
        /// </summary>
        private Control CreateStrategyFinder()
        {
            Strategy.BaseUI.StrategyFinder ofrm = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel sourcePanel = null;
                    TxWorkspace tmpTxWorkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    sourcePanel = FindPanel(tmpTxWorkspace, "StrategyFinder");
                    if (sourcePanel != null)
                    {
                        ActivatePanel(sourcePanel);
                        return null;
                    }
                    ofrm = CreateStrategyFinderBaseControl();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        /// <summary>
        /// Creates Strategy Finder control and its events.
        /// </summary>
        private Strategy.BaseUI.StrategyFinder CreateStrategyFinderBaseControl()
        {
            Strategy.BaseUI.StrategyFinder ofrm = null;
            try
            {
                ofrm = new Strategy.BaseUI.StrategyFinder();
                ofrm.Dock = DockStyle.Fill;
                ofrm.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // The finder shares Payoff_StrategyOrderPlaced with the payoff viewer, so orders
                // from either control open the same preview. Option chain clicks, payoff viewer
                // clicks and option calculator clicks each go to their own form handler, with
                // option calculator clicks going to MenuItemClick.
                ofrm.SymbolComboChanged -= new ObjectFactory.ScriptChanged(Finder_SymbolComboChanged);
                ofrm.SymbolComboChanged += new ScriptChanged(Finder_SymbolComboChanged);
                ofrm.OnOptionchainClicked -= new EventHandler(Finder_OnOptionchainClicked);
                ofrm.OnOptionchainClicked += new EventHandler(Finder_OnOptionchainClicked);
                ofrm.StrategyOrderPlaced -= new OrderPlaced(Payoff_StrategyOrderPlaced);
                ofrm.StrategyOrderPlaced += new OrderPlaced(Payoff_StrategyOrderPlaced);
                ofrm.PayoffViewerClicked -= new OrderPlaced(StrategyFinder_PayoffViewerClicked);
                ofrm.PayoffViewerClicked += new OrderPlaced(StrategyFinder_PayoffViewerClicked);
                ofrm.OnOptionCalcClicked -= new ItemClickEventHandler(MenuItemClick);
                ofrm.OnOptionCalcClicked += new ItemClickEventHandler(MenuItemClick);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        #endregion
    }
}
