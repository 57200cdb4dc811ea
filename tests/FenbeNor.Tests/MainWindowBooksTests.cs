using System;
using System.Reflection;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Workspace;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MainWindowBooksTests
    {
        [Fact]
        public void A_new_watch_tab_of_a_workspace_is_the_split_watch_that_its_reserved_caption_types()
        {
            using (MainWindows windows = new MainWindows())
            {
                Cache.LoggedInUser = "mwbtest" + Guid.NewGuid().ToString("N");
                Cache.WorkspaceCount = 10;
                Cache.WorkspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();
                Cache.WorkspacesManager.Add(Cache.LoggedInUser, new SerializableDictionary<string, WorkspaceManager>());
                Cache.WorkspacesManager[Cache.LoggedInUser].Add("WS1", new WorkspaceManager { Name = "WS1", DockManagerFileName = "WS1.xml" });
                ApplicationStartupForm main = windows.New();
                // The logon puts the workspace list in the ribbon.
                typeof(ApplicationStartupForm).GetMethod("CreateWSListItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                main.OpenWorkspace("WS1");
                TabbedView view = (TabbedView)typeof(ApplicationStartupForm).GetField("viewWorkspace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                TxWorkspace ws = (TxWorkspace)view.ActiveDocument.Control;
                // Shown, the workspace hands its new watch tabs to the main window.
                typeof(System.Windows.Forms.UserControl).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ws, new object[] { EventArgs.Empty });

                // The watch the add-to-watch menu finds as the active one.
                ws.CreateMarketwatch("SMEWATCH");
                SplitMarketWatch watch = Assert.IsType<SplitMarketWatch>(ws.GetActiveMarketWatch());
                Assert.Equal(CustomisedWatchType.SMEWatch, watch.WatchType);
                Assert.True(watch.IsVolatile);
                Assert.Equal("WS1", watch.WorkspaceName);

                ws.CreateMarketwatch("MYWATCH");
                Assert.Equal(CustomisedWatchType.None, Assert.IsType<SplitMarketWatch>(ws.GetActiveMarketWatch()).WatchType);
            }
        }
    }
}
