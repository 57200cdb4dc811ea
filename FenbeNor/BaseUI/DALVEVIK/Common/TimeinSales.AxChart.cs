using System.Collections;
using AxSTOCKCHARTXLib;
using FenbeNor.ObjectFactory;
using STOCKCHARTXLib;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class TimeinSales
    {
        /// <summary>
        /// Starts the chart afresh with the series PlotAxChart appends to for the chart type: the
        /// price on the price panel, the volume on a panel of its own. With PlotPreFetchData the
        /// bars in Data are plotted in their order.
        /// </summary>
        private void CreateAxChart(ref AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, ArrayList Data, bool PlotPreFetchData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoCreateAxChart(CreateAxChart), new object[] { AxChart, Symbol, Index, chartType, Data, PlotPreFetchData });
                return;
            }
            AxChart.RemoveAllSeries();
            // The same names PlotAxChart builds.
            string index = Index.Replace(".", ":").Replace("&", ":");
            string symbol = Symbol.Replace(".", ":").Replace("&", ":");
            AxChart.Symbol = symbol;
            switch (chartType)
            {
                case ChartType.BarChart:
                    AxChart.AddSeries(index, _userChartType, 0);
                    break;
                case ChartType.BarVolumeChart:
                    AxChart.AddSeries(index + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.AreaChart:
                    AxChart.AddSeries(symbol, _userChartType, 0);
                    break;
                case ChartType.JapaneseCandlestick:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    break;
                case ChartType.JapaneseCandlestickVolumeChart:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    AxChart.AddSeries(symbol + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.LineChart:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(symbol + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
            }
            if (PlotPreFetchData && Data != null)
            {
                foreach (BarData barData in Data)
                {
                    PlotAxChart(ref AxChart, Symbol, Index, chartType, barData);
                }
            }
            AxChart.Update();
        }
    }
}
