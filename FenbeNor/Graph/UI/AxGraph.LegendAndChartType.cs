/*
 * Runs the legend box of a stock chart control and the context menu commands for its period,
 * volume display, chart type, colours, saving, loading and compare charts. Most commands write
 * settings into the shared Preferences.ChartParams and then call RefreshActiveChart, which reopens
 * the chart's symbol from fields of the chart's pipe-separated Tag. ReloadChart goes the other
 * way: it copies the Tag's own settings back into those preferences before the same refresh. The
 * legend reads field 8 of the Tag, the series type name, to choose which colour panel to show and
 * how to colour each series name. It fills its series list through the chart's EnumSeriesEvent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;
using FenbeNor.Graph.UI;
using FenbeNor.CacheManager;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace FenbeNor.Graph.UI
{
    public partial class AxGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Event Handlers

        /// <summary>
        /// Rebuilds the whole legend from the chart's current state: colour labels,
        /// close/open/low/high min and max labels, and the series list. It is called again after a
        /// series is removed and from the Refresh button, so every step replaces what an earlier
        /// call left.
        /// </summary>
        void UpdateLegendBox()
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                // Field 8 is compared case-insensitively with the enum name, so a Tag holding
                // "...|stLineChart|4|..." takes the line branch, as does "stVolumeChart". Every
                // other series type takes the candle panel branch.
                string[] TagParams = AxChart.Tag.ToString().Split('|');
                if(TagParams[8].ToLower() == STOCKCHARTXLib.SeriesType.stLineChart.ToString().ToLower() || 
                    TagParams[8].ToLower() == STOCKCHARTXLib.SeriesType.stVolumeChart.ToString().ToLower())
                {
                    // Line and histogram charts hide the candle panel and show the colour of each
                    // of the four price series, named as the symbol plus ".open", ".close",
                    // ".high" or ".low".
                    pnlCandleChart.Visible = false;
                    // Each colour read has its own try, so a missing series or a failing call only
                    // drops that one label back to its preference colour. The other three labels
                    // still get the chart's colours.
                    try
                    {
                        // get_SeriesColor gives an OLE colour value, which is cast to int and
                        // turned into a .NET Color by ColorTranslator.FromOle.
                        lblOpenColor.BackColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(AxChart.Symbol + ".open"));
                    }
                    catch {
                        lblOpenColor.BackColor = Preferences.Colors.OpenColor;
                    }
                    try
                    {
                        lblCloseColor.BackColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(AxChart.Symbol + ".close"));
                    }
                    catch
                    {
                        lblCloseColor.BackColor = Preferences.Colors.CloseColor;
                    }
                    try
                    {
                        lblHighColor.BackColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(AxChart.Symbol + ".high"));
                    }
                    catch
                    {
                        lblHighColor.BackColor = Preferences.Colors.HighColor;
                    }
                    try
                    {
                        lblLowColor.BackColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(AxChart.Symbol + ".low"));
                    }
                    catch
                    {
                        lblLowColor.BackColor = Preferences.Colors.LowColor;
                    }
                }
                else
                {
                    // Candle and bar charts show the candle panel instead: the up and down colours
                    // come straight from the chart, and the series colour from the close series.
                    pnlCandleChart.Visible = true;
                    lblUpColor.BackColor = AxChart.UpColor;
                    lblDownColor.BackColor = AxChart.DownColor;
                    try
                    {
                        // If the close series has no colour to read, the catch below uses the
                        // preference series colour instead.
                        lblSeriesColor.BackColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(AxChart.Symbol + ".close"));
                    }
                    catch
                    {
                        lblSeriesColor.BackColor = Preferences.Colors.SeriesColor;
                    }
                }
                // Each of the eight min/max reads below follows the same rule. When the chart
                // returns -987654321 the label reads "... = 0" and is disabled. Otherwise the
                // value is formatted with "#,#.00", so 1234.5 shows as "1,234.50", and 0.5 shows
                // as ".50" because the # digits drop a leading zero.
                double dblValue = 0;
                dblValue = AxChart.GetMinValue(AxChart.Symbol + ".close");
                if (dblValue == -987654321d)
                {
                    this.lblCloseMin.Text = "Close Min = 0";
                    this.lblCloseMin.Enabled = false;
                }
                else
                {
                    this.lblCloseMin.Text = "Close Min = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblCloseMin.Enabled = true;
                }
                // Max of the close series, shown on lblCloseMax with the same rule for the
                // -987654321 return value.
                dblValue = AxChart.GetMaxValue(AxChart.Symbol + ".close");
                if (dblValue == -987654321d)
                {
                    this.lblCloseMax.Text = "Close Max = 0";
                    this.lblCloseMax.Enabled = false;
                }
                else
                {
                    this.lblCloseMax.Text = "Close Max = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblCloseMax.Enabled = true;
                }

                // The open series follows the same pattern for lblOpenMin and lblOpenMax.
                dblValue = AxChart.GetMinValue(AxChart.Symbol + ".open");
                if (dblValue == -987654321d)
                {
                    this.lblOpenMin.Text = "Open Min = 0";
                    this.lblOpenMin.Enabled = false;
                }
                else
                {
                    this.lblOpenMin.Text = "Open Min = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblOpenMin.Enabled = true;
                }
                dblValue = AxChart.GetMaxValue(AxChart.Symbol + ".open");
                if (dblValue == -987654321d)
                {
                    this.lblOpenMax.Text = "Open Max = 0";
                    this.lblOpenMax.Enabled = false;
                }
                else
                {
                    this.lblOpenMax.Text = "Open Max = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblOpenMax.Enabled = true;
                }

                // The low series follows the same pattern for lblLowMin and lblLowMax.
                dblValue = AxChart.GetMinValue(AxChart.Symbol + ".low");
                if (dblValue == -987654321d)
                {
                    this.lblLowMin.Text = "Low Min = 0";
                    this.lblLowMin.Enabled = false;
                }
                else
                {
                    this.lblLowMin.Text = "Low Min = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblLowMin.Enabled = true;
                }
                dblValue = AxChart.GetMaxValue(AxChart.Symbol + ".low");
                if (dblValue == -987654321d)
                {
                    this.lblLowMax.Text = "Low Max = 0";
                    this.lblLowMax.Enabled = false;
                }
                else
                {
                    this.lblLowMax.Text = "Low Max = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblLowMax.Enabled = true;
                }

                // The high series follows the same pattern for lblHighMin and lblHighMax.
                dblValue = AxChart.GetMinValue(AxChart.Symbol + ".high");
                if (dblValue == -987654321d)
                {
                    this.lblHighMin.Text = "High Min = 0";
                    this.lblHighMin.Enabled = false;
                }
                else
                {
                    this.lblHighMin.Text = "High Min = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblHighMin.Enabled = true;
                }
                dblValue = AxChart.GetMaxValue(AxChart.Symbol + ".high");
                if (dblValue == -987654321d)
                {
                    this.lblHighMax.Text = "High Max = 0";
                    this.lblHighMax.Enabled = false;
                }
                else
                {
                    this.lblHighMax.Text = "High Max = " + String.Format("{0:#,#.00}", (dblValue));
                    this.lblHighMax.Enabled = true;
                }
                // The handler is removed before it is added, so repeated legend updates keep one
                // subscription. Without the removal each update would add another handler, and
                // every series name would be added once per handler.
                AxChart.EnumSeriesEvent -= new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                AxChart.EnumSeriesEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                // The list is emptied first because the event handler only appends names.
                // RepoveDuplicate then removes any name the list holds more than once.
                lstSeries.Items.Clear();
                AxChart.EnumSeries();
                RepoveDuplicate(lstSeries);
            }
        }

        /// <summary>
        /// Called by the chart for each series it reports during EnumSeries; it appends that series
        /// name to the legend list.
        /// </summary>
        void AxChart_EnumSeriesEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEvent e)
        {
            lstSeries.Items.Add(e.name);
        }

        /// <summary>
        /// Sets the text colour of each legend entry. For candle, OHLC bar and HLC bar charts, the
        /// four price series of the symbol are drawn in black and any other series in its own chart
        /// colour. For every other series type, all entries use their series colour.
        /// </summary>
        private void lstSeries_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                string[] TagParams = AxChart.Tag.ToString().Split('|');
                if (TagParams[8].ToLower() == STOCKCHARTXLib.SeriesType.stCandleChart.ToString().ToLower() ||
                    TagParams[8].ToLower() == STOCKCHARTXLib.SeriesType.stStockBarChart.ToString().ToLower() ||
                    TagParams[8].ToLower() == STOCKCHARTXLib.SeriesType.stStockBarChartHLC.ToString().ToLower())
                {
                    // Names are compared in lower case on both sides, so a series called
                    // "ABC.Close" still matches the symbol "abc" plus ".close".
                    if (e.Item.ToString().ToLower() == (AxChart.Symbol + ".open").ToLower() ||
                        e.Item.ToString().ToLower() == (AxChart.Symbol + ".high").ToLower() ||
                        e.Item.ToString().ToLower() == (AxChart.Symbol + ".low").ToLower() ||
                        e.Item.ToString().ToLower() == (AxChart.Symbol + ".close").ToLower())
                    {
                        e.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        e.Appearance.ForeColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(e.Item.ToString()));
                    }
                }
                else
                {
                    e.Appearance.ForeColor = ColorTranslator.FromOle((int)AxChart.get_SeriesColor(e.Item.ToString()));
                }
            }
        }

        /// <summary>
        /// Delete on a selected legend entry asks for confirmation, then removes that series from
        /// the chart by name. It then rebuilds the legend with UpdateLegendBox, so the list,
        /// colours and min/max labels reflect the remaining series. A failure in either step is
        /// logged and the legend is left as it was.
        /// </summary>
        private void lstSeries_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && lstSeries.SelectedItem != null)
            {
                // This path runs only when an item is selected when Delete is pressed.
                if (FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you sure to remove the series " + lstSeries.SelectedItem.ToString() + "?", "Legend: Remove Series", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
                    if (AxChart != null)
                    {
                        try
                        {
                            AxChart.RemoveSeries(lstSeries.SelectedItem.ToString());
                            UpdateLegendBox();
                        }
                        catch (Exception ex) {
                            Log4FenbeNor.LogError(string.Format("lstSeries_KeyUp >> RemoveSeries failed! {0}", ex.Message + ex.StackTrace)); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the legend on demand, for example after series were added to the chart outside
        /// the legend.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateLegendBox();
        }

        /// <summary>
        /// Hides the legend and puts the show-legend menu caption back to "Show Legend", so the
        /// menu text matches the hidden state.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            mnuShowLegend.Caption = "Show Legend";
            grcLegend.Visible = false;
        }

        /// <summary>
        /// Removes later copies of each name, comparing ToString values case-sensitively. For each
        /// index i it walks j from the end down to i+1, so a RemoveAt(j) never shifts an item that
        /// has yet to be checked. Count is read again on every pass, so the shrinking list is
        /// handled. Example: [A, B, A, A] loses index 3 and then index 2, leaving [A, B]. An empty
        /// or one-item list is left untouched.
        /// </summary>
        private void RepoveDuplicate(ListBoxControl MyListBox)
        {
            for (int i = 0; i <= (MyListBox.Items.Count - 2); i++)
            {
                for (int j = (MyListBox.Items.Count - 1); j >= (i + 1); j--)
                {
                    if (MyListBox.Items[i].ToString() == MyListBox.Items[j].ToString())
                    {
                        MyListBox.Items.RemoveAt(j);
                    }
                }
            }
        }

        /// <summary>
        /// Drops every entry whose series the chart reports as not visible. After RemoveAt(i), i is
        /// stepped back so the item that moved into slot i is checked next. Example: [X hidden, Y]
        /// removes X, i goes to -1, and then the loop tests Y at index 0.
        /// </summary>
        private void ClearMissingSeriesFromList(AxSTOCKCHARTXLib.AxStockChartX AxChart, ListBoxControl MyListBox)
        {
            for (int i = 0; i < MyListBox.ItemCount; i++)
            {
                if (!AxChart.get_SeriesVisible(MyListBox.Items[i].ToString()))
                {
                    MyListBox.Items.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// The three mouse handlers drag the legend box. The pressed flag set here lets MouseMove
        /// move the box, and MouseUp clears it and shows the box again.
        /// </summary>
        private void grcLegend_MouseDown(object sender, MouseEventArgs e)
        {
            blnGrcMouseDown = true;
        }

        private void grcLegend_MouseUp(object sender, MouseEventArgs e)
        {
            blnGrcMouseDown = false;
            grcLegend.Visible = true;
        }

        private void grcLegend_MouseMove(object sender, MouseEventArgs e)
        {
            // While the button is held the legend is hidden and shifted by the pointer offset. The
            // SizeAll cursor below is set on every move, pressed or not.
            if (blnGrcMouseDown)
            {
                grcLegend.Visible = false;
                // e.X and e.Y are relative to the legend itself, so they are added to its current
                // position to give the new position in the parent's coordinates.
                grcLegend.Left += e.X;
                grcLegend.Top += e.Y;
            }
            Cursor.Current = Cursors.SizeAll;
        }

        /// <summary>
        /// The three volume menu items only store the display type text ("Volume", "Trades" or
        /// "Value") in the shared preferences. RefreshActiveChart then reopens the chart, and the
        /// reopened chart picks that type up.
        /// </summary>
        private void mnuShowVolume_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.VolumeDisplayType = "Volume";
            RefreshActiveChart();
        }

        private void mnuShowTrades_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.VolumeDisplayType = "Trades";
            RefreshActiveChart();
        }

        private void mnuShowValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.VolumeDisplayType = "Value";
            RefreshActiveChart();
        }

        /// <summary>
        /// Prepares and opens a compare chart for this chart's symbol. It builds a trimmed copy of
        /// the Tag for the compare chart and opens the compare window, either here or through the
        /// external handler. It then checks the streaming charter separately.
        /// </summary>
        private void mnuCompareChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                // Only one compare can be open at a time: while CompareDone is false, a new
                // request shows a message and stops.
                if (!CompareCharting.MakeChart.CompareDone)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please complete last opened compare chart's comparison, or\nclose last opened compare chart!", "Compare Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // Every "|**" is cut out of the Tag before it is split, so the fields counted
                // below are the ones left after that removal.
                string sReplacementStr = "|**";
                string sAxOriginalTag = AxChart.Tag.ToString();
                string sAxTempTag = sAxOriginalTag.Replace(sReplacementStr, "");
                string[] sAxTempTags = sAxTempTag.Split('|');
                string sAxTag = string.Empty;
                // Both branches need at least 13 fields and keep fields 0 to 7 and 11. The full
                // form copies fields 0 to 12. The close-only form forces fields 8 to 10 and 12 to
                // a close-price line chart. For example, "...|stCandleChart|0|Trades|X|Candle"
                // becomes "...|stLineChart|4|Volume|X|Line - Close Price Series". Either way six
                // empty fields are appended, and any field past 12 is dropped.
                if (!Preferences.Metrics.CompareCloseSeriesOnly)
                {
                    sAxTag =
                       sAxTempTags[0] + "|" +
                       sAxTempTags[1] + "|" +
                       sAxTempTags[2] + "|" +
                       sAxTempTags[3] + "|" +
                       sAxTempTags[4] + "|" +
                       sAxTempTags[5] + "|" +
                       sAxTempTags[6] + "|" +
                       sAxTempTags[7] + "|" +
                       sAxTempTags[8] + "|" +
                       sAxTempTags[9] + "|" +
                       sAxTempTags[10] + "|" +
                       sAxTempTags[11] + "|" +
                       sAxTempTags[12] + "||||||";
                }
                else
                {
                    sAxTag =
                       sAxTempTags[0] + "|" +
                       sAxTempTags[1] + "|" +
                       sAxTempTags[2] + "|" +
                       sAxTempTags[3] + "|" +
                       sAxTempTags[4] + "|" +
                       sAxTempTags[5] + "|" +
                       sAxTempTags[6] + "|" +
                       sAxTempTags[7] + "|" +
                       "stLineChart" + "|" +
                       "4" + "|" +
                       "Volume" + "|" +
                       sAxTempTags[11] + "|" +
                       "Line - Close Price Series" + "||||||";
                }

                // The trimmed Tag is left on CompareCharting.MakeChart, where the compare chart
                // reads it.
                CompareCharting.MakeChart.CompareAxChartTagText = sAxTag;
                frmCompareChart oCompareChartForm;
                // With no external handler, a compare form is opened here as an MDI sibling of
                // this control's form. Otherwise the OnMenuCompareChart handlers receive the click,
                // with the item renamed so that they can tell which command was invoked.
                if (_external == null)
                {
                    // Nothing opens unless InitNewChartForm accepts this workspace key. Once it
                    // does, CompareDone is set false, which blocks further compare requests until
                    // it is set true again.
                    if (CompareCharting.MakeChart.InitNewChartForm(_WsKey))
                    {
                        CompareCharting.MakeChart.CompareDone = false;
                        CompareCharting.MakeChart.WsKey = _WsKey;
                        oCompareChartForm = new frmCompareChart();
                        oCompareChartForm.WsKey = _WsKey;
                        // The compare form joins the MDI parent of this control's form only when
                        // the direct parent is a Form. Otherwise it is shown with no MDI parent.
                        if (this.Parent is Form)
                            oCompareChartForm.MdiParent = (this.Parent as Form).MdiParent;
                        oCompareChartForm.Show();
                    }
                }
                else if (aa != null)
                {
                    // Same gate and shared state as above, but the renamed item is passed to the
                    // external handler instead of opening a form here.
                    if (CompareCharting.MakeChart.InitNewChartForm(_WsKey))
                    {
                        CompareCharting.MakeChart.CompareDone = false;
                        CompareCharting.MakeChart.WsKey = _WsKey;
                        e.Item.Name = "MNU_MTAS_COMPARECHART";
                        aa(sender, e);
                    }
                }
                
            }

            // This runs after the compare step whatever its outcome. AxChart is reused for the
            // chart the streaming charter returns for its current bearer. If there is one,
            // MessageFeatureVoid is given the item caption and the two labels.
            AxChart = _StreamCharter.GetChart(_StreamCharter.GetChartBearer());
            if (AxChart != null)
            {
                MessageFeatureVoid(e.Item.Caption, "Streaming chart", "Compare Chart");
                return;
            }
        }

        /// <summary>
        /// Saves the chart to a .scf file and then attaches the chart's Tag to that file. The Tag
        /// is what a reopened chart needs for RefreshActiveChart and ReloadChart to work.
        /// </summary>
        private void mnuSaveChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                // The file dialog may change the process's current directory, so it is captured
                // here. The finally below restores it after a save that succeeds or fails.
                string oldCurrentDirectory = Environment.CurrentDirectory;
                saveFileDialog.Filter = "Stock Chart Files|*.scf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        AxChart.SaveFile(saveFileDialog.FileName);
                        // This runs after SaveFile; if SaveFile throws, no Tag is attached and the
                        // user sees the failure message.
                        Charting.MakeChart.AttachTagToFile(saveFileDialog.FileName, AxChart.Tag.ToString());
                        Log4FenbeNor.LogInformation(string.Format("Save Chart: Tag={0}, FileName={1}", AxChart.Tag.ToString(), saveFileDialog.FileName));
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("Couldn't save chart! {0}", ex.Message + ex.StackTrace));
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Couldn't save chart!", "Save Chart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        Environment.CurrentDirectory = oldCurrentDirectory;
                    }
                }
            }
        }

        private void mnuReloadChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReloadChart();
        }

        /// <summary>
        /// Saves only the chart's general template, without the Tag, so this file carries no symbol
        /// or settings for reopening. It uses the same directory restore as a chart save.
        /// </summary>
        private void mnuSaveGeneralTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                string oldCurrentDirectory = Environment.CurrentDirectory;
                saveFileDialog.Filter = "Stock Chart Files|*.scf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        AxChart.SaveGeneralTemplate(saveFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("Couldn't save chart general template! {0}", ex.Message + ex.StackTrace));
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Couldn't save chart general template!", "Save General Template", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        Environment.CurrentDirectory = oldCurrentDirectory;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a general template into the current chart. The file name is preset to the "*.scf"
        /// pattern when the dialog opens. Errors are logged and shown, and the current directory is
        /// restored afterwards.
        /// </summary>
        private void mnuLoadGeneralTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                string oldCurrentDirectory = Environment.CurrentDirectory;
                openFileDialog.Filter = "Stock Chart Files|*.scf";
                openFileDialog.FileName = "*.scf";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        AxChart.LoadGeneralTemplate(openFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("Couldn't load chart general template! {0}", ex.Message + ex.StackTrace));
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Couldn't load chart general template", "Load General Template", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        Environment.CurrentDirectory = oldCurrentDirectory;
                    }
                }
            }
        }

        /// <summary>
        /// The period items set three shared preferences and redraw: Periodicity, Range and
        /// RangeType. The mnu1Day items use Periodicity 1, the mnu1Week items 2 and the mnu1Month
        /// items 3. Range is the count and RangeType is 'W', 'M' or 'Y'. For example, mnu1Day2Week
        /// sets 1, 2, 'W'.
        /// </summary>
        private void mnu1Day1Week_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'W';
            RefreshActiveChart();
        }

        private void mnu1Day2Week_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'W';
            RefreshActiveChart();
        }

        private void mnu1Day3Week_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'W';
            RefreshActiveChart();
        }

        private void mnu1Day1Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Day2Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Day3Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Day6Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 6;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Day1Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Day2Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Day3Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Day5Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 5;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Day10Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 10;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        /// <summary>
        /// Periodicity 2 with a month range; for example, mnu1Week6Month below sets 2, 6, 'M'.
        /// </summary>
        private void mnu1Week1Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Week2Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Week3Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Week6Month_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 6;
            Preferences.ChartParams.RangeType = 'M';
            RefreshActiveChart();
        }

        private void mnu1Week1Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Week2Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Week3Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Week5Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 5;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Week10Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 2;
            Preferences.ChartParams.Range = 10;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        /// <summary>
        /// Periodicity 3 items only use year ranges, from 1 to 10.
        /// </summary>
        private void mnu1Month1Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 3;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Month2Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 3;
            Preferences.ChartParams.Range = 2;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Month3Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 3;
            Preferences.ChartParams.Range = 3;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Month5Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 3;
            Preferences.ChartParams.Range = 5;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        private void mnu1Month10Year_ItemClick(object sender, ItemClickEventArgs e)
        {
            Preferences.ChartParams.Periodicity = 3;
            Preferences.ChartParams.Range = 10;
            Preferences.ChartParams.RangeType = 'Y';
            RefreshActiveChart();
        }

        /// <summary>
        /// The chart type handlers set the series type, the price line (0 draws all four price
        /// series, 1 to 4 only the open, high, low or close one) and its text in the shared
        /// preferences, and the price style of a candle chart on the chart itself, then redraw. The
        /// price styles are the names the chart listed into cboPriceStyles; the first is the plain
        /// candle.
        /// </summary>
        private void ApplyChartType(SeriesType SeriesType, int PriceLine, string SeriesTypeInfo, string PriceStyle = "Candle")
        {
            Preferences.ChartParams.SeriesType = SeriesType;
            Preferences.ChartParams.PriceLine = PriceLine;
            Preferences.ChartParams.SeriesTypeInfo = SeriesTypeInfo;
            // Caption ampersands doubled for display are made single before the name is looked up
            // in cboPriceStyles. A name that is not in the list gives IndexOf -1, and Math.Max
            // turns that into 0, the first style. Line, bar and histogram items pass the default
            // "Candle", so they also reset the chart's price style.
            AxStockChartX.PriceStyle = Math.Max(0, cboPriceStyles.Items.IndexOf(PriceStyle.Replace("&&", "&")));
            RefreshActiveChart();
        }

        private void mnuCandleChart_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle"); }
        private void mnuLineAllPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stLineChart, 0, "Line - All Price Series"); }
        private void mnuLineOpenPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stLineChart, 1, "Line - Open Price Series"); }
        private void mnuLineHighPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stLineChart, 2, "Line - High Price Series"); }
        private void mnuLineLowPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stLineChart, 3, "Line - Low Price Series"); }
        private void mnuLineClosePrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stLineChart, 4, "Line - Close Price Series"); }
        private void mnuOHLCBar_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stStockBarChart, 0, "OHLC Bar"); }
        private void mnuHLCBar_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stStockBarChartHLC, 0, "HLC Bar"); }
        private void mnuHistogramOpenPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stVolumeChart, 1, "Histogram - Open Price Series"); }
        private void mnuHistogramHighPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stVolumeChart, 2, "Histogram - High Price Series"); }
        private void mnuHistogramLowPrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stVolumeChart, 3, "Histogram - Low Price Series"); }
        private void mnuHistogramClosePrice_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stVolumeChart, 4, "Histogram - Close Price Series"); }
        /// <summary>
        /// These candle variants pass the clicked item's caption as the price style name. The
        /// caption must therefore match a cboPriceStyles entry, or the chart falls back to style 0.
        /// </summary>
        private void mnuCandlePointFigure_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleRenko_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleKagi_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleThreeLineBreak_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleEquivolume_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleEquivolumeShadow_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleCandleVolume_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }
        private void mnuCandleHeikinAshi_ItemClick(object sender, ItemClickEventArgs e) { ApplyChartType(SeriesType.stCandleChart, 0, "Candle", e.Item.Caption); }

        /// <summary>
        /// Opens this chart's symbol again with the period, volume and chart type now in
        /// Preferences.ChartParams, which rebuild its Tag, and reloads its data. The Tag holds
        /// product|unique symbol|periodicity|range|range type|exchange|expiry|symbol|series
        /// type|price line|volume type|exchange product|series text; a chart loaded from a file
        /// without one can't be opened again.
        /// </summary>
        private void RefreshActiveChart()
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Fields 0, 1, 6, 5, 7 and 11 are joined with commas into the open request.
                    // The period, volume and type settings are not taken from the Tag here; they
                    // come from Preferences.ChartParams.
                    string[] TagParams = AxChart.Tag.ToString().Split('|');
                    // OpenChart is given this control's own chart, so it reloads in place rather
                    // than creating a new chart. On success, MakeChartTitles runs twice: once with
                    // no target dictionary and once with _dicStatusbar, so both titles follow the
                    // new settings.
                    if (WsCharting.OpenChart(TagParams[0] + "," + TagParams[1] + "," + TagParams[6] + "," + TagParams[5] + "," + TagParams[7] + "," + TagParams[11], _WsKey, null, AxChart))
                    {
                        Preferences.MakeChartTitles(AxChart, null, true);
                        Preferences.MakeChartTitles(AxChart, _dicStatusbar, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a Tag that is missing or too short, or an open that
                    // throws, is only logged, and the chart keeps its previous data.
                    Log4FenbeNor.LogError(string.Format("RefreshActiveChart! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Loads this chart's data again with its own settings, read back from its Tag.
        /// </summary>
        private void ReloadChart()
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // The Tag's settings are written back into the shared preferences because
                    // RefreshActiveChart reads period, type and volume from there. Without this
                    // step, settings last chosen on another chart would be applied to this one.
                    string[] TagParams = AxChart.Tag.ToString().Split('|');
                    Preferences.ChartParams.Periodicity = int.Parse(TagParams[2]);
                    Preferences.ChartParams.Range = int.Parse(TagParams[3]);
                    // char.Parse takes only a single-character field such as "M". Enum.Parse needs
                    // an exact enum name such as "stLineChart". Any parse failure reaches the
                    // catch.
                    Preferences.ChartParams.RangeType = char.Parse(TagParams[4]);
                    Preferences.ChartParams.SeriesType = (SeriesType)Enum.Parse(typeof(SeriesType), TagParams[8]);
                    Preferences.ChartParams.PriceLine = int.Parse(TagParams[9]);
                    Preferences.ChartParams.VolumeDisplayType = TagParams[10];
                    // OpenChart doubled each '&' of the text for display.
                    Preferences.ChartParams.SeriesTypeInfo = TagParams[12].Replace("&&", "&");
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("ReloadChart! {0}", ex.Message + ex.StackTrace));
                    // On a parse failure the method returns before refreshing, so a bad Tag leaves
                    // the chart as it is. Preferences set before the failing field keep their new
                    // values.
                    return;
                }
                RefreshActiveChart();
            }
        }

        /// <summary>
        /// The three colour items share one colorDialog. A chosen colour is applied to the chart's
        /// fore, back or grid colour, and Cancel leaves the chart unchanged.
        /// </summary>
        private void mnuForeColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                    AxChart.ChartForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Same flow as the fore colour item, applied to the chart background.
        /// </summary>
        private void mnuBackColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                    AxChart.ChartBackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Same flow as the fore colour item, applied to the chart grid colour.
        /// </summary>
        private void mnuGridColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxSTOCKCHARTXLib.AxStockChartX AxChart = this.AxStockChartX;
            if (AxChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                    AxChart.Gridcolor = colorDialog.Color;
            }
        }

        #endregion Event Handlers
    }
}
