/*
 * Decodes a binary multicast block that describes a strategy payoff and exposes the result as
 * properties. UnPackData sets the shared buffer and read cursor, then reads a fixed header, a
 * counted run of order legs and a counted run of option-chain points through the UnPack helpers.
 * Each helper advances the cursor only when enough bytes remain. Integers arrive big-endian and
 * most prices are scaled by 10000. The parsed legs can be rendered as JSON through
 * GetJsonSerializedData, and setting StrategyID fills StrategyName from the strategy cache.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;

namespace FenbeNor.ObjectFactory.Strategies
{
    [Serializable]
    public class StrategyPayoffDetails : BaseObject
    {
        private string _endOfBlock = string.Empty;
        private double _ltp = 0.0;
        private string _trend = string.Empty;
        private long _strategyID = 0;
        private double _netValue = 0.0;
        private double _maxPorfit = 0.0;
        private double _maxRisk = 0.0;
        private double _maxProfitAt = 0.0;
        private double _maxRiskAt=0.0;
        private string _expiryType = string.Empty;
        private long _noOfRecords = 0;
        private List<StrategyOrderDetails> _orderDetails = new List<StrategyOrderDetails>();
        private long _noOfOptionChainRecords = 0;
        private List<PayoffOptionChainDetails> _optionChainDetails = new List<PayoffOptionChainDetails>();
        /// <summary>
        /// Default section tags held as plain strings; nothing in this class reads them except
        /// their own properties.
        /// </summary>
        private string _PO= "PO";
        private string _PM = "PM";
        private string _PL = "PL";
        private string _BT = "BT";
        private string _OC = "OC";
        private string _StrategyName = null;
        /// <summary>
        /// Buffer being decoded; UnPackData sets it and every UnPack helper reads it together with
        /// _StartPos.
        /// </summary>
        private byte[] _dataStream = null;
        /// <summary>
        /// Read cursor into _dataStream; each helper advances it by the bytes it consumed.
        /// </summary>
        private int _StartPos = 0;
        /// <summary>
        /// Bytes per order leg: strings of 4+3+12+10+1+2+3 = 35, four 4-byte integers = 16 and one
        /// 8-byte integer = 8, giving 59. UnPackData uses it to stop before a partial leg.
        /// </summary>
        private const int OrderRecordSize = 59;
        /// <summary>
        /// Bytes per option-chain point: a 4-byte price plus an 8-byte profit/loss.
        /// </summary>
        private const int OptionChainRecordSize = 12;

        public string EndOfBlock
        {
            get { return _endOfBlock; }
            set { _endOfBlock = value; }
        }

        [Browsable(false)]
        public double Ltp
        {
            get { return _ltp; }
            set { _ltp = value; }
        }

        public string Trend
        {
            get { return _trend; }
            set { _trend = value; }
        }

       public long StrategyID
        {
            get { return _strategyID; }
            set 
            { 
                // Stores the id first, then looks it up in the strategy cache; if the id is
                // absent, StrategyName keeps its previous value.
                _strategyID = value;
                if (FenbeNor.Strategies.CacheManager.CacheManager.StrategiesDetails.ContainsKey(StrategyID))
                {
                    StrategiesDetails strat = FenbeNor.Strategies.CacheManager.CacheManager.StrategiesDetails[StrategyID];
                    _StrategyName = strat.StrategyName;
                }
            }
        }

        public double NetValue
        {
            get { return _netValue; }
            set { _netValue = value; }
        }

        public double MaxPorfit
        {
            get { return _maxPorfit; }
            set { _maxPorfit = value; }
        }

        public double MaxRisk
        {
            get { return _maxRisk; }
            set { _maxRisk = value; }
        }

        public double MaxProfitAt
        {
            get { return _maxProfitAt; }
            set { _maxProfitAt = value; }
        }

        public double MaxRiskAt
        {
            get { return _maxRiskAt; }
            set { _maxRiskAt = value; }
        }

        public string ExpiryType
        {
            get { return _expiryType; }
            set 
            { 
                // A null value is stored as is. Any other value is parsed as StrategyExpiryDate
                // and replaced by that member's string form, so the stored text can differ from
                // the text assigned.
                _expiryType = value;
                if (value != null)
                {
                    _expiryType = value.ParseEnum<StrategyExpiryDate>().GetEnumStringValue();
                }
            }
        }

        public long NoOfRecords
        {
            get { return _noOfRecords; }
            set { _noOfRecords = value; }
        }

        [Browsable(false)]
        public List<StrategyOrderDetails> OrderDetails
        {
            get { return _orderDetails; }
            set { _orderDetails = value; }
        }

        public string GetJsonSerializedData
        {
            get
            {
                // Serializes the order legs with the data-contract JSON serializer into memory,
                // decodes the bytes as ASCII and wraps the array as {"list": ...}.
                var contractSerializer = new DataContractJsonSerializer(_orderDetails.GetType());
                var stream = new MemoryStream();
                contractSerializer.WriteObject(stream, _orderDetails);

                string JSData = ASCIIEncoding.ASCII.GetString(stream.ToArray());
                if (JSData != null)
                {
                    return ("{" + "\"list\":" + JSData.ToString() + "}");
                }

                JavaScriptSerializer serializer = new JavaScriptSerializer();               
                string text = serializer.Serialize(_orderDetails);
                if (text != null)
                {
                    return ("{" + "\"list\":" + text.ToString() + "}");
                }
                return string.Empty;
            }
        }

        public long NoOfOptionChainRecords
        {
            get { return _noOfOptionChainRecords; }
            set { _noOfOptionChainRecords = value; }
        }

        [Browsable(false)]
        public List<PayoffOptionChainDetails> OptionChainDetails
        {
            get { return _optionChainDetails; }
            set { _optionChainDetails = value; }
        }

        public string PO
        {
            get { return _PO; }
            set { _PO = value; }
        }

        public string PM
        {
            get { return _PM; }
            set { _PM = value; }
        }

        public string PL
        {
            get { return _PL; }
            set { _PL = value; }
        }

        public string BT
        {
            get { return _BT; }
            set { _BT = value; }
        }

        public string OC
        {
            get { return _OC; }
            set { _OC = value; }
        }

        public string StrategyName
        {
            get { return _StrategyName; }
            set { _StrategyName = value; }
        }

        #region MulticastUnpacking
        /// <summary>
        /// Decodes Data from offset 0. The header holds the end-of-block byte, LTP 4, trend 2,
        /// strategy id 4, net value, max profit and max risk 8 each, max-profit-at and max-risk-at
        /// 4 each, and the leg count 4: 47 bytes in all. The lists are not cleared first, so
        /// calling it again appends to the legs already held.
        /// </summary>
        public Boolean UnPackData(ref byte[] Data)
        {
            Boolean bSuccess = false;
            try
            {
                _dataStream = Data;
                _StartPos = 0;

                _endOfBlock = UnPackString(1);
                // Prices are sent as integers times 10000, so a raw 12345 becomes 1.2345.
                _ltp = UnPackLong() / 10000.0;
                _trend = UnPackString(2);
                // Written to the field directly, so the StrategyID setter and its StrategyName
                // lookup do not run here.
                _strategyID = UnPackLong();
                _netValue = UnPackDouble() / 10000.0;
                _maxPorfit = UnPackDouble() / 10000.0;
                _maxRisk = UnPackDouble() / 10000.0;
                _maxProfitAt = UnPackLong() / 10000.0;
                _maxRiskAt = UnPackLong() / 10000.0;
                _noOfRecords = UnPackLong();
                // Legs are numbered from 1 into legNo. The loop stops early when fewer than 59
                // bytes remain, and NoOfRecords keeps the header's count, not the number parsed.
                for (int i = 1; i <= _noOfRecords; i++)
                {
                    if ((_dataStream.Length - _StartPos) < OrderRecordSize)
                        break;

                    StrategyOrderDetails SgtrategyOrderDetails = new StrategyOrderDetails();
                    SgtrategyOrderDetails.legNo = i;

                    SgtrategyOrderDetails.Exchange = UnPackString(4).TrimNonAscii();
                    SgtrategyOrderDetails.Product = UnPackString(3).TrimNonAscii();
                    SgtrategyOrderDetails.uniqueSymbol = UnPackString(12).TrimNonAscii();
                    SgtrategyOrderDetails.expiryDate = UnPackString(10);
                    SgtrategyOrderDetails.Verb = UnPackString(1);
                    SgtrategyOrderDetails.OptionType = UnPackString(2);
                    SgtrategyOrderDetails.MoneyNess = UnPackString(3);
                    SgtrategyOrderDetails.quantity = UnPackLong();
                    SgtrategyOrderDetails.Lot = UnPackLong();
                    SgtrategyOrderDetails.strikePrice = UnPackLong() / 10000.0;
                    SgtrategyOrderDetails.premium = UnPackLong() / 10000.0;
                    SgtrategyOrderDetails.value = UnPackDouble() / 10000.0;

                    _orderDetails.Add(SgtrategyOrderDetails);
                }
                // The option-chain count follows immediately after the last leg read.
                _noOfOptionChainRecords = UnPackLong();
                for (int i = 0; i < _noOfOptionChainRecords; i++)
                {
                    if ((_dataStream.Length - _StartPos) < OptionChainRecordSize)
                        break;

                    PayoffOptionChainDetails OptionChainDetails = new PayoffOptionChainDetails();
                    // Each point is an underlying price from 4 bytes and a total profit/loss from
                    // 8 bytes, both divided by 10000.
                    OptionChainDetails.Underlyingprice = UnPackLong() / 10000.0;                   
                    OptionChainDetails.TotalProfitLoss = UnPackDouble() / 10000.0;

                    _optionChainDetails.Add(OptionChainDetails);
                }


                bSuccess = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return bSuccess;
        }

        internal Char UnPackChar()
        {
            Char number = BitConverter.ToChar(_dataStream, _StartPos);
            _StartPos += 1;
            return number;
        }
        /// <summary>
        /// Decodes Size bytes as UTF-8 and trims whitespace and non-ASCII characters. If fewer than
        /// Size bytes remain, it returns null and leaves the cursor unmoved.
        /// </summary>
        internal String UnPackString(Int32 Size)
        {
            String b = null;
            if (_dataStream.Length >= (_StartPos + Size))
            {
                b = Encoding.UTF8.GetString(_dataStream, _StartPos, Size);
                _StartPos += Size;
            }

            if (b != null)
                return b.Trim().TrimNonAscii();

            return b;
        }

        /// <summary>
        /// Reads 4 bytes and swaps them from big-endian to host order, so bytes 00 00 01 00 give
        /// 256 on a little-endian host. Returns 0 without moving the cursor when fewer than 4 bytes
        /// remain.
        /// </summary>
        internal Int32 UnPackInt()
        {
            Int32 number = 0;
            if ((_dataStream.Length - _StartPos) >= 4)
            {
                number = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(_dataStream, _StartPos));
                _StartPos += 4;
            }
            return number;
        }

        /// <summary>
        /// Same 4-byte big-endian read as UnPackInt, widened to long; the wire fields it decodes
        /// occupy 4 bytes.
        /// </summary>
        internal long UnPackLong()
        {

            long number = 0;
            if ((_dataStream.Length - _StartPos) >= 4)
            {
                number = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(_dataStream, _StartPos));
                _StartPos += 4;
            }
            return number;
        }

        /// <summary>
        /// Reads a 4-byte big-endian integer and converts its numeric value to Single; the bytes
        /// are not reinterpreted as an IEEE float.
        /// </summary>
        internal Single UnPackFloat()
        {
            Single number = 0;
            if ((_dataStream.Length - _StartPos) >= 4)
            {
                number = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(_dataStream, _StartPos));
                _StartPos += 4;
            }
            return number;
        }

        /// <summary>
        /// Reads 8 bytes as a big-endian 64-bit integer and converts it to double. Callers divide
        /// money fields by 10000, so a raw 25000000 becomes 2500.0. Returns 0 when fewer than 8
        /// bytes remain.
        /// </summary>
        internal Double UnPackDouble()
        {
            double number = 0;
            if ((_dataStream.Length - _StartPos) >= 8)
            {
                number = IPAddress.HostToNetworkOrder(BitConverter.ToInt64(_dataStream, _StartPos));
                _StartPos += 8;
            }
            return number;
        }
        #endregion
    }
}
