using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.Utilities;

namespace FenbeNor.Strategy.BaseUI
{
    /// <summary>
    /// The Greeks tab of the payoff viewer: the delta, gamma, theta, vega and rho of each option leg
    /// at the underlying's last price, for the leg's position (lot times quantity, negative when
    /// sold), and their sum for the strategy on the last row. The prices use the same fixed
    /// interest (10 %), dividend (0 %) and volatility (25 %) and the same leg rules as the payoff
    /// charts of GridChartControl.
    /// </summary>
    public class TxGreekInfo : XtraUserControl
    {
        private readonly TxXtraGrid grdGreeks = new TxXtraGrid();
        private readonly GridView grdGreeksView = new GridView();

        public TxGreekInfo()
        {
            grdGreeks.MainView = grdGreeksView;
            grdGreeks.ViewCollection.AddRange(new BaseView[] { grdGreeksView });
            grdGreeksView.GridControl = grdGreeks;
            grdGreeksView.OptionsBehavior.Editable = false;
            grdGreeksView.OptionsView.ShowGroupPanel = false;
            grdGreeksView.OptionsView.ShowIndicator = false;
            grdGreeks.Dock = DockStyle.Fill;
            this.Controls.Add(grdGreeks);
        }

        /// <summary>
        /// One row of the tab.
        /// </summary>
        public class GreekRow
        {
            public string Leg { get; set; }
            public double Delta { get; set; }
            public double Gamma { get; set; }
            public double Theta { get; set; }
            public double Vega { get; set; }
            public double Rho { get; set; }
        }

        public void ProcessGreekData(StrategyPayoffDetails PayoffDetails)
        {
            try
            {
                OptionFormula formula = new OptionFormula();
                BindingList<GreekRow> rows = new BindingList<GreekRow>();
                GreekRow net = new GreekRow { Leg = "Net" };
                float underlying = (float)PayoffDetails.Ltp;

                foreach (StrategyOrderDetails leg in PayoffDetails.OrderDetails)
                {
                    bool isCall = leg.OptionType == "Call";
                    if (!isCall && leg.OptionType != "Put")
                        continue;

                    float time = formula.GetExpiryTime(new string[] { leg.expiryDate }, 1, true);
                    double position = leg.Lot * leg.quantity * (leg.Verb.ToUpper().Equals("SELL") ? -1 : 1);
                    Func<OptionCalcType, double> greek = type => position * formula.OptionPriceCalculation(type, underlying, (float)leg.strikePrice, time, 10, 0, 25);

                    GreekRow row = new GreekRow();
                    row.Leg = string.Format("{0} {1} {2:#,#0.00} {3}", leg.Verb, leg.OptionType, leg.strikePrice, leg.expiryDate);
                    row.Delta = greek(isCall ? OptionCalcType.CallDelta : OptionCalcType.PutDelta);
                    row.Gamma = greek(OptionCalcType.Gamma);
                    row.Theta = greek(isCall ? OptionCalcType.CallTheta : OptionCalcType.PutTheta);
                    row.Vega = greek(OptionCalcType.Vega);
                    row.Rho = greek(isCall ? OptionCalcType.CallRho : OptionCalcType.PutRho);
                    rows.Add(row);

                    net.Delta += row.Delta;
                    net.Gamma += row.Gamma;
                    net.Theta += row.Theta;
                    net.Vega += row.Vega;
                    net.Rho += row.Rho;
                }
                rows.Add(net);

                MethodInvoker bind = delegate
                {
                    grdGreeks.DataSource = rows;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in grdGreeksView.Columns)
                    {
                        if (column.FieldName != "Leg")
                        {
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            column.DisplayFormat.FormatString = "#,#0.0000";
                        }
                    }
                };
                if (this.InvokeRequired)
                    this.Invoke(bind);
                else
                    bind();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
