using System;
using System.Collections;
using System.Globalization;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FenbeNor.Utilities;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// Reads the local MTAS master databases in Preferences.FirebirdDB.Path, one file per product
    /// (1 equity and 5 index: GOTXEQUITY, 2 futures and options: GOTXFUTOPT, 3 currency:
    /// GOTXCURFUT, 4 commodity: GOTXCOMDERV). Each holds the table MASTER (SYMBOL, USYMBOL, EXPIRY,
    /// INSTTYPE, EXCHANGE, EXCHPROD) of the contracts and the table OHLC (USYMBOL, EXCHANGE,
    /// EXCHPROD, BARDATE, OPENPRICE, HIGHPRICE, LOWPRICE, CLOSEPRICE, TRADES, VOLUME, TURNOVER) of
    /// their daily bars. Rows come back as comma-separated text, in the field order the symbol
    /// tree and the charts read. A database that is absent or can't be read gives no rows.
    /// </summary>
    public class FirebirdDbAccess
    {
        private readonly string strDataBase;

        public FirebirdDbAccess(int iProduct)
        {
            string strFile = null;
            if (iProduct == 1 || iProduct == 5)
                strFile = "GOTXEQUITY.FDB";
            else if (iProduct == 2)
                strFile = "GOTXFUTOPT.FDB";
            else if (iProduct == 3)
                strFile = "GOTXCURFUT.FDB";
            else if (iProduct == 4)
                strFile = "GOTXCOMDERV.FDB";

            if (strFile != null)
                strDataBase = Preferences.FirebirdDB.Path + strFile;
        }

        /// <summary>
        /// Equities of an exchange product: "symbol,unique symbol,exchange product".
        /// </summary>
        public ArrayList FetchMasterDataFromEq(string strExchProd)
        {
            return Query("SELECT SYMBOL, USYMBOL, EXCHPROD FROM MASTER WHERE EXCHPROD = @EXCHPROD ORDER BY SYMBOL", 3, "@EXCHPROD", strExchProd);
        }

        /// <summary>
        /// Indices of an exchange product: "symbol,unique symbol,exchange product".
        /// </summary>
        public ArrayList FetchMasterDataFromIndex(int iExchProd)
        {
            return Query("SELECT SYMBOL, USYMBOL, EXCHPROD FROM MASTER WHERE INSTTYPE = 'INDEX' AND EXCHPROD = @EXCHPROD ORDER BY SYMBOL", 3,
                "@EXCHPROD", iExchProd.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Futures and options of an exchange: "symbol,unique symbol,expiry,instrument type,exchange
        /// product".
        /// </summary>
        public ArrayList FetchMasterDataForFNO(string strExchange)
        {
            return Query("SELECT SYMBOL, USYMBOL, EXPIRY, INSTTYPE, EXCHPROD FROM MASTER WHERE EXCHANGE = @EXCHANGE ORDER BY INSTTYPE, SYMBOL, EXPIRY", 5,
                "@EXCHANGE", strExchange);
        }

        /// <summary>
        /// Currency contracts of an exchange product: "symbol,unique symbol,expiry,exchange
        /// product,instrument type".
        /// </summary>
        public ArrayList FetchMasterDataForCURRENCY(string strExchange, int iExchProd)
        {
            return FetchDerivatives(strExchange, iExchProd);
        }

        /// <summary>
        /// Commodity contracts, laid out as the currency ones.
        /// </summary>
        public ArrayList FetchMasterDataForCommodity(string strExchange, int iExchProd)
        {
            return FetchDerivatives(strExchange, iExchProd);
        }

        private ArrayList FetchDerivatives(string strExchange, int iExchProd)
        {
            return Query("SELECT SYMBOL, USYMBOL, EXPIRY, EXCHPROD, INSTTYPE FROM MASTER WHERE EXCHANGE = @EXCHANGE AND EXCHPROD = @EXCHPROD ORDER BY INSTTYPE, SYMBOL, EXPIRY", 5,
                "@EXCHANGE", strExchange, "@EXCHPROD", iExchProd.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The daily bars of a contract over the chart's range, oldest first:
        /// "date,close,open,high,low,trades,volume,value". lDays gets the days of the range.
        /// </summary>
        public ArrayList GetChartData(int iProduct, string strUniqueSymbol, int iPeriodicity, long lRange, char cRangeType, string strDate,
            string strExchange, string strExchProd, ref long lDays)
        {
            lDays = GetDaysRange(lRange, cRangeType);
            DateTime fromDate = DateTime.Today.AddDays(-lDays);
            ArrayList rows = Query("SELECT BARDATE, CLOSEPRICE, OPENPRICE, HIGHPRICE, LOWPRICE, TRADES, VOLUME, TURNOVER FROM OHLC"
                + " WHERE USYMBOL = @USYMBOL AND EXCHANGE = @EXCHANGE AND BARDATE >= @FROMDATE ORDER BY BARDATE", 8,
                "@USYMBOL", strUniqueSymbol, "@EXCHANGE", strExchange, "@FROMDATE", fromDate);
            return (iPeriodicity == 2 || iPeriodicity == 3) ? Compress(rows, iPeriodicity) : rows;
        }

        /// <summary>
        /// Joins daily bars into weekly (2) or monthly (3) ones: first open, highest high, lowest
        /// low, last close, summed trades, volume and value, dated by their first day.
        /// </summary>
        private static ArrayList Compress(ArrayList rows, int iPeriodicity)
        {
            ArrayList bars = new ArrayList();
            string[] bar = null;
            DateTime barStart = DateTime.MinValue;
            foreach (string row in rows)
            {
                string[] f = row.Split(',');
                DateTime date = DateTime.Parse(f[0], CultureInfo.InvariantCulture);
                DateTime start = iPeriodicity == 2 ? date.AddDays(-(((int)date.DayOfWeek + 6) % 7)) : new DateTime(date.Year, date.Month, 1);
                if (bar == null || start != barStart)
                {
                    if (bar != null)
                        bars.Add(string.Join(",", bar));
                    bar = f;
                    barStart = start;
                    continue;
                }
                bar[1] = f[1];
                bar[3] = Math.Max(Parse(bar[3]), Parse(f[3])).ToString(CultureInfo.InvariantCulture);
                bar[4] = Math.Min(Parse(bar[4]), Parse(f[4])).ToString(CultureInfo.InvariantCulture);
                for (int i = 5; i < 8; i++)
                    bar[i] = (Parse(bar[i]) + Parse(f[i])).ToString(CultureInfo.InvariantCulture);
            }
            if (bar != null)
                bars.Add(string.Join(",", bar));
            return bars;
        }

        private static double Parse(string strValue)
        {
            return double.Parse(strValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Days in a range of weeks ('W'), months ('M') or years ('Y'); any other letter counts
        /// days.
        /// </summary>
        public long GetDaysRange(long lRange, char cRangeType)
        {
            if (cRangeType == 'W')
                return lRange * 7;
            if (cRangeType == 'M')
                return lRange * 30;
            if (cRangeType == 'Y')
                return lRange * 365;
            return lRange;
        }

        private ArrayList Query(string strSql, int iColumns, params object[] parameters)
        {
            ArrayList rows = new ArrayList();
            if (string.IsNullOrEmpty(strDataBase) || !File.Exists(strDataBase))
                return rows;

            try
            {
                FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
                builder.Database = strDataBase;
                builder.UserID = "SYSDBA";
                builder.Password = "masterkey";
                builder.ServerType = FbServerType.Embedded;

                using (FbConnection connection = new FbConnection(builder.ToString()))
                using (FbCommand command = new FbCommand(strSql, connection))
                {
                    for (int i = 0; i + 1 < parameters.Length; i += 2)
                        command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);

                    connection.Open();
                    using (FbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] fields = new string[iColumns];
                            for (int i = 0; i < iColumns; i++)
                            {
                                object value = reader.GetValue(i);
                                fields[i] = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                                    : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                            }
                            rows.Add(string.Join(",", fields));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("FirebirdDbAccess! {0}: {1}", strDataBase, ex.Message));
                rows.Clear();
            }
            return rows;
        }
    }
}
