using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseUI.Common;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class SettingsAndOptionsTests
    {
        static object Value(Control parent, string name)
        {
            return ((BaseEdit)parent.Controls.Find(name, true)[0]).EditValue;
        }

        // Black-Scholes with a dividend yield; the normal distribution by Simpson's rule.
        static double N(double x)
        {
            int n = 2000;
            double h = Math.Abs(x) / n, sum = 0;
            for (int i = 0; i <= n; i++)
                sum += (i == 0 || i == n ? 1 : i % 2 == 1 ? 4 : 2) * Math.Exp(-(i * h) * (i * h) / 2);
            return 0.5 + Math.Sign(x) * sum * h / 3 / Math.Sqrt(2 * Math.PI);
        }

        static double Price(bool call, double s, double k, double t, double r, double q, double v)
        {
            double d1 = (Math.Log(s / k) + (r - q + v * v / 2) * t) / (v * Math.Sqrt(t)), d2 = d1 - v * Math.Sqrt(t);
            return call ? s * Math.Exp(-q * t) * N(d1) - k * Math.Exp(-r * t) * N(d2)
                        : k * Math.Exp(-r * t) * N(-d2) - s * Math.Exp(-q * t) * N(-d1);
        }

        [Fact]
        public void The_pricing_calculator_shows_black_scholes_prices_and_greeks()
        {
            OptionPricingOutPut output = new OptionPricingOutPut();
            output.CalculateOpcArgs(new OptionFormula.OpcArgs
            {
                UnderlyingPrice = 100, StrikePrice = 95, TimeToExpiry = 0.5f, Interest = 10, Dividend = 2, Volatility = 25
            });

            foreach (bool call in new[] { true, false })
            {
                // Rates in percent as the calculator takes them; greeks as differences of the price:
                // vega and rho per percentage point, theta per day.
                Func<double, double, double, double, double> p = (s, t, r, v) => Price(call, s, 95, t, r / 100, 0.02, v / 100);
                string side = call ? "edtCall" : "edtPut";
                double h = 1e-3;
                Assert.Equal(p(100, 0.5, 10, 25), Convert.ToDouble(Value(output, side + "Price")), 2e-4);
                Assert.Equal((p(100 + h, 0.5, 10, 25) - p(100 - h, 0.5, 10, 25)) / (2 * h), Convert.ToDouble(Value(output, side + "Delta")), 2e-4);
                Assert.Equal((p(100 + 0.1, 0.5, 10, 25) - 2 * p(100, 0.5, 10, 25) + p(100 - 0.1, 0.5, 10, 25)) / 0.01, Convert.ToDouble(Value(output, side + "Gamma")), 2e-4);
                Assert.Equal((p(100, 0.5, 10, 25 + h) - p(100, 0.5, 10, 25 - h)) / (2 * h), Convert.ToDouble(Value(output, side + "Vega")), 2e-4);
                Assert.Equal(-(p(100, 0.5 + h, 10, 25) - p(100, 0.5 - h, 10, 25)) / (2 * h) / 365, Convert.ToDouble(Value(output, side + "Theta")), 2e-4);
                Assert.Equal((p(100, 0.5, 10 + h, 25) - p(100, 0.5, 10 - h, 25)) / (2 * h), Convert.ToDouble(Value(output, side + "Rho")), 2e-4);
            }
        }

        [Fact]
        public void A_quantity_shortcut_key_shows_its_saved_quantity_whatever_its_case()
        {
            SerializableDictionary<string, object> oldMapping = Cache.MappingQty;
            try
            {
                Cache.MappingQty = new SerializableDictionary<string, object> { { "BUY", "100" }, { "SELL", "25" } };
                QuantityShortcuts shortcuts = new QuantityShortcuts();
                // BUY is chosen when the panel opens.
                Assert.Equal("100", Value(shortcuts, "txtQty"));

                ((BaseEdit)shortcuts.Controls.Find("cmbKey", true)[0]).EditValue = "sell";
                Assert.Equal("25", Value(shortcuts, "txtQty"));
            }
            finally
            {
                Cache.MappingQty = oldMapping;
            }
        }
    }
}
