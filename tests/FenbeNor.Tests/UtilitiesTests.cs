using System;
using System.IO;
using System.Threading;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class UtilitiesTests
    {
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "util" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The exchanges of the enum master: CSE, and XSE, which is active, and ISE, which is not.
        /// </summary>
        static void LoadExchanges()
        {
            Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum>();
            Cache.ExchangeDictonary.Add("CSE", new FenbenorEnum { APIValue = "CSE", DisplayString = "CSE" });
            Cache.ExchangeDictonary.Add("XSE", new FenbenorEnum { APIValue = "XSE", DisplayString = "XSE" });
            Cache.ExchangeDictonary.Add("ISE", new FenbenorEnum { APIValue = "ISE", DisplayString = "ISE", Active = false });
        }

        /// <summary>
        /// The sector and instrument master files, processed as the controller does at logon.
        /// Instrument fields: exchange|company|symbol|exchange symbol|trading code|group|sector|
        /// index group|action|status|corporate action|rating|instrument status|lot|tick|board.
        /// </summary>
        static void ProcessMasters(string folder, params string[] instrumentLines)
        {
            LoadExchanges();
            File.WriteAllLines(folder + "SECT1217.dat", new[] { "14/12/2026|SECT1217.dat|1", "7|Banks Finance and Insurance|Banks|S" });
            File.WriteAllLines(folder + "INSEQ1217.dat", new[] { "14/12/2026|INSEQ1217|" + instrumentLines.Length });
            File.AppendAllLines(folder + "INSEQ1217.dat", instrumentLines);

            UtilitiesBase.ProcessMastersFiles(FileType.SectorMaster, folder + "SECT1217.dat", "CSE", "5", false, "SECT1217.dat");
            UtilitiesBase.ProcessMastersFiles(FileType.InstrumentMaster, folder + "INSEQ1217.dat", "CSE", "5", false, "INSEQ1217.dat");
        }

        [Fact]
        public void Master_files_fill_the_instrument_cache_keyed_exchange_product_symbol()
        {
            ProcessMasters(NewFolder(),
                "CSE|Commercial Bank|COMB|COMB.N0000|COMB|N|7|ASI|A|A||AAA|0|100|0.10|NR",
                "CSE|Hatton Bank|HNB|HNB.N0000|HNB|N|7|ASI|A|A||AA|0|50|0.25|NR");

            InstrumentMaster comb = Cache.GetInstrumentMaster["CSE-5-COMB"];
            Assert.Equal("Commercial Bank", comb.StockItemData.CompanyName);
            Assert.Equal("COMB", comb.StockItemData.TradingCode);
            Assert.Equal(100, comb.StockItemData.LotSize);
            Assert.Equal(0.10M, comb.StockItemData.TickSize);
            Assert.Equal("Banks", comb.StockItemData.SectorName);
            Assert.Equal("CSE-5-COMB", comb.MarketItemData.UniqueSymbol);
            Assert.Equal("CSE_EQUITY", comb.MarketItemData.Exchange_Product);
            Assert.Equal(50, Cache.GetInstrumentMaster["CSE-5-HNB"].StockItemData.LotSize);
        }

        [Fact]
        public void Master_rows_of_other_or_inactive_exchanges_are_skipped_and_missing_sizes_take_defaults()
        {
            ProcessMasters(NewFolder(),
                "CSE|Lanka Tiles|TILE|TILE.N0000|TILE|N|7|ASI|A|A",
                "CSE|Suspended Co|SUSP|SUSP.N0000|SUSP|N|7|ASI|A|S||B|0|10|0.50|NR",
                "XSE|Other Market|OTHR|OTHR.N0000|OTHR|N|7|ASI|A|A||B|0|10|0.50|NR",
                "ISE|Closed Market|CLSD|CLSD.N0000|CLSD|N|7|ASI|A|A||B|0|10|0.50|NR");

            StockInfo tile = Cache.GetInstrumentMaster["CSE-5-TILE"].StockItemData;
            Assert.Equal(1, tile.LotSize);
            Assert.Equal(0.05M, tile.TickSize);
            Assert.Equal("NR", tile.BoardType);
            // Active normal-board instruments are tradable by trading code; a suspended one is
            // cached but not listed.
            Assert.Contains("CSE-5-TILE", Cache.AllNormalInstrumentKeys);
            Assert.True(Cache.TradingCodeItems.ContainsKey("TILE"));
            Assert.True(Cache.GetInstrumentMaster.ContainsKey("CSE-5-SUSP"));
            Assert.DoesNotContain("CSE-5-SUSP", Cache.AllNormalInstrumentKeys);
            Assert.False(Cache.GetInstrumentMaster.ContainsKey("XSE-5-OTHR"));
            Assert.False(Cache.GetInstrumentMaster.ContainsKey("ISE-5-CLSD"));
        }

        [Fact]
        public void Downloaded_master_zip_is_extracted_into_the_folder_but_entries_leading_outside_are_not()
        {
            string source = NewFolder();
            string target = NewFolder();
            string outside = "../" + Guid.NewGuid().ToString("N") + ".dat";
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(source + "masters.zip")))
            {
                foreach (string name in new[] { "INSEQ1217.dat", outside })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.ASCII.GetBytes("14/12/2026|" + name);
                    zip.Write(data, 0, data.Length);
                }
            }

            Assert.True(UtilitiesBase.HTTPFileDownload(new Uri(source + "masters.zip").AbsoluteUri, target, "masters.zip", true));

            Assert.Equal("14/12/2026|INSEQ1217.dat", File.ReadAllText(target + "INSEQ1217.dat"));
            Assert.False(File.Exists(target + outside));
        }

        [Fact]
        public void Workspace_and_watch_names_accept_only_letters_digits_and_underscores()
        {
            Assert.True(UtilitiesBase.IsValidFilename("Banks_2"));
            Assert.False(UtilitiesBase.IsValidFilename("my watch"));
            Assert.False(UtilitiesBase.IsValidFilename(@"..\Default"));
            Assert.False(UtilitiesBase.IsValidFilename(""));
        }

        [Fact]
        public void Request_ids_are_twelve_digits_of_day_second_and_counter_and_differ_call_to_call()
        {
            string first = UtilitiesBase.GetUniqueNumber();
            string second = UtilitiesBase.GetUniqueNumber();

            Assert.Matches("^[0-9]{12}$", first);
            Assert.Equal(((int)(DateTime.Today - new DateTime(2000, 1, 1)).TotalDays).ToString("00000"), first.Substring(0, 5));
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void Alert_message_takes_its_values_from_the_alert_in_the_shipped_definition_order()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "CFG", "DataSource", "MessageBulder.xml")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            TransactionMessages messages = new TransactionMessages(Path.Combine(folder, "CFG", "DataSource", "MessageBulder.xml"));
            FenbeNor.CacheManager.AlertEngine alert = new FenbeNor.CacheManager.AlertEngine { Symbol = "COMB", Exchange = "CSE", AlertDisplayConditions = "MarketTradePrice Is Greater Than", AlertValue = 101.5 };

            Assert.Equal(new object[] { "COMB", "CSE", "MarketTradePrice Is Greater Than", 101.5 }, messages.MessageParameters("ALERTSETTINGS", alert));
            Assert.Null(messages.MessageParameters("NOSUCHMESSAGE", alert));
        }

        [Fact]
        public void Log_cleanup_deletes_files_older_than_the_cutoff_in_every_sub_folder()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder + "12" + Path.DirectorySeparatorChar + "1");
            string old = folder + "12" + Path.DirectorySeparatorChar + "1" + Path.DirectorySeparatorChar + "Error01122026.log";
            string recent = folder + "Error14122026.log";
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-10));

            new LogFileCleanupTask().CleanUp(DateTime.Now.AddDays(-5), folder);

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
        }

        /// <summary>
        /// An item pushed while an empty dispatch tick stops the timer still finds the timer running afterwards, so it is
        /// dispatched. The tick is played by a thread that pops as the item is pushed. Once the caller turns auto dispatch
        /// off, a push leaves it off.
        /// </summary>
        [Fact]
        public void An_item_pushed_as_an_empty_tick_stops_the_dispatch_timer_leaves_it_running()
        {
            FenbeNor.ThreadSafeQueue.ThreadSafeQueue queue = new FenbeNor.ThreadSafeQueue.ThreadSafeQueue(100000);
            for (int run = 0; run < 500; run++)
            {
                using (Barrier start = new Barrier(2))
                {
                    Thread tick = new Thread(() => { start.SignalAndWait(); queue.Pop(); });
                    tick.Start();
                    start.SignalAndWait();
                    queue.Push("order");
                    tick.Join();
                }
                Assert.True(queue.Count == 0 || queue.EnableAutoDispatch);
                queue.Pop();
                queue.EnableAutoDispatch = true;
            }
            queue.EnableAutoDispatch = false;
            queue.Push("order");
            Assert.False(queue.EnableAutoDispatch);
        }

        /// <summary>
        /// A queue made without an interval dispatches its items at the interval set once auto dispatch is turned on.
        /// </summary>
        [Fact]
        public void A_queue_made_without_an_interval_dispatches_once_auto_dispatch_is_turned_on()
        {
            FenbeNor.ThreadSafeQueue.ThreadSafeQueue queue = new FenbeNor.ThreadSafeQueue.ThreadSafeQueue();
            using (ManualResetEventSlim dispatched = new ManualResetEventSlim())
            {
                queue.DataDispatched += item => dispatched.Set();
                queue.DispatchInterval = 10;
                queue.EnableAutoDispatch = true;
                queue.Push("order");
                Assert.True(dispatched.Wait(5000));
                queue.EnableAutoDispatch = false;
            }
        }
    }
}
