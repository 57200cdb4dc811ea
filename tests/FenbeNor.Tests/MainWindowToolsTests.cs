using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MainWindowToolsTests
    {
        [Fact]
        public void The_screen_lock_opens_only_with_the_logon_password()
        {
            Cache.LocalPassword = "secret1";
            Lock lockControl = new Lock();
            using (TxForm form = new TxForm())
            {
                form.Controls.Add(lockControl);
                form.Show();
                TextEdit password = (TextEdit)lockControl.Controls.Find("txtPassword", true)[0];
                SimpleButton unlock = (SimpleButton)lockControl.Controls.Find("btnUnlock", true)[0];

                password.Text = "secret2";
                unlock.PerformClick();
                Assert.True(form.Visible);
                Assert.NotNull(lockControl.UnlockValid);

                password.Text = "secret1";
                unlock.PerformClick();
                Assert.False(form.Visible);
                Assert.Null(lockControl.UnlockValid);
            }
        }

        [Fact]
        public void The_logon_shows_its_links_below_the_server_it_connects_to()
        {
            Cache.LoadServerConfigMasterDB(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "TxServerDetails.xml"));
            using (Logon logon = new Logon())
            {
                logon.SetServerIP();
                Control connected = logon.Controls.Find("lblConnected", true)[0];
                Control forgot = logon.Controls.Find("lnkForgetPWD", true)[0];
                Assert.True(connected.Visible);
                Assert.True(forgot.Top >= connected.Bottom && forgot.Bottom <= forgot.Parent.ClientSize.Height);
            }
        }

        [Fact]
        public void Only_keyboard_and_mouse_input_restart_the_idle_time_of_the_lock()
        {
            // The main window's message filter, as the message loop calls it.
            ApplicationStartupForm main = (ApplicationStartupForm)FormatterServices.GetUninitializedObject(typeof(ApplicationStartupForm));
            GC.SuppressFinalize(main);
            DateTime idleSince = DateTime.Now.AddHours(-1);
            foreach (int msg in new[] { 0x000F, 0x0100, 0x0201 })
            {
                Cache.LastUserInputTime = idleSince;
                Message m = Message.Create(IntPtr.Zero, msg, (IntPtr)(int)Keys.A, IntPtr.Zero);
                Assert.False(main.PreFilterMessage(ref m));
                Assert.Equal(msg != 0x000F, Cache.LastUserInputTime > idleSince);
            }
        }
    
        [Fact]
        public void A_double_click_on_a_row_of_the_shortcut_keys_in_the_shipped_layout_opens_its_menu_item_for_a_new_key()
        {
            var help = new ShortCutHelp();
            var grid = (TxGrid)typeof(ShortCutHelp).GetField("GridShortCut", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(help);
            var shown = new System.Collections.Generic.List<string>();
            using (var user = new Timer { Interval = 50 })
            using (TxForm form = new TxForm())
            {
                // A refusal would show a box; the user closes it.
                user.Tick += delegate
                {
                    foreach (Form box in new System.Collections.ArrayList(Application.OpenForms))
                        if (box is TxXtraMessageBox) { shown.Add(box.Text); box.Close(); }
                };
                user.Start();
                // What the screen does when the language file is there: the shipped layout.
                grid.RestoreLayout(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Layout", "ShortCutKeys.xml"));
                grid.DataSource = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.DB_Layers.Shortcuts> {
                    new FenbeNor.ObjectFactory.DB_Layers.Shortcuts { MenuKey = "MNU_TRADEBOOK", Options = "Trade Book", MenuName = "Trade Book", Shortcut = "F8", ShortcutDefault = "F8" } };
                form.Controls.Add(help);
                form.Show();
                grid.Rows[0].Selected = true;
                typeof(ShortCutHelp).GetMethod("GridShortCut_MouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(help, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                Func<string, string> text = name => ((Control)typeof(ShortCutHelp).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(help)).Text;
                Assert.Empty(shown);
                Assert.Equal(new[] { "MNU_TRADEBOOK", "Trade Book", "F8" }, new[] { text("rtbMenuKey"), text("rtbOptions"), text("rtbShortCut") });
            }
        }

        [Fact]
        public void Two_alerts_added_are_listed_again_after_a_log_off_and_a_new_logon()
        {
            using (MainWindows windows = new MainWindows())
            {
                ApplicationStartupForm main = windows.New();
                string user = Cache.LoggedInUser = "alerttest" + Guid.NewGuid().ToString("N");
                foreach (string index in new[] { "ASI", "SPL" })
                    Cache.AlertSettings.Add(new FenbeNor.CacheManager.AlertEngine { AlertTypes = new FenbenorEnum { DisplayString = "INDEX" }, Validity = DateTime.Now,
                        IndexObject = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo { IndexName = index } });
                try
                {
                    typeof(ApplicationStartupForm).GetMethod("MenuItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(main, new object[] { null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = "MNU_LOGOFF" }, null) });
                    // The new logon starts with no alerts and reads the user's.
                    Cache.AlertSettings = new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.CacheManager.AlertEngine>();
                    Cache.LoadAlertInformation();
                    Assert.Equal(new[] { "ASI", "SPL" }, Cache.AlertSettings.Select(a => a.IndexObject.IndexName));
                }
                finally
                {
                    System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath, "CFG", "Workspace", user), true);
                }
            }
        }

        [Fact]
        public void A_shortcut_changed_on_the_shortcut_keys_screen_reaches_the_ribbons_item_at_once_with_a_watch_open()
        {
            // A watch reads the menu database again from beside the program (MarketWatch.LoadMarketWatch).
            BesideTheProgram.Put(System.IO.Path.Combine("DataSource", "MenuMaster.xml"));
            using (MainWindows windows = new MainWindows())
            {
                ApplicationStartupForm main = windows.New();
                DevExpress.XtraBars.BarButtonItem tradeBook = new DevExpress.XtraBars.BarButtonItem { Name = "MNU_LOCALTRADEBOOK", ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.F8) };
                ((DevExpress.XtraBars.Ribbon.RibbonControl)typeof(ApplicationStartupForm).GetField("ribbon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).Items.Add(tradeBook);
                Cache.ShortcutList = new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.DB_Layers.Shortcuts> {
                    new FenbeNor.ObjectFactory.DB_Layers.Shortcuts { MenuKey = "MNU_LOCALTRADEBOOK", Shortcut = "F8", ShortcutDefault = "F8" } };
                using (new FenbeNor.BaseUI.Common.MarketWatch(new Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster>(), "W1"))
                using (Control screen = (Control)typeof(ApplicationStartupForm).GetMethod("CreateShortcutKeysBaseControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null))
                {
                    // What the screen's Assign does with the new key.
                    Cache.ShortcutList.Single(s => s.MenuKey == "MNU_LOCALTRADEBOOK").Shortcut = "F9";
                    Assert.Equal(Keys.F9, tradeBook.ItemShortcut.Key);
                    Assert.Equal("F9", Cache.ShortcutDictonary["MNU_LOCALTRADEBOOK"]);
                }
            }
        }
    }
}
