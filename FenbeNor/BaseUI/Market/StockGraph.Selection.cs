/*
 * Manages the chart tab strip of a stock-or-index chart control: picking an instrument in the
 * script combo or an index in the index combo either reuses the tab whose Tag starts with that
 * symbol, replaces the "Default" placeholder tab, or adds a new tab, and then loads the chart and
 * attaches a live-update handler. Closing a tab moves the selection to a neighbour, and a
 * selection change rebuilds the host window title and the info panel from the instrument cache.
 * The methods share state: the chosen instrument (_insItem), the last price fields (dblLtp,
 * dblPercChange, dblPrevClosePrice, dtTradeTime) and the IsScriptChartSubscribed and
 * IsIndexChartSubscribed flags, which decide whether titles and combos follow the stock path or
 * the index path. The price fields are set before ShowInfo is called, and MakeChart runs before
 * the Y scale and the previous-close line are drawn. Nearly every method catches its own
 * exceptions and either logs them or discards them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

#region Common Namespace

using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;

using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
#endregion

#region DevExpress Namespace

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace FenbeNor.BaseUI.Market
{
    public partial class StockGraph : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        #region Close Tab Events

        /// <summary>
        /// Removes the selected tab and first selects the tab just before it. Closing the first tab
        /// selects the second instead. With tabs A, B and C, closing B (index 1) selects A (index
        /// 0), and closing A (index 0) sets index to 2 and so selects B. The last remaining tab is
        /// never removed.
        /// </summary>
        void ProcessRemoveTab()
        {
            try
            {
                // BeginUpdate holds off repainting while the selection and the collection change,
                // and the finally block always pairs it with EndUpdate, even when an exception is
                // logged.
                tabStripStockGraph.BeginUpdate();
                if (tabStripStockGraph.TabPages.Count > 1)
                {

                    DevExpress.XtraTab.XtraTabPage controlToRemove = tabStripStockGraph.SelectedTabPage;
                    int index = tabStripStockGraph.TabPages.IndexOf(controlToRemove);
                    if (tabStripStockGraph.TabPages.Count - 1 < index)
                    {
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.TabPages[tabStripStockGraph.TabPages.Count - 1];
                    }
                    else
                    {
                        if (index == 0)
                            index = 2;
                        // The new selection is set before the old page is removed, so the strip is
                        // never left with the removed page selected.
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.TabPages[index - 1];
                    }
                    tabStripStockGraph.TabPages.Remove(controlToRemove);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                tabStripStockGraph.EndUpdate();
            }
        }

        /// <summary>
        /// The close button can be raised from a thread other than the one that owns the control,
        /// so the removal is marshalled through Invoke to the UI thread before the tab collection
        /// is touched.
        /// </summary>
        private void tabStripStockGraph_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (tabStripStockGraph.InvokeRequired)
                {
                    tabStripStockGraph.Invoke(new InvokeProcessCallback(ProcessRemoveTab));
                }
                else
                {
                    ProcessRemoveTab();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The layout control is frozen while the tab's instrument, title and info are refreshed,
        /// and any error from UpdateTabSelection is discarded here.
        /// </summary>
        private void tabStripStockGraph_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            txLayoutControl1.BeginUpdate();
            try
            {
                UpdateTabSelection();
            }
            catch
            { }
            finally
            {
                txLayoutControl1.EndUpdate();
            }

           
        }

        /// <summary>
        /// Resolves the symbol for the selected tab and loads its instrument into _insItem. It then
        /// sets the close-button visibility, syncs the matching combo, writes the host window title
        /// and refreshes the info panel. Nothing happens while no tab is selected or the selected
        /// tab has no Tag.
        /// </summary>
        public void UpdateTabSelection()
        {
            EnableDisableRemoveAllButton();
            try
            {
                if (tabStripStockGraph.SelectedTabPage != null && tabStripStockGraph.SelectedTabPage.Tag != null)
                {


                    string uniqueSymbol = string.Empty;
                    // A USymbol set on the tab strip takes priority. Otherwise the symbol is the
                    // text before the first '|' of the tab's Tag; for example, a Tag of "ABC|"
                    // gives "ABC".
                    if (tabStripStockGraph.USymbol == null)
                    {
                        string[] tagParts = tabStripStockGraph.SelectedTabPage.Tag.ToString().Split('|');
                        uniqueSymbol = tagParts[0];
                    }
                    else
                        uniqueSymbol = tabStripStockGraph.USymbol;

                    // The symbol is tried as given and then with an "IDX_" prefix. If neither key
                    // exists, _insItem keeps whatever instrument it held before.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uniqueSymbol))
                    {
                        _insItem = CacheManager.CacheManager.GetInstrumentMaster[uniqueSymbol];
                    }

                    else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + uniqueSymbol))
                    {
                        _insItem = CacheManager.CacheManager.GetInstrumentMaster["IDX_" + uniqueSymbol];
                    }

                    // A single remaining tab hides its close button so that it cannot be closed.
                    // Once there are more tabs, the selected one shows its button.
                    if (tabStripStockGraph.TabPages.Count == 1)
                    {
                        tabStripStockGraph.TabPages[0].ShowCloseButton = DefaultBoolean.False;
                    }
                    else if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                    }

                    // GE is the exchange entry found from the instrument's ExDestination. When no
                    // entry is found, the title shows the raw ExDestination in brackets instead of
                    // the exchange display string.
                    FenbenorEnum GE = null;

                    if (_insItem != null)
                    {
                        GE = CacheManager.CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                    }

                    if (IsIndexChartSubscribed)
                    {
                        // Assigning EditValue can raise the combo's EditValueChanged handler,
                        // which for the index combo subscribes again. The assignment is skipped
                        // when EditValue already holds this same object.
                        if (MyIndexSearch.EditValue != (object)uniqueSymbol)
                            MyIndexSearch.EditValue = uniqueSymbol;

                        if (GE != null)
                        {
                            // The title goes on the grandparent control, and only when both parent
                            // levels exist. The "IDX_" prefix is removed from the name, so a
                            // DisplayName of "IDX_ABC" appears as "ABC" followed by the exchange
                            // in brackets.
                            if (Parent != null && Parent.Parent != null)
                                Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + GE.DisplayString + "]";
                        }
                        else
                        {
                            if (Parent != null && Parent.Parent != null)
                                Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";

                        }
                    }
                    else
                    {
                        // In stock mode the script combo is synced to the instrument's
                        // UniqueSymbol. This uses _insItem, not the tab symbol, because the
                        // instrument lookup above may have needed the "IDX_" prefix.
                        if (MyScriptSearch.EditValue != (object)_insItem.StockItemData.UniqueSymbol)
                            MyScriptSearch.EditValue = _insItem.StockItemData.UniqueSymbol;

                        if (GE != null)
                        {
                            if (Parent != null && Parent.Parent != null)
                                Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + GE.DisplayString + "]";

                        }
                        else
                        {
                            if (Parent != null && Parent.Parent != null)
                                Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                        }
                    }
                    // ShowInfo runs only after _insItem and the title have been updated, so the
                    // info panel follows the newly selected tab.
                    ShowInfo();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Command Events

        /// <summary>
        /// Asks the owner for the full-day chart through EntireDayGraphHandler for a stock or EntireDayIndexGraphHandler for an index. Both
        /// receive a five-slot array where only slot 1, the name, and slot 3, the exchange
        /// destination, are filled.
        /// </summary>
        private void cmdEntireDayGraph_Click(object sender, EventArgs e)
        {
            // _isStockGraph chooses which owner handler receives the request. Nothing is raised
            // when that handler is not attached or when no instrument or index is selected.
            if (_isStockGraph)
            {
                if (EntireDayGraphHandler != null)
                {
                    InstrumentMaster ObjInsMaster = new InstrumentMaster();
                    ObjInsMaster = MyScriptSearch.GetSelectedRow();
                    if (ObjInsMaster != null)
                    {

                        object[] objArgs;

                        // Non-equity products are named "Product-DisplayName"; for example,
                        // Product "FUT" with DisplayName "XYZ" gives "FUT-XYZ". Equities use their
                        // ExchangeSymbol instead.
                        if (ObjInsMaster.StockItemData.Product != "EQUITY")
                        {
                            objArgs = new object[5];
                            objArgs[1] = ObjInsMaster.StockItemData.Product + "-" + ObjInsMaster.StockItemData.DisplayName;
                            objArgs[3] = ObjInsMaster.StockItemData.ExDestination;
                        }
                        else
                        {
                            objArgs = new object[5];
                            objArgs[1] = ObjInsMaster.StockItemData.ExchangeSymbol;
                            objArgs[3] = ObjInsMaster.StockItemData.ExDestination;
                        }
                        EntireDayGraphHandler(objArgs, EventArgs.Empty);
                        return;
                    }
                }
            }
            else
            {
                if (EntireDayIndexGraphHandler != null)
                {
                    if (MyIndexSearch.EditValue != null)
                    {
                        // The index is read from IndexCacheDict by the combo's text. An index that
                        // is missing from the cache raises no request.
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(MyIndexSearch.EditValue.ToString()))
                        {
                            FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo objIndexStat = CacheManager.CacheManager.IndexCacheDict[MyIndexSearch.EditValue.ToString()];

                            object[] objArgs = new object[5];
                            // The index name is lowercased before it is passed in slot 1.
                            objArgs[1] = objIndexStat.IndexName.ToLower();
                            objArgs[3] = objIndexStat.ExDestination;
                            EntireDayIndexGraphHandler(objArgs, EventArgs.Empty);
                        }
                    }
                }
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Connects the chart control's mouse, key, right-click and paint events to this control's
        /// handlers, hides the legend grid and applies the stored fore, back and grid colours.
        /// Update then redraws the chart with those settings.
        /// </summary>
        private void StockGraph_Load(object sender, EventArgs e)
        {
            try
            {
                this.AxChart.ItemRightClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEventHandler(AxStockChartX_ItemRightClick);

                this.AxChart.OnLButtonDown += new EventHandler(AxStockChartX_OnLButtonDown);
                this.AxChart.OnLButtonUp += new EventHandler(AxStockChartX_OnLButtonUp);
                this.AxChart.OnRButtonUp += new EventHandler(AxStockChartX_OnRButtonUp);
                this.AxChart.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);

                this.AxChart.OnKeyUp += new AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEventHandler(AxStockChartX_OnKeyUp);
                this.AxChart.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);

                grcLegend.Visible = false;


                // The volume postfix letter is cleared to an empty string before the colours are
                // applied.
                AxChart.VolumePostfixLetter = "";
                AxChart.ChartForeColor = _ForeColor;
                AxChart.ChartBackColor = _BackColor;
                AxChart.Gridcolor = _GridColor;
                AxChart.Update();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Preloads an instrument into the control. It sets the script combo and the cached prices,
        /// marks the chart as a script chart and shows the info panel. The _isInInitProcess flag is
        /// held for the length of the call, and the finally block clears it even on error.
        /// </summary>
        public void SetScript(InstrumentMaster ObjInsMaster, bool IsInInitProcess = true)
        {
            try
            {
                _isInInitProcess = IsInInitProcess;
                // The info label, the legend and the status items are hidden before any data is
                // shown.
                ShowHideInfoLabel(false);

                lciLegend.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                lciStatus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                if (ObjInsMaster != null)
                {
                    // Setting EditValue first can raise MyScriptSearch_EditValueChanged while
                    // _isInInitProcess is still true, so that handler can tell a programmatic
                    // selection from a user selection.
                    MyScriptSearch.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                    _UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;
                    dblLtp = ObjInsMaster.MarketItemData.TradeInfo.MarketTradePrice;
                    dblPercChange = ObjInsMaster.MarketItemData.TradeInfo.MarketNetChangePercentage;
                    dblPrevClosePrice = ObjInsMaster.MarketItemData.CloseInfo.PreviousClosePrice;
                    IsScriptChartSubscribed = true;
                    // The two subscription flags are set as a pair so that UpdateTabSelection and
                    // ShowInfo follow the stock path rather than the index path.
                    IsIndexChartSubscribed = false;
                    _IsCurrency = ObjInsMaster.StockItemData.IsCurrency;
                    ShowInfo();
                }
            }
            catch
            { }
            finally
            {
                _isInInitProcess = false;
            }
        }
        /// <summary>
        /// Selects the first row of the script combo's data source. An empty list, or a data source
        /// that is not an IList, causes an exception that is logged, and the selection is left
        /// unchanged.
        /// </summary>
        public void SetDefaultScript()
        { 
         try
          {
              FenbeNor.ObjectFactory.StockMasters.StockInfo _StockInfo = (MyScriptSearch.DataSource as IList)[0] as FenbeNor.ObjectFactory.StockMasters.StockInfo;
              if (_StockInfo != null)
              {
                  MyScriptSearch.EditValue = _StockInfo.UniqueSymbol;
              }
          }
         catch(Exception ex)
         {
             Log4FenbeNor.LogError(ex.ToString());
         } 
        }
        /// <summary>
        /// Switches the control to an index chart through SubscribeIndexData. Blank or
        /// whitespace-only names are ignored, and a null name throws an exception that is discarded
        /// silently.
        /// </summary>
        public void SetIndex(string IndexName)
        {
            try
            {
                ShowHideInfoLabel(false);
                lciLegend.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciStatus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (IndexName.Trim() != string.Empty)
                {
                    SubscribeIndexData(IndexName);
                }
            }
            catch { }
        }

        #endregion

        #region Handling Script Combo

        /// <summary>
        /// Runs when a script is chosen. It records the instrument and caption, disables the
        /// controls and loads chart data according to PriceGraphInitialDataSource. It then notifies
        /// the owner and opens or reuses a tab for the symbol. The search box gets focus again at
        /// the end.
        /// </summary>
        private void MyScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ShowHideInfoLabel(false);
                InstrumentMaster ObjIns = new InstrumentMaster();
                ObjIns = MyScriptSearch.GetSelectedRow();
                _UniqueSymbol = ObjIns.StockItemData.UniqueSymbol;
                _caption = ObjIns.StockItemData.DisplayName;
                if (ObjIns != null)
                {
                    _insItem = ObjIns;
                    this.ThreadSafeEnableDisable(false);
                    // With "TIMEINSALES" the initial data is requested from the server, and the
                    // controls stay disabled here. With "FILE" the graph is built at once from the
                    // instrument and the controls are enabled again.
                    if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
                    {
                        RequestInitialData(ObjIns);
                    }
                    else if (CacheManager.CacheManager.PriceGraphInitialDataSource == "FILE")
                    {
                        InitGraph(_insItem);
                        this.ThreadSafeEnableDisable(true);
                    }
                    else if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
                    {
                        if (this.Visible && !this.IsDisposed)
                        {
                            if (!InitDataRequestForStock(_insItem))
                            {
                                InitGraph(_insItem);
                                this.ThreadSafeEnableDisable(true);
                            }
                        }
                        else
                        {
                            // When the control is hidden or disposed, the request runs on a pool
                            // task, and the caller waits at most 500 ms. Wait returns after the
                            // timeout without stopping the task.
                            Task t = Task.Factory.StartNew(() =>
                            {
                                if (!InitDataRequestForStock(_insItem))
                                {
                                    InitGraph(_insItem);
                                    this.ThreadSafeEnableDisable(true);
                                }
                            });
                            t.Wait(500);
                        }
                    }
                  
                }
                // Only a stock graph forwards the symbol to the owner, tagged with the
                // "MarketwatchScriptAdd" action.
                if (ScriptEventHandler != null && _isStockGraph)
                {
                    ScriptEventHandler(ObjIns.StockItemData.UniqueSymbol, "MarketwatchScriptAdd");
                }
                bool needsNewTab = true;

                // Tab lookup scans the pages in order. The first "Default" placeholder is replaced
                // by a tab for this symbol, or an existing tab whose Tag starts with the symbol is
                // selected. Each branch breaks out at once, which is required because removing a
                // page while the foreach is still enumerating would fail on the next step.
                foreach (DevExpress.XtraTab.XtraTabPage item in tabStripStockGraph.TabPages)
                {
                    if (item != null)
                    {
                       
                        if (item.Text.Equals("Default"))
                        {
                                tabStripStockGraph.TabPages.Remove(item);
                                tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                                pageDefault.ShowCloseButton = DefaultBoolean.False;
                                if (tabStripStockGraph.TabPages.Count == 1)
                                {
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                                }
                                if (tabStripStockGraph.Tag != null)
                                {
                                    item.Tag = tabStripStockGraph.Tag;
                                }
                                else
                                {
                                    item.Tag = _UniqueSymbol + '|';
                                }
                                needsNewTab = false;
                                break;
                        }
                        // A Tag such as "ABC|" is split on '|', and only the first part is
                        // compared with the selected UniqueSymbol.
                        string[] tagParts = item.Tag.ToString().Split('|');
                        if (tagParts.Length > 0 && tagParts[0].Equals(ObjIns.StockItemData.UniqueSymbol))
                        {
                            tabStripStockGraph.SelectedTabPage = item;
                            needsNewTab = false;
                            break;
                        }
                    }
                }
                if (needsNewTab)
                {
                    // A new tab is refused once the page count reaches MAX_CHARTS. An information
                    // box is shown and the handler returns without adding a tab, though the chart
                    // data load above has already started.
                    if (tabStripStockGraph.TabPages.Count >= MAX_CHARTS)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, MAX_CHART_MSG, MAX_CHART_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                    // With more than one page, both the new tab and the default page show close
                    // buttons. A lone tab hides them so that the strip can never become empty.
                    if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                        pageDefault.ShowCloseButton = DefaultBoolean.True;
                    }
                    else
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                        pageDefault.ShowCloseButton = DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: GraphSymbolSearch >> " + ex.ToString());
            }
            finally
            {
                // Focus goes back to the search box, and its text is selected, only when the
                // control can take focus.
                if (MyScriptSearch.CanFocus)// only if have focus to set focus back
                {
                    MyScriptSearch.SetFocusToScript();
                    MyScriptSearch.SelectAll();
                }
            }
        }

        #endregion

        #region Handling Index Combo

        /// <summary>
        /// Passes the chosen index to SubscribeIndexData. A null EditValue throws, and the
        /// exception is logged.
        /// </summary>
        private void MyIndexSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                SubscribeIndexData(MyIndexSearch.EditValue.ToString());
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: MyIndexSearch_EditValueChanged >> " + ex.ToString());
            }
        }

        #endregion

        #region Handling Chart Methods

        /// <summary>
        /// Rebinds the chart to a new instrument. It detaches the live handler from the previous
        /// instrument and copies the price, change, previous close and trade time. It then builds
        /// the chart, attaches TradeInfo_PropertyChanged to the new instrument and refreshes the
        /// info panel. The splash form is closed in the finally block on every exit.
        /// </summary>
        private void InitGraph(InstrumentMaster ObjSymbol = null)
        {
            try
            {
                ShowHideInfoLabel(false);

                if (ObjSymbolSelected != null)
                {
                    try
                    {
                        // The old instrument's PropertyChanged handler is detached first, so its
                        // trades no longer update this chart after the switch.
                        ObjSymbolSelected.MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;

                        dblLtp = ObjSymbol.MarketItemData.TradeInfo.MarketTradePrice;
                        dblPercChange = ObjSymbol.MarketItemData.TradeInfo.MarketNetChangePercentage;
                        dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;
                    }
                    catch (Exception ex)
                    {
                        FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: ObjSymbolSelected >> " + ex.ToString());
                    }
                }
                // ObjSymbolSelected is updated only after the detach above, because that detach
                // needs the previous instrument.
                ObjSymbolSelected = ObjSymbol;
               
                _IsCurrency = ObjSymbol.StockItemData.IsCurrency;
                dblLtp = ObjSymbol.MarketItemData.TradeInfo.MarketTradePrice;
                dblPercChange = ObjSymbol.MarketItemData.TradeInfo.MarketNetChangePercentage;
                dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice; ;
                dblTradeTime = ObjSymbol.MarketItemData.TradeInfo.MarketLastTradeTime;
                // The trade time is cut to a long before the server-to-local conversion.
                dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);

                // MakeChart builds the chart first. The Y scale and the previous-close reference
                // line are applied only when the last price is positive, so an instrument with no
                // trade keeps the default scale.
                MakeChart();
                if (dblLtp > 0)
                {
                    SetScaleY(dblLtp);
                    DrawConstantLine(ref AxChart, dblPrevClosePrice);
                    AxChart.Update();
                }

                if (ObjSymbol != null)
                {
                    dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice; ;
                    dblLtp = ObjSymbol.MarketItemData.TradeInfo.MarketTradePrice;
                    dblPercChange = ObjSymbol.MarketItemData.TradeInfo.MarketNetChangePercentage;
                    dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;
                    dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)ObjSymbol.MarketItemData.TradeInfo.MarketLastTradeTime);
                }
               
                try
                {
                    // Removing the handler before adding it means the event ends up with at most
                    // one subscription, even when the same instrument is initialised again;
                    // removing a handler that is not attached does nothing.
                    ObjSymbol.MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;
                }
                catch { }
                
                ObjSymbol.MarketItemData.TradeInfo.PropertyChanged += TradeInfo_PropertyChanged;
                
                // The flags mark a script chart so that later tab and title updates take the stock
                // path.
                IsScriptChartSubscribed = true;
                IsIndexChartSubscribed = false;
                _IsCurrency = ObjSymbol.StockItemData.IsCurrency;
                ShowInfo();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: InitGraph >> " + ex.ToString());
            }
            finally
            {
                CloaseProcessSpashForm();
            }
        }

        /// <summary>
        /// Sets up an index chart. It resolves the index's display caption, opens or reuses a tab
        /// keyed by the index name, loads the index values from IndexCacheDict and subscribes to
        /// IndexChanged. The splash form is closed in the finally block, including after the early
        /// return taken when no caption can be found.
        /// </summary>
        private void InitIndex(string IndexName)
        {
            try
            {
                IsIndexChartSubscribed = true;
                ShowHideInfoLabel(false);
                // The volume panel is hidden when no script chart is subscribed.
                if (!IsScriptChartSubscribed)
                {
                    blnShowVolumePanel = false;
                }
                #region Handling Tab For Index
                try
                {
                    bool needsNewTab = true;
                    // _UniqueIndex gets a fresh number on each call. That number becomes the Tag
                    // of a replaced placeholder when the tab strip has no Tag of its own.
                    _UniqueIndex = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                    _index = IndexName;
                    string _resolvedIndexName = GetProperCaption(_index);
                    // When GetProperCaption gives nothing, the cached DisplayName is used instead.
                    // If the index is not cached either, the method returns before any tab or
                    // chart work.
                    if (string.IsNullOrEmpty(_resolvedIndexName))
                    {
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
                            _resolvedIndexName = CacheManager.CacheManager.IndexCacheDict[IndexName].DisplayName;
                        else
                            return;
                    }

                    foreach (DevExpress.XtraTab.XtraTabPage item in tabStripStockGraph.TabPages)
                    {
                        if (item != null)
                        {
                            // A placeholder is either a "Default" page or a page with empty text;
                            // either one is swapped for a tab named after the index.
                            if (item.Text.Equals("Default") || string.IsNullOrEmpty(item.Text))
                            {
                                tabStripStockGraph.TabPages.Remove(item);
                                tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", _resolvedIndexName);
                                if (tabStripStockGraph.TabPages.Count > 1)
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.True; ;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;                                    
                                }
                                else
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.False; ;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                                }
                                if (tabStripStockGraph.Tag != null)
                                {
                                    item.Tag = tabStripStockGraph.Tag;
                                }
                                else
                                {
                                    item.Tag = _UniqueIndex + '|';
                                }
                                needsNewTab = false;
                                break;
                            }
                            // A tab is reused when the first '|'-separated part of its Tag equals
                            // the index name.
                            string[] tagParts = item.Tag.ToString().Split('|');
                            if (tagParts.Length > 0 && tagParts[0].Equals(_index))
                            {
                                tabStripStockGraph.SelectedTabPage = item;
                                needsNewTab = false;
                                break;                               
                            }
                        }
                    }
                    // Unlike the script path, index tabs are added here with no MAX_CHARTS check.
                    if (needsNewTab)
                    {
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", _resolvedIndexName);
                        if (tabStripStockGraph.TabPages.Count > 1)
                        {
                            pageDefault.ShowCloseButton = DefaultBoolean.True; ;
                        }
                        else
                        { 
                            pageDefault.ShowCloseButton = DefaultBoolean.False;
                        }
                  }
                }
                catch (Exception ex)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                }
                #endregion

                #region Handling Data for Index Chart
                FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo ObjIndex = null;
                // The index is looked up first as given and then with an "IDX_" prefix.
                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
                    ObjIndex = CacheManager.CacheManager.IndexCacheDict[IndexName];
                else if (CacheManager.CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
                    ObjIndex = CacheManager.CacheManager.IndexCacheDict["IDX_" + IndexName];

                MakeChart();

                if (ObjIndex != null)
                {
                    dblLtp = ObjIndex.IndexValue;
                    dblPercChange = ObjIndex.NetChangePercentage;
                    dblPrevClosePrice = ObjIndex.CloseIndexValue;
                    dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal(ObjIndex.LastTransTime);
                    _IsCurrency = false;
                    ShowInfo();
                }
                else
                {
                    // When the index is not cached, the info panel shows zero prices and the
                    // current local time instead of stale values.
                    dblLtp = 0;
                    dblPercChange = 0;
                    dblPrevClosePrice = 0;
                    _IsCurrency = false;
                    dtTradeTime = DateTime.Now;
                    ShowInfo();
                }

                try
                {
                    // Removing the IndexChanged handler before adding it means repeated calls
                    // leave only one subscription.
                    CacheManager.CacheManager.IndexChanged -= CacheManager_IndexChanged;
                }
                catch
                { }
                CacheManager.CacheManager.IndexChanged += CacheManager_IndexChanged;
                IsIndexChartSubscribed = true;      
                #endregion
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: InitIndex >> " + ex.ToString());
            }
            finally
            {
                CloaseProcessSpashForm();
            }
        }

        /// <summary>
        /// Brings the tab strip in line with the index combo. It replaces a "Default" placeholder,
        /// selects an existing tab whose Tag starts with the index name, or adds a new tab
        /// captioned by GetProperCaption. It does not change chart data.
        /// </summary>
        private void UpdateTabForIndex()
        {
            try
            {
                bool needsNewTab = true;
                 _index = MyIndexSearch.EditValue.ToString();
                 // An empty combo value ends the method before any tab changes.
                 if (string.IsNullOrEmpty(_index))
                    return;

                string _resolvedIndexName = GetProperCaption(_index);
                
                foreach (DevExpress.XtraTab.XtraTabPage item in tabStripStockGraph.TabPages)
                {
                    
                    if (item != null)
                    {
                        
                        // Only pages with the exact text "Default" count as placeholders here,
                        // unlike InitIndex, which also replaces pages with empty text.
                        if (item.Text.Equals("Default"))
                        {
                                tabStripStockGraph.TabPages.Remove(item);
                                tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", _resolvedIndexName);
                                if (tabStripStockGraph.TabPages.Count > 1)
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.True; ;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                                }
                                else
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.False; ;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                                }
                                if (tabStripStockGraph.Tag != null)
                                {
                                    item.Tag = tabStripStockGraph.Tag;
                                }
                                else
                                {
                                    item.Tag = _UniqueIndex + '|';
                                }
                                needsNewTab = false;
                                break;
                        }
                        string[] tagParts = item.Tag.ToString().Split('|');
                        if (tagParts.Length > 0 && tagParts[0].Equals(_index))
                        {
                            tabStripStockGraph.SelectedTabPage = item;
                            needsNewTab = false;
                            break;
                        }
                    }
                
                }
                // A new tab is added when no placeholder or matching tab was found. The default
                // page shows a close button only when more than one page exists.
                if (needsNewTab)
                {
                    tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", _resolvedIndexName);
                    if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        pageDefault.ShowCloseButton = DefaultBoolean.True; ;
                    }
                    else
                    {
                        pageDefault.ShowCloseButton = DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

    }
}
