using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.Strategies;

namespace FenbeNor.Strategy.BaseUI
{
    using CacheManager = FenbeNor.Strategies.CacheManager.CacheManager;

    /// <summary>
    /// The detail of one strategy of the strategy master, which the payoff header's detail button
    /// shows in a dialog: its payoff graph image beside a read-only text of its trend, potentials,
    /// preferred month, legs and help topics. An ID the master does not hold shows nothing.
    /// </summary>
    public class StrategyViewerDetails : XtraUserControl
    {
        private readonly PictureEdit picGraph = new PictureEdit();
        private readonly MemoEdit txtDetails = new MemoEdit();

        public StrategyViewerDetails(long StrategyID)
        {
            picGraph.Dock = DockStyle.Left;
            picGraph.Width = 260;
            txtDetails.Dock = DockStyle.Fill;
            txtDetails.Properties.ReadOnly = true;
            this.Controls.Add(txtDetails);
            this.Controls.Add(picGraph);

            if (CacheManager.StrategiesDetails.ContainsKey(StrategyID))
            {
                StrategiesDetails strategy = CacheManager.StrategiesDetails[StrategyID];
                picGraph.Image = strategy.GraphImage;

                StringBuilder text = new StringBuilder();
                text.AppendLine("Strategy : " + strategy.StrategyName);
                text.AppendLine("Market Trend : " + strategy.Trend);
                text.AppendLine("Profit Potential : " + strategy.ProfitPotential);
                text.AppendLine("Risk Potential : " + strategy.RiskPotential);
                text.AppendLine("Preferred Month : " + strategy.PreferedMonth);
                text.AppendLine();
                foreach (StrategyLegDetails leg in strategy.LegDetails)
                {
                    text.AppendLine(string.Format("Leg {0} : {1} {2} {3}, {4} month(s), at least {5} lot(s)",
                        leg.LegsNo, leg.Verb, leg.OptionType, leg.StrikePriceType, leg.AllowedMonths, leg.MinLots));
                }
                foreach (StrategyHelpText help in strategy.HelpText)
                {
                    text.AppendLine();
                    text.AppendLine(help.Topic);
                    text.AppendLine(help.Text);
                }
                txtDetails.Text = text.ToString();
            }
        }
    }
}
