/*
 * Handles mouse, keyboard, paint and popup-menu events for the StockChartX chart hosted in
 * AxStreamGraph, and runs a floating legend panel. The left-button flags set on button down and
 * up, and the record index stored on each mouse move, are shared fields that later move and hover
 * events read. Drag scrolling and the hover coordinates in the status bar therefore depend on that
 * event order. Menu handlers check the chart's series type, ask for input through InputBox or the
 * shared colorDialog, and write colors, scales and layout back to the chart. UpdateLegendBox
 * rebuilds the legend by enumerating series through EnumSeriesEvent into lstSeries and then
 * removing duplicates.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;
using FenbeNor.Graph.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using System.Data;
using System.Dynamic;
using System.Linq;
using Microsoft.VisualBasic;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace FenbeNor.Graph.UI
{
    public partial class AxStreamGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        //Pan Control Mouse Event

        public void AxStockChartX_OnLButtonDown(object sender, EventArgs e)
        {
            // The capture flag tells the next MouseMoveEvent to record the drag anchor.
            // blnLeftButtonDown stays true until button up, so hover status updates in
            // ItemMouseMove are suppressed for the whole drag.
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;
            // Clears the fourth status-bar field in both the global status bar and this chart's
            // own _dicStatusbar, so a stale hover readout does not remain during a drag.
            Commons.UpdateStatusbar("NULL", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
        }
        public void AxStockChartX_OnLButtonUp(object sender, EventArgs e)
        {
            // Clearing both flags ends drag scrolling and lets ItemMouseMove report hover
            // coordinates again.
            blnLeftButtonDownCapture = false;
            blnLeftButtonDown = false;
            //Give focus to the parent form
            if (this.ParentForm != null) { this.ParentForm.Activate(); }
        }

        /// <summary>
        /// Stores the record under the pointer for ItemMouseMove, then scrolls the chart one record
        /// per move event while a drag is active.
        /// </summary>
        public void AxStockChartX_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            if (DesignMode) return;

            /*Handle the case when mouse is moved aaway from the control.*/          
            try
            {
                // If reading e.record throws, the index becomes -1. ItemMouseMove reads this
                // field, so it always uses the record from the latest move event.
                intRecordIndex = e.record;
            }
            catch { intRecordIndex = -1; }

            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                try
                {
                    #region Scroll on Drag

                    // Drag scrolling only happens when the ChartScrollOnDrag preference is on;
                    // mnuScrollOnDrag_ItemClick toggles it.
                    if (Preferences.StartUp.ChartScrollOnDrag)
                    {
                        // Only the first move after a button press sets the anchor. The capture
                        // flag is then cleared, so later moves compare against that fixed anchor
                        // instead of the previous pointer position.
                        if (blnLeftButtonDownCapture)
                        {
                            intPanXpos = e.x;
                            intPanYpos = e.y;
                            blnLeftButtonDownCapture = false;
                        }

                        //Determine Drag Left/right
                        if (blnLeftButtonDown)
                        {
                            // The direction comes from the pointer's side of the anchor, not from
                            // its latest step. With an anchor at x=100, every move event at x=120
                            // scrolls one more record right, even if the pointer drifts back to
                            // 110. At exactly x=100 nothing scrolls.
                            if (intPanXpos < e.x)
                            {
                                _axChart.ScrollRight(1);
                                System.Windows.Forms.Cursor.Current = Cursors.PanEast;
                            }
                            else if (intPanXpos > e.x)
                            {
                                _axChart.ScrollLeft(1);
                                System.Windows.Forms.Cursor.Current = Cursors.PanWest;
                            }
                        }
                    }
                    #endregion
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the right-click popup. It is skipped entirely while _RequestInProgress is set.
        /// </summary>
        public void AxStockChartX_OnRButtonUp(object sender, EventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null && !_RequestInProgress)
            {
                // Sets the left-click-box caption from the chart's current DisplayInfoText, so the
                // menu item always offers the opposite of the current state.
                if (_axChart.DisplayInfoText)
                {
                    mnuEnableLeftClickBox.Caption = "Disable Left Click Box";
                }
                else
                {
                    mnuEnableLeftClickBox.Caption = "Enable Left Click Box";
                }
                popScrollOnDrag.ShowPopup(Control.MousePosition);
            }
        }

        public void AxStockChartX_OnKeyUp(object sender, _DStockChartXEvents_OnKeyUpEvent e)
        {
            AxStockChartX _axChart = AxStockChartX;
            // Runs only while the shared Commons.blnCustomZoomSelected flag is set and the key
            // code is 27. Clearing the flag and forcing a repaint ends that zoom mode for every
            // chart that reads the flag.
            if (_axChart != null && Commons.blnCustomZoomSelected && e.nChar == 27)//27 -> Fro ESC key
            {
                Commons.blnCustomZoomSelected = false;
                _axChart.ForcePaint();
            }
        }
        /// <summary>
        /// When ShowRealTimeLabel is on, shows the last visible close value on the price panel and
        /// refits that panel's Y scale on every paint event.
        /// </summary>
        public void AxStockChartX_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
            if (Preferences.Metrics.ShowRealTimeLabel)
            {
                AxStockChartX _axChart = AxStockChartX;
                if (_axChart != null)
                {
                    //Panel 0 - default upper price panel
                    string strPriceSeriesId = _axChart.Symbol + ".close";
                    double value = 0.0;
                    int priceScatterPanelId = 0;
                    // Looks up the panel that holds the symbol's close series, rather than
                    // assuming it is panel 0.
                    priceScatterPanelId = _axChart.GetPanelBySeriesName(strPriceSeriesId);

                    // The last-tick label is drawn only during the paint of the close series' own
                    // panel, and only when RealTimeXLabels is enabled.
                    if (priceScatterPanelId == e.panel && _axChart.RealTimeXLabels)
                    {
                        value = _axChart.GetValue(strPriceSeriesId, _axChart.LastVisibleRecord);
                        _axChart.ShowLastTick(strPriceSeriesId, value);
                    }



                    double paddingAbove = 0.2;
                    double paddingBelow = 0.2;
                    // This runs for every painted panel. The price panel is rescaled to its close
                    // max plus 0.2 and min minus 0.2; for example, a max of 105.5 and a min of 98
                    // give a range of 97.8 to 105.7.
                    _axChart.SetYScale(priceScatterPanelId, _axChart.GetMaxValue(strPriceSeriesId) + paddingAbove, _axChart.GetMinValue(strPriceSeriesId) - paddingBelow);
                }
            }
        }

        /// <summary>
        /// Builds a hover readout of series name, value, date and record, using the record index
        /// stored by the last MouseMoveEvent. Nothing is reported while the left button is down.
        /// </summary>
        public void AxStockChartX_ItemMouseMove(object sender, _DStockChartXEvents_ItemMouseMoveEvent e)
        {
            if (!blnLeftButtonDown)
            {
                string strCoordinates = string.Empty;
                AxStockChartX _axChart = AxStockChartX;
                if (_axChart != null)
                {
                    try
                    {
                        double dd = _axChart.GetJDate(e.name, intRecordIndex);
                        // "#,#.00" gives 1234.5 as "1,234.50". For values below 1 it drops the
                        // leading zero, so 0.5 shows as ".50".
                        strCoordinates = "Series: " + e.name + " = " + string.Format("{0:#,#.00}", _axChart.GetValue(e.name, intRecordIndex)) + ", dt = " + _axChart.FromJulianDate(dd) + ", rd = " + intRecordIndex;

                        // The global status bar is updated only when this control's parent has the
                        // name returned by GetChartBearer. The per-chart _dicStatusbar is always
                        // updated.
                        if (this.Parent != null && this.Parent.Name == _StreamCharter.GetChartBearer())
                        {
                            Commons.UpdateStatusbar("NULL", "NULL", "NULL", strCoordinates);
                        }
                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", strCoordinates);

                    }
                    catch
                    {
                        // Any failure reading the value or date, such as a record index of -1,
                        // clears the readout instead of leaving old text.
                        Commons.UpdateStatusbar("NULL", "NULL", "NULL", string.Empty);
                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
                    }
                }
            }
        }

        #region Chart Menu button events

        private void munDeleteSeries_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Removes the series named by m_name and then calls Update. The name must already
                // be set before this menu item is used.
                _axChart.RemoveSeries(m_name);
                _axChart.Update();
            }
        }

        private void mnuDeleteObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Removes the object matching both m_objectType and m_name, then calls Update.
                _axChart.RemoveObject(m_objectType, m_name);
                _axChart.Update();
            }
        }

        #endregion

        #region Right Click Mouse Event

        /// <summary>
        /// Pan Mouse
        /// </summary>
        private void mnuScrollOnDrag_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption text is the on/off state. It is compared without regard to case, and any
            // caption other than the "Disable" text turns scrolling on.
            if (mnuScrollOnDrag.Caption.ToLower() == "Disable Scroll On Drag".ToLower())
            {
                mnuScrollOnDrag.Caption = "Enable Scroll On Drag";
                // Writes the shared preference that MouseMoveEvent checks, so the change takes
                // effect on the next mouse move.
                Preferences.StartUp.ChartScrollOnDrag = false;
                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
            }
            else
            {
                mnuScrollOnDrag.Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;
                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
            }
        }

        /// <summary>
        /// Display legent
        /// </summary>
        private void mnuShowLegend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pins the legend to the left edge and centers it vertically with integer division. A
            // client height of 400 and a legend height of 100 give Top 150. Math.Abs keeps Top
            // positive when the legend is taller: 100 and 300 give |50-150| = 100.
            grcLegend.Left = 0;
            grcLegend.Top = Math.Abs(this.ClientSize.Height / 2 - grcLegend.Height / 2);
            // As with scroll on drag, the caption text is the visibility state. The legend
            // contents are only refreshed when it is being shown.
            if (mnuShowLegend.Caption.ToLower() == "Show Legend".ToLower())
            {
                mnuShowLegend.Caption = "Hide Legend";
                grcLegend.Visible = true;
                UpdateLegendBox();
            }
            else
            {
                mnuShowLegend.Caption = "Show Legend";
                grcLegend.Visible = false;
            }
        }

        #region Legend

        /// <summary>
        /// Get the series type from the tag. 
        /// Get the serires color from the series name
        /// Update the legend control
        /// </summary>
        private void UpdateLegendBox()
        {
            // Fills the legend with series colors, min and max values of the symbol's open, high,
            // low and close series, and the list of chart series. It does nothing when the chart
            // or its Tag is null.
            labelControl12.Text = "LTP Color";
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null && _axChart.Tag != null)
            {
                // Expects Tag to be a '|' separated string with at least twelve fields. Field 11
                // holds the chart's series type name, compared without regard to case.
                string[] arrTag = _axChart.Tag.ToString().Split('|');

                // Line and volume charts show one color swatch for each of the four price series
                // and hide the candle panel. All other types show up and down colors plus the
                // close series color.
                if (arrTag[11].ToLower() == SeriesType.stLineChart.ToString().ToLower() || arrTag[11].ToLower() == SeriesType.stVolumeChart.ToString().ToLower())
                {
                    pnlCandleChart.Visible = false;

                    // If reading a series color throws, for example because that series does not
                    // exist, the swatch falls back to the color stored in Preferences.Colors.
                    try { lblOpenColor.BackColor = System.Drawing.ColorTranslator.FromOle(_axChart.get_SeriesColor(_axChart.Symbol + ".open")); }
                    catch { lblOpenColor.BackColor = Preferences.Colors.OpenColor; }
                    try { lblCloseColor.BackColor = System.Drawing.ColorTranslator.FromOle(_axChart.get_SeriesColor(_axChart.Symbol + ".close")); }
                    catch { lblCloseColor.BackColor = Preferences.Colors.CloseColor; }
                    try { lblHighColor.BackColor = System.Drawing.ColorTranslator.FromOle(_axChart.get_SeriesColor(_axChart.Symbol + ".high")); }
                    catch { lblHighColor.BackColor = Preferences.Colors.HighColor; }
                    try { lblLowColor.BackColor = System.Drawing.ColorTranslator.FromOle(_axChart.get_SeriesColor(_axChart.Symbol + ".low")); }
                    catch { lblLowColor.BackColor = Preferences.Colors.LowColor; }

                }
                else
                {
                    pnlCandleChart.Visible = true;
                    lblUpColor.BackColor = _axChart.UpColor;
                    lblDownColor.BackColor = _axChart.DownColor;
                    try { lblSeriesColor.BackColor = System.Drawing.ColorTranslator.FromOle(_axChart.get_SeriesColor(_axChart.Symbol + ".close")); }
                    catch { lblSeriesColor.BackColor = Preferences.Colors.SeriesColor; }
                }


                double yVal = 0.0;
                yVal = _axChart.GetMinValue(_axChart.Symbol + ".close");
                // When the chart returns exactly this value for a series, the label shows 0 and is
                // disabled instead of printing it. The same check is repeated for each of the
                // eight min and max labels below.
                if (yVal == -9.87654321E+08)
                {
                    lblCloseMin.Text = "LTP Min = 0";
                    lblCloseMin.Enabled = false;
                }
                else {
                    lblCloseMin.Text = "LTP Min = " + string.Format("{0:#,#.00}", yVal);
                    lblCloseMin.Enabled = true;
                }
                yVal = _axChart.GetMaxValue(_axChart.Symbol + ".close");
                if (yVal == -9.87654321E+08)
                {
                    lblCloseMax.Text = "LTP Max = 0";
                    lblCloseMax.Enabled = false;
                }
                else
                {
                    lblCloseMax.Text = "LTP Max = " + string.Format("{0:#,#.00}", yVal);
                    lblCloseMax.Enabled = true;
                }

                yVal = _axChart.GetMinValue(_axChart.Symbol + ".open");
                if (yVal == -9.87654321E+08)
                {
                    lblOpenMin.Text = "Open Min = 0";
                    lblOpenMin.Enabled = false;
                }
                else {
                    lblOpenMin.Text = "Open Min = " + string.Format("{0:#,#.00}", yVal);
                    lblOpenMin.Enabled = true;
                }
                yVal = _axChart.GetMaxValue(_axChart.Symbol + ".open");
                if (yVal == -9.87654321E+08)
                {
                    lblOpenMax.Text = "Open Max = 0";
                    lblOpenMax.Enabled = false;
                }
                else
                {
                    lblOpenMax.Text = "Open Max = " + string.Format("{0:#,#.00}", yVal);
                    lblOpenMax.Enabled = true;
                }

                yVal = _axChart.GetMinValue(_axChart.Symbol + ".low");
                if (yVal == -9.87654321E+08)
                {
                    lblLowMin.Text = "Low Min = 0";
                    lblLowMin.Enabled = false;
                }
                else {
                    lblLowMin.Text = "Low Min = " + string.Format("{0:#,#.00}", yVal);
                    lblLowMin.Enabled = true;
                }
                yVal = _axChart.GetMaxValue(_axChart.Symbol + ".low");
                if (yVal == -9.87654321E+08)
                {
                    lblLowMax.Text = "Low Max = 0";
                    lblLowMax.Enabled = false;
                }
                else
                {
                    lblLowMax.Text = "Low Max = " + string.Format("{0:#,#.00}", yVal);
                    lblLowMax.Enabled = true;
                }

                yVal = _axChart.GetMinValue(_axChart.Symbol + ".high");
                if (yVal == -9.87654321E+08)
                {
                    lblHighMin.Text = "High Min = 0";
                    lblHighMin.Enabled = false;
                }
                else {
                    lblHighMin.Text = "High Min = " + string.Format("{0:#,#.00}", yVal);
                    lblHighMin.Enabled = true;
                }
                yVal = _axChart.GetMaxValue(_axChart.Symbol + ".high");
                if (yVal == -9.87654321E+08)
                {
                    lblHighMax.Text = "High Max = 0";
                    lblHighMax.Enabled = false;
                }
                else
                {
                    lblHighMax.Text = "High Max = " + string.Format("{0:#,#.00}", yVal);
                    lblHighMax.Enabled = true;
                }

                //Update series list
                _axChart.EnumSeriesEvent -= new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                // Removing the handler before adding it keeps exactly one handler attached, so
                // repeated refreshes do not add each series name more than once per enumeration.
                _axChart.EnumSeriesEvent += new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                // The list is cleared before EnumSeries refills it through
                // AxChart_EnumSeriesEvent. Duplicates are then stripped, so each series name
                // appears once.
                lstSeries.Items.Clear();
                _axChart.EnumSeries();
                RepoveDuplicate(lstSeries);
            }
        }

        /// <summary>
        /// Get the enumerated series from the chart and update the legend list
        /// </summary>
        private void AxChart_EnumSeriesEvent(object sender, _DStockChartXEvents_EnumSeriesEvent e)
        {
            // Called once per series reported by EnumSeries. Names are appended in the order the
            // chart reports them.
            lstSeries.Items.Add(e.name);
        }

        /// <summary>
        /// Color the tick in the list 
        /// </summary>
        private void lstSeries_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // Colors each legend entry. For candle, OHLC-bar and HLC-bar charts, the symbol's
            // open, high, low and close entries are drawn black and return early. Every other
            // entry, and every entry on other chart types, uses its own series color.
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                string[] arrTag = _axChart.Tag.ToString().Split('|');
                if (arrTag[11].ToLower() == SeriesType.stCandleChart.ToString().ToLower() || arrTag[11].ToLower() == SeriesType.stStockBarChart.ToString().ToLower() || arrTag[11].ToLower() == SeriesType.stStockBarChartHLC.ToString().ToLower())
                {
                    // Compares the entry without regard to case against the symbol plus each of
                    // the four price suffixes; for a symbol X these are x.open, x.high, x.low and
                    // x.close.
                    if (e.Item.ToString().ToLower() == _axChart.Symbol.ToString().ToLower() + ".open" || e.Item.ToString().ToLower() == _axChart.Symbol.ToString().ToLower() + ".high" || e.Item.ToString().ToLower() == _axChart.Symbol.ToString().ToLower() + ".low" || e.Item.ToString().ToLower() == _axChart.Symbol.ToString().ToLower() + ".close")
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Black;
                        return;
                    }
                    e.Appearance.ForeColor = ColorTranslator.FromOle(_axChart.get_SeriesColor(e.Item.ToString()));
                }
                else
                {
                    e.Appearance.ForeColor = ColorTranslator.FromOle(_axChart.get_SeriesColor(e.Item.ToString()));
                }
            }
        }

        /// <summary>
        /// Remove the selected series
        /// </summary>
        private void lstSeries_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete on a selected legend entry asks for confirmation, then removes that series
            // from the chart.
            if (e.KeyCode == Keys.Delete && lstSeries.SelectedItem != null)
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you sure to remove the series " + lstSeries.SelectedItem.ToString() + "?", "Legend: Remove Series", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    AxStockChartX _axChart = AxStockChartX;
                    if (_axChart != null)
                    {
                        try
                        {
                            _axChart.RemoveSeries(lstSeries.SelectedItem.ToString());
                            // Rebuilding the legend after removal drops the deleted series from
                            // lstSeries and refreshes the min and max labels.
                            UpdateLegendBox();
                        }
                        catch (Exception  ex)
                        {
                            // A failed removal is only logged with its message and stack trace;
                            // the legend stays as it was.
                            Log4FenbeNor.LogError(string.Format("lstSeries_KeyUp >> RemoveSeries failed! {0}", ex.Message + ex.StackTrace));
                        }
                    }
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateLegendBox();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Resets the caption together with hiding the legend, so the next mnuShowLegend click
            // shows it again.
            mnuShowLegend.Caption = "Show Legend";
            grcLegend.Visible = false;
        }

        /// <summary>
        /// Keeps the first occurrence of each item. For each item, the inner loop scans from the
        /// end down to the item after it and removes later matches, so removals never shift an
        /// index still to be visited. [a,b,a,c,b] becomes [a,b,c,b] after i=0 and [a,b,c] after
        /// i=1. The bound is recomputed as items disappear.
        /// </summary>
        private void RepoveDuplicate(ListBoxControl MyListBox)
        {
            // Removing duplicate entries in ListBox
            for (int i = 0; i <= MyListBox.Items.Count - 2; i++)
            {
                for (int x = MyListBox.Items.Count - 1; x >= (i + 1); x += -1)
                {
                    if (MyListBox.Items[i].ToString() == MyListBox.Items[x].ToString())
                    {
                        MyListBox.Items.RemoveAt(x);

                    }
                }
            }
        }

        /// <summary>
        /// Walks the list from the end so RemoveAt does not shift entries still to be checked. It
        /// drops every entry whose series the chart reports as not visible.
        /// </summary>
        private void ClearMissingSeriesFromList(AxStockChartX AxChart, ListBoxControl MyListBox)
        {
            for (int ctr = MyListBox.ItemCount - 1; ctr >= 0; ctr--)
            {
                if (!AxChart.get_SeriesVisible(MyListBox.Items[ctr].ToString()))
                {
                    MyListBox.Items.RemoveAt(ctr);

                }
            }
        }

        private void grcLegend_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a legend drag. grcLegend_MouseMove only moves the panel while this flag is
            // set.
            blnGrcMouseDown = true;
        }

        private void grcLegend_MouseUp(object sender, MouseEventArgs e)
        {
            blnGrcMouseDown = false;
            // Showing the legend here undoes the hiding done while it was dragged.
            grcLegend.Visible = true;
        }

        private void grcLegend_MouseMove(object sender, MouseEventArgs e)
        {
            // While the legend is being dragged it is hidden and moved to the pointer position
            // (e.X and e.Y are relative to the legend); releasing the button shows it again.
            if (blnGrcMouseDown)
            {
                grcLegend.Visible = false;
                grcLegend.Left += e.X;
                grcLegend.Top += e.Y;
            }
            // The move cursor is set on every move over the legend, whether or not a drag is in
            // progress.
            System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
        }


        #endregion

        /// <summary>
        /// Chart Color
        /// </summary>
        private void mnuForeColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // All color handlers share one colorDialog. Cancelling leaves the chart unchanged,
                // and the dialog opens with the last color picked in any of them.
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.ChartForeColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Chart Back Color
        /// </summary>
        private void mnuBackColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.ChartBackColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Grid Color
        /// </summary>
        private void mnuGridColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.Gridcolor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Up Tick Color
        /// </summary>
        private void mnuUpTickColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Up-tick color is accepted only when the close series is a candle or OHLC-bar
                // chart. HLC bars are rejected here, although mnuSingleBarColor accepts them.
                if ((int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stCandleChart && (int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stStockBarChart)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "This feature is applicable to Candle/OHLC chart only.", "Colors", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.UpColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Down Tick Color
        /// </summary>
        private void mnuDownTickColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Uses the same candle and OHLC-bar check as the up-tick handler, against the
                // close series type.
                if ((int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stCandleChart && (int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stStockBarChart)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "This feature is applicable to Candle/OHLC chart only.", "Colors", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.DownColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Series color
        /// </summary>
        private void mnuSeriesColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Lists every chart series in an InputBox, lets the user type one, and recolors it
            // when the name matches a listed series.
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                bool blnFound = false;
                strSeriesList = null;
                // The handler is attached only for this one EnumSeries call, so it does not run
                // during legend refreshes. strSeriesList is reset to null first; concatenating
                // onto null starts from an empty string.
                _axChart.EnumSeriesEvent += new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent2);
                _axChart.EnumSeries();
                _axChart.EnumSeriesEvent -= new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent2);

                // Turns "X.close|X.open|X.close|" into "X.close\nX.open\n\n". The trailing '|'
                // leaves an empty name that Distinct keeps once.
                string strAvailableSeriesList = RepoveDuplicate(strSeriesList);
                // The default text is the symbol followed by a dot, ready for a suffix such as
                // close. A cancelled InputBox returns an empty string.
                string strName = Microsoft.VisualBasic.Interaction.InputBox("Series Color" + "\n\n" + strAvailableSeriesList, "Series name:", _axChart.Symbol + ".");

                //Check that the series exsits. 
                string[] arrAvailableSeries = strAvailableSeriesList.Split('\n');
                for (int i = 0; i < arrAvailableSeries.Length; i++)
                {
                    // The match ignores case, and the empty entries left by the split can never
                    // match because empty input is rejected first. Once a match is found, blnFound
                    // is set even if the color dialog is cancelled, so the error message does not
                    // appear in that case.
                    if (strName.Length > 0 && strName.Equals(arrAvailableSeries[i], StringComparison.OrdinalIgnoreCase))
                    {
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            _axChart.set_SeriesColor(strName, ColorTranslator.ToOle(colorDialog.Color));
                        }
                        blnFound = true;
                        break;
                    }
                }
                if (!blnFound)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter a valid series.", "Colors", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Initilize the event and get series name
        /// </summary>
        private void AxChart_EnumSeriesEvent2(object sender, _DStockChartXEvents_EnumSeriesEvent e)
        {
            // Appends each enumerated name followed by '|'. RepoveDuplicate(string) relies on that
            // separator.
            strSeriesList = strSeriesList + e.name + "|";
        }

        /// <summary>
        /// Splits on '|', keeps the first of each repeated name in its original order, and joins
        /// the names with a trailing '\n' after each one.
        /// </summary>
        private string RepoveDuplicate(string strSeriesList)
        {
            string[] arrSeries = strSeriesList.Split('|');
            arrSeries = arrSeries.Distinct().ToArray();
            strSeriesList = null;
            for (int i = 0; i < arrSeries.Length; i++)
            {
                strSeriesList = strSeriesList + arrSeries[i] + "\n";
            }
            return strSeriesList;
        }

        /// <summary>
        /// Apply color to an indvidual bar for a tick
        /// </summary>
        private void mnuSingleBarColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Single-bar coloring accepts candle, OHLC-bar and HLC-bar close series; any other
                // type shows a message and stops.
                if ((int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stCandleChart && (int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stStockBarChart && (int)_axChart.get_SeriesType(_axChart.Symbol.ToString() + ".close") != (int)SeriesType.stStockBarChartHLC)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "This feature is applicable to Candle/OHLC/HLC chart only.", "Colors", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int intBar = 0;
                string strRecorNum = Microsoft.VisualBasic.Interaction.InputBox("Bar Color", "Bar number:", "10");
                try
                {
                    // Text that fails to parse becomes 0. The check below then rejects it, just as
                    // it rejects 0 typed directly.
                    intBar = int.Parse(strRecorNum);
                }
                catch
                {
                    intBar = 0;
                }

                // With RecordCount 250, "300" is rejected, and "abc" is rejected as 0. The
                // accepted number is passed straight to set_BarColor for the close series.
                if (intBar == 0 || intBar > _axChart.RecordCount)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter a valid Bar number.", "Bar Color", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.set_BarColor(intBar, _axChart.Symbol.ToString() + ".close", ColorTranslator.ToOle(colorDialog.Color));
                }

            }
        }

        /// <summary>
        /// Apply colour to the top of access of chart.
        /// </summary>
        private void mnuGradientTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.BackGradientTop = colorDialog.Color;
                }
                // Update is called even when the dialog is cancelled.
                _axChart.Update();
            }
        }

        /// <summary>
        /// Apply colour to the bottom of access of chart.
        /// </summary>
        private void mnuGradientBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.BackGradientBottom = colorDialog.Color;
                }
                _axChart.Update();
            }
        }

        /// <summary>
        /// Apply colour to the value view of access of chart.
        /// </summary>
        private void mnuGradientValueView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Two separate dialogs run one after the other, first for the top gradient and
                // then for the bottom. Cancelling one keeps only that color unchanged.
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.ValueViewGradientTop = colorDialog.Color;
                }
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _axChart.ValueViewGradientBottom = colorDialog.Color;
                }
                _axChart.Update();
            }
        }

        /// <summary>
        /// Align to right
        /// </summary>
        private void mnuAlignRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                _axChart.Alignment = 2;
            }
        }

        /// <summary>
        /// Align to left
        /// </summary>
        private void mnuAlignLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                _axChart.Alignment = 1;
            }
        }

        /// <summary>
        /// Set Y scale
        /// </summary>
        private void mnuSetYscale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                // Two prompts fill in max and then min for panel 0. An empty or unparsable answer
                // becomes 0.
                double dblMax = 0.0;
                double dblMin = 0.0;
                string strScale = Microsoft.VisualBasic.Interaction.InputBox("Scale", "Max price:", "");
                if (strScale.Length == 0) { strScale = "0"; }
                if (!double.TryParse(strScale, out dblMax)) { dblMax = 0.0; }
                strScale = Microsoft.VisualBasic.Interaction.InputBox("Scale", "Min price:", "");
                if (strScale.Length == 0) { strScale = "0"; }
                if (!double.TryParse(strScale, out dblMin)) { dblMin = 0.0; }
                // If either bound is 0, panel 0 goes back to automatic scaling instead, so a bound
                // of exactly 0 cannot be set here. For example, max "120" with an empty min resets
                // the scale.
                if (dblMax == 0.0 || dblMin == 0.0) { _axChart.ResetYScale(0); return; }
                _axChart.SetYScale(0, dblMax, dblMin);
            }
        }

        /// <summary>
        /// Reset the scale
        /// </summary>
        private void mnuResetYscale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                _axChart.ResetYScale(0);
            }
        }

        /// <summary>
        /// Change the value width
        /// </summary>
        private void mnuRightDrawingSpace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX _axChart = AxStockChartX;
            if (_axChart != null)
            {
                int intValueWidth = 0;
                // The prompt starts with the current width. An empty answer, including a cancelled
                // InputBox, keeps the current value.
                string strWidth = Microsoft.VisualBasic.Interaction.InputBox("Drawing Space", "Right drawing space pixels (1 to 300):", _axChart.RightDrawingSpacePixels.ToString());
                if (strWidth.Length == 0) { strWidth = _axChart.RightDrawingSpacePixels.ToString(); }

                try
                {
                    intValueWidth = int.Parse(strWidth);
                }
                catch { intValueWidth = 0; }

                // Values outside 1 to 300, and text that fails to parse (which becomes 0), fall
                // back to 75. For example, "500" gives 75.
                if (intValueWidth < 1 || intValueWidth > 300) { intValueWidth = 75; }
                _axChart.RightDrawingSpacePixels = intValueWidth;
            }
        }

        #endregion
    }
}
