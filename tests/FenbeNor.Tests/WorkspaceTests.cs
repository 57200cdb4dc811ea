using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Workspace;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class WorkspaceTests
    {
        /// <summary>A book: it keeps the internal layout that the workspace hands it.</summary>
        class Book : UserControl, IPersistentWidget
        {
            public string Class = "ORDERBOOK", Layout;
            public string WidgetClassName { get { return Class; } }
            public string WidgetClassUSymbol { get { return "CSE-1"; } }
            public string UIMode { get { return null; } }
            public string SyncLink { get { return null; } }
            public bool ShowGridLayoutContextMenu { get { return false; } }
            public void SaveIGridLayout() { }
            public void RestoreIDefaultGridLayout() { }
            public void LoadInternalLayout(string FileName) { Layout = FileName; }
            public void LoadInternalLayout(string FileName, params object[] Values) { }
            public string SaveInternalLayout() { return Layout; }
            public string SaveInternalLayout(params object[] Values) { return Layout; }
            public void ResetData() { }
            public void InitializeControl() { }
        }

        /// <summary>The main window's part: it builds the books of the modules it still has.</summary>
        class Main : UIManagerStub
        {
            public List<string> Built = new List<string>();
            public override Control GetUIControl(string ControlType, string UID, DockPanel Panel = null, string WorkspaceName = null, WidgetDetails Widget = null)
            {
                Built.Add(ControlType + ":" + UID + ":" + WorkspaceName);
                return ControlType == "ORDERBOOK" ? new Book() : null;
            }
        }

        /// <summary>A logged-in user with workspace WS1 registered, as the main window keeps it.</summary>
        sealed class User : IDisposable
        {
            readonly string oldUser = Cache.LoggedInUser, oldWS = Cache.ActiveWSName;
            readonly IUIManager oldMain = Cache.UIManager;
            readonly int oldLimit = Cache.WorkspaceBooksCount;
            readonly SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>> oldManager = Cache.WorkspacesManager;
            readonly List<TxWorkspace> opened = new List<TxWorkspace>();
            public readonly Main UI = new Main();
            public readonly List<string> Watches = new List<string>();
            public readonly string Folder;

            public User()
            {
                Cache.LoggedInUser = "wstest" + Guid.NewGuid().ToString("N");
                Folder = Path.Combine(Application.StartupPath, "CFG", "Workspace", Cache.LoggedInUser);
                Cache.UIManager = UI;
                Cache.WorkspaceBooksCount = 10;
                Cache.WorkspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();
                Cache.WorkspacesManager.Add(Cache.LoggedInUser, new SerializableDictionary<string, WorkspaceManager>());
                Cache.WorkspacesManager[Cache.LoggedInUser].Add("WS1", new WorkspaceManager { Name = "WS1", DockManagerFileName = "WS1.xml" });
            }

            /// <summary>The workspace WS1 as the main window creates it; its watches get a control.</summary>
            public TxWorkspace Open()
            {
                TxWorkspace ws = new TxWorkspace("WS1");
                ws.OnMarketwatchCreated += delegate(object item, string type, object sender, ref QueryControlEventArgs e)
                {
                    Watches.Add(e.Document.Caption + ":" + type + ":" + item);
                    e.Control = new Label();
                };
                opened.Add(ws);
                return ws;
            }

            public void Dispose()
            {
                opened.ForEach(ws => ws.Dispose());
                if (Directory.Exists(Folder))
                    Directory.Delete(Folder, true);
                Cache.LoggedInUser = oldUser;
                Cache.ActiveWSName = oldWS;
                Cache.UIManager = oldMain;
                Cache.WorkspaceBooksCount = oldLimit;
                Cache.WorkspacesManager = oldManager;
            }
        }

        [Fact]
        public void A_saved_workspace_reopens_its_watch_tab_and_its_books_with_their_layout_and_keeps_to_the_book_limit()
        {
            using (User user = new User())
            {
                TxWorkspace ws = user.Open();
                ws.CreateMarketwatch("NIFTY");
                DockPanel panel = ws.CreateBook("Order Book", new Book { Layout = "<grid cols='3'/>" });
                ws.CreateBook("Old Book", new Book { Class = "REMOVEDMODULE" });
                Assert.Equal(3, ws.BooksCount);
                // As the main window saves each workspace on exit.
                ws.SaveWorkspace(Path.Combine(user.Folder, "WS1.xml"));

                TxWorkspace again = user.Open();
                again.LoadWorkspace("WS1");

                BaseDocument watch = again.ActiveTabView.Documents.Single();
                Assert.Equal("WS1", watch.Tag);
                Assert.NotNull(watch.Control);
                Assert.Equal(new[] { "NIFTY:WS1:", "NIFTY:WS1:" }, user.Watches);
                DockPanel book = again.DockControlManager.Panels[panel.ID];
                Assert.Equal("Order Book", book.Text);
                Assert.Equal("<grid cols='3'/>", ((Book)book.ControlContainer.Controls[0]).Layout);
                // The book whose module is gone loses its panel.
                Assert.Equal(new[] { "ORDERBOOK:CSE-1:WS1", "REMOVEDMODULE:CSE-1:WS1" }, user.UI.Built);
                Assert.Equal(1, again.DockControlManager.Panels.Count);
                Assert.Equal(2, again.BooksCount);
                Assert.True(Cache.WorkspacesManager[Cache.LoggedInUser]["WS1"].IsLoaded);
                Assert.False(again.IsDefault);

                Cache.WorkspaceBooksCount = 2;
                using (Timer ok = new Timer { Interval = 200 })
                {
                    ok.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                    ok.Start();
                    Assert.Null(again.CreateBook("Trade Book", new Book()));
                }
                Assert.Equal(2, again.BooksCount);
                // A listed watch opens from its data file and says so.
                Assert.True(again.OpenMarketwatch("BANKS", "BANKS_DATA.xml"));
                Assert.Equal("BANKS:WS1:BANKS_DATA.xml", user.Watches.Last());
            }
        }

        [Fact]
        public void A_workspace_saved_read_only_reopens_locked_and_as_a_default_one()
        {
            using (User user = new User())
            {
                TxWorkspace ws = user.Open();
                ws.CreateMarketwatch("NIFTY");
                DockPanel panel = ws.CreateBook("Order Book", new Book());
                ws.IsReadOnly = true;
                ws.SaveWorkspace(Path.Combine(user.Folder, "WS1.xml"));

                TxWorkspace again = user.Open();
                again.LoadWorkspace("WS1");

                Assert.True(again.IsReadOnly);
                Assert.True(again.IsDefault);
                DockPanel book = again.DockControlManager.Panels[panel.ID];
                Assert.False(book.Options.ShowCloseButton);
                book.Close();
                Assert.Equal(DockVisibility.Visible, book.Visibility);
                again.ActiveTabView.Controller.Close(again.ActiveTabView.Documents[0]);
                again.CreateMarketwatch("SPOTWATCH");
                Assert.Null(again.CreateBook("Trade Book", new Book()));
                Assert.Equal(2, again.BooksCount);
            }
        }

        [Fact]
        public void Saving_from_the_tab_menu_writes_the_file_the_workspace_reopens_from_and_a_missing_file_keeps_what_is_open()
        {
            using (User user = new User())
            {
                TxWorkspace ws = user.Open();
                ws.CreateBook("Order Book", new Book { Layout = "<grid/>" });
                // What the tab menu's Save Workspace, a watch's rename and delete run.
                typeof(TxWorkspace).GetMethod("SaveWorkspaceState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ws, null);

                TxWorkspace again = user.Open();
                again.LoadWorkspace("WS1");
                Assert.Equal("<grid/>", ((Book)again.DockControlManager.Panels[0].ControlContainer.Controls[0]).Layout);

                again.LoadWorkspace("NOSUCHWS");
                Assert.Equal(1, again.DockControlManager.Panels.Count);
                Assert.False(again.IsDefault);
            }
        }
    }
}
