/*
 * Handles the chart control's menu and toolbar items: bar and background colors, Y scale, right
 * drawing space, grids and panel borders, zoom and scroll, drawing tools, and saving and loading
 * the chart for a workspace. Most handlers read AxStockChartX once, do nothing when it is null,
 * and take input from Microsoft.VisualBasic.Interaction.InputBox or the shared colorDialog. When a
 * choice does not fit the current chart, the handler shows a CustomMessageBox notice and leaves
 * the chart as it was. The trend line and the line studies are refused while
 * Preferences.StartUp.ChartScrollOnDrag is on. SaveInternalLayout writes the chart to an .scf file
 * and attaches its Tag; LoadInternalLayout reads that tag back to rebuild a chart panel, then
 * deletes the file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using System.Diagnostics;
using AxSTOCKCHARTXLib;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;
using FenbeNor.CacheManager;
using CustomMessageBox = FenbeNor.CacheManager.CacheManager.CustomMessageBox;

namespace FenbeNor.Graph.UI
{
    public partial class AxGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Changes the up color only when the close series has one of the two type codes the check
        /// accepts. Any other type shows the notice and returns, and cancelling the color dialog
        /// also leaves UpColor as it was.
        /// </summary>
        private void mnuUpTickColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                if ((AxChart.get_SeriesType(AxChart.Symbol + ".close") != 501) && (AxChart.get_SeriesType(AxChart.Symbol + ".close") != 500))
                {
                    CustomMessageBox.Show(
                        this,
                        "This feature is applicable to Candle/OHLC chart only.",
                        "Colors",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.UpColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Uses the same series-type gate as the up-tick handler but sets DownColor.
        /// </summary>
        private void mnuDownTickColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                if ((AxChart.get_SeriesType(AxChart.Symbol + ".close") != 501) && (AxChart.get_SeriesType(AxChart.Symbol + ".close") != 500))
                {
                    CustomMessageBox.Show(
                        this,
                        "This feature is applicable to Candle/OHLC chart only.",
                        "Colors",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.DownColor = colorDialog.Color;
                }
            }
        }

        private void mnuSeriesColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                bool isDone = false;
                // Removing the handler before adding it leaves exactly one subscription, so
                // repeated use of this menu does not run AxChart_EnumSeriesEvent twice for each
                // series.
                AxChart.EnumSeriesEvent -= new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                AxChart.EnumSeriesEvent += new _DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);

                lstSeries.Items.Clear();
                AxChart.EnumSeries();//enumerate series
                RepoveDuplicate(lstSeries);

                StringBuilder strListSeries = new StringBuilder();
                for (int i = 0; i < lstSeries.ItemCount; i++)// after this loop you get list of series inside strListSeries that is used below for input validations
                {
                    strListSeries.Append(lstSeries.Items[i] + "\n");


                }

                // InputBox returns an empty string on Cancel. The prompt lists the series, and the
                // default answer is the symbol followed by a dot, so the user only types the
                // suffix.
                string strSeriesName = Microsoft.VisualBasic.Interaction.InputBox("Series Color:\n" + strListSeries.ToString(), "Series name:", AxChart.Symbol + ".", -1, -1);
                // Every name was followed by '\n', so the split ends with one empty entry. For
                // example, "ABC.close\nABC.volume\n" gives three entries, and the last is empty.
                string[] arraySeries = strListSeries.ToString().Split('\n');

                for (int index = 0; index < arraySeries.Length; index++)
                {
                    // The Length check keeps an empty answer (Cancel) from matching the trailing
                    // empty entry. The match ignores case, and set_SeriesColor receives the name
                    // as it was typed.
                    if ((strSeriesName.Length > 0) && strSeriesName.Equals(arraySeries[index], StringComparison.OrdinalIgnoreCase))
                    {
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            //Applies a color to all points in a series.
                            AxChart.set_SeriesColor(strSeriesName, ColorTranslator.ToOle(colorDialog.Color));
                        }
                        // A matched name counts as done even when the color dialog is cancelled,
                        // so cancelling does not bring up the "valid series" notice.
                        isDone = true;
                        break;
                    }
                }

                if (!isDone)
                {
                    CustomMessageBox.Show(
                  this,
                  "Enter a valid series.",
                  "Colors",
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        //to remove duplicate elements from string

        private string RepoveDuplicate(string strSeriesList)
        {
            // Splits on '|', drops repeated names with Distinct, then joins the names with a '\n'
            // after each one. For example, "a|b|a" gives "a\nb\n", and an empty input gives "\n".
            string[] seriesList = strSeriesList.Split('|');
            seriesList = seriesList.Distinct().ToArray();// to remove duplicate elements from string array
            // Starts as null; concatenating null with a string treats it as empty, so the first
            // pass yields just the first name and '\n'.
            string uniqueSeriesList = null;
            for (int i = 0; i < seriesList.Length; i++)
            {
                uniqueSeriesList = uniqueSeriesList + seriesList[i] + "\n";

            }
            return uniqueSeriesList;
        }

        private void mnuSingleBarColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // This gate accepts three series type codes instead of the two used by the tick
                // colors.
                if ((AxChart.get_SeriesType(AxChart.Symbol + ".close") != 501) && (AxChart.get_SeriesType(AxChart.Symbol + ".close") != 500) && (AxChart.get_SeriesType(AxChart.Symbol + ".close") != 506))
                {
                    CustomMessageBox.Show(
                        this,
                        "This feature is applicable to Candle/OHLC/HLC chart only.",
                        "Colors",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                int intRecordID = 0;
                string strRecordID = Microsoft.VisualBasic.Interaction.InputBox("Bar Color", "Bar number:", "10", -1, -1);

                try
                {
                    // Text that is not a number falls to 0 in the catch, and the range check below
                    // rejects 0.
                    intRecordID = int.Parse(strRecordID);
                }
                catch
                {
                    intRecordID = 0;
                }

                // Rejects 0 and bar numbers past the record count. With 200 records, "250" is
                // rejected, and "abc" becomes 0 and is rejected.
                if ((intRecordID == 0) || (intRecordID > AxChart.RecordCount))
                {
                    CustomMessageBox.Show(
                        this,
                        "Enter a valid Bar number.",
                        "Bar Color",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // The bar is colored on the close series, and the color is converted to the
                    // OLE color value the control takes.
                    AxChart.set_BarColor(intRecordID, AxChart.Symbol + ".close", ColorTranslator.ToOle(colorDialog.Color));
                }
            }
        }

        private void mnuGradientTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.BackGradientTop = colorDialog.Color;
                }
                // Update runs even when the dialog was cancelled.
                AxChart.Update();
            }
        }

        private void mnuGradientBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.BackGradientBottom = colorDialog.Color;
                }
                AxChart.Update();
            }
        }

        private void mnuGradientValueView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // Two dialogs are shown in turn, first for the top color and then for the bottom.
                // Cancelling one leaves only that side unchanged.
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.ValueViewGradientTop = colorDialog.Color;
                }
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    AxChart.ValueViewGradientBottom = colorDialog.Color;
                }
                AxChart.Update();
            }
        }

        private void mnuAlignRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.Alignment = 2;
            }
        }

        private void mnuAlignLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.Alignment = 1;
            }
        }

        private void mnuSetYscale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                double maxScale = 0;
                double minScale = 0;

                string strMaxScale = Microsoft.VisualBasic.Interaction.InputBox("Scale", "Max price:", "", -1, -1);
                // A blank answer, including Cancel, becomes "0". TryParse also leaves the value at
                // 0 when the text is not a number.
                strMaxScale = (strMaxScale == "") ? "0" : strMaxScale;
                double.TryParse(strMaxScale, out maxScale);

                string strMinScale = Microsoft.VisualBasic.Interaction.InputBox("Scale", "Min price:", "", -1, -1);
                strMinScale = (strMinScale == "") ? "0" : strMinScale;
                double.TryParse(strMinScale, out minScale);

                // If either bound is 0, the Y scale is reset instead of set, so a bound of exactly
                // 0 cannot be entered. For example, max "120" with a blank min resets the scale.
                if ((maxScale == 0) || (minScale == 0))
                {
                    AxChart.ResetYScale(0);
                    return;
                }

                AxChart.SetYScale(0, maxScale, minScale);
            }
        }

        private void mnuResetYscale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.ResetYScale(0);
            }
        }

        private void mnuRightDrawingSpace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                int intRightDrawingSpace = 0;
                // The current pixel count is offered as the default answer.
                string strRightDrawingSpace = Microsoft.VisualBasic.Interaction.InputBox("Drawing Space", "Right drawing space pixels (1 to 300):", AxChart.RightDrawingSpacePixels.ToString(), -1, -1);
                // Cancel or a blank answer keeps the current value, which is then still checked
                // against the range below.
                strRightDrawingSpace = (strRightDrawingSpace == "") ? AxChart.RightDrawingSpacePixels.ToString() : strRightDrawingSpace;
                try
                {
                    intRightDrawingSpace = int.Parse(strRightDrawingSpace);
                }
                catch
                {
                    intRightDrawingSpace = 0;
                }

                // Values outside 1 to 300, and text that failed to parse (now 0), fall back to 75.
                // For example, "500" becomes 75.
                if ((intRightDrawingSpace < 1) || (intRightDrawingSpace > 300))
                {
                    intRightDrawingSpace = 75;
                }

                AxChart.RightDrawingSpacePixels = intRightDrawingSpace;
            }
        }

        private void mnuPanelSeperators_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // The separator color is set to gray on every click, whether the separators are
                // being turned on or off.
                AxChart.HorizontalSeparatorColor = Color.Gray;
                AxChart.HorizontalSeparators = !AxChart.HorizontalSeparators;
            }
        }

        private void mnuPanelBorders_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.DisplayTitleBorder = !AxChart.DisplayTitleBorder;
            }
        }

        private void mnuDisplayTiles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.DisplayTitles = !AxChart.DisplayTitles;
            }
        }

        /// <summary>
        /// Both zoom directions use the same _ZoomUnits step. Errors from the control are logged,
        /// not shown to the user.
        /// </summary>
        private void mnuZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    //Display fewer records.
                    AxChart.ZoomIn(_ZoomUnits);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuZoomIn! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    //Display more records.
                    AxChart.ZoomOut(_ZoomUnits);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuZoomOut! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuCustomZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // The shared Commons.blnCustomZoomSelected flag is raised before the chart is
                    // given focus and put into user-defined zoom.
                    Commons.blnCustomZoomSelected = true;
                    AxChart.Select();
                    AxChart.ZoomUserDefined();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuCustomZoom! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuResetZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Moves the last visible record to Preferences.Metrics.VisibleRecordsMax. Fit
                    // Whole Chart below calls the control's ResetZoom instead.
                    AxChart.LastVisibleRecord = Preferences.Metrics.VisibleRecordsMax;
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuResetZoom! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuFitWholeChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    AxChart.ResetZoom();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuFitWholeChart! {0}", ex.Message + ex.StackTrace));
                }
            }

        }

        private void mnuScrollBeginning_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Scrolls left by the number of records not in view. For example, 500 records
                    // with 100 visible scroll 400 to the left.
                    AxChart.ScrollLeft(Math.Abs(AxChart.RecordCount - AxChart.VisibleRecordCount));
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuScrollBeginning! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuScrollLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Each click scrolls by one record; the right scroll below does the same.
                    AxChart.ScrollLeft(1);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuScrollLeft! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuScrollRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    AxChart.ScrollRight(1);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuScrollRight! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuScrollEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Scrolls right by the records after the last visible one. For example, 500
                    // records with record 350 last in view scroll 150 to the right.
                    AxChart.ScrollRight(Math.Abs(AxChart.RecordCount - AxChart.LastVisibleRecord));
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuScrollEnd! {0}", ex.Message + ex.StackTrace));
                }
            }

        }

        private void mnuShowXgrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.XGrid = !AxChart.XGrid;
            }
        }

        private void mnuShowYgrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.YGrid = !AxChart.YGrid;
            }
        }

        private void mnuShowRecordsForXlables_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // Record numbers for X labels can only be toggled while real-time X labels are
                // off.
                if (AxChart.RealTimeXLabels)
                {
                    CustomMessageBox.Show(
                        this,
                        "Please Disable Realtime Mode feature.",
                        "Records for X-Labels",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    AxChart.ShowRecordsForXLabels = !AxChart.ShowRecordsForXLabels;
                }
            }
        }

        private void mnuRealtimeMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // After the toggle, the new state is written both to the status bar through
                // Commons and to this control's _dicStatusbar.
                AxChart.RealTimeXLabels = !AxChart.RealTimeXLabels;
                if (AxChart.RealTimeXLabels)
                {
                    Commons.UpdateStatusbar("NULL", "NULL", "Realtime: ON", "NULL");
                    Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: ON", "NULL");
                }
                else
                {
                    Commons.UpdateStatusbar("NULL", "NULL", "Realtime: OFF", "NULL");
                    Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: OFF", "NULL");
                }
            }
        }

        private void mnuEnableLeftClickBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.DisplayInfoText = !AxChart.DisplayInfoText;
            }
        }

        private void mnuShowCrossHair_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // This handler only turns cross hairs on; it does not toggle them.
                AxChart.CrossHairs = true;
            }
        }

        private void mnuTrendLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                // Uses the same scroll-on-drag refusal as DrawLineStudy; the item caption names
                // the tool in the message.
                if (Preferences.StartUp.ChartScrollOnDrag)
                {
                    MessageFeatureDraw(e.Item.Caption, "Drawing");
                    return;
                }
                else
                {
                    try
                    {
                        AxChart.AddUserTrendLine(DateTime.Now.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("mnuTrendLine! {0}", ex.Message + ex.StackTrace));
                    }
                }
            }
        }

        private void mnuAddHorizontalLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    double value = 0;
                    string strValue = Microsoft.VisualBasic.Interaction.InputBox("Horizontal Line", "Set at value:", "", -1, -1);
                    // An empty or non-numeric value adds no line.
                    if (strValue == "") return;
                    try
                    {
                        value = double.Parse(strValue);
                    }
                    catch
                    {
                        return;
                    }

                    // The line goes into the panel that holds the close series. If no panel holds
                    // it (-1), nothing is added.
                    Int32 panelIndex = AxChart.GetPanelBySeriesName(AxChart.Symbol + ".close");
                    if (panelIndex != -1)
                    {
                        AxChart.AddHorizontalLine(panelIndex, value);
                        AxChart.Update();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuAddHorizontalLine! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuRemoveHorizontalLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    double value = 0;
                    string strValue = Microsoft.VisualBasic.Interaction.InputBox("Horizontal Line", "Unset at value:", "", -1, -1);
                    if (strValue == "") return;
                    try
                    {
                        value = double.Parse(strValue);
                    }
                    catch
                    {
                        return;
                    }
                    // The panel is found the same way as when a line is added; an empty or
                    // non-numeric value returns before this lookup.
                    Int32 panelIndex = AxChart.GetPanelBySeriesName(AxChart.Symbol + ".close");
                    if (panelIndex != -1)
                    {
                        AxChart.RemoveHorizontalLine(panelIndex, value);
                        AxChart.Update();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuRemoveHorizontalLine! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        //from file
        private void mnuAddFileBMPSymbols_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Places two bitmaps from the current working directory at records 25 and 40,
                    // each at the low value of its record. Errors, such as a missing file, are
                    // logged.
                    AxChart.AddSymbolObjectFromFile(0, AxChart.GetValue(AxChart.Symbol + ".low", 25), 25, Environment.CurrentDirectory + @"\smiley.bmp", "Smile", "This smiley is " + '\n' + '\r' + Environment.CurrentDirectory + @"\Smiley.bmp");
                    AxChart.AddSymbolObjectFromFile(0, AxChart.GetValue(AxChart.Symbol + ".low", 40), 40, Environment.CurrentDirectory + @"\Pin.bmp", "Pin", "");
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuAddFileBMPSymbols! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuAddTextObjects_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // Focus goes back to the chart after the menu closes.
                    AxChart.AddUserDefinedText("My Text");
                    AxChart.Focus();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuAddTextObjects! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void mnuClearDrawings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                AxChart.ClearDrawings();
            }
        }

        /// <summary>
        /// The line studies are drawn as the trend line is: with the next drag on the chart, so they
        /// are refused while scroll on drag is on. The current time names each one.
        /// </summary>
        private void DrawLineStudy(string strCaption, Action<string> AddUserStudy)
        {
            if (Preferences.StartUp.ChartScrollOnDrag)
            {
                MessageFeatureDraw(strCaption, "Drawing");
                return;
            }
            try
            {
                AddUserStudy(DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("DrawLineStudy {0}! {1}", strCaption, ex.Message + ex.StackTrace));
            }
        }

        /// <summary>
        /// Each handler passes its item caption, which appears in the refusal message, and the
        /// chart's matching AddUser method. DrawLineStudy supplies the time-based name.
        /// </summary>
        private void mnuEllipse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserEllipse); }
        private void mnuRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserRectangle); }
        private void mnuDrawSolidRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserSolidRectangle); }
        private void mnuSpeedLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserSpeedLines); }
        private void mnuGannFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserGannFan); }
        private void mnuFibonacciArcs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciArcs); }
        private void mnuFibonacciFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciFan); }
        private void mnuFibonacciRetracements_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciRetracements); }
        private void mnuFibonacciTimeZones_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciTimeZones); }
        private void mnuTironeLevels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserTironeLevels); }
        private void mnuQuadrantLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserQuadrantLines); }
        private void mnuRaffRegression_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserRaffRegression); }
        private void mnuErrorChannels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserErrorChannel); }

        private void mnuAddSymbolObjects_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX AxChart = AxStockChartX;
            if (AxChart != null)
            {
                try
                {
                    // The user places a buy symbol with the next click, as a text object is placed.
                    AxChart.AddUserSymbolObject(STOCKCHARTXLib.ObjectType.otBuySymbolObject, DateTime.Now.ToString(), "Buy");
                    AxChart.Focus();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("mnuAddSymbolObjects! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        private void MessageFeatureVoid(string strFeature, string strSubject, string strTitle)
        {
            // A doubled ampersand in a caption becomes a single one in the message. For example,
            // "Buy && Sell" becomes "Buy & Sell".
            string mesageText = ("The feature " + strFeature + " is not applicable to " + strSubject + ".").Replace("&&", "&");
            CustomMessageBox.Show(
              this,
              mesageText,
              strTitle,
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void MessageFeatureDraw(string strSubject, string strTitle)
        {
            // Unescapes the ampersands in the same way as MessageFeatureVoid.
            string mesageText = ("Please Disable chart's Scroll on Drag feature to draw " + strSubject + ".").Replace("&&", "&");
            CustomMessageBox.Show(
              this,
              mesageText,
              strTitle,
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The toolbar zoom buttons forward to the matching menu items, so the toolbar and the menu
        /// run the same code.
        /// </summary>
        private void barZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mnuZoomIn.PerformClick();
        }

        private void barZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mnuZoomOut.PerformClick();
        }

        private void barCustomZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mnuCustomZoom.PerformClick();
        }

        private void barResetZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mnuResetZoom.PerformClick();
        }

        private void barFitWholeChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.mnuFitWholeChart.PerformClick();
        }

        #region IPersistentWidget Members
        /// <summary>
        /// SaveInternalLayout writes nothing while this is null.
        /// </summary>
        public string WorkspaceName { get; set; }

        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
            AxGraph otherSpacePanelLink = null;
            // Does nothing when the name is empty or the file does not exist.
            if (!String.IsNullOrEmpty(FileName) && File.Exists(FileName))
            {
                string strChartTag = Charting.MakeChart.ExtractTagFromFile(FileName);
                // ExtractTagFromFile returning the file name itself marks a file with no tag; such
                // a file is logged and not loaded.
                if (strChartTag != FileName)// LSF validation to detect valid files containing tag
                {
                    // An optional AxGraph passed in Values[0] is handed to the new panel as a
                    // link. Any other first value is ignored.
                    if (Values.Length > 0 && Values[0] is AxGraph)
                        otherSpacePanelLink = Values[0] as AxGraph;
                    Log4FenbeNor.LogInformation(string.Format("Load Chart: Historical-Chart strTag={0}, strFileName={1}", strChartTag, FileName));

                    // A failed build shows a notice, and the file is still deleted below.
                    if (!Charting.MakeChart.MakeNewChartPanelFromFile(otherSpacePanelLink, FileName, _WsKey))
                    {
                        CustomMessageBox.Show(this, "Couldn't load chart!", "Load Chart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("Load Chart: Error strTag={0}, strFileName={1}", strChartTag, FileName));
                }
                // Once a load is attempted, the file is deleted whether or not a tag was found.
                File.Delete(FileName);
            }
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void ResetData()
        {

        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            string strFileName = string.Empty;
            string strPath = string.Empty;
            // Values[0], when it is a string, is used as a prefix with no separator added. For
            // example, "layouts\" with a chart named "Chart1" gives "layouts\Chart1.scf".
            if (Values.Length > 0 && Values[0] is string)
            {
                strPath = Values[0].ToString();
            }
            if (WorkspaceName != null)
            {
                try
                {
                    // The name is set before saving, so on an exception the caller still receives
                    // this name.
                    strFileName = strPath + _AxChart.Name + ".scf";

                    //Save drawings in a file
                    _AxChart.SaveFile(strFileName);
                    // Attaches the chart's Tag, which LoadInternalLayout later reads with
                    // ExtractTagFromFile to tell a valid file.
                    Charting.MakeChart.AttachTagToFile(strFileName, _AxChart.Tag.ToString());
                    //write into Log file                
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation(string.Format("[Save Chart] SaveInternalLayout: Tag={0}, FileName={1}", _AxChart.Tag.ToString(), strFileName));

                    //To remove related structure info from data-base in case of clear-all
                    _Charter.RemoveChart(_AxChart.Name);
                }
                catch (Exception ex)
                {
                    // Errors are logged without the stack trace, and the method still returns the
                    // file name.
                    Log4FenbeNor.LogError(string.Format("Couldn't save chart! {0}", ex.Message));
                }
            }
            // Returns an empty string when WorkspaceName is null.
            return strFileName;
        }

        public string SaveInternalLayout()
        {
            // The parameterless overload saves nothing and returns null.
            return null;
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            // A fixed class name, the same for every chart instance.
            get { return "MTAS_HISTORICALCHART"; }
        }

        /// <summary>
        /// Hidden from the designer and the property grid. The value is the chart's Name, which is
        /// also the base of the saved file name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string WidgetClassUSymbol
        {
            get
            {
                return _AxChart.Name;
            }
        }
        #endregion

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

    }
}
