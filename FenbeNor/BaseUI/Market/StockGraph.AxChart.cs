using System.Collections;
using AxSTOCKCHARTXLib;
using FenbeNor.ObjectFactory;
using STOCKCHARTXLib;

namespace FenbeNor.BaseUI.Market
{
    public partial class StockGraph
    {
        /// <summary>
        /// One point of the chart: jDate is the chart's Julian date; an index value shown beside a
        /// script travels in LowPrice.
        /// </summary>
        private class BarData
        {
            public double jDate;
            public double OpenPrice;
            public double HighPrice;
            public double LowPrice;
            public double ClosePrice;
            public double Volume;
        }

        private delegate void DoShowInfo();

        private delegate void UpdateLegendValue();

        private delegate void DoDrawConstantLine(ref AxStockChartX AxChart, double dblYpos = 0);

        private delegate void DoPlotAxChart(ref AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, BarData barData);

        private delegate void DoCreateAxChart(ref AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, ArrayList Data, bool PlotPreFetchData);

        /// <summary>
        /// Sets up the series that PlotAxChart appends to for the chart type: the price (and an
        /// index beside it) on the price panel, the volume on a panel of its own. With
        /// PlotPreFetchData the bars in Data are plotted in their order.
        /// </summary>
        private void CreateAxChart(ref AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, ArrayList Data, bool PlotPreFetchData)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new DoCreateAxChart(CreateAxChart), new object[] { AxChart, Symbol, Index, chartType, Data, PlotPreFetchData });
                return;
            }
            ClearChart();
            // The same names PlotAxChart builds.
            string index = Index.Replace(".", ":").Replace("&", ":");
            string symbol = Symbol.Trim().Length == 0 ? index : Symbol.Replace(".", ":").Replace("&", ":");
            AxChart.Symbol = symbol;
            switch (chartType)
            {
                case ChartType.Index:
                    AxChart.AddSeries(index, _userChartType, 0);
                    break;
                case ChartType.IndexVolume:
                    AxChart.AddSeries(index + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.Script:
                    AxChart.AddSeries(symbol, _userChartType, 0);
                    break;
                case ChartType.ScriptIndex:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    break;
                case ChartType.ScriptIndexVolume:
                    AxChart.AddSeries(symbol + ".close", _userChartType, 0);
                    AxChart.AddSeries(index + ".low", _userChartType, 0);
                    AxChart.AddSeries(symbol + ".volume", SeriesType.stVolumeChart, AxChart.AddChartPanel());
                    break;
                case ChartType.ScriptVolume:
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
