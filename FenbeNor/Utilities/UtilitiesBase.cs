/*
 * Loads the exchange's pipe-delimited master files into the shared CacheManager dictionaries and
 * lists, and adds file, network, archive, serialization and diagnostic helpers used around those
 * loads. ProcessMastersFiles picks a loader from the file type and the product code. Each loader
 * reads its file line by line, skips any line holding its header marker, splits the rest on "|",
 * fills a record by column position and registers it under several cache keys. Every loader
 * catches errors per line, so a bad line is logged and dropped while the rest of the file still
 * loads. Loaders depend on one another: the equity and debt loaders look up sector names that
 * ProcessSectorFile must already have cached, and the mutual fund loaders share one MF instrument
 * entry per fund symbol.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using FenbeNor.ObjectFactory;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.InvestmentMaster;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime.InteropServices;
using System.Web;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;
using System.Linq;
using FenbeNor.Checksum;
namespace FenbeNor.Utilities
{
    public static class UtilitiesBase
    {
        /// <summary>
        /// Column separator for every master file line. Split is always called with
        /// StringSplitOptions.None, so empty columns keep their positions: a line such as a||c
        /// yields three fields, the middle one empty, and column indexes stay aligned.
        /// </summary>
        const string m_FileDelimiter = "|";

        /// <summary>
        /// Header marker for the equity, participant and index files. Any line that contains this
        /// text anywhere is treated as the header and skipped, not parsed as an instrument.
        /// </summary>
        const string m_FileParam = "INSEQ";
        /// <summary>
        /// Header marker for the investor, UGM, sector, settler and custodian files. The test is
        /// Contains, so a data line that happens to hold this text in any column, such as a value
        /// ending in .dat, is also skipped as a header.
        /// </summary>
        const string m_InvFileParam = ".dat";

        const string SeriesOpen = "(";
        const string SeriesClose = ")";
        const string SeriesSpace = " ";

        const string m_EquityFileParam = "INSEQ";
        /// <summary>
        /// Per-file header markers: each loader skips the lines that contain its own marker, so the
        /// currency, commodity, futures and options, and debt files each need a header line that
        /// carries the matching text.
        /// </summary>
        const string m_CurrencyFileParam = "INSCU";
        const string m_commodityFileParam = "INSCO";
        const string m_FNOFileParam = "INSFO";
        const string m_DebtFileParam = "INSDEBT";
        /// <summary>
        /// The IPO and mutual fund markers are the same ".dat" text as m_InvFileParam, with the
        /// same Contains-based skipping.
        /// </summary>
        const string m_IPOFileParam = ".dat";
        const string m_MFFileParam = ".dat";
        const string m_MFNAVFileParam = ".dat";
        const string m_PMFFileParam = ".dat";
        /// <summary>
        /// Rolling counter mixed into GetUniqueNumber. Only its value modulo 100 reaches the
        /// result, so within one second the ids differ only through it.
        /// </summary>
        static int _InternalCounter = 0;
        private static  bool _enableDecompresHexData = false;

        public static bool EnableDecompresHexData
        {
            get { return UtilitiesBase._enableDecompresHexData; }
            set { UtilitiesBase._enableDecompresHexData = value; }
        }
       

        /// <summary>
        /// Builds a 12-digit id from three zero-padded parts: whole days since the first day of
        /// 2000 (5 digits), seconds since local midnight (5 digits) and the counter modulo 100 (2
        /// digits). For example 9000 days, 3661 seconds and a counter of 7 give 09000 + 03661 + 07
        /// = 090000366107. More than 100 calls within one second wrap the counter part, so the
        /// 101st call repeats the id of the first.
        /// </summary>
        public static string GetUniqueNumber()
        {
            // The clock is read once so the day and second parts come from the same instant; two
            // separate reads could straddle midnight and pair a new day with the previous day's
            // seconds.
            DateTime Now = DateTime.Now;

            int nDay, nSec, nCnt;

            // Get Day and second
            
            nDay = (int)(Now - new DateTime(2000, 1, 1) ).TotalDays;
            
           // Seconds since midnight fit in five digits because the largest possible value is
           // 86399.
           nSec = (int)(Now - DateTime.Today).TotalSeconds;

            // Post-increment hands out the old value, so the first call uses 0; the modulo keeps
            // this part to two digits.
            nCnt = _InternalCounter++ % 100;
            
            return nDay.ToString("00000") + nSec.ToString("00000") + nCnt.ToString("00");
        }

        /// <summary>
        /// Entry point for loading one downloaded master file. It brackets the work with
        /// MemoryManager's InitProcess and LogMemoryUsage, then routes by FileType and, for the
        /// Equity file type, by the Product code string. Exchange and DisplayWithSeries are passed
        /// through to the instrument loaders; File, the bare file name, is read only for product
        /// "15" to choose a mutual fund loader by prefix. Any exception, including one thrown
        /// before a loader starts its own try block, is logged here and the memory log for that
        /// file is skipped.
        /// </summary>
        public static void ProcessMastersFiles(FileType FileType, string FileName, string Exchange, string Product, bool DisplayWithSeries = false, string File = null)
        {
            try
            {
                // InitProcess runs before the load and LogMemoryUsage after it, so the memory
                // figures cover exactly this file's processing.
                MemoryManager obj = new MemoryManager();
                obj.InitProcess(Product);
                // Every instrument product, not only equity, arrives with FileType.Equity; the
                // other file types below carry no product code and ignore Exchange and Product.
                if (FileType == FileType.Equity)
                {
                    // Codes that are not listed fall to the default case and load nothing, without
                    // logging.
                    switch (Product)
                    {   
                        // Product "2" goes to the commodity loader and product "4" below to the
                        // currency loader; both split column 3 into a CIFF code and a contract
                        // code.
                        case  "2":
                                ProcessCommodityFile(FileName,
                                                    Exchange,
                                                    Product,
                                                    DisplayWithSeries);
                                break;

                        // Product "5" is loaded only when Exchange is "CSE"; for any other
                        // exchange the file is read by no loader.
                        case "5":
                                if (Exchange.Equals("CSE"))
                                {
                                    ProcessEquityFile(FileName,
                                                      Exchange,
                                                      Product,
                                                      DisplayWithSeries);
                                }
                                break;

                        case "13":
                                // Product "13" goes to the futures and options loader, which,
                                // unlike the commodity and currency loaders, reads the exchange
                                // symbol from column 5.
                                ProcessFNOFile(FileName,
                                                    Exchange,
                                                    Product,
                                                    DisplayWithSeries);
                                break;

                        case "4":
                                ProcessCurrencyFile(FileName,
                                                        Exchange,
                                                        Product,
                                                        DisplayWithSeries);
                                break;

                        // IPO files always pass true for DisplayWithSeries, whatever the caller
                        // sent.
                        case "14":
                                ProcessIPOFile(FileName,
                                                    Exchange,
                                                    Product,
                                                    true);
                                break;

                        case "15":
                                // Here File is the string parameter, which hides System.IO.File
                                // inside this method. The three-letter "MFE" prefix is tested
                                // before the two-letter "MF" one because a name starting with MFE
                                // also starts with MF and would otherwise reach ProcessMFFile.
                                if (File.Substring(0, 3) == "MFE")
                                { /*MFEXH File start with this named*/
                                    ProcessMFEXHFile(FileName);
                                    // UpdateMFDictonary is called only after an MFEXH load, once
                                    // all of that file's rows have been merged into the fund
                                    // entries.
                                    CacheManager.CacheManager.UpdateMFDictonary();
                                }
                                else if (File.Substring(0, 3) == "PMF")
                                {
                                    ProcessPMFFile(FileName);
                                }
                                else if (File.Substring(0, 3) == "NAV")
                                {
                                    ProcessMFNAVFile(FileName);
                                }
                                else if (File.Substring(0, 2) == "MF")
                                {
                                    ProcessMFFile(FileName);
                                }
                                break;

                        case "9":
                                // Product "9" goes to the debt loader, which accepts lines for
                                // every active exchange rather than only the one named by
                                // Exchange.
                                ProcessDeptFile(FileName,
                                                    Exchange,
                                                    Product,
                                                    DisplayWithSeries);
                                break;

                        // PART and IDX are not numeric product codes; they select the participant
                        // and index loaders, which take only the file name.
                        case "PART":
                                ProcessParticipantFile(FileName);
                                break;

                        case "IDX":
                                ProcessIndexFile(FileName);
                                break;

                        default:
                                break;
                    }
                }
                else
                {
                    if (FileType == FileType.Investors)
                    {
                        // The downloaded investor file loads first and the cached INVCACHE.dat
                        // from the active workspace second. The cached loader adds only user codes
                        // not yet present, so on a clash the downloaded row is the one kept.
                        ProcessInvesterFile(FileName);

                        string strFileName = null;
                        strFileName = CacheManager.CacheManager.GetActiveWSPath;
                        // The workspace path and the file name are joined without a separator, so
                        // GetActiveWSPath is expected to end with one.
                        ProcessCachedInvesterFile(strFileName + "INVCACHE.dat");
                    }
                    else if (FileType == FileType.UGMInvestors)
                    {
                        // UGMInvestors fills AllInvestors and UGM fills the UGM collections;
                        // neither of them merges a cached file.
                        ProcessAllInvestersFile(FileName);
                    }
                    else if (FileType == FileType.UGM)
                    {
                        ProcessUGMInvesterFile(FileName);
                    }
                    else if (FileType == FileType.Sector)
                    {
                        // Sector and custodian loads replace entries that share an id, so loading
                        // the same file again refreshes them in place.
                        ProcessSectorFile(FileName);
                    }
                    else if (FileType == FileType.Custodian)
                    {
                        ProcessCustodianFile(FileName);
                    }
                    else if (FileType == FileType.settler)
                    {
                        ProcessSettlerFile(FileName);
                    }
                }

                // Path.GetFileName strips the folder so the memory log names just the file.
                obj.LogMemoryUsage(Path.GetFileName(FileName), Exchange);



            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs handle.exe with the quoted file name, waits for it to exit, then scans its standard
        /// output for process ids and logs the name of each process found. The pattern captures a
        /// run of digits that follows "pid:" plus whitespace and is itself followed by whitespace,
        /// so output such as "app.exe pid: 1234 type: File" yields 1234. A tool that cannot be
        /// started, or an id whose process has exited before the lookup, throws and is logged.
        /// </summary>
        public static void CloseFileHandle(string FileName)
        {

            try
            {
                Process t = new Process();
                t.StartInfo.FileName = "handle.exe";
                // The quotes keep a path with spaces together as a single argument.
                t.StartInfo.Arguments = "\"" + FileName + "\"";
                // UseShellExecute must be false for RedirectStandardOutput to work; the two
                // settings go together.
                t.StartInfo.UseShellExecute = false;
                t.StartInfo.RedirectStandardOutput = true;
                t.Start();
                t.WaitForExit();
                string strOutput = t.StandardOutput.ReadToEnd();
                string pattern = @"(?<=\s+pid:\s+)\b(\d+)\b(?=\s+)";
                Log4FenbeNor.LogInformation("Starting search...");
                foreach (Match match in Regex.Matches(strOutput, pattern))
                {
                    Log4FenbeNor.LogInformation(Process.GetProcessById(int.Parse(match.Value)).ProcessName);

                }

                Log4FenbeNor.LogInformation("Search complete.");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when the file cannot be opened with FileShare.None, which happens whenever
        /// any other handle is open on it; a successful open is closed at once by the using block.
        /// FileNotFoundException and DirectoryNotFoundException derive from IOException, so a
        /// missing file also returns true. Other failures, such as UnauthorizedAccessException, are
        /// not caught and reach the caller.
        /// </summary>
        public static bool IsFileUsedbyAnotherProcess(string filename)
        {
            try
            {
                // Read access is enough for the test: FileShare.None makes the open fail even when
                // the other handle is read-only.
                using (File.Open(filename, FileMode.Open,
                                   FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a downloaded master file differs from the cached copy, which sits under
        /// CFG\MasterFiles in the startup folder and is named MatchString with a .dat extension. No
        /// cached copy means different. Otherwise the first line of FileName must contain
        /// MatchString; its first "|" field is parsed as a date, written as yyyyMMdd and compared
        /// with DownLoadFileDate as plain text. On a mismatch the cached .dat and .zip are deleted
        /// and true is returned. A first line without MatchString is reported as a corrupted file
        /// and returns false.
        /// </summary>
        public static bool IsFileDifferent(string FileName, string DownLoadFileDate, string MatchString)
        {
            bool isDifferent = false;
            try
            {

                if (File.Exists(Application.StartupPath + @"\CFG\MasterFiles\\" + MatchString + ".dat"))
                {
                    string IsSecFileDownloaded;
                    string[] lineFields;
                    // FileShare.ReadWrite lets the header be read while another process still has
                    // the file open for writing.
                    using (FileStream fs = new FileStream(FileName,
                               FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {

                            IsSecFileDownloaded = sr.ReadLine();  //File First Line is File Date info.
                            if (IsSecFileDownloaded.Contains(MatchString))
                            {
                                try
                                {
                                    lineFields = IsSecFileDownloaded.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    StockInfo objStockInfo = new StockInfo();

                                    if (lineFields.Length > 0)
                                    {

                                        objStockInfo.FileDate = (lineFields[0]);
                                    }
                                    // DateTime.Parse uses the current culture, so the first field
                                    // must be a date that culture can read; a parse failure is
                                    // caught just below, logged, and leaves the result false.
                                    string strDate = DateTime.Parse(objStockInfo.FileDate.ToString()).ToString("yyyyMMdd");

                                    // The comparison is ordinal text, so DownLoadFileDate must be
                                    // exactly the eight yyyyMMdd digits to count as equal.
                                    if (DownLoadFileDate != strDate)
                                    {
                                        isDifferent = true;
                                        // The reader is closed before deleting so that, when
                                        // FileName is the cached .dat itself, this method's own
                                        // open handle does not block the delete; the later Close
                                        // calls on the already closed reader and stream do
                                        // nothing.
                                        sr.Close();
                                        File.Delete(Application.StartupPath + @"\CFG\MasterFiles\\" + MatchString + ".dat");
                                        File.Delete(Application.StartupPath + @"\CFG\MasterFiles\\" + MatchString + ".zip");
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.FileName = (lineFields[1]);
                                    }
                                    if (lineFields.Length > 2)
                                    {

                                        objStockInfo.NoOfRecords = (lineFields[2]);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }

                            }
                            else
                            {
                                // A first line without MatchString means the file is not the
                                // expected master: the user is told through the message center, an
                                // error is logged, and false is returned, so the cached copy is
                                // kept.
                                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.FILE_CORRUPTED, FenbeNor.ObjectFactory.StringResources.GetResString("File_Corrupted"));
                                Log4FenbeNor.LogError(FileName + "Is Corrupted ");
                            }
                            sr.Close();
                        }

                        fs.Close();
                        fs.Dispose();
                    }


                }
                else
                {
                    // With no cached copy there is nothing to compare, so the download is treated
                    // as new.
                    isDifferent = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return isDifferent;

        }


        /// <summary>
        /// Loads IPO offers into the instrument master. Each data line holds up to 55 "|" columns
        /// mapped by position onto an IPOStockInfo; numeric columns that are missing, unparseable
        /// or not positive become 0, and absent text columns stay unset. The offer is wrapped in an
        /// InstrumentMaster under "&lt;column 15&gt;_IPO" and the unique symbol from column 26. Any
        /// older entry for that symbol is removed first, and the new one is added back only while
        /// its bid end date is not before the server's system date, so offers past their bid window
        /// drop out on reload.
        /// </summary>
        public static void ProcessIPOFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            try
            {
                Log4FenbeNor.LogInformation("IPO File Processing Initiated : " + FileName + "," + Product);
                // Opened with FileShare.ReadWrite so the file can still be read while another
                // process holds it open for writing.
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            // Lines containing the ".dat" marker are the header and are skipped
                            // without being counted.
                            if (!strLineValue.Contains(m_IPOFileParam))
                            {
                                try
                                {

                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);
                                    IPOStockInfo objStockInfo = new IPOStockInfo();

                                    if (lineFields.Length > 0)
                                    {

                                        objStockInfo.IPOCoyName = (lineFields[0]);
                                    }
                                    decimal CompareValue = 0;

                                    if (lineFields.Length > 1)
                                    {
                                        // TryParse leaves CompareValue at 0 on failure, which the
                                        // check below turns into an issue size of 0.
                                        decimal.TryParse(lineFields[1], out CompareValue);
                                    }

                                    // Only positive values are kept; zero, negative and
                                    // unparseable text all store 0.
                                    if (CompareValue > 0)
                                        objStockInfo.IPOIssueSize = CompareValue;
                                    else
                                        objStockInfo.IPOIssueSize = 0;


                                    double CompareVal = 0;
                                    if (lineFields.Length > 2)
                                    {
                                        double.TryParse(lineFields[2], out CompareVal);
                                    }

                                    // The face value is parsed as a double and truncated toward
                                    // zero by the int cast, so "12.75" stores 12.
                                    if (CompareVal > 0)
                                        objStockInfo.IPOFaceValue = ((int)CompareVal);
                                    else
                                        objStockInfo.IPOFaceValue = 0;



                                    if (lineFields.Length > 3)
                                    {

                                        objStockInfo.IPOIpoType = (lineFields[3]);
                                    }

                                    // CompareValue and CompareVal are reset to 0 before each
                                    // numeric column, so a missing column gives 0 rather than the
                                    // previous column's value.
                                    CompareValue = 0;
                                    if (lineFields.Length > 4)
                                    {
                                        decimal.TryParse(lineFields[4], out CompareValue);
                                    }

                                    if (CompareValue > 0)
                                        objStockInfo.IPOLotSize = CompareValue;
                                    else
                                        objStockInfo.IPOLotSize = 0;
                                    CompareValue = 0;
                                    if (lineFields.Length > 5)
                                    {
                                        decimal.TryParse(lineFields[5], out CompareValue);
                                    }
                                    if (CompareValue > 0)
                                        objStockInfo.IPOTicksize = CompareValue;
                                    else
                                        objStockInfo.IPOTicksize = 0;

                                    CompareVal = 0;
                                    if (lineFields.Length > 6)
                                    {
                                        double.TryParse(lineFields[6], out CompareVal);
                                    }

                                    // Floor and cap prices are truncated to whole numbers the same
                                    // way, and the equality test below works on those whole
                                    // values.
                                    if (CompareVal > 0)
                                        objStockInfo.IPOFloorPrice = ((int)CompareVal);
                                    else
                                        objStockInfo.IPOFloorPrice = 0;
                                    CompareVal = 0;
                                    if (lineFields.Length > 7)
                                    {
                                        double.TryParse(lineFields[7], out CompareVal);
                                    }

                                    if (CompareVal > 0)
                                        objStockInfo.IPOCapPrice = ((int)CompareVal);
                                    else
                                        objStockInfo.IPOCapPrice = 0;




                                    // Equal floor and cap give a single issue price, for example
                                    // "100"; different ones give a range such as "100 TO 105". The
                                    // price band after this always uses the range form, so equal
                                    // prices appear there as "100 TO 100".
                                    if (objStockInfo.IPOFloorPrice == objStockInfo.IPOCapPrice)
                                    {
                                        objStockInfo.IssuePrice = objStockInfo.IPOFloorPrice.ToString();
                                    }

                                    else
                                    {
                                        objStockInfo.IssuePrice = objStockInfo.IPOFloorPrice + " TO " + objStockInfo.IPOCapPrice;
                                    }

                                    objStockInfo.IPOPriceBand = objStockInfo.IPOFloorPrice + " TO " + objStockInfo.IPOCapPrice;


                                    // The remaining columns are copied as text, dates included;
                                    // only the bid end date is later parsed, for the expiry check.
                                    if (lineFields.Length > 8)
                                    {

                                        objStockInfo.IPOMinOrdQty = (lineFields[8]);
                                    }


                                    if (lineFields.Length > 9)
                                    {

                                        objStockInfo.IPOBidStartDate = (lineFields[9]);
                                    }

                                    if (lineFields.Length > 10)
                                    {

                                        objStockInfo.IPOBidEndDate = (lineFields[10]);
                                    }

                                    if (lineFields.Length > 11)
                                    {

                                        objStockInfo.IPOBookBuildingFlag = (lineFields[11]);
                                    }

                                    if (lineFields.Length > 12)
                                    {

                                        objStockInfo.IPOURL = (lineFields[12]);
                                    }

                                    if (lineFields.Length > 13)
                                    {

                                        objStockInfo.IPOPANReqAmt = (lineFields[13]);
                                    }

                                    if (lineFields.Length > 14)
                                    {
                                        objStockInfo.IPOCurrencyCode = (lineFields[14]);
                                    }

                                    if (lineFields.Length > 15)
                                    {
                                        objStockInfo.Exchange = (lineFields[15]);
                                    }

                                    if (lineFields.Length > 16)
                                    {
                                        objStockInfo.IPOSymbol = (lineFields[16]);
                                    }

                                    if (lineFields.Length > 17)
                                    {
                                        objStockInfo.Series_Group = lineFields[17];
                                    }

                                    CompareVal = 0;
                                    if (lineFields.Length > 18)
                                    {
                                        double.TryParse(lineFields[18], out CompareVal);
                                    }

                                    if (CompareVal > 0)
                                        objStockInfo.IPORetailInvMaxVal = ((int)CompareVal);
                                    else
                                        objStockInfo.IPORetailInvMaxVal = 0;

                                    if (lineFields.Length > 19)
                                    {
                                        objStockInfo.IPONIInvMinVal = (lineFields[19]);
                                    }

                                    if (lineFields.Length > 20)
                                    {
                                        objStockInfo.IPOMaxBidsPerApp = (lineFields[20]);
                                    }

                                    if (lineFields.Length > 21)
                                    {
                                        objStockInfo.IPOAllowRetailBidatCutoff = (lineFields[21]);
                                    }


                                    if (lineFields.Length > 22)
                                    {
                                        objStockInfo.IPOAllowNIBidAtcutoff = (lineFields[22]);
                                    }


                                    if (lineFields.Length > 23)
                                    {
                                        objStockInfo.IPOPurchasefromMargin = (lineFields[23]);
                                    }

                                    if (lineFields.Length > 24)
                                    {
                                        objStockInfo.IPOPurchasefromBankTransfer = (lineFields[24]);
                                    }

                                    if (lineFields.Length > 25)
                                    {
                                        objStockInfo.IPOPurchasethruCashInstruments = (lineFields[25]);
                                    }

                                    if (lineFields.Length > 26)
                                    {
                                        objStockInfo.UniqueSymbol = (lineFields[26]);
                                    }

                                    if (lineFields.Length > 27)
                                    {
                                        objStockInfo.IPOSbiNooftimesSubscribed = (lineFields[27]);
                                    }

                                    if (lineFields.Length > 28)
                                    {
                                        objStockInfo.IPOPsipCutoffTime = (lineFields[28]);
                                    }

                                    if (lineFields.Length > 29)
                                    {
                                        objStockInfo.IPOActionFlag = (lineFields[29]);
                                    }

                                    if (lineFields.Length > 30)
                                    {
                                        objStockInfo.IPOPromofferText = (lineFields[30]);
                                    }

                                    if (lineFields.Length > 31)
                                    {
                                        objStockInfo.IPOPromOfferLastDate = (lineFields[31]);
                                    }

                                    if (lineFields.Length > 32)
                                    {
                                        objStockInfo.IPOPsipCutoffTime2 = (lineFields[32]);
                                    }

                                    if (lineFields.Length > 33)
                                    {
                                        objStockInfo.IPOLastAllocationDate = (lineFields[33]);
                                    }

                                    if (lineFields.Length > 34)
                                    {
                                        objStockInfo.IPOResearch_recomLink = (lineFields[34]);
                                    }

                                    if (lineFields.Length > 35)
                                    {
                                        objStockInfo.IPOIpoOneLiner = (lineFields[35]);
                                    }

                                    if (lineFields.Length > 36)
                                    {
                                        objStockInfo.IPOEscrowBankName = (lineFields[36]);
                                    }

                                    if (lineFields.Length > 37)
                                    {
                                        objStockInfo.IPOEscrowBankID = (lineFields[37]);
                                    }

                                    if (lineFields.Length > 38)
                                    {
                                        objStockInfo.IPOEscrowBankAccNo = (lineFields[38]);
                                    }

                                    if (lineFields.Length > 39)
                                    {
                                        objStockInfo.IPOEscrowBranchCode = (lineFields[39]);
                                    }

                                    if (lineFields.Length > 40)
                                    {
                                        objStockInfo.IPOPurchasethruEscrowBankTrans = (lineFields[40]);
                                    }

                                    if (lineFields.Length > 41)
                                    {
                                        objStockInfo.IPORegistrarName = (lineFields[41]);
                                    }

                                    if (lineFields.Length > 42)
                                    {
                                        objStockInfo.IPOOnlineBankDetails = (lineFields[42]);
                                    }

                                    if (lineFields.Length > 43)
                                    {
                                        objStockInfo.IPOStDtCutoffTime = (lineFields[43]);
                                    }

                                    if (lineFields.Length > 44)
                                    {
                                        objStockInfo.IPORetailDisAvil = (lineFields[44]);
                                    }

                                    if (lineFields.Length > 45)
                                    {
                                        objStockInfo.IPORetailDisVal = (lineFields[45]);
                                    }

                                    if (lineFields.Length > 46)
                                    {
                                        objStockInfo.IPORetailPartPayAvil = (lineFields[46]);
                                    }

                                    if (lineFields.Length > 47)
                                    {
                                        objStockInfo.IPORetailPartPayVal = (lineFields[47]);
                                    }

                                    if (lineFields.Length > 48)
                                    {
                                        objStockInfo.IPONIDisAvil = (lineFields[48]);
                                    }

                                    if (lineFields.Length > 49)
                                    {
                                        objStockInfo.IPONIDisVal = (lineFields[49]);
                                    }

                                    if (lineFields.Length > 50)
                                    {
                                        objStockInfo.IPONIPartPayAvil = (lineFields[50]);
                                    }

                                    if (lineFields.Length > 51)
                                    {
                                        objStockInfo.IPONIPartPayVal = (lineFields[51]);
                                    }

                                    if (lineFields.Length > 52)
                                    {
                                        objStockInfo.IPORanking = (lineFields[52]);
                                    }

                                    if (lineFields.Length > 53)
                                    {
                                        objStockInfo.IPOCatagoryReturn = (lineFields[53]);
                                    }

                                    if (lineFields.Length > 54)
                                    {
                                        objStockInfo.IPOCutOffTime = (lineFields[54]);
                                    }


                                    // Enum.Parse with a numeric string such as "14" succeeds even
                                    // when no member has that value; only a non-numeric name the
                                    // enum lacks throws, sending the line to the catch below.
                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);



                                    // The symbol from column 16 doubles as the display name.
                                    objStockInfo.DisplayName = objStockInfo.IPOSymbol;
                                    InstrumentMaster InstMaster = new InstrumentMaster();

                                    // The key uses the line's own exchange column, not the
                                    // Exchange argument, so each offer is filed under the exchange
                                    // its line names; for column 15 "CSE" the key is "CSE_IPO".
                                    InstMaster.MarketItemData.Exchange_Product = objStockInfo.Exchange+"_" + "IPO";
                                    InstMaster.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    InstMaster.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbol;
                                    InstMaster.StockItemData.DisplayName = objStockInfo.DisplayName;
                                    InstMaster.StockItemData.CompanyName = objStockInfo.IPOCoyName;
                                    InstMaster.StockItemData.ExDestination = objStockInfo.Exchange;
                                    InstMaster.StockItemData.CIFFCode = "IPO";
                                    InstMaster.StockItemData.Exchange_Product = InstMaster.MarketItemData.Exchange_Product;
                                    InstMaster.StockItemData.Product = "IPO";
                                    InstMaster.StockItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    InstMaster.StockItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbol;
                                    // The same key is copied back onto the offer so the offer and
                                    // its InstrumentMaster agree.
                                    objStockInfo.Exchange_Product = InstMaster.MarketItemData.Exchange_Product;
                                    InstMaster.MarketItemData.Product = "IPO";
                                    objStockInfo.Product = InstMaster.MarketItemData.Product;

                                    InstMaster.IPOStockInfo = objStockInfo;

                                    // The old entry is removed unconditionally, so reloading
                                    // always replaces it; if the date check below fails or throws,
                                    // the symbol stays out of the instrument master altogether.
                                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                    {
                                        CacheManager.CacheManager.GetInstrumentMaster.Remove(objStockInfo.UniqueSymbol);
                                    }

                                    // Both dates are turned into text and parsed again in the
                                    // current culture, so column 10 must be a date that culture
                                    // can read; an empty or malformed value throws, and the line
                                    // is logged and skipped.
                                    DateTime CurServerTime = CacheManager.CacheManager.ConvertServerDateToLocal(CacheManager.CacheManager.ApplicationCache.SystemDate, null);
                                    // Compare returns 0 or more when the bid end date is the same
                                    // as or later than the server date; offers whose window closed
                                    // earlier are not re-added.
                                    if (System.DateTime.Compare(DateTime.Parse(objStockInfo.IPOBidEndDate.ToString()), DateTime.Parse(CurServerTime.ToString())) >= 0)
                                    {

                                        // The offer goes into the exchange-product binding list,
                                        // the instrument master and the exchange-product
                                        // dictionary together, so the three collections stay in
                                        // step for IPO entries.
                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, InstMaster);
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, InstMaster);


                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, InstMaster);
                                    }

                                    // The count includes expired offers that were parsed but not
                                    // re-added.
                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }

                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

                Log4FenbeNor.LogInformation("IPO File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName +  ",EQUITY");
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Loads one exchange's equity instruments. Each data line is filtered by its exchange
        /// column, mapped by position onto a StockInfo, given defaults (lot size 1, tick size 0.05,
        /// board NR) and registered as an InstrumentMaster under "&lt;display exchange&gt;_EQUITY"
        /// in the binding list, dictionary and instrument master, with trade and instrument
        /// subscriptions. Active lines also feed the trading code groups, the sector and index
        /// membership lists and the per-board key lists. Per-exchange options come from
        /// CacheManager.MasterFileProcess and sector names from SectorIdDetails, so the sector file
        /// has to be loaded first for sector data to appear.
        /// </summary>
        public static void ProcessEquityFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            String exchangeFolder = "";

            // The normal-board key list is emptied first, so after the load it holds only this
            // file's active NR instruments.
            if (CacheManager.CacheManager.AllNormalInstrumentKeys != null && CacheManager.CacheManager.AllNormalInstrumentKeys.Count > 0)
                CacheManager.CacheManager.AllNormalInstrumentKeys.Clear();

            try
            {
                Log4FenbeNor.LogInformation("Equity File Processing Initiated : " + FileName + "," + Product);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_FileParam))
                            {
                                try
                                {

                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    // The exchange column passes through Extensions.TrimNonAscii
                                    // before lookup. A known exchange that is inactive, or whose
                                    // API value differs from the Exchange argument, skips the
                                    // line; an exchange the lookup does not know is not filtered
                                    // here.
                                    FenbenorEnum lineExchange = CacheManager.CacheManager.GetExchangeByAPIValue(Extensions.TrimNonAscii(lineFields[0]));
                                    if (lineExchange != null)
                                    {

                                        if(!lineExchange.Active)
                                            continue;

                                        // Because the Exchange argument must equal the line's API
                                        // value, a file that mixes exchanges loads only the
                                        // requested one.
                                        if (Exchange != lineExchange.APIValue)
                                            continue;

                                    }


                                    StockInfo objStockInfo = new StockInfo();

                                    if (lineFields.Length > 0)
                                    {
                                        // This second lookup uses the untrimmed column, and its
                                        // DisplayString becomes both ExDestination and the
                                        // exchange folder name used to build every key below.
                                        objStockInfo.ExDestination = CacheManager.CacheManager.GetExchangeByAPIValue(lineFields[0]).DisplayString;
                                        exchangeFolder = objStockInfo.ExDestination;
                                    }
                                    //Process File Attributes Check Start
                                    MasterFileProcessAttributes fileProcessAttributes = null;
                                    // Options for this exchange and product are found under
                                    // "<display exchange>_<Product>"; when none exist
                                    // fileProcessAttributes stays null and each option below falls
                                    // back to the raw column.
                                    if (CacheManager.CacheManager.MasterFileProcess.ContainsKey(exchangeFolder + "_" + Product))
                                    {
                                        fileProcessAttributes = CacheManager.CacheManager.MasterFileProcess[exchangeFolder + "_" + Product];
                                    }
                                    //Process File Attributes Check End

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.CompanyName = (lineFields[1]);
                                    }
                                    if (lineFields.Length > 2)
                                    {
                                        // The cache key joins the raw exchange column, the product
                                        // code and the token column: CSE, 5 and 1234 give
                                        // "CSE-5-1234". The token alone is kept as the API symbol
                                        // and, by default, as the selection token.
                                        objStockInfo.UniqueSymbol = lineFields[0] + "-" + Product + "-" + lineFields[2];
                                        objStockInfo.UniqueSymbolAPI = (lineFields[2]);
                                        objStockInfo.InstrumentSelectToken = lineFields[2];
                                    }
                                    if (lineFields.Length > 3)
                                    {

                                        // Column 3 is the exchange symbol and column 4 the trading
                                        // code; ShowExchangeSymbol later decides which of the two
                                        // is shown.
                                        objStockInfo.ExchangeSymbol = (lineFields[3]);
                                    }
                                    if (lineFields.Length > 4)
                                    {

                                        objStockInfo.TradingCode = (lineFields[4]);
                                    }
                                    // For NSE the trading code column replaces the token as the
                                    // selection token; column 4 is read directly here, so an NSE
                                    // line needs at least five columns or it is dropped.
                                    if (exchangeFolder == "NSE")
                                    {
                                        objStockInfo.InstrumentSelectToken = lineFields[4];
                                    }

                                    if (lineFields.Length > 5)
                                    {

                                        objStockInfo.InstrumentGroup = (lineFields[5]);
                                    }

                                    if (lineFields.Length > 6)
                                    {

                                        objStockInfo.SectorID = (lineFields[6]);
                                    }

                                    // Sector name and description are filled only when the sector
                                    // id is already known, which needs ProcessSectorFile to have
                                    // run earlier; otherwise both stay unset.
                                    if (objStockInfo.SectorID != null && CacheManager.CacheManager.SectorIdDetails.ContainsKey(objStockInfo.SectorID))
                                    {
                                        SectorDetails sector = CacheManager.CacheManager.SectorIdDetails[objStockInfo.SectorID];
                                        if (sector != null)
                                        {
                                            // The trimmed sector name is the key used for
                                            // SectorInstrumentList below.
                                            objStockInfo.SectorName = sector.SectorName.Trim();
                                            objStockInfo.SectorDescription = sector.SectorDescription.Trim();
                                        }
                                    }

                                    if (lineFields.Length > 7)
                                    {
                                        objStockInfo.IndexGroup = lineFields[7];
                                    }

                                    if (lineFields.Length > 8)
                                    {

                                        objStockInfo.ActionFlag = (lineFields[8]);
                                    }

                                    if (lineFields.Length > 9)
                                    {

                                        objStockInfo.Status = (lineFields[9]);
                                    }

                                    if (lineFields.Length > 10)
                                    {
                                        // When options exist, the corporate action is blanked only
                                        // if SetCorporateAction is on and is otherwise left unset;
                                        // the raw column is used only when this exchange and
                                        // product have no options entry at all.
                                        if (fileProcessAttributes != null)
                                        {
                                          if(fileProcessAttributes.SetCorporateAction)
                                              objStockInfo.CorporateAction = ("");
                                        }
                                        else
                                            objStockInfo.CorporateAction = lineFields[10];
                                    }

                                    if (lineFields.Length > 11)
                                    {

                                        objStockInfo.StockRating = (lineFields[11]);
                                    }

                                    if (lineFields.Length > 12)
                                    {
                                        if (fileProcessAttributes != null)
                                        {
                                            // With InstrumentStatusEnumProcess the status column
                                            // is parsed as a ScriptStats member and shown as the
                                            // string from GetStringValue; a value the enum cannot
                                            // parse throws and drops the line. With options
                                            // present but the flag off, the status stays unset.
                                            if (fileProcessAttributes.InstrumentStatusEnumProcess)
                                            {
                                                System.Type typeSS;
            
                                                typeSS= typeof(FenbeNor.ObjectFactory.ScriptStats);
                                                object objEnum=  Enum.Parse(typeSS, lineFields[12]);
                                                  objStockInfo.InstrumentStatus = CacheManager.CacheManager.GetStringValue(objEnum);
                                                    
                                            }
                                        }
                                        else
                                            objStockInfo.InstrumentStatus = lineFields[12];
                                    }

                                    long lotSize = 0;
                                    if (lineFields.Length > 13)
                                    {
                                        long.TryParse((lineFields[13]),out lotSize);
                                    }
                                    // A missing, unparseable or non-positive lot size becomes 1.
                                    if (lotSize > 0)
                                        objStockInfo.LotSize = lotSize;
                                    else
                                        objStockInfo.LotSize = 1;



                                    decimal tickSize = 0;
                                    if (lineFields.Length > 14)
                                    {
                                        decimal.TryParse((lineFields[14]),out tickSize);
                                    }

                                    // Likewise a missing, unparseable or non-positive tick size
                                    // becomes 0.05.
                                    if (tickSize > 0)
                                        objStockInfo.TickSize = tickSize;
                                    else
                                        objStockInfo.TickSize = 0.05M;


                                    // Lines with fewer than sixteen columns are treated as board
                                    // NR.
                                    if (lineFields.Length > 15)
                                    {

                                        objStockInfo.BoardType = (lineFields[15]);
                                    }
                                    else
                                    {
                                        objStockInfo.BoardType = "NR";
                                    }

                                    // With BoardStatusEnum the board code is parsed as an
                                    // OrderQryBoardID member and mapped to its display string; an
                                    // unknown code throws and drops the line.
                                    if (fileProcessAttributes != null && fileProcessAttributes.BoardStatusEnum)
                                    {
                                        System.Type typeBId;
                                        typeBId = typeof(FenbeNor.ObjectFactory.OrderQryBoardID);
                                        object objEnum = Enum.Parse(typeBId, objStockInfo.BoardType);
                                        objStockInfo.Board = CacheManager.CacheManager.GetStringValue(objEnum);
                                    }

                                    // Status is compared case-insensitively with "A", so "a" also
                                    // counts as active. Only active instruments on board NR join
                                    // the sector and index membership lists.
                                    if (objStockInfo.Status.ToLower() == "A".ToLower() && objStockInfo.BoardType != null && objStockInfo.BoardType == "NR")
                                    {

                                        // SectorInstrumentList maps a sector name to the unique
                                        // symbols in it; the first member of a sector creates its
                                        // list and later ones are appended.
                                        if (!CacheManager.CacheManager.SectorInstrumentList.ContainsKey(objStockInfo.SectorName))
                                        {
                                            List<string> InstList=new List<string>();
                                            InstList.Add(objStockInfo.UniqueSymbol);
                                            CacheManager.CacheManager.SectorInstrumentList.Add(objStockInfo.SectorName,InstList);

                                        }
                                        else
                                        {
                                            CacheManager.CacheManager.SectorInstrumentList[objStockInfo.SectorName].Add(objStockInfo.UniqueSymbol);
                                         
                                        }
                                        // The index of its index group (an index entry of the sector master,
                                        // such as ASI) lists it as its sector does.
                                        if (objStockInfo.IndexGroup != null && objStockInfo.IndexGroup != objStockInfo.SectorID && CacheManager.CacheManager.SectorIdDetails.ContainsKey(objStockInfo.IndexGroup))
                                        {
                                            string IndexName = CacheManager.CacheManager.SectorIdDetails[objStockInfo.IndexGroup].SectorName.Trim();
                                            if (!CacheManager.CacheManager.SectorInstrumentList.ContainsKey(IndexName))
                                            {
                                                CacheManager.CacheManager.SectorInstrumentList.Add(IndexName, new List<string>());
                                            }
                                            CacheManager.CacheManager.SectorInstrumentList[IndexName].Add(objStockInfo.UniqueSymbol);
                                        }
                                    }

                                  
                                    // These three columns are parsed as whole numbers, so text
                                    // such as 12.5 fails TryParse and stores 0.
                                    if (lineFields.Length > 16)
                                    {
                                        long.TryParse((lineFields[16]),out lotSize);
                                    }
                                    objStockInfo.MarketPE = lotSize;
                                    if (lineFields.Length > 17)
                                    {
                                        long.TryParse((lineFields[17]), out lotSize);
                                    }

                                    objStockInfo.PriceFilterHigh = (double)lotSize;
                                    if (lineFields.Length > 18)
                                    {
                                        long.TryParse((lineFields[18]), out lotSize);
                                    }

                                    objStockInfo.PriceFilterLow = (double)lotSize;

                                    // Every equity line gets CIFFCode "ES" regardless of its
                                    // columns.
                                    objStockInfo.CIFFCode = "ES";

                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);
                                    // Message keys are built from the exchange folder and the
                                    // Product enum name, giving "<exchange>_<name>_" and
                                    // "<exchange>_<name>_TITLE_". A numeric Product with no
                                    // matching member still parses, and ToString then gives its
                                    // digits.
                                    objStockInfo.MessageKey = exchangeFolder + "_" + obj.ToString() + "_";
                                    objStockInfo.MessageTitle = exchangeFolder + "_" + obj.ToString() + "_TITLE_";

                                    // With series display and an instrument group, the name is the
                                    // exchange symbol followed directly by the group in brackets,
                                    // or the trading code, a space and the group in brackets;
                                    // trading code ABC with group N gives "ABC (N)". Otherwise the
                                    // name is the bare symbol or code, chosen by
                                    // ShowExchangeSymbol.
                                    if (DisplayWithSeries)
                                    {
                                        if (objStockInfo.InstrumentGroup != null)
                                        {
                                            if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                                objStockInfo.DisplayName = objStockInfo.ExchangeSymbol + "(" + objStockInfo.InstrumentGroup + ")";
                                            else
                                                objStockInfo.DisplayName = objStockInfo.TradingCode + " (" + objStockInfo.InstrumentGroup + ")";
                                        }
                                        else
                                        {
                                            if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                                objStockInfo.DisplayName = objStockInfo.ExchangeSymbol;
                                            else
                                                objStockInfo.DisplayName = objStockInfo.TradingCode;
                                        }
                                    }
                                    else
                                    {
                                        if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                            objStockInfo.DisplayName = objStockInfo.ExchangeSymbol;
                                        else
                                            objStockInfo.DisplayName = objStockInfo.TradingCode;
                                    }


                                    InstrumentMaster InstMaster = new InstrumentMaster();

                                    // Equity instruments are keyed by "<display exchange>_EQUITY"
                                    // whatever the Product code, and the same key is copied onto
                                    // the stock data so both views agree.
                                    InstMaster.MarketItemData.Exchange_Product = objStockInfo.ExDestination + "_" + "EQUITY";
                                    InstMaster.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    InstMaster.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbolAPI;

                                    // The trade display symbol follows the same ShowExchangeSymbol
                                    // choice as the display name, without the series suffix.
                                    if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                        InstMaster.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.ExchangeSymbol;
                                    else
                                        InstMaster.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.TradingCode;


                                    objStockInfo.Exchange_Product = InstMaster.MarketItemData.Exchange_Product;
                                    InstMaster.MarketItemData.Product = "EQUITY";
                                    objStockInfo.Product = InstMaster.MarketItemData.Product;

                                    InstMaster.StockItemData = objStockInfo;

                                    // Active instruments are grouped by trading code. The
                                    // ContainsKey check runs before this line's own symbol is
                                    // added to the instrument master further down, so a symbol is
                                    // appended to its group once, and a symbol already cached from
                                    // an earlier load is not appended again.
                                    if (objStockInfo.Status.ToLower() == "A".ToLower())
                                    {
                                        if (CacheManager.CacheManager.TradingCodeItems.ContainsKey(objStockInfo.TradingCode))
                                        {
                                            if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                                CacheManager.CacheManager.TradingCodeItems[objStockInfo.TradingCode].Add(InstMaster);
                                        }
                                        else
                                        {
                                            // The first instrument seen for a trading code starts
                                            // its group and is also appended to
                                            // SORTradingCodeInfo; later instruments with that code
                                            // join the group only.
                                            ThreadSafeBindingList<InstrumentMaster> TradingCodeList = new ThreadSafeBindingList<InstrumentMaster>();
                                            TradingCodeList.Add(InstMaster);
                                            CacheManager.CacheManager.TradingCodeItems.Add(objStockInfo.TradingCode, TradingCodeList);
                                            CacheManager.CacheManager.SORTradingCodeInfo.Add(objStockInfo);
                                        }
                                    }
                                    // Every instrument is added to the exchange-product binding
                                    // list, active or not.
                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, InstMaster);

                                    // With AddToProdBindingList the instrument is also filed under
                                    // its sector id and, when that differs and is a known sector
                                    // entry, under its index group, so those ids act as extra
                                    // binding-list keys.
                                    if (fileProcessAttributes != null && fileProcessAttributes.AddToProdBindingList)
                                    {
                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.SectorID, InstMaster);
                                        if (objStockInfo.IndexGroup != null && objStockInfo.IndexGroup != objStockInfo.SectorID && CacheManager.CacheManager.SectorIdDetails.ContainsKey(objStockInfo.IndexGroup))
                                        {
                                            CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.IndexGroup, InstMaster);
                                        }
                                    }

                                    // The instrument master keeps the first entry for a symbol; a
                                    // later line or a reload with the same symbol does not replace
                                    // it, unlike the IPO loader.
                                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, InstMaster);

                                    // The trade info receives the unique symbol before the two
                                    // Subscribe calls so they see it.
                                    InstMaster.MarketItemData.TradeInfo.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    CacheManager.CacheManager.SubscribeTradeInfo(InstMaster.MarketItemData.TradeInfo);
                                    CacheManager.CacheManager.SubscribeInstrumentInfo(InstMaster.MarketItemData);

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, InstMaster);

                                    // The series filter takes the first character after the first
                                    // dot of the display name: "ABC.N0000" adds "N". Names without
                                    // a dot add nothing, and each letter is added only once.
                                    string[] seriesTrim = objStockInfo.DisplayName.Split('.');

                                    if (seriesTrim.Length > 1)
                                    {
                                        string seriesName = seriesTrim[1].Substring(0, 1);
                                        if (!CacheManager.CacheManager.ScriptAddSeriesFilter.Contains(seriesName))
                                            CacheManager.CacheManager.ScriptAddSeriesFilter.Add(seriesName);
                                    }


                                    // Active instruments are also sorted into key lists by board
                                    // code: SM, SP, AT and NR each have their own list, and any
                                    // other code joins none.
                                    if (objStockInfo.Status.ToLower() == "A".ToLower())
                                    {
                                        if (objStockInfo.BoardType == "SM")
                                        {
                                            CacheManager.CacheManager.SMEInstrumentMasterKeys.Add(objStockInfo.UniqueSymbol);
                                        }


               
                                        if (objStockInfo.BoardType == "SP")
                                        {
                                                CacheManager.CacheManager.SPOTInstrumentMasterKeys.Add(objStockInfo.UniqueSymbol);
                                        }
                                     
                                        if (objStockInfo.BoardType == "AT")
                                        {
                                            CacheManager.CacheManager.ATBInstrumentMasterKeys.Add(objStockInfo.UniqueSymbol);
                                        }

                                        if (objStockInfo.BoardType == "NR")
                                        {
                                            CacheManager.CacheManager.AllNormalInstrumentKeys.Add(objStockInfo.UniqueSymbol);
                                        }




                                    }



                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }

                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

                // After the loop "ALL" is put first in the series filter, ahead of the letters
                // collected above.
                CacheManager.CacheManager.ScriptAddSeriesFilter.Insert(0, "ALL");

                Log4FenbeNor.LogInformation("Equity File Processing Sucessfully Completed : with : " + cnt.ToString() + "," + FileName + ",EQUITY");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// Loads debt instruments. Unlike the equity loader it skips only inactive exchanges, not
        /// lines for other exchanges, and it derives the product from the security type column: BL
        /// becomes BILL, BC CORPBOND and BD ZBOND, any other code an empty product. Each instrument
        /// is flagged as currency with CIFFCode "DX", keyed by "&lt;display
        /// exchange&gt;_&lt;product&gt;" and given bond data such as coupon, dates, face value and
        /// yield. CSE instruments are also listed under "CSE_DEBT", and DALVEVIK ones under their
        /// sector id.
        /// </summary>
        public static void ProcessDeptFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            String exchangeFolder = "";

            // The debt normal-board key list is emptied first, so after the load it holds only
            // this file's instruments on board NR with settlement DN.
            if (CacheManager.CacheManager.AllDebtNormalInstrumentKeys != null && CacheManager.CacheManager.AllDebtNormalInstrumentKeys.Count > 0)
                CacheManager.CacheManager.AllDebtNormalInstrumentKeys.Clear();

            try
            {
                Log4FenbeNor.LogInformation("Debt File Processing Initiated : " + FileName + "," + Product);
                using (FileStream fs = new FileStream(FileName,FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_DebtFileParam))
                            {
                                try
                                {

                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    // Only the Active flag filters here; lines for other active
                                    // exchanges are loaded too, because Exchange is not compared.
                                    FenbenorEnum lineExchange = CacheManager.CacheManager.GetExchangeByAPIValue(Extensions.TrimNonAscii(lineFields[0]));
                                    if (lineExchange != null)
                                    {

                                        if (!lineExchange.Active)
                                            continue;
                                    }

                                    StockInfo objStockInfo = new StockInfo();
                                    if (lineFields.Length > 0)
                                    {
                                        // The untrimmed exchange column supplies the display
                                        // exchange used in the keys below.
                                        objStockInfo.ExDestination = CacheManager.CacheManager.GetExchangeByAPIValue(lineFields[0]).DisplayString;
                                        exchangeFolder = objStockInfo.ExDestination;
                                    }

                                    if (lineFields.Length > 1)
                                    {
                                        objStockInfo.CompanyName = (lineFields[1]);
                                    }
                                    string SecurityProductType="";    
                                    if (lineFields.Length > 2)
                                    {
                                        objStockInfo.SecurityType = (lineFields[2]);
                                        SecurityProductType = "";
                                        // Security type codes map to product names; an unlisted
                                        // code leaves the product empty, so the key becomes
                                        // "<display exchange>_" with nothing after the underscore.
                                        if (lineFields[2].Equals("BL"))
                                        {
                                            SecurityProductType = "BILL";
                                        }
                                        else if (lineFields[2].Equals("BC"))
                                        {
                                            SecurityProductType = "CORPBOND";
                                        }
                                        else if (lineFields[2].Equals("BD"))
                                        {
                                            SecurityProductType = "ZBOND";
                                        }
                                    }
                                    if (lineFields.Length > 3)
                                    {
                                        // The token sits in column 3 here, one further right than
                                        // in the equity file, because column 2 holds the security
                                        // type.
                                        objStockInfo.UniqueSymbol = lineFields[0] + "-" + Product + "-" + lineFields[3];
                                        objStockInfo.UniqueSymbolAPI = (lineFields[3]);
                                        objStockInfo.InstrumentSelectToken = lineFields[3];
                                    }
                                    if (lineFields.Length > 4)
                                    {
                                        // Column 4 is the trading code and column 5 the exchange
                                        // symbol, the reverse of the equity file's order.
                                        objStockInfo.TradingCode = (lineFields[4]);
                                    }
                                    if (lineFields.Length > 5)
                                    {
                                        objStockInfo.ExchangeSymbol = (lineFields[5]);
                                    }
                                    if (lineFields.Length > 6)
                                    {
                                        objStockInfo.SectorID = (lineFields[6]);
                                    }

                                    if (objStockInfo.SectorID != null && CacheManager.CacheManager.SectorIdDetails.ContainsKey(objStockInfo.SectorID))
                                    {
                                        SectorDetails sector = CacheManager.CacheManager.SectorIdDetails[objStockInfo.SectorID];
                                        if (sector != null)
                                        {
                                            objStockInfo.SectorName = sector.SectorName.Trim();
                                            objStockInfo.SectorDescription = sector.SectorDescription.Trim();
                                        }
                                    }

                                    if (lineFields.Length > 7)
                                    {
                                        objStockInfo.Status = (lineFields[7]);
                                    }

                                    if (lineFields.Length > 8)
                                    {
                                        // Only for Exchange "DALVEVIK" is the status column mapped
                                        // through the ScriptStats enum; other exchanges keep the
                                        // raw text.
                                        if (Exchange == "DALVEVIK")
                                        {
                                            System.Type typeSS;
                                            typeSS = typeof(FenbeNor.ObjectFactory.ScriptStats);
                                            object objEnum = Enum.Parse(typeSS, lineFields[8]);
                                            objStockInfo.InstrumentStatus = CacheManager.CacheManager.GetStringValue(objEnum);
                                        }
                                        else
                                            objStockInfo.InstrumentStatus = lineFields[8];
                                    }

                                    // lng is shared by the lot size and the two date columns
                                    // below.
                                    long lng = 0;
                                    if (lineFields.Length > 9)
                                    {
                                        long.TryParse((lineFields[9]),out lng);
                                    }
                                    if (lng > 0)
                                        objStockInfo.LotSize = (lng);
                                    else
                                        objStockInfo.LotSize = 1;
                                    decimal TickSize = 0;
                                    if (lineFields.Length > 10)
                                    {
                                        decimal.TryParse(lineFields[10],out TickSize);
                                    }

                                    // A missing or non-positive lot size becomes 1 and tick size
                                    // 0.1, a larger default tick than the equity loader's 0.05.
                                    if (TickSize > 0)
                                        objStockInfo.TickSize = (TickSize);
                                    else
                                        objStockInfo.TickSize = 0.1m;
                                    if (lineFields.Length > 11)
                                    {
                                        objStockInfo.BoardType = (lineFields[11]);
                                    }
                                    else
                                    {
                                        objStockInfo.BoardType = "NR";
                                    }

                                    // The board and settlement enum mappings run only when the
                                    // Exchange argument equals the raw exchange column, so lines
                                    // for other exchanges keep just the codes; an unknown code
                                    // under the matching exchange throws and drops the line.
                                    if (Exchange == lineFields[0])
                                    {
                                        System.Type typeBId;
                                        typeBId = typeof(FenbeNor.ObjectFactory.OrderQryBoardID);
                                        object objEnum = Enum.Parse(typeBId, objStockInfo.BoardType);
                                        objStockInfo.Board = CacheManager.CacheManager.GetStringValue(objEnum);
                                    }
                                   

                                    if (lineFields.Length > 12)
                                    {
                                        objStockInfo.SettlementType = (lineFields[12]);
                                    }
                                    else
                                    {
                                        // A line without a settlement column defaults to "DE".
                                        objStockInfo.SettlementType = "DE";
                                    }

                                    if (Exchange == lineFields[0])
                                    {

                                        System.Type typeSettlementID;
                                        typeSettlementID = typeof(FenbeNor.ObjectFactory.OrderQrySettlementID);
                                        object objSettEnum = Enum.Parse(typeSettlementID, objStockInfo.SettlementType);
                                        objStockInfo.Settlement = CacheManager.CacheManager.GetStringValue(objSettEnum);
                                    }

                                    if (lineFields.Length > 13)
                                    {
                                        objStockInfo.ZeroCoupon = lineFields[13];
                                    }

                                    if (lineFields.Length > 14)
                                    {
                                        objStockInfo.InterestPeriod = lineFields[14];
                                    }

                                    long CompareValue = 0;
                                    if (lineFields.Length > 15)
                                    {
                                        // The coupon rate is parsed as a whole number, so "7.5"
                                        // fails TryParse and stores 0.
                                        long.TryParse(lineFields[15], out CompareValue);
                                    }

                                    if (CompareValue > 0)
                                        objStockInfo.CouponRate = (CompareValue);
                                    else
                                        objStockInfo.CouponRate = 0;

                                    string strDate;
                                    if (lineFields.Length > 16)
                                    {
                                        // Dates lose their dashes and are stored as numbers, so
                                        // yyyy-MM-dd text becomes the eight-digit number yyyyMMdd;
                                        // text that is still not all digits stores 0.
                                        strDate = lineFields[16].Replace("-", string.Empty);
                                        long.TryParse(strDate,out lng);
                                        objStockInfo.IssuedDate = (lng);
                                    }
                                    if (lineFields.Length > 17)
                                    {
                                        strDate = lineFields[17].Replace("-", string.Empty);
                                        long.TryParse(strDate,out lng);
                                        // The maturity date serves as the expiry date as well.
                                        objStockInfo.MaturityDate = (lng);
                                        objStockInfo.ExpiryDate = (lng);
                                    }

                                    // Face value is a whole number; fractional text stores 0.
                                    long FaceValue = 0;
                                    if (lineFields.Length > 18)
                                    {
                                        long.TryParse(lineFields[18], out FaceValue);
                                    }

                                    if (FaceValue > 0)
                                        objStockInfo.FACEValue = (FaceValue);
                                    else
                                        objStockInfo.FACEValue = 0;

                                    // The exchange fee is kept as a decimal; non-positive values
                                    // store 0.
                                    decimal ExFee = 0;
                                    if (lineFields.Length > 19)
                                    {
                                        decimal.TryParse(lineFields[19], out ExFee);
                                    }

                                    if (ExFee > 0)
                                        objStockInfo.ExchangeFee = ExFee;
                                    else
                                        objStockInfo.ExchangeFee = 0;

                                    long PeriodValue = 0;
                                    if (lineFields.Length > 20)
                                    {
                                        long.TryParse(lineFields[20], out PeriodValue);
                                    }

                                    if (PeriodValue > 0)
                                        objStockInfo.ConventionalPeriod = PeriodValue;
                                    else
                                        objStockInfo.ConventionalPeriod = 0;

                                    // The accrued interest read here is replaced further down for
                                    // BD securities.
                                    double Interestvalue = 0;
                                    if (lineFields.Length > 21)
                                    {
                                        double.TryParse(lineFields[21], out Interestvalue);
                                    }

                                    if (Interestvalue > 0)
                                        objStockInfo.AccruedInterest = Interestvalue;
                                    else
                                        objStockInfo.AccruedInterest = 0;

                                    double PresentValue = 0;
                                    if (lineFields.Length > 22)
                                    {
                                        double.TryParse(lineFields[22], out PresentValue);
                                    }

                                    if (PresentValue > 0)
                                        objStockInfo.PresentValue = PresentValue;
                                    else
                                        objStockInfo.PresentValue = 0;

                                    double YieldValue = 0;
                                    if (lineFields.Length > 23)
                                    {
                                        double.TryParse(lineFields[23], out YieldValue);
                                    }

                                    // Both branches store the parsed value, so a negative yield is
                                    // kept, unlike the other numeric columns here, which store 0.
                                    if (YieldValue > 0)
                                        objStockInfo.YieldTillMaturity = YieldValue;
                                    else
                                        objStockInfo.YieldTillMaturity = YieldValue;

                       
                                    // Debt instruments are marked as currency and CIFFCode is
                                    // fixed to "DX" for every line.
                                    objStockInfo.CIFFCode = "DX";
                                    objStockInfo.IsCurrency = true;

                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);
                                    objStockInfo.MessageKey = exchangeFolder + "_" + obj.ToString() + "_";
                                    objStockInfo.MessageTitle = exchangeFolder + "_" + obj.ToString() + "_TITLE_";

                                 

                                    if (DisplayWithSeries)
                                    {
                                        if (objStockInfo.InstrumentGroup != null)
                                        {
                                            if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                                objStockInfo.DisplayName = objStockInfo.ExchangeSymbol + "(" + objStockInfo.InstrumentGroup + ")";
                                            else
                                                objStockInfo.DisplayName = objStockInfo.TradingCode + " (" + objStockInfo.InstrumentGroup + ")";
                                        }
                                        else
                                        {
                                            if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                                objStockInfo.DisplayName = objStockInfo.ExchangeSymbol;
                                            else
                                                objStockInfo.DisplayName = objStockInfo.TradingCode;
                                        }
                                    }
                                    else
                                    {
                                        if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                            objStockInfo.DisplayName = objStockInfo.ExchangeSymbol;
                                        else
                                            objStockInfo.DisplayName = objStockInfo.TradingCode;
                                    }



                                    InstrumentMaster InstMaster = new InstrumentMaster();

                                    InstMaster.MarketItemData.Exchange_Product = objStockInfo.ExDestination + "_" + SecurityProductType;
                                    InstMaster.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    InstMaster.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbolAPI;

                                    if (CacheManager.CacheManager.ApplicationSettings.ShowExchangeSymbol)
                                        InstMaster.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.ExchangeSymbol;
                                    else
                                        InstMaster.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.TradingCode;


                                    objStockInfo.Exchange_Product = InstMaster.MarketItemData.Exchange_Product;
                                    InstMaster.MarketItemData.Product = SecurityProductType;
                                    objStockInfo.Product = InstMaster.MarketItemData.Product;


                                    
                                   
                                   
                                        // For BD securities the accrued interest becomes the
                                        // fractional part of the present value: (int)(PresentValue
                                        // * 100) / 100 is integer division, which drops the
                                        // decimals. A present value of 98.7654 gives (int)9876.54
                                        // = 9876, 9876 / 100 = 98, and an accrued interest of
                                        // 98.7654 - 98 = 0.7654.
                                        if (objStockInfo.SecurityType.Equals("BD"))
                                    {
                                        objStockInfo.AccruedInterest = objStockInfo.PresentValue - (int)((objStockInfo.PresentValue * 100)) / 100;

                                    }

                                    InstMaster.StockItemData.ExpiryDate = objStockInfo.MaturityDate;
                                    InstMaster.StockItemData = objStockInfo;

                                    // Both the stock and the market data carry the currency flag,
                                    // as in the currency loader.
                                    InstMaster.MarketItemData.IsCurrency = true;


                                    if (objStockInfo.Status.ToLower() == "A".ToLower())
                                    {
                                        if (CacheManager.CacheManager.TradingCodeItems.ContainsKey(objStockInfo.TradingCode))
                                        {
                                            if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                                CacheManager.CacheManager.TradingCodeItems[objStockInfo.TradingCode].Add(InstMaster);
                                        }
                                        else
                                        {
                                            ThreadSafeBindingList<InstrumentMaster> TradingCodeList = new ThreadSafeBindingList<InstrumentMaster>();
                                            TradingCodeList.Add(InstMaster);
                                            CacheManager.CacheManager.TradingCodeItems.Add(objStockInfo.TradingCode, TradingCodeList);
                                        }
                                    }

                                    


                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, InstMaster);

                                    // CSE debt instruments are also added under "CSE_DEBT" in both
                                    // the binding list and the dictionary, so all CSE debt
                                    // products can be listed together.
                                    if (exchangeFolder == "CSE")
                                    {
                                         CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList("CSE" + "_" + "DEBT", InstMaster);
                                    }

                                    // For DALVEVIK the sector id is used as an extra binding-list
                                    // key.
                                    if (Exchange == "DALVEVIK")
                                    {
                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.SectorID, InstMaster);
                                    }


                                    // As in the equity loader, the instrument master keeps the
                                    // first entry for each symbol.
                                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, InstMaster);

                                    InstMaster.MarketItemData.TradeInfo.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    CacheManager.CacheManager.SubscribeTradeInfo(InstMaster.MarketItemData.TradeInfo);
                                    CacheManager.CacheManager.SubscribeInstrumentInfo(InstMaster.MarketItemData);

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, InstMaster);
                                    if (exchangeFolder == "CSE")
                                    {
                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary("CSE" + "_" + "DEBT", InstMaster);
                                    }

                                    if (objStockInfo.BoardType == "NR" && objStockInfo.SettlementType == "DN")
                                    {
                                        CacheManager.CacheManager.AllDebtNormalInstrumentKeys.Add(objStockInfo.UniqueSymbol);
                                    }



                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

              
                Log4FenbeNor.LogInformation("Debt File Processing Sucessfully Completed : with : " + cnt.ToString() + "," + FileName + ",EQUITY & DEBT");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads mutual fund scheme data into GetMFInsrumentMaster, one MFMaster per line keyed by
        /// the symbol in column 8. When an entry already exists, for example a placeholder made by
        /// the PMF, MFEXH or NAV loader, only its MFItemData is replaced, so the per-exchange
        /// records stored inside the entry survive. Numeric columns are kept only when positive.
        /// </summary>
        public static void ProcessMFFile(string FileName)
        {
            int cnt = 0;
            try
            {

                Log4FenbeNor.LogInformation("MF File Processing Initiated : " + FileName + ",");

                // FileShare.Read, unlike the instrument loaders' ReadWrite, makes the open fail
                // while another process has the file open for writing.
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            // Any line containing ".dat" is skipped as a header.
                            if (!strLineValue.Contains(m_MFFileParam))
                            {

                                try
                                {
                                       
                                    String[] NoMFItemsbreaks = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    MFMaster objMFStockInfo = new MFMaster();

                                    // Fund names and sub-categories are upper-cased; the other
                                    // text columns are kept as read.
                                    if (NoMFItemsbreaks.Length > 0)
                                        objMFStockInfo.Fund_Name = (NoMFItemsbreaks[0].ToUpper());

                                    // The scheme name joins column 1 and the plan in column 4 with
                                    // a dash and upper-cases both, so "Growth Fund" and "Direct"
                                    // give "GROWTH FUND-DIRECT". Column 4 is read whenever column
                                    // 1 exists, so a line with two to four columns throws here and
                                    // is dropped.
                                    if (NoMFItemsbreaks.Length > 1)
                                        objMFStockInfo.SchemeName = (NoMFItemsbreaks[1] + "-" + NoMFItemsbreaks[4]).ToUpper();

                                    if (NoMFItemsbreaks.Length > 2)
                                        objMFStockInfo.SchemeType = (NoMFItemsbreaks[2]);

                                    if (NoMFItemsbreaks.Length > 3)
                                        objMFStockInfo.SchemeCategory = (NoMFItemsbreaks[3]);

                                    if (NoMFItemsbreaks.Length > 4)
                                        objMFStockInfo.SchemePlan = (NoMFItemsbreaks[4]);

                                    if (NoMFItemsbreaks.Length > 5)
                                        objMFStockInfo.SchemeOption = (NoMFItemsbreaks[5]);

                                    long CompareValue = 0;
                                    if (NoMFItemsbreaks.Length > 6)
                                        long.TryParse((NoMFItemsbreaks[6]), out CompareValue);

                                    // A zero or unparseable id is not stored, leaving the MFMaster
                                    // default.
                                    if (CompareValue > 0)
                                        objMFStockInfo.SchemeAMFiID = CompareValue;

                                    if (NoMFItemsbreaks.Length > 7)
                                        objMFStockInfo.InceptionDate = (NoMFItemsbreaks[7]);

                                    if (NoMFItemsbreaks.Length > 8)
                                        objMFStockInfo.fenbeNorUniquesymbol = (NoMFItemsbreaks[8]);

                                    if (NoMFItemsbreaks.Length > 9)
                                        objMFStockInfo.EntryLoad = (NoMFItemsbreaks[9]);

                                    if (NoMFItemsbreaks.Length > 10)
                                        objMFStockInfo.ExitLoad = (NoMFItemsbreaks[10]);

                                    if (NoMFItemsbreaks.Length > 11)
                                        objMFStockInfo.OfferURL = (NoMFItemsbreaks[11]);

                                    if (NoMFItemsbreaks.Length > 12)
                                        long.TryParse((NoMFItemsbreaks[12]), out CompareValue);

                                    if (CompareValue > 0)
                                        objMFStockInfo.MinSubscriptionAmount = CompareValue;

                                    if (NoMFItemsbreaks.Length > 13)
                                        objMFStockInfo.CurrencyCode = (NoMFItemsbreaks[13]);

                                    if (NoMFItemsbreaks.Length > 14)
                                        objMFStockInfo.FundLaunchDate = (NoMFItemsbreaks[14]);

                                    if (NoMFItemsbreaks.Length > 15)
                                        objMFStockInfo.FundEndDate = (NoMFItemsbreaks[15]);

                                    if (NoMFItemsbreaks.Length > 16)
                                        objMFStockInfo.ProtfolioUrl = (NoMFItemsbreaks[16]);

                                    if (NoMFItemsbreaks.Length > 17)
                                        objMFStockInfo.RegProductCode = (NoMFItemsbreaks[17]);

                                    if (NoMFItemsbreaks.Length > 18)
                                        objMFStockInfo.AMCName = (NoMFItemsbreaks[18]);

                                    if (NoMFItemsbreaks.Length > 19)
                                        objMFStockInfo.ReserchURL = (NoMFItemsbreaks[19]);

                                    if (NoMFItemsbreaks.Length > 20)
                                        objMFStockInfo.PerformanceURL = (NoMFItemsbreaks[20]);

                                    if (NoMFItemsbreaks.Length > 21)
                                        long.TryParse((NoMFItemsbreaks[21]), out CompareValue);

                                    if (CompareValue > 0)
                                        objMFStockInfo.UinNoReqAmount = CompareValue;

                                    if (NoMFItemsbreaks.Length > 22)
                                        objMFStockInfo.SubCategory =(NoMFItemsbreaks[22].ToUpper());

                                    if (NoMFItemsbreaks.Length > 23)
                                        objMFStockInfo.DivReInvflag = (NoMFItemsbreaks[23]);

                                    if (NoMFItemsbreaks.Length > 24)
                                        objMFStockInfo.RegAMCCode = (NoMFItemsbreaks[24]);

                                    if (NoMFItemsbreaks.Length > 25)
                                        objMFStockInfo.RegNo = (NoMFItemsbreaks[25]);

                                    // Column 26 equal to "Y" sets both the boolean flag and IsNFO
                                    // to "YES"; any other value sets false and "NO". Without that
                                    // column both keep their defaults.
                                    if (NoMFItemsbreaks.Length > 26)
                                    {
                                        if (NoMFItemsbreaks[26] == "Y")
                                            objMFStockInfo.KarvyRecFlag = true;
                                        else
                                            objMFStockInfo.KarvyRecFlag = false;
                                        if (NoMFItemsbreaks[26]=="Y")
                                            objMFStockInfo.IsNFO = "YES";
                                        else
                                            objMFStockInfo.IsNFO = "NO";
                                    }
                                    if (NoMFItemsbreaks.Length > 27)
                                    {
                                        objMFStockInfo.Ranking = NoMFItemsbreaks[27];
                                    }
                                    if (NoMFItemsbreaks.Length > 28)
                                    {
                                        objMFStockInfo.Category = NoMFItemsbreaks[28];   
                                    }
                                    if (NoMFItemsbreaks.Length > 29)
                                    {
                                        objMFStockInfo.IsinKey = NoMFItemsbreaks[29];
                                    }

                                    // A repeated symbol replaces the scheme data stored by the
                                    // earlier line, keeping the same fund entry.
                                    if (CacheManager.CacheManager.GetMFInsrumentMaster.ContainsKey(objMFStockInfo.fenbeNorUniquesymbol))
                                    {
                                        CacheManager.CacheManager.GetMFInsrumentMaster[objMFStockInfo.fenbeNorUniquesymbol].MFItemData = objMFStockInfo;
                                    }
                                    else
                                    {
                                        MFInstrumentMaster objMFInstrumentMaster = new MFInstrumentMaster();
                                        objMFInstrumentMaster.MFItemData = objMFStockInfo;
                                        CacheManager.CacheManager.GetMFInsrumentMaster.Add(objMFStockInfo.fenbeNorUniquesymbol, objMFInstrumentMaster);
                                    }


                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }
                }
                Log4FenbeNor.LogInformation("MF File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + ",EQUITY");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads per-exchange purchase records for mutual funds. Each line names an exchange in
        /// column 1 and a fund symbol in column 2, and lines whose exchange is "RTA" are skipped.
        /// Records live inside the fund's MF entry under "&lt;exchange&gt;_&lt;symbol&gt;", and the
        /// fund entry is created empty if the symbol is not yet known. An existing record is
        /// updated in place; a new one is filled first and then added; both cases set the entry's
        /// key to the record's key. New records also set the fund's NameSearch from the symbol in
        /// column 20 and the fund's ISIN.
        /// </summary>
        public static void ProcessPMFFile(string FileName)
        {
            int cnt = 0;
            try
            {

                Log4FenbeNor.LogInformation("MF File Processing Initiated : " + FileName + ",");

                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_PMFFileParam))
                            {
                                try
                                {

                                    String[] NoMFItemsbreaks = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    // Column 1 is read before any length check, so a line with a
                                    // single column throws here and is dropped.
                                    if (NoMFItemsbreaks[1] == "RTA")
                                    {
                                        continue;
                                    }

                                    PMFMaster objPMFStockInfo =null ;
                                    bool IsNewItem = false;
                                    string key;
                                    string UniqueSymbol;
                                    if (NoMFItemsbreaks.Length > 2)
                                    {
                                        UniqueSymbol = NoMFItemsbreaks[2];
                                        // An existing fund is found by symbol, and its record for
                                        // this exchange is reused when present.
                                        if (CacheManager.CacheManager.GetMFInsrumentMaster.ContainsKey(UniqueSymbol))
                                        {
                                            if (NoMFItemsbreaks.Length > 1)
                                            {
                                                string Exchange = NoMFItemsbreaks[1];
                                                // For exchange EX1 and symbol 123 the record key is
                                                // "EX1_123", the same form the MFEXH loader uses, so
                                                // the two files fill one shared PMFMaster.
                                                key = Exchange + "_" + UniqueSymbol;

                                                if (CacheManager.CacheManager.GetMFInsrumentMaster[UniqueSymbol].GetPMFInsrumentMaster.ContainsKey(key))
                                                {
                                                    // Reusing the stored object means the assignments
                                                    // below change the cached record directly, so
                                                    // nothing needs to be written back.
                                                    objPMFStockInfo = CacheManager.CacheManager.GetMFInsrumentMaster[UniqueSymbol].GetPMFInsrumentMaster[key];
                                                    CacheManager.CacheManager.GetMFInsrumentMaster[UniqueSymbol].key = key;

                                                }
                                                else
                                                {
                                                    objPMFStockInfo = new PMFMaster();
                                                    IsNewItem = true;
                                                }


                                            }


                                        }
                                        else
                                        {
                                            MFInstrumentMaster objMFInstrumentMaster = new MFInstrumentMaster();
                                            // A placeholder fund entry is added so the record has
                                            // somewhere to live; if ProcessMFFile runs afterwards
                                            // it fills the scheme data without replacing this
                                            // entry.
                                            CacheManager.CacheManager.GetMFInsrumentMaster.Add(UniqueSymbol, objMFInstrumentMaster);

                                            if (NoMFItemsbreaks.Length > 1)
                                            {
                                                objPMFStockInfo = new PMFMaster();
                                                IsNewItem = true;
                                            }
                                        }




                                        // Columns are copied in order; only column 20, the symbol,
                                        // is trimmed.
                                        if (NoMFItemsbreaks.Length > 0)
                                            objPMFStockInfo.PartId = NoMFItemsbreaks[0];

                                        if (NoMFItemsbreaks.Length > 1)
                                            objPMFStockInfo.ExchnageID = NoMFItemsbreaks[1];

                                        if (NoMFItemsbreaks.Length > 2)
                                            objPMFStockInfo.fenbeNorUniquesymbol = NoMFItemsbreaks[2];

                                        if (NoMFItemsbreaks.Length > 3)
                                            objPMFStockInfo.PurchaseFromMargin = NoMFItemsbreaks[3];

                                        if (NoMFItemsbreaks.Length > 4)
                                            objPMFStockInfo.PurchaseFromBankTransfer = NoMFItemsbreaks[4];


                                        if (NoMFItemsbreaks.Length > 5)
                                            objPMFStockInfo.PurchaseFromCashInstruments = NoMFItemsbreaks[5];

                                        if (NoMFItemsbreaks.Length > 6)
                                            objPMFStockInfo.PurchaseFromExcrow = NoMFItemsbreaks[6];

                                        if (NoMFItemsbreaks.Length > 7)
                                            objPMFStockInfo.EscrowBankName = NoMFItemsbreaks[7];

                                        if (NoMFItemsbreaks.Length > 8)
                                            objPMFStockInfo.EscrowBankID = NoMFItemsbreaks[8];

                                        if (NoMFItemsbreaks.Length > 9)
                                            objPMFStockInfo.EscrowBankAccNo = NoMFItemsbreaks[9];

                                        if (NoMFItemsbreaks.Length > 10)
                                            objPMFStockInfo.EscrowBranchCode = NoMFItemsbreaks[10];

                                        if (NoMFItemsbreaks.Length > 11)
                                            objPMFStockInfo.OnlineBankDetails = NoMFItemsbreaks[11];

                                        if (NoMFItemsbreaks.Length > 12)
                                            objPMFStockInfo.CutOffTime = NoMFItemsbreaks[12];

                                        if (NoMFItemsbreaks.Length > 13)
                                            objPMFStockInfo.PromOfferFlag = NoMFItemsbreaks[13];

                                        if (NoMFItemsbreaks.Length > 14)
                                            objPMFStockInfo.PromOfferText = NoMFItemsbreaks[14];

                                        if (NoMFItemsbreaks.Length > 15)
                                            objPMFStockInfo.PromOfferLastDate = NoMFItemsbreaks[15];

                                        if (NoMFItemsbreaks.Length > 16)
                                            objPMFStockInfo.PartRecFlag = NoMFItemsbreaks[16];

                                        if (NoMFItemsbreaks.Length > 17)
                                            objPMFStockInfo.CutOffTimeII = NoMFItemsbreaks[17];

                                        if (NoMFItemsbreaks.Length > 18)
                                            objPMFStockInfo.CuttOffTimeIII = NoMFItemsbreaks[18];

                                        if (NoMFItemsbreaks.Length > 19)
                                            objPMFStockInfo.OnlineAllowedFlag = NoMFItemsbreaks[19];

                                        if (NoMFItemsbreaks.Length > 20)
                                            objPMFStockInfo.Symbol = (NoMFItemsbreaks[20].Trim());

                                        if (NoMFItemsbreaks.Length > 21)
                                            objPMFStockInfo.Series = (NoMFItemsbreaks[21]);

                                        // Only new records are added, after all their columns are
                                        // filled, because Add with an existing key would throw.
                                        if (IsNewItem == true)
                                        {
                                            string key2 = objPMFStockInfo.ExchnageID + "_" + objPMFStockInfo.fenbeNorUniquesymbol;
                                            CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].GetPMFInsrumentMaster.Add(key2, objPMFStockInfo);
                                            CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].key = key2;
                                            // For symbol ABC and ISIN X1 the NameSearch text
                                            // becomes "ABC-X1".
                                            if (objPMFStockInfo.Symbol != string.Empty && CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].MFItemData.IsinKey!= string.Empty)
                                            {
                                                CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].MFItemData.NameSearch = objPMFStockInfo.Symbol + "-" + CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].MFItemData.IsinKey;
                                            }
                                        }
                                    }

                                    // Lines with fewer than three columns are counted although
                                    // nothing is stored for them.
                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }
                }
                Log4FenbeNor.LogInformation("PMF File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + ",EQUITY");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads mutual fund transaction options (minimum amounts, which of purchase, additional
        /// purchase, redeem, SIP, switch, STP and SWP are available, and their frequencies and
        /// dates) into the same per-exchange PMFMaster records that ProcessPMFFile uses. Here the
        /// symbol is column 0 and the exchange column 1; lines for "RTA" are skipped, missing funds
        /// get an empty entry, existing records are updated in place and new ones are added under
        /// "&lt;exchange&gt;_&lt;symbol&gt;". Unlike ProcessPMFFile it leaves the fund entry's key
        /// unchanged.
        /// </summary>
        public static void ProcessMFEXHFile(string FileName)
        {
            int cnt = 0;
            try
            {

                Log4FenbeNor.LogInformation("MF File Processing Initiated : " + FileName + ",");

                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_MFFileParam))
                            {

                                try
                                {

                                    String[] NoMFItemsbreaks = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    // As in the PMF loader, column 1 is read before any length
                                    // check.
                                    if (NoMFItemsbreaks[1] == "RTA")
                                    {
                                        continue;
                                    }

                                    PMFMaster objPMFStockInfo = null;
                                    bool IsNewItem = false;
                                    string key;
                                    string UniqueSymbol;
                                    if (NoMFItemsbreaks.Length > 0)
                                    {
                                        UniqueSymbol = NoMFItemsbreaks[0];
                                        if (CacheManager.CacheManager.GetMFInsrumentMaster.ContainsKey(UniqueSymbol))
                                        {
                                            if (NoMFItemsbreaks.Length > 1)
                                            {
                                                string Exchange = NoMFItemsbreaks[1];
                                                key = Exchange + "_" + UniqueSymbol;

                                                if (CacheManager.CacheManager.GetMFInsrumentMaster[UniqueSymbol].GetPMFInsrumentMaster.ContainsKey(key))
                                                {
                                                    objPMFStockInfo = CacheManager.CacheManager.GetMFInsrumentMaster[UniqueSymbol].GetPMFInsrumentMaster[key];
                                                }
                                                else
                                                {
                                                    objPMFStockInfo = new PMFMaster();
                                                    IsNewItem = true;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            MFInstrumentMaster objMFInstrumentMaster = new MFInstrumentMaster();
                                            CacheManager.CacheManager.GetMFInsrumentMaster.Add(UniqueSymbol, objMFInstrumentMaster);
                                            if (NoMFItemsbreaks.Length > 1)
                                            {
                                                objPMFStockInfo = new PMFMaster();
                                                IsNewItem = true;
                                            }
                                        }

                                        if (NoMFItemsbreaks.Length > 0)
                                            objPMFStockInfo.fenbeNorUniquesymbol = NoMFItemsbreaks[0];

                                        if (NoMFItemsbreaks.Length > 1)
                                            objPMFStockInfo.ExchnageID = NoMFItemsbreaks[1];

                                        // Amounts, flags, frequencies and dates are all kept as
                                        // text, not parsed.
                                        if (NoMFItemsbreaks.Length > 2)
                                            objPMFStockInfo.MinSubAmount = NoMFItemsbreaks[2];

                                        if (NoMFItemsbreaks.Length > 3)
                                            objPMFStockInfo.MinIncrAmount = NoMFItemsbreaks[3];

                                        if (NoMFItemsbreaks.Length > 4)
                                            objPMFStockInfo.IsPurchaseAvailable = NoMFItemsbreaks[4];

                                        if (NoMFItemsbreaks.Length > 5)
                                            objPMFStockInfo.IsAddPurchaseAvailable = NoMFItemsbreaks[5];

                                        if (NoMFItemsbreaks.Length > 6)
                                            objPMFStockInfo.IsRedeemAvailable = NoMFItemsbreaks[6];

                                        if (NoMFItemsbreaks.Length > 7)
                                            objPMFStockInfo.IsSIPAvailable = NoMFItemsbreaks[7];

                                        if (NoMFItemsbreaks.Length > 8)
                                            objPMFStockInfo.IsSwitchAvailable = NoMFItemsbreaks[8];

                                        if (NoMFItemsbreaks.Length > 9)
                                            objPMFStockInfo.IsSTPAvailable = NoMFItemsbreaks[9];

                                        if (NoMFItemsbreaks.Length > 10)
                                            objPMFStockInfo.IsSWPAvailable = NoMFItemsbreaks[10];

                                        if (NoMFItemsbreaks.Length > 11)
                                            objPMFStockInfo.SIPFreq = NoMFItemsbreaks[11];

                                        if (NoMFItemsbreaks.Length > 12)
                                            objPMFStockInfo.SIPDates = NoMFItemsbreaks[12];

                                        if (NoMFItemsbreaks.Length > 13)
                                            objPMFStockInfo.SWPFreq = NoMFItemsbreaks[13];

                                        if (NoMFItemsbreaks.Length > 14)
                                            objPMFStockInfo.SWPDates = NoMFItemsbreaks[14];

                                        if (NoMFItemsbreaks.Length > 15)
                                            objPMFStockInfo.STPFreq = NoMFItemsbreaks[15];

                                        if (NoMFItemsbreaks.Length > 16)
                                            objPMFStockInfo.STPDates = NoMFItemsbreaks[16];

                                        if (NoMFItemsbreaks.Length > 17)
                                            objPMFStockInfo.SRD_Scheme_CPR_Ranking = NoMFItemsbreaks[17];

                                        if (NoMFItemsbreaks.Length > 18)
                                            objPMFStockInfo.SRD_Catagory_Return = NoMFItemsbreaks[18];

                                        // New records go in once filled; the key is rebuilt from
                                        // the record itself and matches the lookup key above,
                                        // since both come from columns 1 and 0.
                                        if (IsNewItem == true)
                                        {
                                            string key2 = objPMFStockInfo.ExchnageID + "_" + objPMFStockInfo.fenbeNorUniquesymbol;
                                            CacheManager.CacheManager.GetMFInsrumentMaster[objPMFStockInfo.fenbeNorUniquesymbol].GetPMFInsrumentMaster.Add(key2, objPMFStockInfo);
                                        }
                                    }
                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }
                }
                Log4FenbeNor.LogInformation("MFEXH File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + ",EQUITY");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Updates price data of mutual funds keyed by column 0: NAV, purchase and redemption
        /// prices, NAV date, 52-week high and low, and change in price. A fund not yet known gets a
        /// new entry whose MFItemData is filled here. Each numeric value is written only when
        /// positive, so a zero or unparseable value leaves the earlier price in place.
        /// </summary>
        public static void ProcessMFNAVFile(string FileName)
        {
            int cnt = 0;
            try
            {

                Log4FenbeNor.LogInformation("MF File Processing Initiated : " + FileName + ",");

                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_MFNAVFileParam))
                            {

                                try
                                {

                                    String[] NoMFItemsbreaks = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    MFMaster objMFStockInfo=null;
                                    MFInstrumentMaster obj = null;
                                   double CompareValue = 0;
                                   string key;
                                   if (NoMFItemsbreaks.Length > 0)
                                   {
                                       key = NoMFItemsbreaks[0];
                                       if (CacheManager.CacheManager.GetMFInsrumentMaster.ContainsKey(key))
                                       {
                                           obj = CacheManager.CacheManager.GetMFInsrumentMaster[key];
                                           objMFStockInfo = obj.MFItemData;
                                       }
                                       else
                                       {
                                           obj = new MFInstrumentMaster();
                                           CacheManager.CacheManager.GetMFInsrumentMaster.Add(key, obj);
                                           objMFStockInfo = obj.MFItemData;
                                       }

                                       // The symbol is written onto the scheme data even for an
                                       // existing fund, so an entry created here carries its own
                                       // key.
                                       if (NoMFItemsbreaks.Length > 0)
                                           objMFStockInfo.fenbeNorUniquesymbol = NoMFItemsbreaks[0];

                                       if (NoMFItemsbreaks.Length > 1)
                                       {
                                           double.TryParse((NoMFItemsbreaks[1]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.NAV = CompareValue;
                              
                                    

                                       if (NoMFItemsbreaks.Length > 2)
                                       {
                                           double.TryParse((NoMFItemsbreaks[2]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.PurchasePrice = CompareValue;
                                   

                                       if (NoMFItemsbreaks.Length > 3)
                                       {
                                           double.TryParse((NoMFItemsbreaks[3]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.RedemtionPrice = CompareValue;

                                       if (NoMFItemsbreaks.Length > 4)
                                           objMFStockInfo.NAVDate =( NoMFItemsbreaks[4]);

                                       if (NoMFItemsbreaks.Length > 5)
                                       {
                                           double.TryParse((NoMFItemsbreaks[5]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.WeakHigh52 = CompareValue;

                                       if (NoMFItemsbreaks.Length > 6)
                                       {
                                           double.TryParse((NoMFItemsbreaks[6]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.WeakLow52 = CompareValue;

                                       if (NoMFItemsbreaks.Length > 7)
                                       {
                                           double.TryParse((NoMFItemsbreaks[7]), out CompareValue);
                                       }
                                       if (CompareValue > 0)
                                           objMFStockInfo.MfChangeInPrice = CompareValue;
                                   }


                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }
                }
                Log4FenbeNor.LogInformation("MFNAV File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + ",EQUITY");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    

        /// <summary>
        /// Turns yyyyMMdd text into a month abbreviation followed by the year through the MMMyyyy
        /// pattern, using the current culture's month names; text whose month digits are 03 gives
        /// "Mar" and the four-digit year in an English culture. Only the first eight characters are
        /// read. Text shorter than eight characters, non-numeric, or naming an impossible day
        /// throws to the caller, as there is no catch.
        /// </summary>
        public static string DateConversion(string piDate)
        {
            int Year = Convert.ToInt32(piDate.Substring(0, 4));
            int Month = Convert.ToInt32(piDate.Substring(4, 2));
            int Date = Convert.ToInt32(piDate.Substring(6, 2));
            DateTime dt = new DateTime(Year, Month, Date);
            return String.Format("{0:MMMyyyy}", dt);
        }

        /// <summary>
        /// Loads commodity contracts. Column 3 carries a six-character CIFF code, a separator and
        /// the contract code; the contract code's dash-separated parts supply the price and option
        /// type, and together with the exchange and expiry they form a derivative lookup key stored
        /// in DerivativeCustomKey. When column 26 names a spot symbol, an extra spot
        /// InstrumentMaster is registered too. Each contract is filed under "&lt;display
        /// exchange&gt;_&lt;CIFF code&gt;", subscribed and, when active, passed to
        /// UpdateDerivativeStatus under its company name.
        /// </summary>
        public static void ProcessCommodityFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            String CIFFCode = "";
            String ExDestination = "";
            // UniqueSymbolDerivatives lives outside the loop; every line reaching the key code
            // sets it again in both branches.
            string UniqueSymbolDerivatives = null;
            try
            {
                Log4FenbeNor.LogInformation("Commodity File Processing Initiated : " + FileName + "," + Product);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_commodityFileParam))
                            {

                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                    FenbenorEnum lineExchange = CacheManager.CacheManager.GetExchangeByAPIValue(Extensions.TrimNonAscii(lineFields[0]));
                                    if (lineExchange != null)
                                    {

                                        if (!lineExchange.Active)
                                            continue;

                                        if (Exchange != lineExchange.APIValue)
                                            continue;

                                    }

                                    StockInfo objStockInfo = new StockInfo();

                                    if (lineFields.Length > 0)
                                    {
                                        // The untrimmed exchange column gives the display
                                        // exchange, kept in ExDestination for the message keys.
                                        objStockInfo.ExDestination = CacheManager.CacheManager.GetExchangeByAPIValue(lineFields[0]).DisplayString;
                                        ExDestination = objStockInfo.ExDestination;
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.CompanyName = (lineFields[1]);
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        objStockInfo.UniqueSymbol = lineFields[0] + "-" + Product + "-" + lineFields[2];
                                        objStockInfo.UniqueSymbolAPI = (lineFields[2]);
                                        objStockInfo.InstrumentSelectToken = lineFields[2];
                                    }

                                    if (lineFields.Length > 3)
                                    {
                                        // Remove(6) keeps the first six characters and Remove(0,
                                        // 7) drops the first seven, so "ABCDEF-GOLD-M1" gives CIFF
                                        // code "ABCDEF" and contract code "GOLD-M1", with the
                                        // seventh character discarded as a separator. The column
                                        // needs at least seven characters. CIFFCode lives outside
                                        // the loop, so the completion log reports the last line's
                                        // value.
                                        CIFFCode = lineFields[3].Remove(6);
                                        objStockInfo.ContractCode = lineFields[3].Remove(0,7);
                                        
                                    }

                                    if (lineFields.Length > 4)
                                    {

                                        objStockInfo.UnderlyingExDestination=(lineFields[4]);
                                    }

                                    if (lineFields.Length > 5)
                                    {

                                        // In this file column 5 is the trading code;
                                        // ExchangeSymbol is not set from any column, so the key
                                        // code below that tests it uses the contract code's parts.
                                        objStockInfo.TradingCode = (lineFields[5]);
                                    }                              

                                    long lng = 0;
                                    if (lineFields.Length > 6)
                                    {
                                        long.TryParse((lineFields[6]),out lng);

                                    }
                                    // No default is applied: a missing or unparseable lot size
                                    // stores 0, unlike the equity loader's 1.
                                    objStockInfo.LotSize = (lng);


                                    if (lineFields.Length > 7)
                                    {

                                        // Column 7 sets Product here, but it is overwritten
                                        // further down with the CIFF code taken from column 3.
                                        objStockInfo.Product = (lineFields[7]);
                                    }

                                    if (lineFields.Length > 8)
                                    {

                                        // Column 8 is the CIFF code stored on the contract and
                                        // tested for "FX" below; it is separate from the
                                        // six-character code cut from column 3, which builds the
                                        // exchange-product key.
                                        objStockInfo.CIFFCode = (lineFields[8]);
                                    }

                                    if (lineFields.Length > 9)
                                    {

                                        objStockInfo.DerivativeType = (lineFields[9]);
                                    }


                                    double dblValue = 0;
                                    if (lineFields.Length > 10)
                                    {
                                        double.TryParse(lineFields[10],out dblValue);
                                    }
                                    objStockInfo.StrikePrice = (dblValue);

                                    string strDate;
                                    if (lineFields.Length > 11)
                                    {
                                        strDate = lineFields[11].Replace("-", string.Empty);
                                        long.TryParse(strDate,out lng);
                                        // Expiry is stored as the number formed by column 11 with
                                        // its dashes removed.
                                        objStockInfo.ExpiryDate = (lng);
                                    }

                                    if (lineFields.Length > 12)
                                    {
                                        objStockInfo.ActionFlag = (lineFields[12]);
                                    }

                                    if (lineFields.Length > 13)
                                    {

                                        objStockInfo.Status = (lineFields[13]);
                                    }

                                    if (lineFields.Length > 14)
                                    {
                                        long.TryParse((lineFields[14]),out lng);

                                    }
                                    objStockInfo.QuantityNumerator = (lng);

                                    if (lineFields.Length > 15)
                                    {
                                        long.TryParse((lineFields[15]), out lng);

                                    }
                                    objStockInfo.QuantityDenominator = (lng);

                                    if (lineFields.Length > 16)
                                    {
                                        double.TryParse((lineFields[16]), out dblValue);
                                    }
                                    objStockInfo.PriceNumerator = (dblValue);

                                    if (lineFields.Length > 17)
                                    {
                                        double.TryParse((lineFields[17]), out dblValue);
                                    }
                                    objStockInfo.PriceDenominator = (dblValue);

                                    if (lineFields.Length > 18)
                                    {
                                        objStockInfo.PriceUnit = (lineFields[18]);
                                    }
                                    if (lineFields.Length > 19)
                                    {
                                        objStockInfo.QtyUnit = (lineFields[19]);
                                    }
                                    if (lineFields.Length > 20)
                                    {
                                        objStockInfo.DeliveryUnit = (lineFields[20]);
                                    }
                                    if (lineFields.Length > 21)
                                    {
                                        objStockInfo.DeliveryLot = (lineFields[21]);
                                    }
                                    if (lineFields.Length > 22)
                                    {
                                        objStockInfo.DeliveryMode = (lineFields[22]);
                                    }
                                    if (lineFields.Length > 23)
                                    {
                                        objStockInfo.CommodityGroup = (lineFields[23]);
                                    }

                                    decimal decVal = 0;
                                    if (lineFields.Length > 24)
                                    {
                                        decimal.TryParse(lineFields[24], out decVal);
                                    }
                                    // Tick size is stored as parsed, 0 included, with no default.
                                    objStockInfo.TickSize = (decVal);

                                    if (lineFields.Length > 25)
                                    {
                                        long.TryParse((lineFields[25]), out lng);

                                    }
                                    objStockInfo.TradeLot = (lng);
                                    if (lineFields.Length > 26)
                                    {
                                        // The spot symbol gets the same
                                        // "<exchange>-<product>-<token>" form as the contract's
                                        // own unique symbol.
                                        objStockInfo.SpotSymbol = lineFields[0] + "-" + Product + "-" + lineFields[26];
                                    }                                 

                                    // When a spot symbol exists, a separate spot InstrumentMaster
                                    // is built from the raw columns and filed under the same
                                    // exchange-product key as the contract, with InstrumentGroup
                                    // "SPOT". It enters the instrument master only if that symbol
                                    // is not already there, so contracts on one spot share the
                                    // first spot entry created.
                                    if (objStockInfo.SpotSymbol != null)
                                    {
                                        InstrumentMaster InstMaster = new InstrumentMaster();

                                        // The spot entry's key uses the CIFF code from column 3,
                                        // the same key the contract itself gets below.
                                        InstMaster.MarketItemData.Exchange_Product = objStockInfo.ExDestination + "_" + CIFFCode;

                                        InstMaster.StockItemData.UniqueSymbol = objStockInfo.SpotSymbol;
                                        InstMaster.StockItemData.UniqueSymbolAPI = lineFields[26].Trim();

                                        InstMaster.StockItemData.CIFFCode = lineFields[8];
                                        InstMaster.StockItemData.DisplayName = lineFields[5];
                                        InstMaster.StockItemData.Status = lineFields[13];
                                        InstMaster.StockItemData.InstrumentGroup = "SPOT";
                                        InstMaster.StockItemData.ExDestination = objStockInfo.ExDestination;
                                        InstMaster.MarketItemData.UniqueSymbol = objStockInfo.SpotSymbol;
                                        InstMaster.MarketItemData.UniqueSymbolAPI = lineFields[26].Trim();
                                        InstMaster.StockItemData.Exchange_Product = InstMaster.MarketItemData.Exchange_Product;
                                        InstMaster.StockItemData.CompanyName = InstMaster.StockItemData.CompanyName;
                                        InstMaster.MarketItemData.Product = CIFFCode;
                                        InstMaster.StockItemData.Product = InstMaster.MarketItemData.Product;

                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(InstMaster.MarketItemData.Exchange_Product, InstMaster);

                                        if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(InstMaster.StockItemData.UniqueSymbol))
                                            CacheManager.CacheManager.GetInstrumentMaster.Add(InstMaster.StockItemData.UniqueSymbol, InstMaster);

                                        CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(InstMaster.MarketItemData.Exchange_Product, InstMaster);
                                    }

                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);
                                    // ExDestination is the method-level copy set from this line,
                                    // so the message keys match the contract's own exchange.
                                    objStockInfo.MessageKey = ExDestination + "_" + obj.ToString() + "_";
                                    objStockInfo.MessageTitle = ExDestination + "_" + obj.ToString() + "_TITLE_";


                                    // The display name is the contract code, followed by the
                                    // instrument group in brackets when series display is on and a
                                    // group is set.
                                    if (DisplayWithSeries)
                                    {
                                        if (objStockInfo.InstrumentGroup != null)
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode + "(" + objStockInfo.InstrumentGroup + ")";
                                        }
                                        else
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode;
                                        }
                                    }
                                    else
                                    {
                                        objStockInfo.DisplayName = objStockInfo.ContractCode;
                                    }

                                    // Column 11 is read directly, so a line without an expiry
                                    // column throws here and is dropped.
                                    String expiryDate = lineFields[11].Replace("-", "").Trim();


                                    // The contract code's dash parts drive the key. For FX the key
                                    // is exchange column, symbol, expiry digits and CIFF code, and
                                    // Type is part 3 when there are more than three parts, else
                                    // part 2. Otherwise the key also carries part 2; with four
                                    // parts, part 2 is Price and part 3 Type, and with five or
                                    // more, parts 3 and 4. For "GOLD-M1-1500-CE" on exchange MX
                                    // the key is MX, GOLD, the expiry digits, 1500 and the CIFF
                                    // code, with Price "1500" and Type "CE".
                                    string[] brokenValue = objStockInfo.ContractCode.Split('-');
                                    if (objStockInfo.CIFFCode.Equals("FX"))
                                    {
                                        if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                        {
                                            UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                        }
                                        else
                                        {
                                            UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                        }
                                        if (brokenValue.Length > 3)
                                        {
                                            objStockInfo.Type = brokenValue[3].ToString();
                                        }
                                        else
                                        {
                                            objStockInfo.Type = brokenValue[2].ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                        {
                                            UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                        }
                                        else
                                        {
                                            UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                        }
                                        if (brokenValue.Length > 4)
                                        {
                                            objStockInfo.Price = brokenValue[3].ToString();
                                            objStockInfo.Type = brokenValue[4].ToString();
                                        }
                                        else
                                        {
                                            objStockInfo.Price = brokenValue[2].ToString();
                                            objStockInfo.Type = brokenValue[3].ToString();
                                        }
                                    }

                                    if (UniqueSymbolDerivatives != null)
                                    {
                                        // Keys are upper-cased before storing, so lookups must
                                        // upper-case too; the first contract producing a key keeps
                                        // it.
                                        UniqueSymbolDerivatives = UniqueSymbolDerivatives.ToUpper();
                                        if (!CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(UniqueSymbolDerivatives))
                                        {
                                            CacheManager.CacheManager.DerivativeCustomKey.Add(UniqueSymbolDerivatives, objStockInfo.UniqueSymbol);
                                        }
                                    }


                                    // The contract's own InstrumentMaster is keyed by its unique
                                    // symbol and filed under the same exchange-product key as any
                                    // spot entry built above.
                                    InstrumentMaster objInst = new InstrumentMaster();

                                    objInst.MarketItemData.Exchange_Product = objStockInfo.ExDestination + "_" + CIFFCode;
                                    objInst.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    objInst.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbolAPI;

                                    objStockInfo.Exchange_Product = objInst.MarketItemData.Exchange_Product;
                                    objInst.MarketItemData.Product = CIFFCode;
                                    objStockInfo.Product = objInst.MarketItemData.Product;

                                    objInst.StockItemData = objStockInfo;

                                    // Active contracts are passed to UpdateDerivativeStatus under
                                    // the company name column.
                                    if (objStockInfo.Status.Equals("A"))
                                    {
                                        CacheManager.CacheManager.UpdateDerivativeStatus(objStockInfo.CompanyName, objInst);
                                    }

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, objInst);

                                    objInst.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.ExchangeSymbol;
                                    // As elsewhere, the instrument master keeps the first entry
                                    // for each symbol.
                                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, objInst);
                                    
                                    
                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, objInst);

                                    // The trade info receives the unique symbol just before the
                                    // two Subscribe calls.
                                    objInst.MarketItemData.TradeInfo.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    CacheManager.CacheManager.SubscribeTradeInfo(objInst.MarketItemData.TradeInfo);
                                    CacheManager.CacheManager.SubscribeInstrumentInfo(objInst.MarketItemData);
                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

                Log4FenbeNor.LogInformation("Commodity File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + "," + CIFFCode);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// Loads currency derivative contracts. Columns 0 to 17 are parsed like the commodity file,
        /// except that the price ratio is read as whole numbers, followed by an order type, two
        /// spread-leg tokens, a spot symbol and a tick size. Contracts are marked as currency, and
        /// as spreads when either leg is present, registered under "&lt;display
        /// exchange&gt;_&lt;CIFF code&gt;" and subscribed; active ones go to UpdateDerivativeStatus
        /// and, when a spot symbol is given, to UpdateSpotSymbol. The derivative lookup key is
        /// built differently for order types N and S.
        /// </summary>
        public static void ProcessCurrencyFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            String CIFFCode="";
            String ExDestination="";
            string UniqueSymbolDerivatives = null;
            string DerExpiryDate = null;
            try
            {
                Log4FenbeNor.LogInformation("Currency File Processing Initiated : " + FileName + "," + Product);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_CurrencyFileParam))
                            {

                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    FenbenorEnum lineExchange = CacheManager.CacheManager.GetExchangeByAPIValue(Extensions.TrimNonAscii(lineFields[0]));
                                    if (lineExchange != null)
                                    {

                                        if (!lineExchange.Active)
                                            continue;

                                        if (Exchange != lineExchange.APIValue)
                                            continue;
                                    }


                                    StockInfo objStockInfo = new StockInfo();

                                    if (lineFields.Length > 0)
                                    {
                                        objStockInfo.ExDestination = CacheManager.CacheManager.GetExchangeByAPIValue(lineFields[0]).DisplayString;
                                        ExDestination = objStockInfo.ExDestination;
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.CompanyName = (lineFields[1]);
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        objStockInfo.UniqueSymbol = lineFields[0] + "-" + Product + "-" + lineFields[2];
                                        objStockInfo.UniqueSymbolAPI = (lineFields[2]);
                                        objStockInfo.InstrumentSelectToken = lineFields[2];
                                    }

                                    if (lineFields.Length > 3)
                                    {
                                        // Same layout as the commodity file: six characters of
                                        // CIFF code, one separator, then the contract code.
                                        CIFFCode = lineFields[3].Remove(6);
                                        objStockInfo.ContractCode = lineFields[3].Remove(0, 7);
                                        
                                    }

                                    if (lineFields.Length > 4)
                                    {

                                        objStockInfo.UnderlyingExDestination = (lineFields[4]);
                                    }


                                    if (lineFields.Length > 5)
                                    {
                                        objStockInfo.TradingCode = (lineFields[5]);
                                    }

                                    long lng = 0;
                                    if (lineFields.Length > 6)
                                    {
                                        long.TryParse((lineFields[6]),out lng);

                                    }
                                    objStockInfo.LotSize = (lng);


                                    if (lineFields.Length > 7)
                                    {
                                        // Overwritten further down by the CIFF code from column 3,
                                        // as in the commodity loader.
                                        objStockInfo.Product = lineFields[7];

                                    }

                                    if (lineFields.Length > 8)
                                    {

                                        objStockInfo.CIFFCode = (lineFields[8]);
                                    }

                                    if (lineFields.Length > 9)
                                    {

                                        objStockInfo.DerivativeType = (lineFields[9]);
                                    }


                                    double dblValue = 0;
                                    if (lineFields.Length > 10)
                                    {
                                        double.TryParse((lineFields[10]),out dblValue);
                                    }
                                    objStockInfo.StrikePrice = (dblValue);

                                    string strDate;
                                    if (lineFields.Length > 11)
                                    {
                                        strDate = lineFields[11].Replace("-", string.Empty);
                                        long.TryParse(strDate,out lng);
                                        objStockInfo.ExpiryDate = (lng);
                                    }

                                    if (lineFields.Length > 12)
                                    {
                                        objStockInfo.ActionFlag = (lineFields[12]);
                                    }

                                    if (lineFields.Length > 13)
                                    {
                                        objStockInfo.Status = (lineFields[13]);
                                    }

                                    if (lineFields.Length > 14)
                                    {
                                        long.TryParse((lineFields[14]),out lng);

                                    }
                                    objStockInfo.QuantityNumerator = (lng);
                                    if (lineFields.Length > 15)
                                    {
                                        long.TryParse((lineFields[15]), out lng);

                                    }
                                    objStockInfo.QuantityDenominator = (lng);

                                    // Price numerator and denominator are parsed as whole numbers
                                    // here, while the commodity loader accepts decimals.
                                    if (lineFields.Length > 16)
                                    {
                                        long.TryParse((lineFields[16]), out lng);

                                    }
                                    objStockInfo.PriceNumerator = lng;

                                    if (lineFields.Length > 17)
                                    {
                                        long.TryParse((lineFields[17]), out lng);

                                    }
                                    objStockInfo.PriceDenominator = lng;

                                    if (lineFields.Length > 18)
                                    {
                                        objStockInfo.OrderType = (lineFields[18]);
                                    }

                                    // A non-blank spread-leg token is rewritten into the full
                                    // "<exchange>-<product>-<token>" form and marks the contract
                                    // as a spread; a blank one is kept as read and leaves the
                                    // flags alone.
                                    if (lineFields.Length > 19)
                                    {
                                        objStockInfo.UniqSymbolSpread1 = (lineFields[19]);

                                        if (objStockInfo.UniqSymbolSpread1.Trim() != "")
                                        {
                                            objStockInfo.UniqSymbolSpread1 = lineFields[0] + "-" + Product + "-" + lineFields[19];
                                            objStockInfo.IsSpreadContract = true;
                                            objStockInfo.IsSpread = objStockInfo.IsSpreadContract;
                                        }
                                    }


                                    if (lineFields.Length > 20)
                                    {
                                        objStockInfo.UniqSymbolSpread2 = (lineFields[20]);


                                        if (objStockInfo.UniqSymbolSpread2.Trim() != "")
                                        {
                                            objStockInfo.UniqSymbolSpread2 = lineFields[0] + "-" + Product + "-" + lineFields[20];
                                            objStockInfo.IsSpreadContract = true;
                                            objStockInfo.IsSpread = objStockInfo.IsSpreadContract;
                                        }
                                    }

                                    if (lineFields.Length > 21)
                                    {
                                        objStockInfo.SpotSymbol = (lineFields[21]);
                                    }

                                    decimal decVal = 0;
                                    if (lineFields.Length > 22)
                                    {
                                        decimal.TryParse(lineFields[22], out decVal);
                                    }
                                    // Tick size is set only when positive; otherwise the StockInfo
                                    // keeps the value it had when created.
                                    if (decVal > 0)
                                        objStockInfo.TickSize = (decVal);

                                    // Trade lot is fixed at 1 for currency contracts.
                                    objStockInfo.TradeLot = 1;

                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);
                                    objStockInfo.MessageKey = ExDestination + "_" + obj.ToString() + "_";
                                    objStockInfo.MessageTitle = ExDestination + "_" + obj.ToString() + "_TITLE_";


                                    if (DisplayWithSeries)
                                    {
                                        if (objStockInfo.InstrumentGroup != null)
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode + "(" + objStockInfo.InstrumentGroup + ")";
                                        }
                                        else
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode;
                                        }
                                    }
                                    else
                                    {
                                        objStockInfo.DisplayName = objStockInfo.ContractCode;
                                    }

                                    // Column 11 is read directly, so lines without an expiry
                                    // column are dropped.
                                    String expiryDate = lineFields[11].Replace("-", "").Trim();

                                   string[] brokenValue = objStockInfo.ContractCode.Split('-');
                                
                                   // Order type N builds the key as the commodity loader does.
                                   // Order type S uses the exchange column, part 0 (or
                                   // ExchangeSymbol when set), part 1 and the CIFF code, without
                                   // the expiry: "AAA-BBB-CCC" gives the exchange, AAABBB and the
                                   // CIFF code, with Type "CCC". Any other order type adds no new
                                   // key.
                                   if (objStockInfo.OrderType == "N")
                                   {
                                       if (objStockInfo.CIFFCode.Equals("FX"))
                                       {
                                           if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                           {
                                               UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                           }
                                           else
                                           {
                                               UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                           }
                                           if (brokenValue.Length > 3)
                                           {
                                               objStockInfo.Type = brokenValue[3].ToString();
                                           }
                                           else
                                           {
                                               objStockInfo.Type = brokenValue[2].ToString();
                                           }
                                       }
                                       else 
                                       {
                                           if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                           {
                                               UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                           }
                                           else
                                           {
                                               UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                           }
                                           if (brokenValue.Length > 4)
                                           {
                                               objStockInfo.Price = brokenValue[3].ToString();
                                               objStockInfo.Type = brokenValue[4].ToString();
                                           }
                                           else
                                           {
                                               objStockInfo.Price = brokenValue[2].ToString();
                                               objStockInfo.Type = brokenValue[3].ToString();
                                           }  
                                       }
                                   }
                                   else if (objStockInfo.OrderType == "S")
                                   {
                                       brokenValue = objStockInfo.ContractCode.Split('-');
                                       if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                       {
                                           DerExpiryDate = objStockInfo.ExchangeSymbol + brokenValue[1] + objStockInfo.CIFFCode;
                                       }
                                       else
                                       {
                                           DerExpiryDate = brokenValue[0] + brokenValue[1] + objStockInfo.CIFFCode;
                                       }
                                       UniqueSymbolDerivatives = lineFields[0] + DerExpiryDate;
                                       if (brokenValue.Length > 3)
                                       {
                                           objStockInfo.Type = brokenValue[3].ToString();
                                       }
                                       else
                                       {
                                           objStockInfo.Type = brokenValue[2].ToString();
                                       }
                                   }

                                    if (UniqueSymbolDerivatives != null)
                                    {
                                        UniqueSymbolDerivatives = UniqueSymbolDerivatives.ToUpper();
                                        if (!CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(UniqueSymbolDerivatives))
                                        {
                                            CacheManager.CacheManager.DerivativeCustomKey.Add(UniqueSymbolDerivatives, objStockInfo.UniqueSymbol);
                                        }
                                    }

                                    InstrumentMaster objInst = new InstrumentMaster();
                                    objInst.MarketItemData.Exchange_Product = objStockInfo.ExDestination + "_" + CIFFCode;
                                    objInst.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    objInst.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbolAPI;

                                    objStockInfo.Exchange_Product = objInst.MarketItemData.Exchange_Product;
                                    objInst.MarketItemData.Product = CIFFCode;
                                    objStockInfo.Product = objInst.MarketItemData.Product;
                                    objStockInfo.IsCurrency = true;

                                    objInst.StockItemData = objStockInfo;

                                    objInst.MarketItemData.IsCurrency = true;
                                    // The spread flag from the leg columns is copied onto the
                                    // market data so both views agree.
                                    objInst.MarketItemData.IsSpread =objStockInfo.IsSpreadContract;
                                  

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, objInst);
                                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, objInst);

                                    objInst.MarketItemData.TradeInfo.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    
                                        objInst.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.ExchangeSymbol;

                                    if (objStockInfo.Status.Equals("A"))
                                        {
                                            CacheManager.CacheManager.UpdateDerivativeStatus(objStockInfo.CompanyName, objInst);
                                        }



                                    CacheManager.CacheManager.SubscribeTradeInfo(objInst.MarketItemData.TradeInfo);
                                    CacheManager.CacheManager.SubscribeInstrumentInfo(objInst.MarketItemData);

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, objInst);

                                    // Only active contracts whose spot symbol is neither empty nor
                                    // "N" are passed to UpdateSpotSymbol.
                                    if (objStockInfo.SpotSymbol != null && objStockInfo.SpotSymbol != "" && objStockInfo.SpotSymbol != "N")
                                    {
                                        if (objStockInfo.Status.Equals("A"))
                                        {
                                            CacheManager.CacheManager.UpdateSpotSymbol(objStockInfo.SpotSymbol, objInst);
                                        }
                                    }

                                    cnt++;
                                    objStockInfo = null;
                                    objInst=null;
                                    brokenValue=null;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();

                        // The completion log is written inside the reader block and reports the
                        // CIFF code of the last line parsed.
                        Log4FenbeNor.LogInformation("Currency File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + "," + CIFFCode);

                    }

                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Loads futures and options contracts. Columns match the currency file up to column 20,
        /// except that column 5 is the exchange symbol rather than a trading code, and the tick
        /// size sits in column 21. The exchange symbol then shapes the derivative key when it
        /// contains a dash, and it is the name passed to UpdateDerivativeStatus for active
        /// contracts. Each contract is registered under "&lt;display exchange&gt;_&lt;CIFF
        /// code&gt;" and subscribed.
        /// </summary>
        public static void ProcessFNOFile(string FileName, string Exchange, string Product, bool DisplayWithSeries = false)
        {
            int cnt = 0;
            String CIFFCode="";
            String ExDestination="";
            string UniqueSymbolDerivatives = null;
            string DerExpiryDate = null;

            try
            {
                Log4FenbeNor.LogInformation("FNO File Processing Initiated : " + FileName + "," + Product);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_FNOFileParam))
                            {

                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    FenbenorEnum lineExchange = CacheManager.CacheManager.GetExchangeByAPIValue(Extensions.TrimNonAscii(lineFields[0]));
                                    if (lineExchange != null)
                                    {

                                        if (!lineExchange.Active)
                                            continue;

                                        if (Exchange != lineExchange.APIValue)
                                            continue;
                                    }

                                   

                                    StockInfo objStockInfo = new StockInfo();

                                    if (lineFields.Length > 0)
                                    {
                                        objStockInfo.ExDestination = CacheManager.CacheManager.GetExchangeByAPIValue(lineFields[0]).DisplayString;
                                        ExDestination = objStockInfo.ExDestination;
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.CompanyName = (lineFields[1]);
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        // Unique symbols follow the "<exchange>-<product>-<token>"
                                        // form here too.
                                        objStockInfo.UniqueSymbol = lineFields[0] + "-" + Product + "-" + lineFields[2];
                                        objStockInfo.UniqueSymbolAPI = (lineFields[2]);
                                        objStockInfo.InstrumentSelectToken = lineFields[2];
                                    }

                                    if (lineFields.Length > 3)
                                    {
                                        // Same six-character CIFF code and contract code split as
                                        // in the commodity loader.
                                        CIFFCode = lineFields[3].Remove(6);
                                        objStockInfo.ContractCode = lineFields[3].Remove(0, 7);
                                    }

                                    if (lineFields.Length > 4)
                                    {

                                        objStockInfo.UnderlyingExDestination = (lineFields[4]);
                                    }

                                    if (lineFields.Length > 5)
                                    {

                                        // Column 5 is the exchange symbol in this file, where the
                                        // commodity and currency files hold a trading code.
                                        objStockInfo.ExchangeSymbol =(lineFields[5]);
                                    }

        

                                    long lng = 0;
                                    if (lineFields.Length > 6)
                                    {
                                        long.TryParse((lineFields[6]),out lng);

                                    }
                                    objStockInfo.LotSize = (lng);


                                    if (lineFields.Length > 7)
                                    {

                                        // Overwritten further down by the CIFF code from column 3.
                                        objStockInfo.Product = (lineFields[7]);
                                    }

                                    if (lineFields.Length > 8)
                                    {

                                        objStockInfo.CIFFCode = (lineFields[8]);
                                    }

                                    if (lineFields.Length > 9)
                                    {

                                        objStockInfo.DerivativeType = (lineFields[9]);
                                    }


                                    double dblValue = 0;
                                    if (lineFields.Length > 10)
                                    {
                                        double.TryParse((lineFields[10]),out dblValue);
                                    }
                                    objStockInfo.StrikePrice = (dblValue);

                                    string strDate;
                                    if (lineFields.Length > 11)
                                    {
                                        strDate = lineFields[11].Replace("-", string.Empty);
                                        long.TryParse(strDate,out lng);
                                        objStockInfo.ExpiryDate = (lng);
                                    }

                                    if (lineFields.Length > 12)
                                    {
                                        objStockInfo.ActionFlag = (lineFields[12]);
                                    }

                                    if (lineFields.Length > 13)
                                    {

                                        objStockInfo.Status = (lineFields[13]);
                                    }

                                    if (lineFields.Length > 14)
                                    {
                                        long.TryParse((lineFields[14]),out lng);

                                    }
                                    objStockInfo.QuantityNumerator = (lng);

                                    if (lineFields.Length > 15)
                                    {
                                        long.TryParse((lineFields[15]), out lng);

                                    }
                                    objStockInfo.QuantityDenominator = (lng);

                                    if (lineFields.Length > 16)
                                    {
                                        long.TryParse((lineFields[16]), out lng);

                                    }
                                    objStockInfo.PriceNumerator = lng;

                                    if (lineFields.Length > 17)
                                    {
                                        long.TryParse((lineFields[17]), out lng);

                                    }
                                    objStockInfo.PriceDenominator = lng;

                                    if (lineFields.Length > 18)
                                    {
                                        objStockInfo.OrderType = (lineFields[18]);
                                    }

                                    if (lineFields.Length > 19)
                                    {
                                        // Spread legs are handled as in the currency loader: a
                                        // non-blank token is expanded to a full unique symbol and
                                        // marks the contract as a spread.
                                        objStockInfo.UniqSymbolSpread1 = (lineFields[19]);

                                        if (objStockInfo.UniqSymbolSpread1.Trim() != string.Empty)
                                        {
                                            objStockInfo.UniqSymbolSpread1 = lineFields[0] + "-" + Product + "-" + lineFields[19];
                                            objStockInfo.IsSpreadContract = true;
                                            objStockInfo.IsSpread = objStockInfo.IsSpreadContract;
                                        }
                                    }


                                    if (lineFields.Length > 20)
                                    {
                                        objStockInfo.UniqSymbolSpread2 = (lineFields[20]);


                                        if (objStockInfo.UniqSymbolSpread2.Trim() != string.Empty)
                                        {
                                            objStockInfo.UniqSymbolSpread2 = lineFields[0] + "-" + Product + "-" + lineFields[20];
                                            objStockInfo.IsSpreadContract = true;
                                            objStockInfo.IsSpread = objStockInfo.IsSpreadContract;
                                        }
                                    }
                                    decimal TickSize = 0;
                                    if (lineFields.Length > 21)
                                    {
                                        decimal.TryParse(lineFields[21], out TickSize);
                                        // Tick size is set only when the column exists and is
                                        // positive.
                                        if (TickSize > 0)
                                            objStockInfo.TickSize = (TickSize);
                                    }

                                    objStockInfo.TradeLot = 1;
                                    // A derivative's line names no board: it trades on the normal board, as an equity line
                                    // without its board column does, so the order entries' symbol lists (board NR) hold it.
                                    objStockInfo.BoardType = "NR";

                                    
                                    System.Type typeProduct;
                                    typeProduct = typeof(FenbeNor.ObjectFactory.Product);
                                    object obj;
                                    obj = Enum.Parse(typeProduct, Product);
                                    objStockInfo.MessageKey = ExDestination + "_" + obj.ToString() + "_";
                                    objStockInfo.MessageTitle = ExDestination + "_" + obj.ToString() + "_TITLE_";


                                    if (DisplayWithSeries)
                                    {
                                        if (objStockInfo.InstrumentGroup != null)
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode + "(" + objStockInfo.InstrumentGroup + ")";
                                        }
                                        else
                                        {
                                            objStockInfo.DisplayName = objStockInfo.ContractCode;
                                        }
                                    }
                                    else
                                    {
                                        objStockInfo.DisplayName = objStockInfo.ContractCode;
                                    }

                                    // Column 11 is read directly, so lines without an expiry
                                    // column are dropped.
                                    String expiryDate = lineFields[11].Replace("-", "").Trim();
                                    string[] brokenValue = objStockInfo.ContractCode.Split('-');
                                // For order type N with a non-FX code, an exchange symbol
                                // containing a dash is used whole, with part 3 of the contract
                                // code after the expiry; otherwise parts 0 and 2 are used as in
                                // the other loaders. With exchange symbol "ABC-X" and contract
                                // "ABC-M1-100-CE", the key is the exchange, ABC-X, the expiry
                                // digits, CE and the CIFF code, and Price is "100" with Type "CE".
                                // For order type S a dashed exchange symbol is followed by part 2,
                                // else parts 0 and 1 are used.
                                if (objStockInfo.OrderType == "N")
                                    {
                                        if (objStockInfo.CIFFCode.Equals("FX"))
                                        {
                                            if (!string.IsNullOrEmpty(objStockInfo.ExchangeSymbol))
                                            {
                                                UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                            }
                                            else
                                            {
                                                UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + objStockInfo.CIFFCode.Trim();
                                            }
                                            if (brokenValue.Length > 3)
                                            {
                                                objStockInfo.Type = brokenValue[3].ToString();
                                            }
                                            else
                                            {
                                                objStockInfo.Type = brokenValue[2].ToString();
                                            }
                                        }
                                        else
                                        {
                                            if(objStockInfo.ExchangeSymbol!=null)
                                            {
                                                if(objStockInfo.ExchangeSymbol.Contains("-")) 
                                                {
                                                    UniqueSymbolDerivatives = lineFields[0] + objStockInfo.ExchangeSymbol.Trim() + expiryDate + brokenValue[3].Trim() + objStockInfo.CIFFCode;
                                                }
                                                else
                                                {
                                                    UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                                }
                                            }
                                            else
                                            {
                                                UniqueSymbolDerivatives = lineFields[0] + brokenValue[0].Trim() + expiryDate + brokenValue[2].Trim() + objStockInfo.CIFFCode;
                                            }
                                            if (brokenValue.Length > 4)
                                            {
                                                objStockInfo.Price = brokenValue[3].ToString();
                                                objStockInfo.Type = brokenValue[4].ToString();
                                            }
                                            else
                                            {
                                                objStockInfo.Price = brokenValue[2].ToString();
                                                objStockInfo.Type = brokenValue[3].ToString();
                                            }  
                                        }
                                    }
                                    else if (objStockInfo.OrderType == "S")
                                    {
                                        brokenValue = objStockInfo.ContractCode.Split('-');
                                        if(objStockInfo.ExchangeSymbol!=null)
                                        {
                                            if(objStockInfo.ExchangeSymbol.Contains("-")) 
                                            {
                                                DerExpiryDate = objStockInfo.ExchangeSymbol + brokenValue[2] + objStockInfo.CIFFCode;
                                            }
                                            else
                                            {
                                                DerExpiryDate = brokenValue[0] + brokenValue[1] + objStockInfo.CIFFCode;
                                            }
                                        }
                                        else {
                                            DerExpiryDate = brokenValue[0] + brokenValue[1] + objStockInfo.CIFFCode;
                                        }
                                        UniqueSymbolDerivatives = lineFields[0]  + DerExpiryDate;
                                        if (brokenValue.Length > 3)
                                        {
                                            objStockInfo.Type = brokenValue[3].ToString();
                                        }
                                        else
                                        {
                                            objStockInfo.Type = brokenValue[2].ToString();
                                        }
                                    }

                                    // Upper-cased and stored once per key; the first contract
                                    // producing a key keeps it.
                                    if (UniqueSymbolDerivatives != null)
                                    {
                                        UniqueSymbolDerivatives = UniqueSymbolDerivatives.ToUpper();
                                        if (!CacheManager.CacheManager.DerivativeCustomKey.ContainsKey(UniqueSymbolDerivatives))
                                        {
                                            CacheManager.CacheManager.DerivativeCustomKey.Add(UniqueSymbolDerivatives, objStockInfo.UniqueSymbol);
                                        }
                                    }

                                    InstrumentMaster objInst = new InstrumentMaster();

                                    // Built from the method-level ExDestination, which this line
                                    // has just set, so it equals the contract's own display
                                    // exchange.
                                    objInst.MarketItemData.Exchange_Product = ExDestination + "_" + CIFFCode;
                                    objInst.MarketItemData.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    objInst.MarketItemData.UniqueSymbolAPI = objStockInfo.UniqueSymbolAPI;

                                    objStockInfo.Exchange_Product = objInst.MarketItemData.Exchange_Product;
                                    objInst.MarketItemData.Product = CIFFCode;
                                    objStockInfo.Product = objInst.MarketItemData.Product;
                                    objInst.MarketItemData.IsSpread =objStockInfo.IsSpreadContract;
                                    objInst.StockItemData = objStockInfo;

                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(objStockInfo.Exchange_Product, objInst);
                                    
                                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objStockInfo.UniqueSymbol))
                                        CacheManager.CacheManager.GetInstrumentMaster.Add(objStockInfo.UniqueSymbol, objInst);
                                    
                                    // Active contracts are reported under their exchange symbol,
                                    // where the commodity and currency loaders use the company
                                    // name.
                                    if (objStockInfo.Status.Equals("A"))
                                        {
                                            CacheManager.CacheManager.UpdateDerivativeStatus(objStockInfo.ExchangeSymbol, objInst);
                                        }

                                    objInst.MarketItemData.TradeInfo.UniqueSymbol = objStockInfo.UniqueSymbol;
                                    objInst.MarketItemData.TradeInfo.DisplaySymbol = objStockInfo.ExchangeSymbol;

                                    CacheManager.CacheManager.SubscribeTradeInfo(objInst.MarketItemData.TradeInfo);
                                    CacheManager.CacheManager.SubscribeInstrumentInfo(objInst.MarketItemData);
                                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(objStockInfo.Exchange_Product, objInst);
                                    cnt++;

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }
                        sr.Close();

                        Log4FenbeNor.LogInformation("FNO File Processing Sucessfully Completed : with : " + cnt.ToString("#,##0") + "," + FileName + "," + CIFFCode);
                    }

                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads investors into InvestorDetails and its binding list, keyed by user code. Lines
        /// holding the ".dat" marker are not parsed; each is stored in InvestorInfo instead, so the
        /// last such line is the one kept. Columns are user code, user id, investor category,
        /// override flag and SME flag.
        /// </summary>
        public static void ProcessInvesterFile(string FileName)
        {
            try
            {
                // A missing file is not an error: the method returns without logging.
                if (!File.Exists(FileName))
                    return;
                Log4FenbeNor.LogInformation("Process of Investor file Started : " + FileName);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    EQInvesterDetails objEQInvesterDetails = new EQInvesterDetails();

                                    if (lineFields.Length >=0 )
                                    {

                                        objEQInvesterDetails.UserCode = (lineFields[0]);
                                    }

                                    if (lineFields.Length >= 1)
                                    {

                                        objEQInvesterDetails.UserID = (lineFields[1]);
                                    }
                               
                                    if (lineFields.Length >= 2)
                                    {

                                        objEQInvesterDetails.InvestorCategory = (lineFields[2]);
                                    }
                                
                                    if (lineFields.Length >= 3)
                                    {

                                        objEQInvesterDetails.OverRidedFlag = (lineFields[3]);
                                    }

                                    if (lineFields.Length >= 4)
                                    {

                                        objEQInvesterDetails.SMEUserFlag = (lineFields[4]);
                                    }

                                    // The dictionary Add runs first, so a repeated user code
                                    // throws before the binding list is touched; the first row for
                                    // a code is kept and the two collections stay in step.
                                    CacheManager.CacheManager.InvestorDetails.Add(objEQInvesterDetails.UserCode, objEQInvesterDetails);
                                    CacheManager.CacheManager.InvestorDetailsBinding.Add(objEQInvesterDetails);
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                            else
                            {
                                CacheManager.CacheManager.InvestorInfo = strLineValue;
                            }
                        }

                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                        sr.Close();
                    }
                }
     

                Log4FenbeNor.LogInformation("Process of Investor file Sucessfully Completed : Investors " + CacheManager.CacheManager.InvestorDetails.Count.ToString("#,##0"));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads every investor into AllInvestors keyed by user code, with the same first four
        /// columns as the investor file but no SME flag and no binding list. A repeated user code
        /// throws on Add, so the first row wins and the repeat is logged.
        /// </summary>
        public static void ProcessAllInvestersFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;
                Log4FenbeNor.LogInformation("Process of ALL Investor file Started : " + FileName);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    EQInvesterDetails objEQInvesterDetails = new EQInvesterDetails();

                                    if (lineFields.Length >= 0)
                                    {

                                        objEQInvesterDetails.UserCode = (lineFields[0]);
                                    }

                                    if (lineFields.Length >= 1)
                                    {

                                        objEQInvesterDetails.UserID = (lineFields[1]);
                                    }

                                    if (lineFields.Length >= 2)
                                    {

                                        objEQInvesterDetails.InvestorCategory = (lineFields[2]);
                                    }

                                    if (lineFields.Length >= 3)
                                    {

                                        objEQInvesterDetails.OverRidedFlag = (lineFields[3]);
                                    }

                                    CacheManager.CacheManager.AllInvestors.Add(objEQInvesterDetails.UserCode, objEQInvesterDetails);
                                    
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }

                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                        sr.Close();
                    }
                }


                Log4FenbeNor.LogInformation("Process of ALL Investor file Sucessfully Completed : with : " + CacheManager.CacheManager.AllInvestors.Count.ToString("#,##0"));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Merges investors from the locally cached file into InvestorDetails and its binding list.
        /// There is no header check; a line is used only when both its user code and user id
        /// columns are non-empty, and only codes not already present are added, so rows from the
        /// investor file loaded before it take precedence. A line with no "|" has no second column,
        /// so it is logged and skipped.
        /// </summary>
        public static void ProcessCachedInvesterFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;
                Log4FenbeNor.LogInformation("Process of Cached Investor file Started : " + FileName);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            try
                            {
                                string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);

                                if (!string.IsNullOrEmpty(lineFields[0]) && !string.IsNullOrEmpty(lineFields[1]))
                                {


                                    EQInvesterDetails objEQInvesterDetails = new EQInvesterDetails();

                                    if (lineFields.Length >= 0)
                                    {

                                        objEQInvesterDetails.UserCode = (lineFields[0]);
                                    }

                                    if (lineFields.Length >= 1)
                                    {

                                        objEQInvesterDetails.UserID = (lineFields[1]);
                                    }

                                    if (lineFields.Length >= 2)
                                    {

                                        objEQInvesterDetails.InvestorCategory = (lineFields[2]);
                                    }

                                    if (lineFields.Length >= 3)
                                    {

                                        objEQInvesterDetails.OverRidedFlag = (lineFields[3]);
                                    }

                                    // The existence check keeps the dictionary and binding list in
                                    // step without the duplicate-key exception the other investor
                                    // loaders rely on.
                                    if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(objEQInvesterDetails.UserCode))
                                    {
                                        CacheManager.CacheManager.InvestorDetails.Add(objEQInvesterDetails.UserCode, objEQInvesterDetails);
                                        CacheManager.CacheManager.InvestorDetailsBinding.Add(objEQInvesterDetails);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                        }

                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                        sr.Close();
                    }
                }


                Log4FenbeNor.LogInformation("Process of Investor Cached file Sucessfully Completed : with : " + CacheManager.CacheManager.InvestorDetails.Count.ToString("#,##0"));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads UGM investors into UGMInvestorDetails and its binding list, with the same columns
        /// as ProcessAllInvestersFile; a repeated user code throws on the dictionary Add before the
        /// binding list is touched, so the first row wins.
        /// </summary>
        public static void ProcessUGMInvesterFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;
                Log4FenbeNor.LogInformation("Process of UGM Investor file Started : " + FileName);
                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    EQInvesterDetails objEQInvesterDetails = new EQInvesterDetails();

                                    if (lineFields.Length >= 0)
                                    {

                                        objEQInvesterDetails.UserCode = (lineFields[0]);
                                    }

                                    if (lineFields.Length >= 1)
                                    {

                                        objEQInvesterDetails.UserID = (lineFields[1]);
                                    }

                                    if (lineFields.Length >= 2)
                                    {

                                        objEQInvesterDetails.InvestorCategory = (lineFields[2]);
                                    }

                                    if (lineFields.Length >= 3)
                                    {

                                        objEQInvesterDetails.OverRidedFlag = (lineFields[3]);
                                    }

                                    CacheManager.CacheManager.UGMInvestorDetails.Add(objEQInvesterDetails.UserCode, objEQInvesterDetails);
                                    CacheManager.CacheManager.UGMInvestorDetailsBinding.Add(objEQInvesterDetails);
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }
                        }

                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                        sr.Close();
                    }
                }


                Log4FenbeNor.LogInformation("Process of UGM Investor file Sucessfully Completed : with : " + CacheManager.CacheManager.InvestorDetails.Count.ToString("#,##0"));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the sector master into SectorIdDetails by id, SectorDetails by name, and
        /// SectorList. The default "ALL" sector with id "0" is added first. Columns are id,
        /// description, name and type, except that for type "I" the name and description columns
        /// swap, so an index line gives its name in column 1. Later lines replace earlier ones with
        /// the same id or name, and only entries with no type or type "S" join SectorList, so index
        /// entries can be found by id and name but are not listed.
        /// </summary>
        public static  void ProcessSectorFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;

                // Runs before the file is read, so the ALL entry comes first in SectorList, and a
                // file row with id "0" or name "ALL" replaces it in the two dictionaries.
                AddDefaultSector();

                using (FileStream fs = new FileStream(FileName,FileMode.Open, FileAccess.Read, FileShare.ReadWrite))                                 
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                   SectorDetails objSectorDetails = new SectorDetails();

                                    if (lineFields.Length > 0)
                                    {
                                        objSectorDetails.SectorID = lineFields[0].Trim();
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objSectorDetails.SectorDescription = lineFields[1].Trim();
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        objSectorDetails.SectorName = lineFields[2].Trim();
                                    }
                                    if (lineFields.Length > 3)
                                    {

                                        objSectorDetails.SectorType = lineFields[3].Trim();
                                        // A line "I1|IDX NAME|idx text|I" gives name "IDX NAME"
                                        // and description "idx text"; other types keep column 2 as
                                        // the name and column 1 as the description.
                                        if (!string.IsNullOrEmpty(objSectorDetails.SectorType) && objSectorDetails.SectorType == "I")
                                        {
                                            if (lineFields.Length > 1)
                                            {
                                                objSectorDetails.SectorName = lineFields[1].Trim();
                                            }
                                            if (lineFields.Length > 2)
                                            {
                                                objSectorDetails.SectorDescription = lineFields[2].Trim();
                                            }

                                        }
                                    }

                                        // Replacement by id and by name are separate, so two ids
                                        // sharing one name both stay in SectorIdDetails while
                                        // SectorDetails keeps only the later one.
                                        if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(objSectorDetails.SectorID))
                                        {
                                            CacheManager.CacheManager.SectorIdDetails.Remove(objSectorDetails.SectorID);
                                        }
                                        CacheManager.CacheManager.SectorIdDetails.Add(objSectorDetails.SectorID, objSectorDetails);
                                        if (CacheManager.CacheManager.SectorDetails.ContainsKey(objSectorDetails.SectorName))
                                        {
                                            CacheManager.CacheManager.SectorDetails.Remove(objSectorDetails.SectorName);
                                        }

                                        CacheManager.CacheManager.SectorDetails.Add(objSectorDetails.SectorName, objSectorDetails);

                                        if (string.IsNullOrEmpty(objSectorDetails.SectorType) || objSectorDetails.SectorType == "S")
                                        {
                                            CacheManager.CacheManager.SectorList.Add(objSectorDetails);
                                        }
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }

                        }

                        sr.Close();
                    }
                    fs.Close();
                    fs.Dispose();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the "ALL" sector with id "0" and no type, replaces any existing entry with that
        /// id or name in the two dictionaries, and appends it to SectorList. Having no type, it
        /// counts as a listed sector, like rows of type "S".
        /// </summary>
        public  static void  AddDefaultSector()
        {
            SectorDetails objSectorDetails = new SectorDetails();
            objSectorDetails.SectorID = "0";
            objSectorDetails.SectorDescription = "ALL";
            objSectorDetails.SectorName = "ALL";
            objSectorDetails.SectorType = null;
            if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(objSectorDetails.SectorID))
            {
                CacheManager.CacheManager.SectorIdDetails.Remove(objSectorDetails.SectorID);
            }
            CacheManager.CacheManager.SectorIdDetails.Add(objSectorDetails.SectorID, objSectorDetails);

            if (CacheManager.CacheManager.SectorDetails.ContainsKey(objSectorDetails.SectorName))
                {
                    CacheManager.CacheManager.SectorDetails.Remove(objSectorDetails.SectorName);
                }
            CacheManager.CacheManager.SectorDetails.Add(objSectorDetails.SectorName, objSectorDetails);

            CacheManager.CacheManager.SectorList.Add(objSectorDetails);

            objSectorDetails=null;
        }

        /// <summary>
        /// Loads settler lists into SettlerListDict under
        /// "&lt;exchange&gt;_&lt;product&gt;_&lt;investor id&gt;". Columns 0 to 3 are investor id,
        /// exchange, product and product id; every column from 4 on becomes one CustodianMaster
        /// whose id and name are both that column's text. A later line with the same key replaces
        /// the earlier one.
        /// </summary>
        public static void ProcessSettlerFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;


                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    SettlerInfo objSettlerInfo = new SettlerInfo();

                                    if (lineFields.Length >= 0)
                                    {
                                        objSettlerInfo.InvestorID = lineFields[0];
                                    }

                                    if (lineFields.Length >= 1)
                                    {
                                        objSettlerInfo.Exchange = lineFields[1];
                                    }

                                    if (lineFields.Length >= 2)
                                    {
                                        objSettlerInfo.Product = lineFields[2];
                                    }

                                    if (lineFields.Length >= 3)
                                    {
                                        objSettlerInfo.ProductID = lineFields[3];
                                    }
                                    if (lineFields.Length >= 4)
                                    {
                                        // With exactly four columns the loop does not run and the
                                        // settler list stays empty; "INV1|EX|EQ|P1|C1|C2" fills it
                                        // with C1 and C2 under the key "EX_EQ_INV1".
                                        for (int i = 4; i < lineFields.Length; i++)
                                        {
                                            CustodianMaster objCustod = new CustodianMaster();
                                            objCustod.CustodianID = lineFields[i];
                                            objCustod.CustodianName = lineFields[i];

                                            objSettlerInfo.SettlerList.Add(objCustod);

                                        }
                                    }

                                    string Key = objSettlerInfo.Exchange + "_" + objSettlerInfo.Product + "_" + objSettlerInfo.InvestorID;

                                    if (CacheManager.CacheManager.SettlerListDict.ContainsKey(Key))
                                    {
                                        CacheManager.CacheManager.SettlerListDict.Remove(Key);
                                    }
                                    CacheManager.CacheManager.SettlerListDict.Add(Key, objSettlerInfo);


                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }

                        }

                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads custodians into CustodianDetails keyed by id, from the columns id, name,
        /// description and status; a later line with the same id replaces the earlier one.
        /// </summary>
        public static void ProcessCustodianFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;


                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_InvFileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    CustodianMaster objSectorDetails = new CustodianMaster();

                                    if (lineFields.Length >= 0)
                                    {
                                        objSectorDetails.CustodianID = lineFields[0];
                                    }

                                    if (lineFields.Length >= 1)
                                    {

                                        objSectorDetails.CustodianName = lineFields[1];
                                    }

                                    if (lineFields.Length >= 2)
                                    {

                                        objSectorDetails.CustodianDescription = lineFields[2];
                                    }

                                    if (lineFields.Length >= 3)
                                    {

                                        objSectorDetails.CustodianStatus = lineFields[3];
                                    }
                                    if (CacheManager.CacheManager.CustodianDetails.ContainsKey(objSectorDetails.CustodianID))
                                    {
                                        CacheManager.CacheManager.CustodianDetails.Remove(objSectorDetails.CustodianID);
                                    }
                                      CacheManager.CacheManager.CustodianDetails.Add(objSectorDetails.CustodianID, objSectorDetails);
                                    
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }

                        }

                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Downloads a file to DesignationPath + DesignationFileName, joined without a separator,
        /// so the path must end with one. The folder is created when missing and an existing copy
        /// is deleted first. Returns true once the download finishes or, when extraction is
        /// requested, the result of UnZipFile into the same folder; an exception is logged together
        /// with the URL and returns false.
        /// </summary>
        public static bool HTTPFileDownload(string SourceURL, string DesignationPath, string DesignationFileName, bool blnRequireToExtract = false)
        {
            bool succeeded = false;
            try
            {
                WebClient client = new WebClient();

                if (!Directory.Exists(DesignationPath))
                {
                    Directory.CreateDirectory(DesignationPath);
                }


                // The existing copy is deleted before the download starts.
                if (File.Exists(DesignationPath + DesignationFileName))
                    File.Delete(DesignationPath + DesignationFileName);

                // The last path segment is URL-encoded, so a file named "a b.zip" is requested as
                // "a+b.zip".
                SourceURL = SourceURL.Replace(Path.GetFileName(SourceURL), HttpUtility.UrlEncode(Path.GetFileName(SourceURL)));

                client.DownloadFile(SourceURL, DesignationPath + DesignationFileName);

                succeeded = true;


                if (blnRequireToExtract)
                {
                    // succeeded is overwritten by the extraction result, so an archive that yields
                    // no file returns false even though the download worked.
                    succeeded = UnZipFile(DesignationPath + DesignationFileName, DesignationPath);
                }

                client.Dispose();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString() + "##" + SourceURL);
            }
            return succeeded;
        }

        /// <summary>
        /// Extracts every entry of a zip archive below DesignationPath, which must end with a path
        /// separator because entry names are appended to it directly. Entries whose path would
        /// resolve outside the destination, such as "..\x.dat", are logged and skipped; folders are
        /// created as needed and each file is copied through a 2048-byte buffer. Returns true when
        /// at least one file was written; on failure the error is logged and the result says
        /// whether any file had been written before it.
        /// </summary>
        public static bool UnZipFile(string SourcePath, string DesignationPath)
        {
            bool extracted = false;
            try
            {
                // The FileStream from File.OpenRead is owned by the ZipInputStream and is closed
                // with it when the using block ends.
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(SourcePath)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        // The file path and, when the entry has one, its folder path are each
                        // resolved and checked; either one outside the destination skips the
                        // entry.
                        if (!IsWithinFolder(DesignationPath, DesignationPath + theEntry.Name) ||
                            (directoryName.Length > 0 && !IsWithinFolder(DesignationPath, Path.Combine(DesignationPath, directoryName))))
                        {
                            Log4FenbeNor.LogError(String.Format("[{0}] Entry skipped, outside of destination folder: {1}", SourcePath, theEntry.Name));
                            continue;
                        }
                        if (directoryName.Length > 0)
                        {
                            Directory.CreateDirectory(Path.Combine(DesignationPath, directoryName));
                        }

                        // An entry with an empty file name is a folder entry; only its folder is
                        // created.
                        if (fileName != String.Empty)
                        {
                            // File.Create overwrites an existing file of the same name in the
                            // destination.
                            using (FileStream streamWriter = File.Create(DesignationPath + theEntry.Name))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Read returns bytes of the current entry only, and 0 at the
                                    // entry's end, which ends this copy loop.
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                        streamWriter.Flush();
                                    }
                                    else
                                    {
                                        streamWriter.Close();
                                        break;
                                    }
                                }
                                extracted = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(String.Format("[{0}] {1}", SourcePath, ex.ToString()));
            }


            return extracted;
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath and tests whether the path starts with the
        /// folder, ignoring case. An empty or null folder means the current directory with a
        /// trailing separator. With folder C:\out\ the path C:\out\a\..\..\x.dat resolves to
        /// C:\x.dat and fails the test.
        /// </summary>
        private static bool IsWithinFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." + Path.DirectorySeparatorChar : folder);
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes a new archive at DesignationPath holding one entry named after the source file,
        /// stamped with the current time, at compression level 9. The source is copied in 4096-byte
        /// chunks; the last Read returns 0 and writes nothing before the loop ends. Errors are
        /// logged, not thrown.
        /// </summary>
        public static void ZipFile(string SourcePath, string DesignationPath)
        {
            try
            {
                // File.Create replaces any archive already at DesignationPath.
                using (ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(DesignationPath)))
                {
                    zipOutputStream.SetLevel(9); // 0 - store only to 9 - means best compression

                    byte[] buffer = new byte[4096];

                    // Only the file name, not its folder, goes into the entry name.
                    ZipEntry entry = new ZipEntry(System.IO.Path.GetFileName(SourcePath));
                    entry.DateTime = DateTime.Now;
                    zipOutputStream.PutNextEntry(entry);

                    using (FileStream fs = File.OpenRead(SourcePath))
                    {
                        int sourceBytes;

                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            zipOutputStream.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }

                    // Finish writes the archive's central directory before the stream closes.
                    zipOutputStream.Finish();
                    zipOutputStream.Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Zips the files matching searchPattern directly inside SourcePath into one new archive at
        /// level 5, one entry per file name. With DeleteSourceFile each source is deleted right
        /// after it is added, and a failed delete is ignored so the remaining files are still
        /// zipped.
        /// </summary>
        public static void ZipFolder(string SourcePath, string DesignationFileName, string searchPattern, bool DeleteSourceFile = false)
        {
            try
            {
                    // Directory.GetFiles with a pattern searches only the top folder; subfolders
                    // are not included.
                    string[] fileList = Directory.GetFiles(SourcePath, searchPattern);
            
                    using (ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(DesignationFileName)))
                    {
                        zipOutputStream.SetLevel(5); // 0 - store only to 9 - means best compression
            
                        foreach (String file in fileList)
                        {
            
                            ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                            entry.DateTime = DateTime.Now;
                            zipOutputStream.PutNextEntry(entry);
            
                            using (FileStream fs = File.OpenRead(file))
                            {
                                // The buffer is sized to the whole file; an empty file gives a
                                // zero-length buffer, Read returns 0 at once, and the entry is
                                // written empty.
                                byte[] bytes = new byte[fs.Length];
                                int sourceBytes = -1;
                                do
                                {
                                    sourceBytes = fs.Read(bytes, 0, bytes.Length);
                                    zipOutputStream.Write(bytes, 0, sourceBytes);

                                } while (sourceBytes > 0);

                            }

                            try
                            {
                                if (DeleteSourceFile)
                                    File.Delete(file);
                            }
                            catch { }

                        }
            
                        zipOutputStream.Finish();
                        zipOutputStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
        }

        /// <summary>
        /// Downloads one file from the full FTP URL in serverpath to destinationFile, overwriting
        /// it, in binary passive mode with the given credentials. Returns true only after the whole
        /// stream has been copied and flushed; any error is logged and returns false, and a partly
        /// written file may remain.
        /// </summary>
        public static bool FTPFileDownload(string serverpath, string destinationFile, string username, string userpassword)
        {
            bool downloaded = false;
            try
            {
                // WebRequest.Create returns an FtpWebRequest only for an ftp URL; any other scheme
                // makes this cast throw, which is logged and returns false.
                FtpWebRequest wReq = (FtpWebRequest)WebRequest.Create(serverpath);
                wReq.KeepAlive = true;
                wReq.UsePassive = true;
                wReq.UseBinary = true;
                wReq.Method = WebRequestMethods.Ftp.DownloadFile;
                wReq.Credentials = new NetworkCredential(username, userpassword);

                using (FtpWebResponse wResp = (FtpWebResponse)wReq.GetResponse())
                {
                    using (Stream reader = wResp.GetResponseStream())
                    {
                        using (FileStream fileWriter = new FileStream(destinationFile, FileMode.Create))
                        {
                            reader.CopyTo(fileWriter);
                            fileWriter.Flush();
                            downloaded = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return downloaded;
        }

        /// <summary>
        /// Lists remoteDir on the server and downloads each listed name into localPath, one request
        /// per file. A failed download is logged inside Download and the loop continues; a failed
        /// listing returns null, the loop over it then throws, and that is logged here.
        /// </summary>
        public static void FTPDownloadFolder(string serverIP, string remoteDir, string localPath, string username, string userpassword)
        {
            try
            {
                string[] fileEntries = GetFileList(serverIP + "/" + remoteDir, username, userpassword);

                foreach (String fil in fileEntries)
                {
                    Download(fil, serverIP, username, userpassword, remoteDir, localPath);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        static string[] GetFileList(string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            StringBuilder result = new StringBuilder();
            WebResponse response = null;
            StreamReader reader = null;
            try
            {

                FtpWebRequest reqFTP;

                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + ftpServerIP + "/"));
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
                reqFTP.Proxy = null;
                reqFTP.KeepAlive = false;
                // Active mode with no proxy: the server connects back for the data channel, unlike
                // the passive mode FTPFileDownload uses.
                reqFTP.UsePassive = false;
                response = reqFTP.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                while (line != null)
                {
                    result.Append(line);
                    result.Append("\n");
                    line = reader.ReadLine();
                }
                // to remove the trailing '\n'
                result.Remove(result.ToString().LastIndexOf('\n'), 1);
                return result.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                string[] downloadFiles = null;
                Log4FenbeNor.LogError(ex.ToString());
                return downloadFiles;
            }
        }

        static void Download(string file, string ftpServerIP, string ftpUserID, string ftpPassword, string remoteDir, string localDestnDir)
        {
            try
            {
                string uri = "ftp://" + ftpServerIP + "/" + remoteDir + "/" + file;
                Uri serverUri = new Uri(uri);
                if (serverUri.Scheme != Uri.UriSchemeFtp)
                {
                    return;
                }
                // Get the object used to communicate with the server.
                FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + ftpServerIP + "/" + remoteDir + "/" + file));

                reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                reqFTP.KeepAlive = false;
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                reqFTP.Proxy = null;
                reqFTP.UsePassive = false;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // The local path is joined with a backslash, so localDestnDir is passed without a
                // trailing one.
                FileStream writeStream = new FileStream(localDestnDir + "\\" + file, FileMode.Create);

                int Length = 2048;
                Byte[] buffer = new Byte[Length];
                int bytesRead = responseStream.Read(buffer, 0, Length);

                while (bytesRead > 0)
                {
                    writeStream.Write(buffer, 0, bytesRead);
                    bytesRead = responseStream.Read(buffer, 0, Length);
                }
                writeStream.Close();
                response.Close();
            }
            catch (System.Net.WebException e)
            {
                Log4FenbeNor.LogError("Download Error:" + e.ToString());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Download Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// Converts hex text to bytes, two characters per byte: only even indexes are kept and each
        /// pair is parsed in base 16, so "0AFF" gives 10 and 255. The text needs an even length and
        /// only hex digits; otherwise Substring or Convert.ToByte throws to the caller.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }


        /// <summary>
        /// Serializes the workspace dictionary as ASCII XML into FileName, replacing any existing
        /// file. Returns true after the stream is flushed and closed; any exception, serialization
        /// errors included, returns false without logging.
        /// </summary>
        public static bool SaveWorkspaceCollection(string FileName, SerializableDictionary<string, List<TxWorkspaceInfo>> item)
        {
            bool saved = false;
            try
            {
                FileStream fs = null;
                XmlSerializer xs = null;

                XmlWriter xmlw = null;

                xs = new XmlSerializer(typeof(SerializableDictionary<string, List<TxWorkspaceInfo>>));

                fs = new FileStream(FileName, FileMode.Create);

                // ASCII is used here and in GetWorkspaceCollection, so the writer and reader
                // encodings must change together.
                xmlw = new XmlTextWriter(fs, Encoding.ASCII);

                xs.Serialize(xmlw, item);

                fs.Flush();
                fs.Close();
                saved = true;
            }
            catch (Exception)
            {
                saved = false;
            }
            return saved;
        }

        /// <summary>
        /// Reads a workspace dictionary written by SaveWorkspaceCollection. Returns null when the
        /// file is missing or cannot be read or deserialized; errors are swallowed without logging.
        /// </summary>
        public static SerializableDictionary<string, List<TxWorkspaceInfo>> GetWorkspaceCollection(string FileName)
        {

            SerializableDictionary<string, List<TxWorkspaceInfo>> items = null;
            try
            {
                if (File.Exists(FileName))
                {
                    StreamReader fs = null;

                    fs = new StreamReader(FileName, Encoding.ASCII);
                    XmlSerializer xs = new XmlSerializer(typeof(SerializableDictionary<string, List<TxWorkspaceInfo>>));

                    items = (SerializableDictionary<string, List<TxWorkspaceInfo>>)xs.Deserialize(fs);

                    fs.Close();
                }
            }
            catch (Exception)
            {

            }
            return items;
        }

        /// <summary>
        /// Finds the system default proxy for a fixed web address by creating, but never sending, a
        /// request and asking its Proxy for that address. Returns the proxy Uri boxed as Object,
        /// which is the address itself when that address bypasses the proxy, or null when the
        /// request has no proxy or creation fails.
        /// </summary>
        public static Object GetCurrentProxy()
        {
            Object proxyUri = null;
            try
            {
                System.Net.HttpWebRequest req = (HttpWebRequest)System.Net.WebRequest.Create("http://www.microsoft.com");
                System.Net.IWebProxy proxy = req.Proxy;
                if (proxy != null)
                {
                    proxyUri = proxy.GetProxy(req.RequestUri);



                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return proxyUri;
        }

        /// <summary>
        /// Resolves the local host name and returns the last IPv4 address in its list, because each
        /// match overwrites the previous one; it returns null when the host has only IPv6
        /// addresses. On a lookup error it logs and returns whatever was found before the error,
        /// normally null.
        /// </summary>
        public static string GetLocalIP()
        {
            IPHostEntry IpEntry;
            string hostIP = null;
            string IP;
            try
            {
                IpEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                foreach (System.Net.IPAddress IpAddr in IpEntry.AddressList)
                {
                    // AddressFamily.InterNetwork is IPv4; the comparison relies on the enum
                    // member's name as text.
                    if (IpAddr.AddressFamily.ToString() == "InterNetwork")
                    {
                        hostIP = IpAddr.ToString();
                    }
                }

                IP = hostIP;

            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());

                return hostIP;
            }
            return IP;
        }

        /// <summary>
        /// Reads an HHmmssfff time of day packed into a number and returns it on today's date,
        /// since ParseExact with a time-only pattern takes the current date. Leading zeros lost in
        /// the number are restored: 93015 becomes 093015 and then 093015000, that is 09:30:15.000;
        /// 123015 is padded to 123015000; 123015123 parses as 12:30:15.123. If parsing fails the
        /// error is logged and the DateTime.Now captured on entry is returned.
        /// </summary>
        public static DateTime ConvertServerTimeToLocal(Int64 Time)
        {
            DateTime ServerTime = DateTime.Now;
            try
            {
                string ServerTimevalue = Time.ToString().Trim();
                // A five-digit value is an hour below ten whose leading zero was lost, so one zero
                // is restored on the left.
                if (ServerTimevalue.Length == 5)
                {
                    ServerTimevalue = ServerTimevalue.PadLeft(6, '0');
                }
                // After this padding the text is at least nine characters long.
                ServerTimevalue = ServerTimevalue.PadRight(9, '0');
                if (ServerTimevalue.Length == 8)
                {
                    ServerTimevalue = ServerTimevalue.PadLeft(9, '0');
                }
                if (ServerTimevalue.Length == 11)
                {
                    // An eleven-digit value is cut to its first eight digits, which the next line
                    // pads on the left with one zero.
                    ServerTimevalue = ServerTimevalue.Substring(0, 8);
                }
                ServerTimevalue = ServerTimevalue.PadLeft(9, '0');
                if (ServerTimevalue.Length == 6)
                {
                    ServerTimevalue = ServerTimevalue.PadRight(9, '0');
                }
                else if (ServerTimevalue.Length >= 9)
                {
                    // Anything longer than nine characters keeps only its first nine, dropping
                    // digits beyond the milliseconds.
                    ServerTimevalue = ServerTimevalue.Substring(0, 9);
                }
                ServerTime = DateTime.ParseExact(ServerTimevalue, "HHmmssfff", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ServerTime;
        }
        /// <summary>
        /// Accepts only names made entirely of word characters (letters, digits and underscore,
        /// Unicode letters and digits included), so "report_1" passes while "report.dat", "my
        /// report" and an empty string fail. A null name makes IsMatch throw, which returns false.
        /// </summary>
        public static bool IsValidFilename(string FileName)
        {
            try
            {
                string AcceptableChar = @"^\w+$";
                return Regex.IsMatch(FileName, AcceptableChar, RegexOptions.CultureInvariant);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves a host name to its first address as text; when resolution fails or yields no
        /// address, the input is returned unchanged.
        /// </summary>
        public static string GetIP(string URL)
        {
            string ip = URL;
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(URL);
                ip = addresses[0].ToString();
            }
            catch
            {
            }
            return ip;
        }

        /// <summary>
        /// Deletes a folder tree depth first: each file is set to Normal attributes so read-only
        /// files can be deleted, subfolders are emptied by recursion, and the folder itself is
        /// removed last once empty. Nothing is caught, so a locked file stops the delete, throws to
        /// the caller and leaves part of the tree in place.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, false);
        }

        /// <summary>
        /// Edits two binary values under the current user's Internet Settings connections key,
        /// setting the byte at offset 8 of each to 9 when set is true and to 1 otherwise, then
        /// writes both back. Both values must exist and hold at least nine bytes; a missing key or
        /// value ends in the catch before anything is written, so the settings stay unchanged and
        /// the error is logged.
        /// </summary>
        public static void IEAutoDetectProxy(bool set)
        {
            try
            {
                // Passing true opens the key for writing, which the SetValue calls below need.
                Microsoft.Win32.RegistryKey registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Internet Settings\\\\Connections", true);
                byte[] defaultConnectionSettings = (byte[])registry.GetValue("DefaultConnectionSettings");
                byte[] savedLegacySettings = (byte[])registry.GetValue("SavedLegacySettings");


                if (set)
                {
                    defaultConnectionSettings[8] = Convert.ToByte(9);
                    savedLegacySettings[8] = Convert.ToByte(9);

                }
                else
                {
                    defaultConnectionSettings[8] = Convert.ToByte(1);
                    savedLegacySettings[8] = Convert.ToByte(1);
                }
                registry.SetValue("DefaultConnectionSettings", defaultConnectionSettings);
                registry.SetValue("SavedLegacySettings", savedLegacySettings);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the action once and returns the wall-clock time it took, measured by a Stopwatch.
        /// If the action throws, the exception reaches the caller and no time is returned.
        /// </summary>
        public static TimeSpan FunctionPerformanceTime(Action action)
        {
            var stopWatch = Stopwatch.StartNew();
            action();
            stopWatch.Stop();
            return stopWatch.Elapsed;
        }


        /// <summary>
        /// Encrypt and XML Serialize the specified object
        /// </summary>
        /// <typeparam name="T">The type of object to serialize</typeparam>
        /// <param name="filename">The file name to serialize to</param>
        /// <param name="obj">The object to serialize</param>
        /// <param name="encryptionKey">The encryption key to use</param>
        public static void EncryptAndSerialize<T>(string filename, T obj, string encryptionKey)
        {
            // CreateEncryptor takes the key first and the IV second, so the fixed ASCII string
            // supplies the 8-byte DES key and encryptionKey the 8-byte IV; encryptionKey must be
            // exactly 8 ASCII characters or creation throws. The same value must be passed to
            // DecryptAndDeserialize.
            var des = new DESCryptoServiceProvider();
            var encryptor = des.CreateEncryptor(
                Encoding.ASCII.GetBytes("CHANGEME"),
                Encoding.ASCII.GetBytes(encryptionKey));

            // FileMode.Create overwrites any existing file. Disposing the CryptoStream writes the
            // final padded block before the inner file stream closes, which is why the streams are
            // nested in this order.
            using (var filestr = File.Open(filename, FileMode.Create))
            {
                using (var cryptStr = new CryptoStream(filestr, encryptor, CryptoStreamMode.Write))
                {
                    // XmlSerializer needs T to be a public type with a parameterless constructor.
                    var xser = new XmlSerializer(typeof(T));
                    xser.Serialize(cryptStr, obj);
                }
            }
        }

        /// <summary>
        /// Decrypt and deserialize the specified file.
        /// </summary>
        /// <typeparam name="T">The type of object you are expecting to return</typeparam>
        /// <param name="filename">The file name to deserialize from</param>
        /// <param name="encryptionKey">The encryption key used to sign the file</param>
        /// <returns>An object of the specified generic type</returns>
        public static T DecryptAndDeserialize<T>(string filename, string encryptionKey)
        {
            // Uses the same fixed key, with encryptionKey as the IV. Nothing is caught, so a
            // missing file, a different encryptionKey or a file not written by EncryptAndSerialize
            // surfaces as an exception from opening, decryption or deserialization.
            var des = new DESCryptoServiceProvider();
            var decryptor = des.CreateDecryptor(
                 Encoding.ASCII.GetBytes("CHANGEME"),
                 Encoding.ASCII.GetBytes(encryptionKey));

            using (var filestr = File.Open(filename, FileMode.Open))
            {
                using (var cryptStr = new CryptoStream(filestr, decryptor, CryptoStreamMode.Read))
                {
                    var xser = new XmlSerializer(typeof(T));
                    // Returning from inside both using blocks still disposes both streams on the
                    // way out.
                    return (T)xser.Deserialize(cryptStr);
                }
            }
        }


        #region register/unregister COM Dll
        /// <summary>
        /// Registers the specified COM dll.
        /// </summary>
        /// <param name="COMPath">The COM path.</param>     

        public static void RegisterCOM(string COMPath)
        {
            try
            {
                // The /s switch keeps regsvr32 silent so no dialog appears, and the quotes keep a
                // path with spaces together as one argument; the method then waits for the tool to
                // exit.
                string arguments = "/s " + "\"" + COMPath + "\"";
                Process oProcess = new Process();
                oProcess.StartInfo.FileName = "regsvr32.exe";
                oProcess.StartInfo.Arguments = arguments;
                oProcess.StartInfo.UseShellExecute = false;
                oProcess.StartInfo.CreateNoWindow = true;
                oProcess.StartInfo.RedirectStandardOutput = true;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    oProcess.StartInfo.Verb = "runas";
                }
                oProcess.Start();
                oProcess.WaitForExit();
                oProcess.Close();

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.Message);
            }
        }



        #endregion
        #region File checksum methods
        /// <summary>
        /// Returns the version listing built by WalkDirectory, or null when the folder does not
        /// exist.
        /// </summary>
        public static StringBuilder LogVersionInformations(string directory, bool Recursive = false)
        {
            StringBuilder fileInfoBuilder = null;
            if (Directory.Exists(directory))
            {
                fileInfoBuilder = WalkDirectory(new DirectoryInfo(directory), Recursive);
            }
            return fileInfoBuilder;
        }

        public static StringBuilder WalkDirectory(DirectoryInfo directory, bool Recursive = false)
        {
            StringBuilder fileInfoBuilder = null;
            try
            {
                FileInfo[] files = directory.GetFiles();

                fileInfoBuilder = new StringBuilder();

                fileInfoBuilder.AppendLine("Version Informations.....");
                fileInfoBuilder.AppendLine(new String('-', 120));

                string fileInfo = string.Empty;
                FileVersionInfo fileVersionInformation = null;
                // One MD5Checksum instance serves every file in this folder.
                MD5Checksum md5check = new MD5Checksum();
                foreach (FileInfo file in files)
                {
                    fileVersionInformation = null;
                    fileInfo = file.FullName;
                    // GetVersionInfo accepts any file; files without version resources have empty
                    // FileVersion text and fall back to the checksum.
                    fileVersionInformation = FileVersionInfo.GetVersionInfo(file.FullName);
                    if (fileVersionInformation != null)
                    {
                        if (string.IsNullOrEmpty(fileVersionInformation.FileVersion))
                        {
                            fileInfo = fileInfo + "#" + md5check.CalculateChecksum(file.FullName);
                        }
                        else
                            fileInfo = fileInfo + "#" + fileVersionInformation.FileVersion.Replace(',', '.');
                    }
                    fileInfoBuilder.AppendLine(fileInfo);
                }

                if (Recursive)
                {
                    DirectoryInfo[] subDirectories = directory.GetDirectories();
                    foreach (DirectoryInfo subDirectory in subDirectories)
                        WalkDirectory(subDirectory, Recursive);
                }

            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());
            }
            // The closing rule is appended even after an error, as long as the builder had been
            // created.
            if (fileInfoBuilder != null)
                fileInfoBuilder.Append(new String('-', 120));
            return fileInfoBuilder;
        }
        #endregion

        /// <summary>
        /// Loads participant rows into ExchangeProductParticipantDetails keyed by the sequence
        /// number parsed as a short. Columns are participant id, sequence number, exchange id,
        /// product or market id, and product type. When ExchangeProductNumber knows
        /// "&lt;exchange&gt;_&lt;product&gt;", SymbolKey becomes
        /// "&lt;exchange&gt;-&lt;number&gt;-", the dash form the instrument loaders use for unique
        /// symbols; exchange EX with number 5 gives "EX-5-". A sequence number that is not a valid
        /// short parses as 0, so all such rows share key 0 and the last one wins.
        /// </summary>
        public static void ProcessParticipantFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;

                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        // key lives outside the loop, but TryParse overwrites it for every row
                        // before it is used.
                        short key=0;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_FileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    ParticipantDetails objStockInfo = new ParticipantDetails();

                                    if (lineFields.Length > 0)
                                    {
                                        objStockInfo.ParticipantId = (lineFields[0]);
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objStockInfo.SequenceNo = (lineFields[1]);
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        objStockInfo.ExchangeId = (lineFields[2]);
                                    }
                                    if (lineFields.Length > 3)
                                    {

                                        objStockInfo.ProductIdOrMarketId =(lineFields[3]);
                                    }

                                    if (lineFields.Length > 4)
                                    {

                                        objStockInfo.ProductType = (lineFields[4]);
                                    }

                                    if(CacheManager.CacheManager.ExchangeProductNumber.ContainsKey(objStockInfo.ExchangeId + "_" + objStockInfo.ProductIdOrMarketId))
                                    {
                                        objStockInfo.SymbolKey = objStockInfo.ExchangeId + "-" + CacheManager.CacheManager.ExchangeProductNumber[objStockInfo.ExchangeId + "_" + objStockInfo.ProductIdOrMarketId] + "-";
                                    }
                                    short.TryParse(objStockInfo.SequenceNo,out key);
                                    if (CacheManager.CacheManager.ExchangeProductParticipantDetails.ContainsKey(key))
                                    {
                                        CacheManager.CacheManager.ExchangeProductParticipantDetails.Remove(key);
                                    }
                                    CacheManager.CacheManager.ExchangeProductParticipantDetails.Add(key, objStockInfo);

                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }

                        }

                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads index rows of unique symbol, index name and exchange. IndexInfoMaster is keyed by
        /// "&lt;index name&gt;_&lt;exchange&gt;" and later rows replace earlier ones;
        /// IndexUniqueMaster maps each unique symbol to that key and keeps the first mapping, so a
        /// symbol seen again under another index still points to the first.
        /// </summary>
        public static void ProcessIndexFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return;

                using (FileStream fs = new FileStream(FileName,
                              FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLineValue;
                        while ((strLineValue = sr.ReadLine()) != null)
                        {
                            if (!strLineValue.Contains(m_FileParam))
                            {
                                try
                                {
                                    string[] lineFields = strLineValue.Split(new string[] { m_FileDelimiter }, StringSplitOptions.None);


                                    IndexMaster objIndexmas = new IndexMaster();

                                    if (lineFields.Length > 0)
                                    {
                                        objIndexmas.UniqueSymbol = (lineFields[0]);
                                    }

                                    if (lineFields.Length > 1)
                                    {

                                        objIndexmas.IndexName = (lineFields[1]);
                                    }

                                    if (lineFields.Length > 2)
                                    {

                                        objIndexmas.Exchange = (lineFields[2]);
                                    }
                                    if (CacheManager.CacheManager.IndexInfoMaster.ContainsKey(objIndexmas.IndexName + "_" + objIndexmas.Exchange))
                                    {
                                        CacheManager.CacheManager.IndexInfoMaster.Remove(objIndexmas.IndexName + "_" + objIndexmas.Exchange);
                                    }
                                    CacheManager.CacheManager.IndexInfoMaster.Add(objIndexmas.IndexName + "_" + objIndexmas.Exchange, objIndexmas);

                                    if (!CacheManager.CacheManager.IndexUniqueMaster.ContainsKey(objIndexmas.UniqueSymbol))
                                    {

                                        CacheManager.CacheManager.IndexUniqueMaster.Add(objIndexmas.UniqueSymbol, objIndexmas.IndexName + "_" + objIndexmas.Exchange);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log4FenbeNor.LogError(ex.ToString());
                                }
                            }

                        }
                        sr.Close();
                    }

                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }

}
