// Stand-in for the broker's trading server, which can't be had here. The terminal (GWS.exe) logs on to it, asks
// it for system information, prices, books, positions, limits and margins, and sends it orders; the updater
// (SmartUpdator) and the terminal's master-file download read files from it over HTTP.
// One port, that of the active entry of CFG/DataSource/TxServerDetails.xml:
// - POST frames in the HTTP-style header and 12-byte middleware header of ClientPlug: Init (mode 1) and
//   Subscribe (mode 2) are answered so that the client validates the server; logon (mode 4, zlib body) and every
//   request (mode 5) are read and answered with FenbeNor.dll's APIParser and CFG/DataSource/AppInterface.xml;
//   a chunked POST stream carries the same messages without the middleware header (HttpStream price feed);
// - GET is answered from TradingServerHttp/ beside it (masters/ for the terminal, gwsbin/ for the updater).
// Users come from TradingServerUsers.txt beside it. Prices of the instruments of its master files move by a
// seeded random walk (seed: the first argument, else 1) and are kept as history; orders are kept in memory and
// fill against them.
// A second port, named in the system information, serves the terminal's analytics (MTAS) requests (Mtas.cs):
// that of the MTAS entry of TxServerDetails.xml (the enabled one, else the first) when there is one, else the
// port after the first.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FenbeNor.ObjectFactory;

namespace FenbeNor.TradingServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            // FenbeNor.dll's log files beside it are the terminal's; the stand-in reports on its console.
            FenbeNor.Utilities.Log4FenbeNor.InitializeLogs("");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            int seed = args.Length > 0 ? int.Parse(args[0]) : 1;

            CacheManager.CacheManager.LoadServerConfigMasterDB(Path.Combine(folder, "CFG", "DataSource", "TxServerDetails.xml"));
            ServerConfig active = CacheManager.CacheManager.ServerConfigMaster == null ? null : CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig();
            if (active == null)
            {
                Console.Error.WriteLine("No active server in CFG/DataSource/TxServerDetails.xml");
                return 1;
            }

            ServerConfig mtasConfig = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Values.FirstOrDefault(c => c.IsEnabled)
                ?? CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Values.FirstOrDefault();
            string mtasHost = mtasConfig == null ? active.IPAddress : mtasConfig.IPAddress;
            int mtasPort = mtasConfig == null ? active.Port + 1 : mtasConfig.Port;

            Server server = new Server(folder, active.IPAddress, active.Port, mtasHost, mtasPort, seed);
            TcpListener listener = new TcpListener(IPAddress.Parse(active.IPAddress), active.Port);
            listener.Start();
            Console.WriteLine("TradingServer listening on {0}:{1}: {2} instruments, {3} users, seed {4}",
                active.IPAddress, active.Port, server.Market.Instruments.Count, server.Users.Count, seed);
            Mtas mtas = new Mtas(server, folder);
            mtas.Start(mtasHost, mtasPort);
            Console.WriteLine("MTAS listening on {0}:{1}: {2} indices, {3} strategies", mtasHost, mtasPort, server.History.Indices.Count, mtas.StrategyCount);

            Thread ticker = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    server.Tick();
                    mtas.Tick();
                }
            });
            ticker.IsBackground = true;
            ticker.Start();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Connection connection = new Connection(server, client);
                Thread reader = new Thread(connection.Run);
                reader.IsBackground = true;
                reader.Start();
            }
        }
    }
}
