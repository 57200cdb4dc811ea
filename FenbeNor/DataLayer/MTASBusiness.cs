using System;
using System.Collections;
using System.Globalization;
using System.Net;
using FenbeNor.Utilities;

namespace FenbeNor.DataLayer
{
    /// <summary>
    /// Unpacks the body of an MTAS reply (what follows the 12-byte middleware header and the
    /// 82-byte application header, inflated) into the rows of comma-separated text that the chart
    /// callers split. Numbers are big-endian and prices travel multiplied by 10000, as in the
    /// strategy replies. The body is:
    /// EndOfBlock (1 byte): 'Y' on the last block of a reply, 'N' when another block follows;
    /// NoOfRecords (int32); then the records. A bar (OHLCHIST, OHLCIDXH) is Date yyyyMMdd, Open,
    /// High, Low, Close, Trades (int32 each), Volume and Value (int64 each): 40 bytes. A tick (RATE,
    /// IDXRATE) is Date yyyyMMdd, Time HHmmss, Open, High, Low, Close (int32 each): 24 bytes.
    /// A bar becomes "date,open,high,low,close,trades,volume,value" with the prices in units; a tick
    /// "date,time,open,high,low,close" with the prices as sent, which its callers divide by 10000.
    /// The callers skip the last row: it names the instrument, "exchange,product,symbol", as
    /// StreamHandler's record break does.
    /// </summary>
    public static class MTASBusiness
    {
        private const int BarRecordSize = 40;
        private const int TickRecordSize = 24;

        /// <summary>
        /// The rows of the reply being unpacked, gathered over its blocks. RequestHandler clears it
        /// once the callback has had it, and when the connection fails.
        /// </summary>
        public static ArrayList lList = new ArrayList();

        /// <summary>
        /// Adds the rows of the block at piOffset to lList. On the last block it returns lList closed
        /// by the instrument row. Otherwise it returns null: the next block is asked for by sending
        /// the caller's query (piClientURL) again, with isFirstReq=N, to the same callback. A body
        /// that can't be read also returns null and drops the rows gathered so far. piValidResp is
        /// what the handler passes with every reply; nothing here depends on it.
        /// </summary>
        public static ArrayList UnpackData(byte[] piData, int piOffset, string piReqType, bool piValidResp, string piClientURL, RequestHandler.ClientCallback piCallback)
        {
            try
            {
                bool bars = piReqType == "OHLCHIST" || piReqType == "OHLCIDXH";
                if (!bars && piReqType != "RATE" && piReqType != "IDXRATE")
                {
                    Log4FenbeNor.LogError("MTASBusiness: no row layout for the reply to [" + piReqType + "]");
                    lList.Clear();
                    return null;
                }

                char endOfBlock = (char)piData[piOffset];
                int records = ReadInt(piData, piOffset + 1);
                int size = bars ? BarRecordSize : TickRecordSize;
                int position = piOffset + 5;
                // A count larger than the bytes left stops at the last whole record.
                for (int i = 0; i < records && position + size <= piData.Length; i++, position += size)
                {
                    if (bars)
                    {
                        lList.Add(ReadInt(piData, position) + "," + Price(piData, position + 4) + "," + Price(piData, position + 8) + ","
                            + Price(piData, position + 12) + "," + Price(piData, position + 16) + "," + ReadInt(piData, position + 20) + ","
                            + ReadLong(piData, position + 24) + "," + ReadLong(piData, position + 32));
                    }
                    else
                    {
                        lList.Add(ReadInt(piData, position) + "," + ReadInt(piData, position + 4) + "," + ReadInt(piData, position + 8) + ","
                            + ReadInt(piData, position + 12) + "," + ReadInt(piData, position + 16) + "," + ReadInt(piData, position + 20));
                    }
                }

                if (endOfBlock != 'Y')
                {
                    string nextQuery = piClientURL.Contains("isFirstReq=Y") ? piClientURL.Replace("isFirstReq=Y", "isFirstReq=N") : piClientURL + "&isFirstReq=N";
                    if (!RequestHandler.MTASRequest(nextQuery, piReqType, piCallback))
                    {
                        lList.Clear();
                    }
                    return null;
                }

                lList.Add(QueryValue(piClientURL, "exchange") + "," + QueryValue(piClientURL, "product") + "," + QueryValue(piClientURL, "symbol"));
                return lList;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("MTASBusiness: error in unpacking the reply to [" + piReqType + "]: " + ex.Message);
                lList.Clear();
                return null;
            }
        }

        private static int ReadInt(byte[] Data, int Position)
        {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(Data, Position));
        }

        private static long ReadLong(byte[] Data, int Position)
        {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt64(Data, Position));
        }

        private static string Price(byte[] Data, int Position)
        {
            return (ReadInt(Data, Position) / 10000.0).ToString(CultureInfo.InvariantCulture);
        }

        private static string QueryValue(string Query, string Name)
        {
            foreach (string pair in Query.Split('&'))
            {
                if (pair.StartsWith(Name + "="))
                {
                    return pair.Substring(Name.Length + 1);
                }
            }
            return string.Empty;
        }
    }
}
