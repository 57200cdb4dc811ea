/*
 * Lets the user configure one indicator for a chart and add it. On Load, the control copies the
 * chart, indicator type and name from the static StreamIndicator, so a caller must set those
 * first. If the chart has a symbol, Load fills the combo lists and picks defaults; it then hides
 * the layout rows the indicator type does not use. Apply adds the indicator series, writes
 * numbered indicator properties from the combos, sets panel height and color, and redraws. On
 * failure it removes the series it created. Apply and Close both close a host Form or dispose a
 * host Panel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;
using static FenbeNor.Graph.Utilities.Commons;
using FenbeNor.Utilities;
namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Frm Indicator Input.
    /// </summary>
    public partial class IndicatorInput : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Copied from StreamIndicator during Load and used by btnApply_Click; they stay null or
        /// default until Load has run.
        /// </summary>
        AxSTOCKCHARTXLib.AxStockChartX AxChart;
        STOCKCHARTXLib.Indicator IndicatorType;
        string IndicatorName;

        public IndicatorInput()
        {   
            InitializeComponent();
        }

        private void IndicatorInput_Load(object sender, EventArgs e)
        {
            // In the designer nothing is read or filled; the setup below runs only at run time.
            if (!base.DesignMode)
            {
                // Values are read once here, so later changes to StreamIndicator do not affect a
                // control that is already loaded.
                AxChart = StreamIndicator.AxChart;
                IndicatorType = StreamIndicator.IndicatorType;
                IndicatorName = StreamIndicator.IndicatorName;
                if (Parent != null) Parent.Text = "Indicator: " + IndicatorName;
                ((RepositoryItemButtonEdit)cmbSource.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                ((RepositoryItemButtonEdit)cmbLongCycle.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                ((RepositoryItemButtonEdit)cmbShortCycle.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                ((RepositoryItemButtonEdit)cmbPeriods.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                ((RepositoryItemButtonEdit)cmbMAType.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                ((RepositoryItemButtonEdit)cmbR2Scale.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                // The lists are filled only when the chart has a symbol. Otherwise they stay
                // empty, and the check near the end of Load disables the control.
                if (AxChart.Symbol.Trim() != string.Empty)
                {
                    // The MACD histogram takes the bare symbol as its source; every other type
                    // takes the symbol's ".close" series.
                    if (IndicatorType == STOCKCHARTXLib.Indicator.indMACDHistogram)
                    {
                        cmbSource.Properties.Items.Add(AxChart.Symbol);
                    }
                    else
                    {
                        cmbSource.Properties.Items.Add(AxChart.Symbol + ".close");
                    }
                    // Each list holds 1..IndicatorInputPeriod, so index k holds the value k+1.
                    for (int i = 1; i <= Preferences.Metrics.IndicatorInputPeriod; i++)
                    {
                        cmbLongCycle.Properties.Items.Add(i);
                        cmbShortCycle.Properties.Items.Add(i);
                        cmbPeriods.Properties.Items.Add(i);
                    }
                    cmbMAType.Properties.Items.Add("Simple");
                    cmbMAType.Properties.Items.Add("Exponential");
                    cmbMAType.Properties.Items.Add("Time Sereis");
                    cmbMAType.Properties.Items.Add("Triangular");
                    cmbMAType.Properties.Items.Add("Variable");
                    cmbMAType.Properties.Items.Add("VIDYA");
                    cmbMAType.Properties.Items.Add("Weighted");
                    // Adds 0.1, 0.15, 0.2 and so on in steps of 0.05; the sum is a double, so
                    // later items are only approximately those values.
                    for (double i = 0.1; i <= 1; i += 0.05) cmbR2Scale.Properties.Items.Add(i);
                    cmbSource.SelectedIndex = 0;
                    // Defaults by index: long cycle 25 gives 26, short cycle 12 gives 13, MA type
                    // 1 gives "Exponential", and R2 scale 11 gives about 0.1 + 11 × 0.05 = 0.65.
                    cmbLongCycle.SelectedIndex = 25;
                    cmbShortCycle.SelectedIndex = 12;
                    cmbMAType.SelectedIndex = 1;
                    cmbR2Scale.SelectedIndex = 11;
                    // Periods default to 9 (index 8) for both MACD types and to 14 (index 13) for
                    // all other types.
                    if (IndicatorType == STOCKCHARTXLib.Indicator.indMACD || IndicatorType == STOCKCHARTXLib.Indicator.indMACDHistogram) cmbPeriods.SelectedIndex = 8;
                    else cmbPeriods.SelectedIndex = 13;
                    clrColor.Color = System.Drawing.Color.Red;
                }
                // Shows only the rows each type reads in btnApply_Click. VIDYA uses source,
                // periods and R2 scale. MACD uses everything except R2 scale. The histogram hides
                // MA type and R2 scale. Other types keep only source, periods and color.
                if (IndicatorType == STOCKCHARTXLib.Indicator.indVIDYA)
                {
                    lciSource.Text = "Source";
                    lciPeriods.Text = "Periods";
                    lciLongCycle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciShortCycle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciMAType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else if (IndicatorType == STOCKCHARTXLib.Indicator.indMACD)
                {
                    lciSource.Text = "Source";
                    lciPeriods.Text = "Signal Periods";
                    lciR2Scale.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else if (IndicatorType == STOCKCHARTXLib.Indicator.indMACDHistogram)
                {
                    lciSource.Text = "Symbol";
                    lciPeriods.Text = "Signal Periods";
                    lciMAType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciR2Scale.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    lciSource.Text = "Source";
                    lciPeriods.Text = "Periods";
                    lciLongCycle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciShortCycle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciMAType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciR2Scale.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                btnApply.Click += new System.EventHandler(this.btnApply_Click);
                btnClose.Click += new System.EventHandler(this.btnClose_Click);
                // With no symbol, the error is logged and shown, then the whole control is
                // disabled. Apply and Close are wired but cannot be clicked.
                if (AxChart.Symbol.Trim() == string.Empty)
                {
                    Log4FenbeNor.LogError(string.Format("frmIndicatorInput_Shown! Invalid symbol source for indicator >> AxChart.Symbol={0}", AxChart.Symbol));
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid symbol source for indicator - chart may have not been loaded!", "Indicator: " + IndicatorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.Enabled = false;
                    return;
                }
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (AxChart != null)
            {
                // Lets the catch block remove the series only if this call created it, so an
                // existing series of the same name is not removed.
                bool seriesAdded = false;
                try
                {
                    int PanelIndex = 0;
                    // With overlay on, the indicator goes on panel 0; otherwise it goes on a newly
                    // added panel, whose index AddChartPanel returns.
                    if (Preferences.Metrics.OverlayIndicator) PanelIndex = 0;
                    else PanelIndex = AxChart.AddChartPanel();
                    AxChart.AddIndicatorSeries(IndicatorType, IndicatorName, PanelIndex, false);
                    seriesAdded = true;
                    // Property 1 is the source for every type; the numbered slots after it differ
                    // by type, as in the branches below.
                    AxChart.set_IndPropStr(IndicatorName, 1, cmbSource.Text);
                    if (IndicatorType == STOCKCHARTXLib.Indicator.indVIDYA)
                    {
                        // The combo text comes from the integer items, so short.Parse normally
                        // succeeds; any parse error jumps to the catch block, which removes the
                        // new series.
                        AxChart.set_IndPropInt(IndicatorName, 2, short.Parse(cmbPeriods.Text));
                        AxChart.set_IndPropDbl(IndicatorName, 3, double.Parse(cmbR2Scale.Text));
                    }
                    else if (IndicatorType == STOCKCHARTXLib.Indicator.indMACDHistogram)
                    {
                        AxChart.set_IndPropInt(IndicatorName, 2, short.Parse(cmbLongCycle.Text));
                        AxChart.set_IndPropInt(IndicatorName, 3, short.Parse(cmbShortCycle.Text));
                        AxChart.set_IndPropInt(IndicatorName, 4, short.Parse(cmbPeriods.Text));
                    }
                    else if (IndicatorType == STOCKCHARTXLib.Indicator.indMACD)
                    {
                        AxChart.set_IndPropInt(IndicatorName, 2, short.Parse(cmbLongCycle.Text));
                        AxChart.set_IndPropInt(IndicatorName, 3, short.Parse(cmbShortCycle.Text));
                        AxChart.set_IndPropInt(IndicatorName, 4, short.Parse(cmbPeriods.Text));
                        AxChart.set_IndPropStr(IndicatorName, 5, cmbMAType.Text);
                    }
                    else
                    {
                        AxChart.set_IndPropInt(IndicatorName, 2, short.Parse(cmbPeriods.Text));
                    }
                    // Sets panel 1's Y1 to SeriesPanelHeightRatio percent of the chart height; for
                    // example, a height of 500 with a ratio of 70 gives 350.
                    AxChart.set_PanelY1(1, (int)(AxChart.Height * (Preferences.Metrics.SeriesPanelHeightRatio / 100f)));
                    // ToOle converts the chosen color to the OLE color value that the chart's
                    // SeriesColor takes.
                    AxChart.set_SeriesColor(IndicatorName, System.Drawing.ColorTranslator.ToOle(clrColor.Color));
                    AxChart.Update();
                }
                catch (Exception ex)
                {
                    // If this call added the series before the failure, it is removed to leave
                    // no partly set indicator. A failed removal is only logged, so the
                    // original error is still reported.
                    if (seriesAdded) { try { AxChart.RemoveSeries(IndicatorName); } catch ( Exception ex1) { Log4FenbeNor.LogError(string.Format("btnApply >> RemoveSeries failed! {0}", ex1.Message + ex1.StackTrace)); }; }
                    Log4FenbeNor.LogError(string.Format("btnApply! {0}", ex.Message + ex.StackTrace));
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Can't add indicator - may have been added already, or\n"+ex.Message, "Indicator: " + IndicatorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Without a chart, nothing is added and the null is only logged; the host is still
                // closed below.
                Log4FenbeNor.LogInformation("StreamIndicatorInput: AxChart=: " + AxChart);
            }
            // The host is closed whether or not adding succeeded. A Form is closed, a Panel is
            // disposed, and any other parent is left open.
            if (Parent != null)
            {
                if (Parent is Form) (Parent as Form).Close();
                else if (Parent is Panel) (Parent as Panel).Dispose();
            }
        }

        /// <summary>
        /// Closes the host the same way as Apply, without touching the chart.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (Parent != null) 
            {
                if (Parent is Form) (Parent as Form).Close();
                else if (Parent is Panel) (Parent as Panel).Dispose();
            }
        }
    }

    /// <summary>
    /// The chart, indicator type and name that the next IndicatorInput is loaded with; the opener
    /// sets them before it shows the input.
    /// </summary>
    public static class StreamIndicator
    {
        /// <summary>
        /// Shared by every IndicatorInput; each one reads these values once during its own Load.
        /// </summary>
        public static AxSTOCKCHARTXLib.AxStockChartX AxChart { get; set; }
        public static STOCKCHARTXLib.Indicator IndicatorType { get; set; }
        public static string IndicatorName { get; set; }
    }
}
