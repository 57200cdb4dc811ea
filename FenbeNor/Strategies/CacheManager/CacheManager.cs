/*
 * Keeps strategy data in static fields shared by every caller: a long-keyed dictionary of strategy
 * details, one transactional wrapper object, and a bindable list of orders. Callers read these
 * through the properties or filter them with the two query methods, which treat the three text
 * criteria differently. Each stored object has a save and load pair that writes or reads XML with
 * XmlSerializer, and a load replaces the whole field. GetExchange reads the wrapper's Exchange
 * list, so it sees whatever the master file load last put there. Two helpers convert dates between
 * a compact day-month-year text and a dash-separated year-month-day text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.Strategies.CacheManager
{
    public class AppConstants
    {
    }

    /// <summary>
    /// Setters and loads swap in a new object instead of merging, so references taken earlier keep
    /// pointing at the old object.
    /// </summary>
    public static class CacheManager
    {
        /// <summary>
        /// Replaced by LoadStrategiesFile and written by SaveStrategiesFile; both query methods
        /// read it.
        /// </summary>
        static SerializableDictionary<long, StrategiesDetails> _strategiesDetail = new SerializableDictionary<long, StrategiesDetails>();
        /// <summary>
        /// Replaced by LoadStrategiesMasterDB and written by SaveStrategiesMasterDB; GetExchange
        /// searches its Exchange collection.
        /// </summary>
        static TxStrategyWraper _strategyWraperDB = new TxStrategyWraper();
        static BindingList<Orders> _strategyOrderBookDataBind = new BindingList<Orders>();
        /// <summary>
        /// Starts false and changes only through the IsStrategyAllowed setter shown here.
        /// </summary>
        private static bool _IsStrategyAllowed;
        private static bool _IsStrategyOrderAllowed;

        public static TxStrategyWraper StrategyWraperDB
        {
            get { return CacheManager._strategyWraperDB; }
            set { CacheManager._strategyWraperDB = value; }
        }

        public static SerializableDictionary<long, StrategiesDetails> StrategiesDetails
        {
            get { return CacheManager._strategiesDetail; }
            set { CacheManager._strategiesDetail = value; }
        }

        public static bool IsStrategyAllowed
        {
            get { return _IsStrategyAllowed; }
            set { _IsStrategyAllowed = value; }
        }

        public static bool IsStrategyOrderAllowed
        {
            get { return _IsStrategyOrderAllowed; }
            set { _IsStrategyOrderAllowed = value; }
        }

        /// <summary>
        /// gets strategies based on view
        /// </summary>
        /// <param name="MarketTrend">market type</param>
        public static Dictionary<long, StrategiesDetails> GetStrategies(string MarketTrend, string ProfitPotential, string RiskPotential)
        {
            // An entry is kept only when all three values equal the arguments exactly, using
            // case-sensitive ordinal string equality. If anything throws, the caller gets a new
            // empty dictionary instead of an exception.
            try
            {
                return
                    (from p in _strategiesDetail
                     where p.Value.MarketType == MarketTrend &&
                           p.Value.ProfitPotential == ProfitPotential &&
                           p.Value.RiskPotential == RiskPotential
                     select p).ToDictionary(p => p.Key, p => p.Value);
            }
            catch { }
            return new Dictionary<long, StrategiesDetails>();
        }

        /// <summary>
        /// gets strategies based on view
        /// </summary>
        /// <param name="MarketTrend">market type</param>
        public static BindingList<StrategiesDetails> GetStrategiesList(string MarketTrend, string ProfitPotential, string RiskPotential)
        {
            // Only the argument is lower-cased before this comparison, so "All" and "ALL" also act
            // as wildcards. A real value is still matched case-sensitively against the entry.
            string ALL = "all";
            Dictionary<long, StrategiesDetails> pDictionary;
            try
            {

                // The filters run one after another, each narrowing the previous result. For
                // example, with MarketTrend "Bullish", ProfitPotential "all" and RiskPotential
                // "High", only entries with MarketType "Bullish" and RiskPotential "High" remain,
                // whatever their profit value. A null argument throws on ToLower, and the catch
                // below turns that into an empty list.
                if (MarketTrend.ToLower() != ALL)
                    pDictionary = (from p in _strategiesDetail where p.Value.MarketType == MarketTrend select p).ToDictionary(p => p.Key, p => p.Value);
                else
                    pDictionary = _strategiesDetail.ToDictionary(p => p.Key, p => p.Value);

                if (ProfitPotential.ToLower() != ALL)
                    pDictionary = (from p in pDictionary where p.Value.ProfitPotential == ProfitPotential select p).ToDictionary(p => p.Key, p => p.Value);
                else
                    pDictionary = pDictionary.ToDictionary(p => p.Key, p => p.Value);

                if (RiskPotential.ToLower() != ALL)
                    pDictionary = (from p in pDictionary where p.Value.RiskPotential == RiskPotential select p).ToDictionary(p => p.Key, p => p.Value);
                else
                    pDictionary = pDictionary.ToDictionary(p => p.Key, p => p.Value);

                // The list order follows the enumeration order of the filtered dictionary.
                return new BindingList<StrategiesDetails>((from p in pDictionary select p.Value).ToList());
            }
            catch { }
            return new BindingList<StrategiesDetails>();
        }

        public static BindingList<Orders> StrategyOrderBookDataBinding
        {
            get { return CacheManager._strategyOrderBookDataBind; }
            set { CacheManager._strategyOrderBookDataBind = value; }
        }

        /// <summary>
        /// save db
        /// </summary>
        public static void SaveStrategiesMasterDB(string FileName)
        {
            try
            {
                XmlSerializer Serializer = new XmlSerializer(typeof(TxStrategyWraper));
                // FileMode.Create overwrites an existing file. FileShare.Read lets other readers
                // open it while it is written. Errors pass on to the caller.
                FileStream profilefs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter ProfileStream = new StreamWriter(profilefs);
                Serializer.Serialize(ProfileStream, _strategyWraperDB);
                // Closing the writer flushes it and also closes the FileStream beneath it. This
                // line is reached only when serialization succeeds.
                ProfileStream.Close();
            }
            catch { throw; }
        }

        /// <summary>
        /// load db
        /// </summary>
        public static void LoadStrategiesMasterDB(string FileName)
        {
            try
            {
                // When the file is missing, nothing happens and the current wrapper stays in
                // place.
                if (File.Exists(FileName))
                {
                    XmlSerializer Serializer = new XmlSerializer(typeof(TxStrategyWraper));
                    TextReader ProfileStream = new StreamReader(FileName);
                    // The as cast sets the field to null if the file holds some other type. If
                    // reading or parsing throws, the field keeps its old value and no error is
                    // reported.
                    _strategyWraperDB = Serializer.Deserialize(ProfileStream) as TxStrategyWraper;
                    ProfileStream.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// save strategies
        /// </summary>
        public static void SaveStrategiesFile(string FileName)
        {
            try
            {
                // The serializer is built from the runtime type of the current dictionary. Because
                // failures are swallowed, the caller cannot tell whether the file was written.
                XmlSerializer Serializer = new XmlSerializer(_strategiesDetail.GetType());
                FileStream profilefs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter ProfileStream = new StreamWriter(profilefs);
                Serializer.Serialize(ProfileStream, _strategiesDetail);
                ProfileStream.Close();
            }
            catch { }
        }

        /// <summary>
        /// load strategies
        /// </summary>
        public static void LoadStrategiesFile(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer Serializer = new XmlSerializer(_strategiesDetail.GetType());
                    TextReader ProfileStream = new StreamReader(FileName);
                    // A successful load replaces the whole dictionary; entries are not merged. A
                    // missing file or a failed read leaves the cache unchanged.
                    _strategiesDetail = Serializer.Deserialize(ProfileStream) as SerializableDictionary<long, StrategiesDetails>;
                    ProfileStream.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Scans the list in order and returns the first item whose DisplayString equals the
        /// argument exactly, or null when none does. It needs StrategyWraperDB and its Exchange
        /// list to be non-null.
        /// </summary>
        public static FenbenorEnum GetExchange(string Exchange)
        {
            FenbenorEnum gEnum = null;
            foreach (FenbenorEnum gItem in CacheManager.StrategyWraperDB.Exchange)
            {
                if (gItem.DisplayString == Exchange)
                {
                    gEnum = gItem;
                    break;
                }
            }
            return gEnum;
        }

        public static string GetUniversalDate(string ScriptDate)
        {
            string sNormal = null;
            try
            {
                // Input is read by position: characters 0–1 are the day, 2–4 the month
                // abbreviation and 5–8 the year. Output takes the form year-MM-day, with the month
                // written as two digits. Input that is too short or has an unknown month throws
                // here or below, and the method then returns null.
                string pDay = ScriptDate.Substring(0, 2);
                string pMon = ScriptDate.Substring(2, 3);
                string pYear = ScriptDate.Substring(5, 4);
                sNormal = pYear + "-";
                // The abbreviation is parsed with the invariant culture, so the parse does not
                // depend on the machine's locale.
                sNormal += DateTime.ParseExact(pMon, "MMM", System.Globalization.CultureInfo.InvariantCulture).Month.ToString("00");
                sNormal += "-" + pDay;
            }
            catch { }
            return sNormal;
        }

        public static string GetScriptDate(string NormalDate)
        {
            string sScript = null;
            int monthNum = 0;
            try
            {
                // Only text that splits into exactly three dash-separated parts is converted;
                // anything else returns null.
                string[] dates = NormalDate.Split('-');
                if (dates.Length == 3)
                {
                    sScript = dates[2];
                    int.TryParse(dates[1], out monthNum);
                    // The month name comes from the current culture, unlike the invariant parse in
                    // GetUniversalDate. Round trips therefore match only when that culture uses
                    // the same abbreviations.
                    sScript += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(monthNum);
                    sScript += dates[0];
                }
            }
            catch { }
            return sScript;
        }
    }
}
