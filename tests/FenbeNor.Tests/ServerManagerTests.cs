using System;
using System.IO;
using FenbeNor.ObjectFactory;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class ServerManagerTests
    {
        // The server manager edits CFG\DataSource\TxServerDetails.xml under the folder of the
        // program that runs it (Application.StartupPath), so it runs in its own process from a
        // copy of the program folder. This program opens its window and uses it as a user would:
        // Add New, the new server's fields, Save, then the new server chosen and Apply. Every
        // message box is answered with its default button.
        const string Harness = @"
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

static class Harness
{
    static Form form;

    static T Control<T>(string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [STAThread]
    static void Main()
    {
        form = (Form)Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(Application.StartupPath, ""ServerManager.exe"")).GetType(""FenbeNor.Server.Manager.frmMain""));
        Timer user = new Timer();
        user.Interval = 100;
        user.Tick += delegate
        {
            foreach (Form open in new ArrayList(Application.OpenForms))
                if (open != form)
                    open.Close();
        };
        form.Shown += delegate
        {
            user.Start();
            Control<Button>(""btnAddNew"").PerformClick();
            Control<TextBox>(""txtServerName"").Text = ""Second"";
            Control<TextBox>(""txtIPAddress"").Text = ""127.0.0.1"";
            Control<TextBox>(""txtPort"").Text = ""9000"";
            Control<Button>(""btnAddNew"").PerformClick();
            ComboBox servers = Control<ComboBox>(""cmbServerList"");
            foreach (object server in servers.Items)
                if (servers.GetItemText(server) == ""Second"")
                    servers.SelectedItem = server;
            Control<Button>(""btnApply"").PerformClick();
            form.Close();
        };
        Application.Run(form);
    }
}";

        [Fact]
        public void A_server_added_and_applied_in_the_window_is_written_to_the_server_list_and_read_back_as_the_active_one()
        {
            string install = Path.Combine(Path.GetTempPath(), "servermanager" + Guid.NewGuid().ToString("N"));
            string serverList = Path.Combine(install, "CFG", "DataSource", "TxServerDetails.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(serverList));

            // The program folder: the server manager with its libraries, and the shipped server list.
            ProgramHarness.Install(install, "ServerManager.exe", Harness);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "TxServerDetails.xml"), serverList);

            var oldConfig = Cache.ServerConfigMaster;
            try
            {
                ProgramHarness.Run(install, 60000, "server manager");

                Cache.LoadServerConfigMasterDB(serverList);

                Assert.Equal(2, Cache.ServerConfigMaster.ServerDetails.Count);
                ServerConfig active = Cache.ServerConfigMaster.GetActiveConfig();
                Assert.Equal("Second", active.ServerName);
                Assert.Equal("127.0.0.1", active.IPAddress);
                Assert.Equal(9000, active.Port);
                Assert.False(Cache.ServerConfigMaster.ServerDetails["Local"].IsEnabled);
            }
            finally
            {
                Cache.ServerConfigMaster = oldConfig;
                try { Directory.Delete(install, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void The_first_server_added_to_an_empty_server_list_is_written_with_its_fields()
        {
            string install = Path.Combine(Path.GetTempPath(), "servermanager" + Guid.NewGuid().ToString("N"));
            string serverList = Path.Combine(install, "CFG", "DataSource", "TxServerDetails.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(serverList));

            // No server is configured yet.
            ProgramHarness.Install(install, "ServerManager.exe", Harness);
            File.WriteAllText(serverList, "<ServerConfigMaster><ServerDetails /><ProxyServerDetails /></ServerConfigMaster>");

            var oldConfig = Cache.ServerConfigMaster;
            try
            {
                ProgramHarness.Run(install, 60000, "server manager");

                Cache.LoadServerConfigMasterDB(serverList);

                ServerConfig added = Assert.Single(Cache.ServerConfigMaster.ServerDetails.Values);
                Assert.Equal("Second", added.ServerName);
                Assert.Equal("127.0.0.1", added.IPAddress);
                Assert.Equal(9000, added.Port);
            }
            finally
            {
                Cache.ServerConfigMaster = oldConfig;
                try { Directory.Delete(install, true); } catch (IOException) { }
            }
        }
    }
}
