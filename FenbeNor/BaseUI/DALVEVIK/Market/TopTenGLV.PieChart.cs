using DevExpress.XtraCharts;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopTenGLV
    {
        /// <summary>
        /// Shows the points as the chart's only pie series, titled strTitle. A list shown without
        /// its chart (a single-list page) has no chart and is skipped.
        /// </summary>
        private void UpdatePieChart(SeriesPoint[] seriespoints, ref TxXtraChart MyChart, string strTitle, PieExplodeMode explodeMode = 0)
        {
            if (MyChart == null)
                return;
            Series series = new Series(strTitle, ViewType.Pie);
            series.Points.AddRange(seriespoints);
            ((PieSeriesView)series.View).ExplodeMode = explodeMode;
            MyChart.Series.Clear();
            MyChart.Series.Add(series);
            MyChart.Titles.Clear();
            ChartTitle title = new ChartTitle();
            title.Text = strTitle;
            MyChart.Titles.Add(title);
        }
    }
}
