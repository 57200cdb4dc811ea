using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.Graph.UI;
using FenbeNor.Graph.Utilities;
using Xunit;

namespace FenbeNor.Tests
{
    /// <summary>
    /// Chart preferences (UserPref.Xml) and the workspace of charts, each in a temporary folder.
    /// </summary>
    public class GraphUtilitiesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "gu" + Guid.NewGuid().ToString("N"));
        readonly string oldDirectory = Environment.CurrentDirectory;

        public GraphUtilitiesTests()
        {
            Directory.CreateDirectory(dir);
            Preferences.PREF_FILE_NAME_PATH = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Chart_preferences_are_saved_and_restored()
        {
            // As at start-up: the user's file begins as a copy of the shipped default.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Workspace", "Default", "UserPref.Xml"), Preferences.PREF_FILE_NAME_PATH);
            Assert.True(Preferences.ReadUserPref());
            Assert.Equal("ClassicBlack", Preferences.StartUp.Theme);

            Preferences.StartUp.Theme = "ClassicWhite";
            Preferences.Metrics.MaximumCharts = 7;
            Preferences.StartUp.FitWholeChart = true;
            Assert.True(Preferences.WriteUserPref());

            Preferences.Metrics.MaximumCharts = 1;
            Preferences.StartUp.FitWholeChart = false;
            Assert.True(Preferences.ReadUserPref());
            Assert.Equal("ClassicWhite", Preferences.StartUp.Theme);
            Assert.Equal(7, Preferences.Metrics.MaximumCharts);
            Assert.True(Preferences.StartUp.FitWholeChart);
            Assert.Equal(System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White), System.Drawing.ColorTranslator.ToHtml(Preferences.Colors.BackColor));
        }

        [Fact]
        public void A_preference_file_that_cannot_be_read_is_dropped()
        {
            File.WriteAllText(Preferences.PREF_FILE_NAME_PATH, "<UserPref><StartUp><Theme>ClassicBlack</Theme></StartUp></UserPref>");
            Assert.False(Preferences.ReadUserPref());
            Assert.False(File.Exists(Preferences.PREF_FILE_NAME_PATH));
            Assert.False(Preferences.WriteUserPref());
        }

        [Fact]
        public void A_save_that_fails_before_replacing_the_preference_file_keeps_it()
        {
            // A file from before the FitWholeChart setting: the save can't write that column.
            string old = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Workspace", "Default", "UserPref.Xml"));
            old = System.Text.RegularExpressions.Regex.Replace(old, @"\s*<[^<]*FitWholeChart[^>]*>(false</FitWholeChart>)?", "");
            File.WriteAllText(Preferences.PREF_FILE_NAME_PATH, old);
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The user closes the error box.
                user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => box.Close()); };
                user.Start();
                Assert.False(Preferences.WriteUserPref());
            }
            Assert.Equal(old, File.ReadAllText(Preferences.PREF_FILE_NAME_PATH));
        }

        [Fact]
        public void A_workspace_reopens_its_charts_whose_product_is_active()
        {
            Environment.CurrentDirectory = dir;
            Preferences.Metrics.MaximumCharts = 10;
            const string key = "GUTEST";
            const string tag = "1|ABC-EQ|1|6|M|NSE||ABC|stCandleChart|0|Volume|1|Candle";
            ProductMap product = new ProductMap { Exchange = "NSE", Product = "EQUITY", Active = true };
            Commons.ExchangeProduct = new List<ProductMap> { product };
            Commons.MtasProductSequence = new List<Commons.MtasSequence> { new Commons.MtasSequence { ExchangeProduct = "NSE#1|NSE#EQUITY" } };

            using (Form parent = new Form { IsMdiContainer = true, ShowInTaskbar = false })
            {
                parent.Show();
                WsCharting.SetWS(key);
                WsCharting.Charter charter = WsCharting.GetWS(key);
                frmGraphForm chart = new frmGraphForm { WsKey = key, MdiParent = parent };
                chart.Name = charter.GetChartName();
                chart.Text = "ABC";
                chart.AxGraphChart.Name = chart.Name;
                chart.AxGraphChart.Tag = tag;
                charter.AddChart(chart.Name, chart.AxGraphChart);
                charter.SetChartBearer(chart.Name);
                chart.Show();

                Assert.True(WorkSpaceManager.CreateNewWorkSpace(parent, key));
                charter.RemoveChart(chart.Name);
                chart.Close();

                Assert.True(WorkSpaceManager.OpenWorkSpaceCharts(parent, key));
                Form reopened = parent.MdiChildren.Single(f => f is frmGraphForm);
                Assert.Equal(tag + "|**", ((frmGraphForm)reopened).AxGraphChart.Tag.ToString());
                charter.RemoveChart(reopened.Name);
                reopened.Close();

                // A chart of a product the terminal does not have active is left closed.
                product.Active = false;
                Assert.True(WorkSpaceManager.OpenWorkSpaceCharts(parent, key));
                Assert.Empty(parent.MdiChildren.Where(f => f is frmGraphForm && !f.IsDisposed));
            }
            WsCharting.RemoveWS(key);
        }
    }
}
