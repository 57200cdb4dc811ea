/*
 * Fills a candle or line chart's legend, manages the strip of symbol tabs, and loads a chart's
 * first bars from a web rate request. UpdateLegendBox reads series colours, close/open/low/high
 * ranges and the series list from AxChart into labels and lstSeries. The instrument dialog and
 * CreateStockGraphStrip both add tabs to tabStripStockGraph, keyed by the symbol kept in each
 * tab's Tag. InitDataRequestForStock clears the chart and _Data and sends the request;
 * WebServerDataRecived takes the reply and parses it into _Data through ReadInitialDataFromServer.
 * It then builds the graph from _insItem's live trade values on the UI thread. The
 * IPersistentWidget and IPersistentControl members mostly return fixed values or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using System.Diagnostics;
using FenbeNor.DataLayer;
using System.Web;
using AxSTOCKCHARTXLib;
using FenbeNor.BaseUI.Common;
using System.ComponentModel;

namespace FenbeNor.BaseUI.Market
{
    public partial class StockGraph : XtraUserControl, IPersistentWidget
    {
        #region Code for LegendBox Numbers
        /// <summary>
        /// Rebuilds every legend value from AxChart's current state, so calling it again (as the
        /// Refresh button does) fully replaces the labels and the series list. It does nothing
        /// while AxChart is null.
        /// </summary>
        private void UpdateLegendBox()
        {
            if (AxChart != null)
            {
                // The chart's Tag is read as a '|'-separated string whose twelfth field (index 11)
                // holds the series type name. A Tag with fewer than twelve fields throws
                // IndexOutOfRangeException here.
                string[] SeriesExist = AxChart.Tag.ToString().Split('|');
                // The comparison is case-insensitive against the enum member names, so a stored
                // "STLINECHART" also matches. Line and volume charts get one colour swatch per
                // price series; every other type is treated as a candle chart.
                if (SeriesExist[11].ToLower() == STOCKCHARTXLib.SeriesType.stLineChart.ToString().ToLower() || SeriesExist[11].ToLower() == STOCKCHARTXLib.SeriesType.stVolumeChart.ToString().ToLower())
                {
                    pnlCandleChart.Visible = false;

                    // Each colour read has its own empty catch, so a series the chart cannot
                    // resolve leaves only that swatch at its old colour and the remaining swatches
                    // still update. get_SeriesColor returns an OLE colour, which
                    // ColorTranslator.FromOle turns into a Color.
                    try { lblOpenColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".open")); }
                    catch { }
                    try { lblCloseColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".close")); }
                    catch { }
                    try { lblHighColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".high")); }
                    catch { }
                    try { lblLowColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".low")); }
                    catch { }
                }
                else
                {
                    // Candle charts show up and down candle colours plus the close series colour
                    // instead of the four per-series swatches.
                    pnlCandleChart.Visible = true;
                    lblUpColor.BackColor = AxChart.UpColor;
                    lblDownColor.BackColor = AxChart.DownColor;
                    try { lblSeriesColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".close")); }
                    catch { }
                }

                // dMinValue and dMaxValue are reused for all four price series in turn; each pair
                // is overwritten before its labels are set.
                Double dMinValue = 0;
                Double dMaxValue = 0;

                // Series names are the chart symbol plus a suffix such as ".close". A return of
                // -987654321 makes the label show "Close Min = 0" and greys it out.
                dMinValue = AxChart.GetMinValue(AxChart.Symbol + ".close");
                if (dMinValue == -987654321)
                {
                    lblCloseMin.Text = "Close Min = " + 0;
                    lblCloseMin.Enabled = false;
                }
                else { lblCloseMin.Text = "Close Min = " + String.Format("{0:#,#.00}", dMinValue); lblCloseMin.Enabled = true; }

                dMaxValue = AxChart.GetMaxValue(AxChart.Symbol + ".close");
                if (dMaxValue == -987654321)
                {
                    lblCloseMax.Text = "Close Max = " + 0;
                    lblCloseMax.Enabled = false;
                }
                else { lblCloseMax.Text = "Close Max = " + String.Format("{0:#,#.00}", dMaxValue); lblCloseMax.Enabled = true; }

                dMinValue = AxChart.GetMinValue(AxChart.Symbol + ".open");
                if (dMinValue == -987654321)
                {
                    lblOpenMin.Text = "Open Min = " + 0;
                    lblOpenMin.Enabled = false;
                }
                else { lblOpenMin.Text = "Open Min = " + String.Format("{0:#,#.00}", dMinValue); lblOpenMin.Enabled = true; }

                dMaxValue = AxChart.GetMaxValue(AxChart.Symbol + ".open");
                if (dMaxValue == -987654321)
                {
                    lblOpenMax.Text = "Open Max = " + 0;
                    lblOpenMax.Enabled = false;
                }
                else { lblOpenMax.Text = "Open Max = " + String.Format("{0:#,#.00}", dMaxValue); lblOpenMax.Enabled = true; }

                dMinValue = AxChart.GetMinValue(AxChart.Symbol + ".low");
                if (dMinValue == -987654321)
                {
                    lblLowMin.Text = "Low Min = " + 0;
                    lblLowMin.Enabled = false;
                }
                else { lblLowMin.Text = "Low Min = " + String.Format("{0:#,#.00}", dMinValue); lblLowMin.Enabled = true; }

                dMaxValue = AxChart.GetMaxValue(AxChart.Symbol + ".low");
                if (dMaxValue == -987654321)
                {
                    lblLowMax.Text = "Low Max = " + 0;
                    lblLowMax.Enabled = false;
                }
                else { lblLowMax.Text = "Low Max = " + String.Format("{0:#,#.00}", dMaxValue); lblLowMax.Enabled = true; }

                dMinValue = AxChart.GetMinValue(AxChart.Symbol + ".high");
                if (dMinValue == -987654321)
                {
                    lblHighMin.Text = "High Min = " + 0;
                    lblHighMin.Enabled = false;
                }
                else { lblHighMin.Text = "High Min = " + String.Format("{0:#,#.00}", dMinValue); lblHighMin.Enabled = true; }

                dMaxValue = AxChart.GetMaxValue(AxChart.Symbol + ".high");
                if (dMaxValue == -987654321)
                {
                    lblHighMax.Text = "High Max = " + 0;
                    lblHighMax.Enabled = false;
                }
                else { lblHighMax.Text = "High Max = " + String.Format("{0:#,#.00}", dMaxValue); lblHighMax.Enabled = true; }

                // The handler is attached only around EnumSeries, so names are collected into
                // lstSeries just for this call. Detaching it afterwards stops later enumerations
                // from adding to the list through this handler. The list is cleared first, so it
                // holds only the names reported by this enumeration.
                AxChart.EnumSeriesEvent += new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                lstSeries.Items.Clear();
                AxChart.EnumSeries();
                AxChart.EnumSeriesEvent -= new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);

                // The enumeration can report the same name more than once, so repeated names are
                // removed, keeping the first occurrence.
                RepoveDuplicate(lstSeries);
            }
        }

        /// <summary>
        /// Called once for each series name the chart reports during EnumSeries; it appends the
        /// name and does no filtering.
        /// </summary>
        private void AxChart_EnumSeriesEvent(object sender, _DStockChartXEvents_EnumSeriesEvent e)
        {
            lstSeries.Items.Add(e.name);
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateLegendBox();
        }

        /// <summary>
        /// Keeps the first copy of each item text and removes every later copy, comparing items by
        /// ToString with exact, case-sensitive equality. The inner loop walks backwards from the
        /// end, so RemoveAt(j) never shifts an index that has not been checked yet. For example,
        /// A,B,A,A: with i=0, j=3 and then j=2 are removed, leaving A,B. The cost grows with the
        /// square of the item count.
        /// </summary>
        private void RepoveDuplicate(ListBoxControl MyListBox)
        {
            for (int i = 0; i <= MyListBox.Items.Count - 2; i++)
            {
                for (int j = MyListBox.Items.Count - 1; j >= i + 1; j--)
                {
                    if (MyListBox.Items[i].ToString() == MyListBox.Items[j].ToString())
                    {
                        MyListBox.Items.RemoveAt(j);
                    }
                }
            }
        }
        /// <summary>
        /// Removes list entries whose series AxChart reports as not visible, looking each one up by
        /// the item's text.
        /// </summary>
        private void ClearMissingSeriesFromList(ref AxStockChartX AxChart, ListBoxControl MyListBox)
        {
            for (int i = 0; i < MyListBox.ItemCount; i++)
            {
                if (!AxChart.get_SeriesVisible(MyListBox.Items[i].ToString()))
                {
                    MyListBox.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Hosts a fresh InstrumentSelect control in a fixed-size dialog with no minimize or
        /// maximize box, shows it modally over this control, and adds the chosen symbols through
        /// InstrumentScriptSelctionCompleted. Any failure is logged and no dialog is shown.
        /// </summary>
        private void cmdScriptSelect_Click(object sender, System.EventArgs e)
        {
            InstrumentSelect MyScriptSelect;
            try
            {
                MyScriptSelect = new InstrumentSelect(InstrumentSelectionSource.StockGraph);
                // Removing the handler before adding it keeps the selection handler attached only
                // once to this instance.
                MyScriptSelect.ScriptSelctionCompleted -=new InstrumentSelected(InstrumentScriptSelctionCompleted);
                MyScriptSelect.ScriptSelctionCompleted+=new InstrumentSelected(InstrumentScriptSelctionCompleted);

                TxForm ObjForm = new TxForm();
                // The dialog is widened by MAX_CHARTS beyond the control's own width, and the form
                // is then sized to fit the enlarged control.
                MyScriptSelect.Width += MAX_CHARTS;
                ObjForm.Size = new Size(MyScriptSelect.Width, MyScriptSelect.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(MyScriptSelect);
                MyScriptSelect.Dock = DockStyle.Fill;
                // KeyPreview lets the form see key presses before the focused child control does,
                // so ObjForm_KeyUp can catch Escape anywhere in the dialog.
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";

                // Sets an explicit Location centred on the primary screen's working area, in
                // addition to the CenterScreen start position.
                CenterToScreen(ObjForm);

                // ShowDialog is marshalled to the control's UI thread when called from another
                // thread; either way this call blocks until the dialog closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(
                        delegate()
                        {
                            ObjForm.ShowDialog(this);
                        }));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// Adds one tab for each selected instrument not already present. The 100-tab limit applies
        /// to existing tabs plus the whole selection before duplicates are removed. For example, 95
        /// tabs plus 6 picks gives 101, so a warning is shown and nothing is added, even if some
        /// picks are already open.
        /// </summary>
        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            try
            {
                if ((tabStripStockGraph.TabPages.Count + Items.Count) > 100)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this,
                        "Maximum of 100 Symbols can be added" +
                        "\n\nYou have added : " + tabStripStockGraph.TabPages.Count +
                        "\nYou have selected : " + Items.Count, "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                if (Items.Count > 0)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // Duplicate detection uses the unique symbol stored as the first field of
                        // each tab's Tag.
                        if (!ScriptAlreadyFound(Items[i].StockItemData.UniqueSymbol))
                        {
                            tabStripStockGraph.AddTab(Items[i].StockItemData.UniqueSymbol, "", Items[i].StockItemData.DisplayName);
                            // The close button is set on whichever tab is selected after AddTab.
                            // It is hidden when that tab is the only one, so the last remaining
                            // tab cannot be closed from its header.
                            if (tabStripStockGraph.TabPages.Count > 1)
                            {
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                            }
                            else
                            {
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }
        /// <summary>
        /// Returns true as soon as a tab's Tag has UniqueSymbol as its first '|'-separated field.
        /// The match is exact and case-sensitive, and tabs with a null Tag are skipped. On an
        /// exception it logs the error and returns whatever had been found so far, normally false.
        /// </summary>
        private bool ScriptAlreadyFound(string UniqueSymbol)
        {
            bool bFound = false;

            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage tab in tabStripStockGraph.TabPages)
                {
                    if (tab.Tag != null)
                    {
                        string[] TabSymbol = tab.Tag.ToString().Split('|');
                        if (TabSymbol.Length > 0)
                        {
                            if (TabSymbol[0].Equals(UniqueSymbol))
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }

            return bFound;
        }

        /// <summary>
        /// Centres the form on the primary screen's working area only, even when the application
        /// runs on another monitor. For example, a 1920x1040 area and a 600x400 form give a
        /// location of (660, 320).
        /// </summary>
        void CenterToScreen(Form Item)
        {
            Item.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (Item.Width / 2),
                (Screen.PrimaryScreen.WorkingArea.Height / 2) - (Item.Height / 2));
        }

        /// <summary>
        /// To close the instrument selection form with the escape button.
        /// </summary>
        void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // sender is the dialog form, because this handler is attached to ObjForm.KeyUp. It
                // is passed on so the focus helper can close that form.
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }
        #endregion
        #region IPersistentWidget Members

        /// <summary>
        /// The persisted widget class depends on _isStockGraph: price graphs report "PRICEGRAPH"
        /// and all other graphs report "INDEXGRAPH".
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                if (_isStockGraph)
                {
                    return "PRICEGRAPH";
                }
                else
                {
                    return "INDEXGRAPH";
                }
            }
        }

        /// <summary>
        /// The persisted symbol list comes straight from the tab strip's USymbolList, the same kind
        /// of list CreateStockGraphStrip parses when a workspace is restored.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                return tabStripStockGraph.USymbolList;
            }
        }

        /// <summary>
        /// Grid layout persistence has no effect for this widget. ShowGridLayoutContextMenu returns
        /// false, so no layout menu is offered for it.
        /// </summary>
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

        #endregion

        /// <summary>
        /// Detaches this control's cache and live-trade handlers. The data handlers are removed
        /// only while an instrument is loaded, but the index-change handler is always removed.
        /// Removing with a new delegate works because delegates with the same target and method
        /// compare equal. Any exception is swallowed, so a partly detached state is possible.
        /// </summary>
        public void ResetData()
        {
            try
            {
                if (_insItem != null)
                {
                    CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                    _insItem.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                    _insItem.MarketItemData.VolumeInfo.PropertyChanged -= new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                }
                CacheManager.CacheManager.IndexChanged -= new IndexDetailsChanged(CacheManager_IndexChanged);
            }
            catch { }
        }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Rebuilds the tab strip from a comma-separated list, clearing all tabs and the chart
        /// first. An entry "A~B" adds a tab for A and then selects the tab whose caption matches
        /// B's caption; a plain entry only adds its tab. Each symbol is looked up first as a plain
        /// instrument key, then as "IDX_" plus the key, and for index graphs finally in
        /// IndexCacheDict or by name alone. Any exception stops the rebuild, is logged, and leaves
        /// the tabs added so far in place.
        /// </summary>
        public void CreateStockGraphStrip(string UsymbolList)
        {
            try
            {
                string[] symbolList = UsymbolList.Split(',');
                tabStripStockGraph.TabPages.Clear();
                ClearChart();
                foreach (string tabName in symbolList)
                {
                    if (tabName.Contains("~"))
                    {
                        // A Split on '~' always gives at least two parts here, so index[1] exists
                        // even for "A~", where it is empty.
                        string[] index = tabName.Split('~');
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(index[0]))
                        {
                            string tabCaption;
                            // Price graphs caption a tab with the plain display name; index graphs
                            // build it with GetProperCaption from the display name and the
                            // exchange.
                            if (_isStockGraph)
                            {
                                tabCaption = CacheManager.CacheManager.GetInstrumentMaster[index[0]].StockItemData.DisplayName;
                            }
                            else
                            {
                                tabCaption = GetProperCaption(
                                    CacheManager.CacheManager.GetInstrumentMaster[index[0]].StockItemData.DisplayName,
                                    CacheManager.CacheManager.GetInstrumentMaster[index[0]].StockItemData.ExDestination);
                            }
                            DevExpress.XtraTab.XtraTabPage tabSymbol = tabStripStockGraph.AddTab(index[0], "None", tabCaption);
                            // On index graphs the index editor is set to the part after '~'. If
                            // the new tab is first in the strip, UpdateTabSelection is called
                            // directly.
                            if (!_isStockGraph)
                            {
                                MyIndexSearch.EditValue = index[1];
                                int tabIndex = tabStripStockGraph.TabPages.IndexOf(tabSymbol);
                                if (tabIndex == 0)
                                {
                                    UpdateTabSelection();
                                }
                            }
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + index[0]))
                        {
                            string tabCaption = GetProperCaption(CacheManager.CacheManager.GetInstrumentMaster["IDX_" + index[0]].StockItemData.DisplayName, CacheManager.CacheManager.GetInstrumentMaster["IDX_" + index[0]].StockItemData.ExDestination);
                            // The tab keeps the key without the prefix, while "IDX_" is stripped
                            // from the caption text.
                            tabStripStockGraph.AddTab(index[0], "None", tabCaption.Replace("IDX_", string.Empty));
                        }
                        else
                        {
                            // On a price graph, a symbol found in neither instrument lookup adds
                            // no tab.
                            if (_isStockGraph) { }
                            else
                            {
                                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(index[0]))
                                {
                                    string tabCaption = GetProperCaption(
                                        CacheManager.CacheManager.IndexCacheDict[index[0]].DisplayName,
                                        CacheManager.CacheManager.IndexCacheDict[index[0]].ExDestination);
                                    tabStripStockGraph.AddTab(index[0], "None", tabCaption.Replace("IDX_", string.Empty));
                                }
                                else
                                {
                                    // If no cache knows the index, the caption is built from the
                                    // raw key alone.
                                    string tabCaption = GetProperCaption(index[0]);
                                    tabStripStockGraph.AddTab(index[0], "None", tabCaption.Replace("IDX_", string.Empty));
                                }
                            }
                        }

                        // The second part of an "A~B" entry names the tab to select. It is found
                        // by comparing each tab's Text with B's caption, built exactly as when B's
                        // tab was added, so B must appear as a tab to be selected.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(index[1]))
                        {
                            // For price graphs with a listener, the selected symbol is also raised
                            // as a "MarketwatchScriptAdd" event.
                            if (ScriptEventHandler != null && _isStockGraph)
                            { ScriptEventHandler.Invoke(index[1], "MarketwatchScriptAdd"); }

                            string tabCaption;
                            if (_isStockGraph)
                            {
                                tabCaption = CacheManager.CacheManager.GetInstrumentMaster[index[1]].StockItemData.DisplayName;
                            }
                            else
                            {
                                tabCaption = GetProperCaption(
                                    CacheManager.CacheManager.GetInstrumentMaster[index[1]].StockItemData.DisplayName,
                                    CacheManager.CacheManager.GetInstrumentMaster[index[1]].StockItemData.ExDestination);
                            }
                            foreach (DevExpress.XtraTab.XtraTabPage tabSymbol in tabStripStockGraph.TabPages)
                            {
                                if (tabSymbol.Text.Equals(tabCaption))
                                {
                                    tabStripStockGraph.SelectedTabPage = tabSymbol;
                                    if (_isStockGraph)
                                    {
                                        MyScriptSearch.EditValue = index[1];
                                    }
                                    // Calls UpdateTabSelection when the matched tab is at index 0,
                                    // just as when a first index tab is added.
                                    int tabIndex = tabStripStockGraph.TabPages.IndexOf(tabSymbol);
                                    if (tabIndex == 0)
                                    {
                                        UpdateTabSelection();
                                    }
                                    break;
                                }
                            }
                            // Skips the "IDX_" lookup below once the selected symbol was found as
                            // a plain instrument.
                            continue;
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + index[1]))
                        {
                            // This caption is compared without removing "IDX_", while captions
                            // added in the index branches had "IDX_" removed.
                            string tabCaption = GetProperCaption(CacheManager.CacheManager.GetInstrumentMaster["IDX_" + index[1]].StockItemData.DisplayName, CacheManager.CacheManager.GetInstrumentMaster["IDX_" + index[1]].StockItemData.ExDestination);
                            foreach (DevExpress.XtraTab.XtraTabPage tabIndexName in tabStripStockGraph.TabPages)
                            {
                                if (tabIndexName.Text.Equals(tabCaption))
                                {
                                    tabStripStockGraph.SelectedTabPage = tabIndexName;
                                    MyIndexSearch.EditValue = index[1];
                                    int tabIndex = tabStripStockGraph.TabPages.IndexOf(tabIndexName);
                                    if (tabIndex == 0)
                                    {
                                        UpdateTabSelection();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain entries follow the same lookup order as the first part of a '~'
                        // entry but never change the selected tab.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(tabName))
                        {
                            string tabCaption;
                            if (_isStockGraph)
                            {
                                tabCaption = CacheManager.CacheManager.GetInstrumentMaster[tabName].StockItemData.DisplayName;
                            }
                            else
                            {
                                tabCaption = GetProperCaption(
                                    CacheManager.CacheManager.GetInstrumentMaster[tabName].StockItemData.DisplayName,
                                    CacheManager.CacheManager.GetInstrumentMaster[tabName].StockItemData.ExDestination);
                            }
                            tabStripStockGraph.AddTab(tabName, "None", tabCaption);
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + tabName))
                        {
                            string tabCaption = GetProperCaption(CacheManager.CacheManager.GetInstrumentMaster["IDX_" + tabName].StockItemData.DisplayName, CacheManager.CacheManager.GetInstrumentMaster["IDX_" + tabName].StockItemData.ExDestination);
                            tabStripStockGraph.AddTab(tabName, "None", tabCaption.Replace("IDX_", string.Empty));
                        }
                        else
                        {
                            if (_isStockGraph) { }
                            else
                            {
                                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(tabName))
                                {
                                    string tabCaption = GetProperCaption(
                                        CacheManager.CacheManager.IndexCacheDict[tabName].DisplayName,
                                        CacheManager.CacheManager.IndexCacheDict[tabName].ExDestination);
                                    tabStripStockGraph.AddTab(tabName, "None", tabCaption.Replace("IDX_", string.Empty));
                                }
                                else
                                {
                                    string tabCaption = GetProperCaption(tabName);
                                    tabStripStockGraph.AddTab(tabName, "None", tabCaption.Replace("IDX_", string.Empty));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }
        /// <summary>
        /// Remove All is enabled only while there are at least two tabs, matching the rule that the
        /// last tab cannot be closed.
        /// </summary>
        private void EnableDisableRemoveAllButton()
        {
            try
            {
                if (tabStripStockGraph.TabPages.Count > 1)
                {
                    cmdRemoveAll.Enabled = true;
                }
                else
                {
                    cmdRemoveAll.Enabled = false;
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }
        
        #region IPersistentControl Members

        /// <summary>
        /// The IPersistentControl load and save members do nothing; the save overloads always
        /// return an empty string, so this control stores no internal layout of its own.
        /// </summary>
        public void InitializeControl()
        {
            
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// UIMode and SyncLink only read and write their backing fields with no checks or change
        /// notification.
        /// </summary>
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
        /// Starts the web rate request for one instrument and returns whether it was handed to the
        /// request handler. A null instrument returns false before the splash form is shown or the
        /// chart is cleared. The reply arrives later through WebServerDataRecived; this method does
        /// not wait for it.
        /// </summary>
        bool InitDataRequestForStock(InstrumentMaster Item)
        {
            bool bStatus = false;

            try
            {
                if (Item == null) { return bStatus; }
                
                #region CODE for WEB-Request (normal request)
                ShowProcessSpashForm();
                // The chart and the bar buffer are emptied before sending, so a slow or failed
                // reply leaves an empty chart rather than the previous instrument's bars.
                ClearChart();
                _Data.Clear();

                DataLayer.RequestHandler.ClientCallback mSocketClient = new DataLayer.RequestHandler.ClientCallback(WebServerDataRecived);
                // The exchange symbol is URL-encoded because it is placed directly in the query
                // string, while the exchange and product values are added unencoded.
                string symbol = HttpUtility.UrlEncode(Item.StockItemData.ExchangeSymbol);
                string exchange = Item.StockItemData.ExDestination;

                // The exchange name is replaced by its APIValue when ExchangeDictonary has an
                // entry for it; otherwise the raw ExDestination is sent.
                if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(Item.StockItemData.ExDestination))
                    exchange = CacheManager.CacheManager.ExchangeDictonary[Item.StockItemData.ExDestination].APIValue;

                // The record count (200) and day span (3) are fixed in the query string, so every
                // chart starts from the same request window.
                string sWebParams = "reqType=RATE&exchange=" + exchange + "&product=" + Item.StockItemData.Product + "&symbol=" + symbol + "&rateType=Stock&noOfRec=200&noOfDays=3&lastExchTime=0&lastDate=0&deviceType=AW";
                bStatus = DataLayer.RequestHandler.MTASRequest(sWebParams, "RATE", new DataLayer.RequestHandler
                    .ClientCallback(WebServerDataRecived), "");

                if (bStatus)
                {
                    Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + sWebParams);
                }
                else
                {
                    Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + sWebParams);
                }
                #endregion CODE for WEB-Request (normal request)
            }
            catch (Exception ex)
            {
                // If an exception occurs, only its message is logged and the status reached so far
                // is returned, which is false unless the send had already succeeded.
                Log4FenbeNor.LogError("RequestDataBaseFile: " + ex.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Callback for the "RATE" reply. Bars are parsed only when AxChart exists, DataType is 1,
        /// Valid is true, and the payload ArrayList has more than one element. The finally block
        /// runs even when parsing fails or is skipped, so the graph is still set up from the
        /// instrument's live trade values whenever _insItem is set.
        /// </summary>
        private void WebServerDataRecived(Object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            ArrayList ar;
            MethodInvoker mi = null;
            try
            {
                if (AxChart != null)
                {
                    if (DataType == 1 && Valid != false)
                    {
                        // The request type is compared case-insensitively with "RATE"; replies for
                        // other request types are ignored without logging.
                        if (ReqType.ToLower() == "RATE".ToLower())
                        {
                            ar = ((ArrayList)Data);
                            // A one-element payload is treated as "no data" and logged, so no bars
                            // are parsed.
                            if (ar.Count > 1)
                            {
                                bool bRetVal = ReadInitialDataFromServer(ar);
                                if (!bRetVal) { Log4FenbeNor.LogInformation("ERROR in FetchDataBase."); }
                            }
                            else { Log4FenbeNor.LogInformation("Stream graph - Requested data not available!"); }
                        }
                    }
                    else { Log4FenbeNor.LogInformation("Stream graph - Requested data web Error!"); }
                }
                else { Log4FenbeNor.LogInformation("Stream DllResponse - [ AxChart == null ]"); }

                // DataType 1001 only adds a log line; it is already handled as a non-1 type above.
                if (DataType == 1001) { Log4FenbeNor.LogInformation("Stream graph - Requested data not available 1001!"); }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
            finally
            {
                if (_insItem != null)
                {
                    // Live values are copied into fields before marshalling, so the UI-thread code
                    // reads this snapshot rather than values that may change meanwhile. The last
                    // trade time is cast to long for ConvertServerTimeToLocal, dropping any
                    // fraction.
                    dblTradeTime = _insItem.MarketItemData.TradeInfo.MarketLastTradeTime;
                    dblTradePrice = _insItem.MarketItemData.TradeInfo.MarketTradePrice;
                    dblTradeQuantity = _insItem.MarketItemData.TradeInfo.MarketTradeQty;
                    dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);
                    dblLtp = dblTradePrice;
                    dblPercChange = _insItem.MarketItemData.TradeInfo.MarketNetChangePercentage;
                    dblPrevClosePrice = _insItem.MarketItemData.CloseInfo.PreviousClosePrice;
                    _IsCurrency = _insItem.MarketItemData.TradeInfo.IsCurrency;

                    // When called off the UI thread, the chart work is queued with BeginInvoke and
                    // runs later, so the callback returns without waiting for InitGraph.
                    if (InvokeRequired)
                    {
                        if (mi == null)
                        {
                            mi = new MethodInvoker(
                                delegate()
                                {
                                    InitGraph(_insItem);
                                    // The Y scale and the previous-close line are drawn only when
                                    // the last traded price is above zero; a zero or negative
                                    // price leaves the scale and line unchanged.
                                    if (dblLtp > 0)
                                    {
                                        SetScaleY(dblLtp);
                                        DrawConstantLine(ref AxChart, dblPrevClosePrice);
                                    }
                                });
                        }
                        BeginInvoke(mi);
                    }
                    else
                    {
                        InitGraph(_insItem);
                        if (dblLtp > 0)
                        {
                            SetScaleY(dblLtp);
                            DrawConstantLine(ref AxChart, dblPrevClosePrice);
                        }
                    }
                    // Controls are re-enabled through the thread-safe helper because this line can
                    // run on the callback thread before the queued graph work has run.
                    this.ThreadSafeEnableDisable(true);
                }
            }
        }

        /// <summary>
        /// Parses each reply line into a BarData and appends it to _Data, which is cleared first.
        /// The last element of the list is never parsed. The result is true only if the loop ends
        /// normally after at least one bar. If the control is disposed or hidden, or a line fails
        /// to parse, it stops and returns false, and the bars already added stay in _Data.
        /// </summary>
        private bool ReadInitialDataFromServer(ArrayList a_Data)
        {
            bool RetVal = false;
            string[] responce;
            BarData Data = new BarData();
            try
            {
                _Data.Clear();
                try
                {
                    for (int i = 0; i < a_Data.Count - 1; i++)
                    {
                        if (this.IsDisposed || !Visible)
                        {
                            RetVal = false;
                            break;
                        }

                        Data = new StockGraph.BarData();
                        // Each line is comma-separated: the first two fields go to
                        // GetTimestampForDateTimeString, and fields 2 to 5 are open, high, low and
                        // close.
                        responce = a_Data[i].ToString().Split(',');
                        DateTime dtLTP = GetTimestampForDateTimeString(responce[0], responce[1], false);
                        // The timestamp is converted to the chart's own date value through AxChart
                        // before the bar is stored.
                        Data.jDate = GetJDateTime(dtLTP, ref AxChart);
                        // Raw prices are whole numbers scaled by 10000. For example, 1234500
                        // becomes 123.45. double.Parse uses the current culture, and a line with
                        // fewer than six fields throws and ends the loop.
                        Data.OpenPrice = (double.Parse(responce[2]) / 10000);
                        Data.HighPrice = (double.Parse(responce[3]) / 10000);
                        Data.LowPrice = (double.Parse(responce[4]) / 10000);
                        Data.ClosePrice = (double.Parse(responce[5]) / 10000);
                        _Data.Add(Data);
                        RetVal = true;
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.Message + ex.StackTrace);
                    RetVal = false;
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
            return RetVal;
        }
    }
}
