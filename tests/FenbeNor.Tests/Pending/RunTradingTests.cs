using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory;
using Xunit;

namespace FenbeNor.Tests
{
    public class RunTradingTests
    {
        [Fact]
        public void A_query_book_refresh_reaches_the_controller_under_its_book_name()
        {
            using (MainWindows windows = new MainWindows())
            {
                ApplicationStartupForm main = windows.New();
                List<string> types = new List<string>();
                ((IUIManager)main).ProcessCompleted += (item, type) => types.Add(type);
                MethodInfo refresh = typeof(ApplicationStartupForm).GetMethod("QueryOB_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (BookType book in new[] { BookType.ORDERBOOK, BookType.TRADEBOOK })
                    refresh.Invoke(main, new object[] { new UIManagerTransactions(), new ProgressChangedEventArgs((int)book, null) });
                Assert.Equal(new[] { "OrderBook", "TradeBook" }, types);
            }
        }
    }
}
