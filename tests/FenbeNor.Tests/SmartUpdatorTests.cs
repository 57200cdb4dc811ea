using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using FenbeNor.Checksum;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.SmartUpdator.Util;
using Xunit;

namespace FenbeNor.Tests
{
    public class SmartUpdatorTests
    {
        [Fact]
        public void Compare_reads_versions_part_by_part_as_numbers()
        {
            Assert.Equal(1, VersionTools.Compare("1.0.10", "1.0.9"));
            Assert.Equal(0, VersionTools.Compare("2.1", "2.1.0.0"));
            Assert.NotEqual(0, VersionTools.Compare("2.1.0.0", null));
        }

        // The updater works in the folder of the program that runs it (Application.StartupPath),
        // so it runs in its own process from a copy of the program folder. This program starts
        // it, presses the window's buttons as a user would, and is also the program it starts.
        const string Harness = @"
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

static class Harness
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            File.WriteAllText(args[0], ""started"");
            return;
        }
        Thread user = new Thread(delegate()
        {
            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.GetType().Name == ""MessageBoxForm"")
                            form.Invoke((MethodInvoker)form.Close);
                        else if (form.GetType().Name == ""frmMain"")
                            form.Invoke((MethodInvoker)delegate
                            {
                                foreach (Control control in form.Controls)
                                    if (control is Button && control.Enabled && (control.Text == ""&Download Update(s)"" || control.Text == ""&Start"" || control.Text == ""&Exit""))
                                        ((Button)control).PerformClick();
                            });
                }
                catch (Exception)
                {
                }
            }
        });
        user.IsBackground = true;
        user.Start();
        System.Reflection.Assembly.LoadFrom(Path.Combine(Application.StartupPath, ""FenbeNor.SmartUpdator.exe"")).EntryPoint.Invoke(null, null);
    }
}";

        [Fact]
        public void Update_from_the_server_replaces_the_changed_file_keeps_the_unchanged_one_and_starts_the_program()
        {
            Update("new", (install, marker) =>
            {
                for (int i = 0; i < 300 && !File.Exists(marker); i++)
                    Thread.Sleep(100);

                Assert.Equal("new", File.ReadAllText(Path.Combine(install, "changed.txt")));
                Assert.Equal("old", File.ReadAllText(Path.Combine(install, "Backups", "changed.txt")));
                Assert.Equal(new DateTime(2001, 1, 1), File.GetLastWriteTime(Path.Combine(install, "same.txt")));
                Assert.Equal("2.0.0.0", InstalledVersion(install));
                Assert.True(File.Exists(marker), "the configured program was not started");
            });
        }

        [Fact]
        public void A_downloaded_file_that_differs_from_its_listed_checksum_is_not_installed()
        {
            Update("not what the list says", (install, marker) =>
            {
                Assert.Equal("old", File.ReadAllText(Path.Combine(install, "changed.txt")));
                Assert.Equal("1.0.0.0", InstalledVersion(install));
                Assert.False(File.Exists(marker), "the configured program was started");
            });
        }

        /// <summary>
        /// Runs the updater against a server whose version 2.0.0.0 lists changed.txt as "new" and
        /// same.txt as it is installed, serving changedOnServer for changed.txt, then checks.
        /// </summary>
        static void Update(string changedOnServer, Action<string, string> check)
        {
            string root = Path.Combine(Path.GetTempPath(), "updater" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(root, "install");
            string gwsbin = Path.Combine(root, "site", "gwsbin");
            string marker = Path.Combine(root, "started.txt");
            Directory.CreateDirectory(Path.Combine(install, "CFG", "DataSource"));
            Directory.CreateDirectory(Path.Combine(gwsbin, "2.0.0.0"));

            // The program folder: the updater with its libraries, two installed files, the startup
            // config and the server list.
            ProgramHarness.Install(install, "FenbeNor.SmartUpdator.exe", Harness);
            File.WriteAllText(Path.Combine(install, "changed.txt"), "old");
            File.WriteAllText(Path.Combine(install, "same.txt"), "same");
            File.SetLastWriteTime(Path.Combine(install, "same.txt"), new DateTime(2001, 1, 1));

            int port = FreePort();
            ServerConfigMaster servers = new ServerConfigMaster();
            servers.ServerDetails.Add("Local", new ServerConfig { ServerName = "Local", DisplayName = "Local", IPAddress = "127.0.0.1", Port = port, IsEnabled = true });
            Save(Path.Combine(install, "CFG", "DataSource", "TxServerDetails.xml"), servers);
            Save(Path.Combine(install, "CFG", "DataSource", "StartupConfig.xml"), new StartupConfig
            {
                ServerFileName = "UpdateInfo.xml",
                CurrentVersion = "1.0.0.0",
                StartupApplicationName = "harness.exe",
                StartupApplicationParam = marker
            });

            // The server: the update info, and the new version's download list and files.
            File.WriteAllText(Path.Combine(gwsbin, "2.0.0.0", "changed.txt"), "new");
            File.WriteAllText(Path.Combine(gwsbin, "2.0.0.0", "same.txt"), "same");
            File.WriteAllText(Path.Combine(gwsbin, "UpdateInfo.xml"),
                "<UpdateInfo><VersionNumber>2.0.0.0</VersionNumber><DownloadListFileName>DownloadList.xml</DownloadListFileName></UpdateInfo>");
            MD5Checksum md5 = new MD5Checksum();
            File.WriteAllText(Path.Combine(gwsbin, "2.0.0.0", "DownloadList.xml"),
                "<DownloadList><ServerFileName>UpdateInfo.xml</ServerFileName><StartupApplicationName>harness.exe</StartupApplicationName>" +
                "<StartupApplicationParam>" + marker + "</StartupApplicationParam><FilesList>" +
                ListedFile("changed.txt", md5.CalculateChecksum(Path.Combine(gwsbin, "2.0.0.0", "changed.txt"))) +
                ListedFile("same.txt", md5.CalculateChecksum(Path.Combine(gwsbin, "2.0.0.0", "same.txt"))) +
                "</FilesList></DownloadList>");
            File.WriteAllText(Path.Combine(gwsbin, "2.0.0.0", "changed.txt"), changedOnServer);

            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            Thread serving = new Thread(() => Serve(server, Path.Combine(root, "site"))) { IsBackground = true };
            serving.Start();
            try
            {
                ProgramHarness.Run(install, 120000, "updater");
                check(install, marker);
            }
            finally
            {
                server.Close();
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        static string InstalledVersion(string install)
        {
            using (StreamReader reader = new StreamReader(Path.Combine(install, "CFG", "DataSource", "StartupConfig.xml")))
            {
                return ((StartupConfig)new XmlSerializer(typeof(StartupConfig)).Deserialize(reader)).CurrentVersion;
            }
        }

        static string ListedFile(string name, string md5)
        {
            return "<FileInformations><FileName>" + name + "</FileName><DesignationFileName>" + name +
                "</DesignationFileName><CrcChecksum>" + md5 + "</CrcChecksum><RequiredToUpdate>true</RequiredToUpdate></FileInformations>";
        }

        static void Save<T>(string fileName, T value)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // A plain HTTP file server over the folder, until the listener closes.
        static void Serve(HttpListener server, string folder)
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try { context = server.GetContext(); }
                catch (Exception) { return; }
                string file = Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(file))
                {
                    byte[] content = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = content.Length;
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
