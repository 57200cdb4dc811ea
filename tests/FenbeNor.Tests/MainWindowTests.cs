using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.BaseUIManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Workspace;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MainWindowTests : IDisposable
    {
        readonly MainWindows windows = new MainWindows();

        public void Dispose()
        {
            windows.Dispose();
        }

        [Fact]
        public void The_ribbon_is_built_from_the_menu_master_set_of_the_users_type()
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG");
            // The ribbon's icons are read beside the program.
            BesideTheProgram.Put(Path.Combine("Resources", "MenuSmallIcons.resources"));
            string mtas = Cache.UserContext.IsMTASAllowed;
            try
            {
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(cfg, "DataSource", "ApplicationSetings.xml"));
                Cache.UserContext.IsMTASAllowed = "Y"; // else the Analysis page is dropped
                foreach (string user in new[] { "INVESTOR", "DEALER" })
                {
                    Cache.LoadMenuMasterDB(Path.Combine(cfg, "DataSource", "MenuMaster.xml"));
                    Dictionary<string, FenbeNorMenuMaster> menu = Cache.MenuDB.Menu[user];
                    ApplicationStartupForm main = windows.New();
                    main.LoadRibbonMenu(menu);
                    RibbonControl ribbon = (RibbonControl)typeof(ApplicationStartupForm).GetField("ribbon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    foreach (FenbeNorMenuMaster item in menu.Values)
                    {
                        if (item.MenuType == MenuTypes.RibbonPage)
                            Assert.Same(item.Item, ribbon.Pages[item.Name]);
                        else if (item.MenuType == MenuTypes.PageGroup)
                            Assert.Same(item.Item, ((RibbonPage)menu[item.ParentMenuID].Item).Groups[item.Name]);
                        else if (item.MenuType == MenuTypes.BarButton)
                            Assert.Same(item.Item, ribbon.Items[item.MenuID]);
                    }
                    Assert.Equal(user == "INVESTOR", ribbon.Items["MNU_CASHWITHDRAWAL"] != null);
                    Assert.Equal(user == "DEALER", ribbon.Items["MNU_TRADERLIMIT"] != null);
                }
            }
            finally
            {
                Cache.UserContext.IsMTASAllowed = mtas;
            }
        }

        [Fact]
        public void The_ribbon_is_built_when_the_settings_name_no_index()
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG");
            BesideTheProgram.Put(Path.Combine("Resources", "MenuSmallIcons.resources"));
            var settings = Cache.ApplicationSettings;
            try
            {
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(cfg, "DataSource", "ApplicationSetings.xml"));
                Cache.ApplicationSettings.IndexSettings.IndexOne = null;
                Cache.ApplicationSettings.IndexSettings.IndexTwo = null;
                Cache.LoadMenuMasterDB(Path.Combine(cfg, "DataSource", "MenuMaster.xml"));
                ApplicationStartupForm main = windows.New();
                main.LoadRibbonMenu(Cache.MenuDB.Menu["INVESTOR"]);
                RibbonControl ribbon = (RibbonControl)typeof(ApplicationStartupForm).GetField("ribbon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.NotNull(ribbon.Items["MNU_CASHWITHDRAWAL"]);
            }
            finally
            {
                Cache.ApplicationSettings = settings;
            }
        }

        [Fact]
        public void The_standard_menu_shows_the_strategies_to_a_user_whose_products_allow_them()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");
            BesideTheProgram.Put(Path.Combine("Resources", "MenuSmallIcons.resources"));
            string productMap = Cache.UserContext.ProductMap;
            try
            {
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(data, "ApplicationSetings.xml"));
                Cache.LoadEnumMasterDB(Path.Combine(data, "FenbeNorEnums.xml"));
                Cache.LoadExchangeProductDB(Path.Combine(data, "ProductMap.xml"));
                Cache.UserContext.ProductMap = "00-04"; // the CSE strategies
                typeof(FenbeNor.Controller.AppController).GetMethod("ApplyProductMap", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                var menu = new Dictionary<string, FenbeNorMenuMaster>
                {
                    { "MNU_ANALYSIS", new FenbeNorMenuMaster { MenuID = "MNU_ANALYSIS", Text = "Analysis", MenuType = MenuTypes.SubTab } },
                    { "MNU_STRATEGY", new FenbeNorMenuMaster { MenuID = "MNU_STRATEGY", Text = "Strategies", MenuType = MenuTypes.MenuAndSubItemGroup, ParentMenuID = "MNU_ANALYSIS" } },
                };
                ApplicationStartupForm main = windows.New();
                main.LoadStandardMenu(menu);
                var bars = (DevExpress.XtraBars.BarManager)typeof(ApplicationStartupForm).GetField("barManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, bars.Items["MNU_STRATEGY"].Visibility);
            }
            finally
            {
                Cache.UserContext.ProductMap = productMap;
            }
        }

        [Fact]
        public void A_watch_panel_restored_into_a_workspace_that_has_no_submenu_yet_is_listed_under_its_own()
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG");
            BesideTheProgram.Put(Path.Combine("Resources", "MenuSmallIcons.resources"));
            Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(cfg, "DataSource", "ApplicationSetings.xml"));
            Cache.ApplicationSettings.CreatePanelMarketwatch = true;
            Cache.LoadMenuMasterDB(Path.Combine(cfg, "DataSource", "MenuMaster.xml"));
            ApplicationStartupForm main = windows.New();
            main.LoadRibbonMenu(Cache.MenuDB.Menu["INVESTOR"]);
            // As workspaces WS1 and WS2, which the menu does not list yet, restore their saved watch panels in turn.
            main.GetUIControl("MARKETWATCH", "BANKS", null, "WS1");
            main.GetUIControl("MARKETWATCH", "METALS", null, "WS2");
            RibbonControl ribbon = (RibbonControl)typeof(ApplicationStartupForm).GetField("ribbon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            var markets = (DevExpress.XtraBars.BarSubItem)ribbon.Items["MNU_USER_DEFINED_MARKETS"];
            Func<string, IEnumerable<string>> watches = ws => markets.ItemLinks.Where(l => l.Item.Name == ws)
                .SelectMany(l => ((DevExpress.XtraBars.BarSubItem)l.Item).ItemLinks.Select(w => w.Item.Name));
            Assert.Equal(new[] { "BANKS" }, watches("WS1"));
            Assert.Equal(new[] { "METALS" }, watches("WS2"));
        }

        [Fact]
        public void A_workspace_panel_gets_back_the_screen_saved_under_its_key()
        {
            ApplicationStartupForm main = windows.New();
            using (Form form = new Form())
            {
                DockPanel panel = new DockManager(form).AddPanel(DockingStyle.Left);
                foreach (string key in new[] { "INSTRUMENTDETAILS", "OPTIONCALCULATOR", "MNU_SHORTCUTKEYS" })
                    Assert.Equal(key, ((IPersistentWidget)main.GetUIControl(key, null, panel)).WidgetClassName);
                Assert.Null(main.GetUIControl("NOSUCHSCREEN", null, panel));
                Assert.Equal("OPTIONCALCULATOR", ((IPersistentWidget)main.GetUIControl("OPTIONCALCULATOR", null, null)).WidgetClassName);
            }
        }

        [Fact]
        public void The_workspace_tabs_come_from_the_users_file_else_from_the_default_one()
        {
            string folder = Path.Combine(Application.StartupPath, "CFG", "Workspace");
            BesideTheProgram.Put(Path.Combine("Workspace", "Default", "Default_Workspaces.xml"));
            Cache.LoggedInUser = "mwtest" + Guid.NewGuid().ToString("N");
            Cache.WorkspaceCount = 10;
            Cache.WorkspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();
            Cache.WorkspacesManager.Add(Cache.LoggedInUser, new SerializableDictionary<string, WorkspaceManager>());
            FieldInfo field = typeof(ApplicationStartupForm).GetField("viewWorkspace", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                ApplicationStartupForm main = windows.New();
                TabbedView view = (TabbedView)field.GetValue(main);
                main.OpenWorkspace();
                Assert.Equal("DEFAULT", view.ActiveDocument.Caption);
                view.AddDocument("TRADING", "Workspace_1");
                view.SaveWorkspace(Path.Combine(folder, Cache.LoggedInUser, "Workspaces.xml"));

                main = windows.New();
                view = (TabbedView)field.GetValue(main);
                main.OpenWorkspace();
                Assert.Equal(new[] { "DEFAULT", "TRADING" }, view.Documents.Select(d => d.Caption));
            }
            finally
            {
                Directory.Delete(Path.Combine(folder, Cache.LoggedInUser), true);
            }
        }
    }
}
