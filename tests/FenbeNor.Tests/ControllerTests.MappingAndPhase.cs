using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using FenbeNor.BaseUIManager;
using FenbeNor.Controller;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;
using Queue = FenbeNor.ThreadSafeQueue.ThreadSafeQueue;

namespace FenbeNor.Tests
{
    public partial class ControllerTests
    {
        [Fact]
        public void The_dealers_investor_mapping_refresh_asks_INVMAPRQ_for_its_investor_and_shows_the_mapping_of_the_reply()
        {
            var windows = new MainWindows();
            ApplicationStartupForm main = Joined(windows);
            Queue sent = Requests();
            try
            {
                var rows = new BindingList<BaseObject>();
                var screen = new FenbeNor.BaseUI.Common.InvestorMappingDetails(rows, null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = "MNU_INVESTORMAPPINGDETAILS" }, null));
                MethodInfo toMain = typeof(ApplicationStartupForm).GetMethod("ObjStatement_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                screen.ProcessCompleted += (item, e) => toMain.Invoke(main, new object[] { item, e });
                MethodInfo refresh = screen.GetType().GetMethod("StatementHeader_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                var grid = Field<DevExpress.XtraVerticalGrid.PropertyGridControl>(screen, "propGrid");

                foreach (string investor in new[] { "INV001", "INV002" })
                {
                    // What the header's refresh raises with the investor typed in.
                    refresh.Invoke(screen, new object[] { new AccoutingQueryRequest { ClientID = investor }, EventArgs.Empty });
                    Assert.Null(grid.SelectedObject);
                    var ask = (AccoutingQueryRequest)sent.Pop();
                    Assert.Equal("INVMAPRQ", ask.APITopic);
                    Assert.Contains(investor, Text(Packed(ask)));

                    var wire = new FenbeNor.MessageFormatter.DataPacker();
                    wire.PackShort(1, Swap);
                    wire.PackString(investor, 12);
                    wire.PackString("Investor " + investor, 40);
                    wire.PackString("Investor", 20);
                    wire.PackString("DEALER1", 12);
                    wire.PackString("Dealer One", 40);
                    Receive("INVMAPRP", Unpack("INVMAPRP", wire));
                    var shown = (FenbeNor.ObjectFactory.InvestorInfo.InvestorMappingDetails)grid.SelectedObject;
                    Assert.Equal(new[] { investor, "DEALER1", "Dealer One" }, new[] { shown.UserCode, shown.AdvisorCode, shown.AdvisorName });
                    Assert.Single(rows);
                }
            }
            finally
            {
                AppController.UIManager = null;
                windows.Dispose();
            }
        }

        [Fact]
        public void A_market_phase_of_the_system_information_reaches_the_products_that_the_product_map_names_by_its_other_exchange_name()
        {
            object[] old = Books();
            var attributes = Cache.ConnectionAttributes;
            var application = Cache.ApplicationCache;
            string map = Cache.UserContext.ProductMap;
            try
            {
                Cache.ConnectionAttributes = new ConnectionAttributes();
                Cache.ApplicationCache = new ApplicationCache();
                Cache.UserContext.ProductMap = "00-07";
                typeof(AppController).GetMethod("ApplyProductMap", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                // The system information names the market CSE; ProductMap.xml names its equity DALVEVIK.
                var info = new SystemInfoHead();
                info.SystemInfoList.Add(new SystemInfo { ExDestination = "CSE", Product = "5", MarketPhase = 2 });
                Receive("SYSPRMRP", Reply("SYSPRMRP", info));
                var equity = Cache.ExchangeProduct.Where(p => p.Exchange == "DALVEVIK" && p.Product == "5").ToList();
                Assert.NotEmpty(equity);
                Assert.All(equity, p => Assert.Equal(2, p.Phase));
                Assert.All(Cache.ExchangeProduct.Where(p => p.Product != "5"), p => Assert.Equal(0, p.Phase));
            }
            finally
            {
                foreach (var product in Cache.ExchangeProduct)
                    product.Phase = 0;
                Cache.ConnectionAttributes = attributes;
                Cache.ApplicationCache = application;
                Cache.UserContext.ProductMap = map;
                Restore(old);
            }
        }
    }
}
