using System.Collections;
using AxSTOCKCHARTXLib;
using FenbeNor.ObjectFactory;
using STOCKCHARTXLib;

namespace FenbeNor.BaseUI.Query
{
    public partial class HistoricalGraph
    {
        /// <summary>
        /// Sets up the series that PlotAxChart appends to for the chart type: the price (and an
        /// index beside it) on the price panel, the volume on a panel of its own. With
        /// PlotPreFetchData the bars in Data are plotted in their order.
        /// </summary>
        private void CreateAxChart(ref AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, ArrayList Data, bool PlotPreFetchData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoCreateAxChart(CreateAxChart), new object[] { AxChart, Symbol, Index, chartType, Data, PlotPreFetchData });
                return;
            }
            ClearChart();
            // The same names PlotAxChart builds.
            string index = Index.Replace(".", ":").Replace("&", ":");
            string symbol = Symbol.Trim().Length == 0 ? index : Symbol.Replace(".", ":").Replace("&", ":");
            AxChart.Symbol = symbol;
            switch (chartType)
            {
                case ChartType.IndexLine:
                    AxChart.AddSeries(index, _userChartType, 0);
                    break;
                case ChartType.IndexVolume:
                    AxChart.AddSeries(index + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.ScripLine:
                    AxChart.AddSeries(symbol, _userChartType, 0);
                    break;
                case ChartType.ScripIndexLine:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    break;
                case ChartType.ScripIndexVolume:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    AxChart.AddSeries(symbol + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.ScripVolume:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(symbol + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
            }
            // The legend reads the series type from field 11; field 7 holds the symbol.
            AxChart.Tag = "|||||||" + symbol + "||||" + _userChartType.ToString();
            if (PlotPreFetchData && Data != null)
            {
                foreach (BarData barData in Data)
                {
                    PlotAxChart(ref AxChart, Symbol, Index, chartType, barData);
                }
            }
            AxChart.Update();
        }

        /// <summary>
        /// Takes every series off the chart.
        /// </summary>
        private void ClearChart()
        {
            if (AxChart != null)
            {
                AxChart.RemoveAllSeries();
                AxChart.Update();
            }
        }
    }
}
