/*
 * Defines two data holders for strategy-finder results. StrategyFinderResponseSpreadout is a
 * settable row of strategy fields (leg, expiry, strike, premium, value, profit and risk figures)
 * and can carry nested rows in FinderDB. PayoffOptionChainDetails decodes a byte buffer:
 * UnPackData stores the buffer, resets a shared read cursor and calls the UnPack helpers. Each
 * helper reads one fixed-width field at the cursor and advances it, which yields an LTP and a list
 * of price and profit-or-loss points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dapfor.Net.Data;
using System.Data ;

namespace FenbeNor.ObjectFactory.Strategies
{
    public class StrategyFinderResponseSpreadout 
    {

        /// <summary>
        /// These five strings start out holding their own two-letter codes and are exposed through
        /// read-write properties of the same names; nothing in this class reads them.
        /// </summary>
        private string _PO = "PO";
        private string _PM = "PM";
        private string _PL = "PL";
        private string _BT = "BT";
        private string _OC = "OC";

        private string _MarketTrend;

        private long _StrategyID;

        private string _Strategy;

        private int _LegNo;

        private string _ExpiryMonth;

        private string _Verb;

        private string _Class;

        private long _Quantity;

        private long _LotSize;

        private double _StrikePrice;

        private double _Premium;

        private double _Value;

        private double _NetValue;

        private double _MaxProfit;

        private double _MaxRisk;

        private double _MaxProfitAt;

        private double _MaxRiskAt;

        private string _strategyProfile;

        private string _strategyProfileString;

        private string _exchange;

        private string _uSymbol;

        /// <summary>
        /// Typed as a list of this same class, so a row can carry nested rows. It has no
        /// initializer and is null until assigned.
        /// </summary>
        private BindingList<StrategyFinderResponseSpreadout> _finderDB ;

        [Browsable (false )]
        public BindingList<StrategyFinderResponseSpreadout> FinderDB
        {
            get { return _finderDB; }
            set { _finderDB = value; }
        }
        


        [Browsable(false)]
        public string USymbol
        {
            get { return _uSymbol; }
            set { _uSymbol = value; }
        }
        [Browsable(false)]
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }


        public string StrategyProfileString
        {
            get { return _strategyProfileString; }
            set { _strategyProfileString = value; }
        }


        public string StrategyProfile
        {
            get { return _strategyProfile; }
            set { _strategyProfile = value; }
        }


        public string MarketTrend
        {
            get { return _MarketTrend; }
            set { _MarketTrend = value; }
        }


        public long StrategyID
        {
            get { return _StrategyID; }
            set { _StrategyID = value; }
        }


        public string Strategy
        {
            get { return _Strategy; }
            set { _Strategy = value; }
        }


        public int LegNo
        {
            get { return _LegNo; }
            set { _LegNo = value; }
        }


        public string ExpiryMonth
        {
            get { return _ExpiryMonth; }
            set { _ExpiryMonth = value; }
        }

        public string Verb
        {
            get { return _Verb; }
            set { _Verb = value; }
        }
        
        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }

        public long Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        public long LotSize
        {
            get { return _LotSize; }
            set { _LotSize = value; }
        }

        public double StrikePrice
        {
            get { return _StrikePrice; }
            set { _StrikePrice = value; }
        }

        /// <summary>
        /// Nature of Premium, Debit or Credit
        /// </summary>
        public double Premium
        {
            get { return _Premium; }
            set { _Premium = value; }
        }

        /// <summary>
        /// Cost of the strategy
        /// </summary>
        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Net cost or Premium of the strategy
        /// </summary>
        public double NetValue
        {
            get { return _NetValue; }
            set { _NetValue = value; }
        }

        /// <summary>
        /// Maximum profit achievable by the strategy
        /// </summary>
        public double MaxProfit
        {
            get { return _MaxProfit; }
            set { _MaxProfit = value; }
        }

        /// <summary>
        /// Maximum risk achievable by the strategy
        /// </summary>
        public double MaxRisk
        {
            get { return _MaxRisk; }
            set { _MaxRisk = value; }
        }

        /// <summary>
        /// Spot value at which Maximum profit achievable by the strategy
        /// </summary>
        public double MaxProfitAt
        {
            get { return _MaxProfitAt; }
            set { _MaxProfitAt = value; }
        }

        /// <summary>
        /// Spot value at which Maximum risk achievable by the strategy
        /// </summary>
        public double MaxRiskAt
        {
            get { return _MaxRiskAt; }
            set { _MaxRiskAt = value; }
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
    }


    /// <summary>
    /// The same type serves two roles: it decodes a whole message, and it also forms each decoded
    /// point in PriceList, where only Underlyingprice and TotalProfitLoss are set.
    /// </summary>
    [Serializable]
    public class PayoffOptionChainDetails : BaseObject
    {
        /// <summary>
        /// Holds the buffer given to UnPackData. _StartPos is the read cursor into it, and the
        /// UnPack helpers share both fields, so the helpers only work after UnPackData has set
        /// them.
        /// </summary>
        private byte[] _dataStream;

        private int _StartPos;

        private string _endOfBlock = string.Empty;


        private long _noOfRecords;

        private double _ltp;
        [System.ComponentModel.Browsable(false)]
        public double Ltp
        {
            get { return _ltp; }
            set { _ltp = value; }
        }

        /// <summary>
        /// Starts empty and is not cleared by UnPackData, so decoding twice into the same object
        /// appends the second set of points after the first.
        /// </summary>
        private List<PayoffOptionChainDetails> _priceList = new List<PayoffOptionChainDetails>();

        [System.ComponentModel.Browsable(false)]
        public List<PayoffOptionChainDetails> PriceList
        {
            get { return _priceList; }
            set { _priceList = value; }
        }

        private double _underlyingprice;

        public double Underlyingprice
        {
            get { return _underlyingprice; }
            set { _underlyingprice = value; }
        }

        private double _totalProfitLoss;

        public double TotalProfitLoss
        {
            get { return _totalProfitLoss; }
            set { _totalProfitLoss = value; }
        }

        /// <summary>
        /// Decodes Size bytes at the cursor as UTF-8 and advances the cursor, then trims the text
        /// and passes it through TrimNonAscii. If fewer than Size bytes remain, it returns null and
        /// leaves the cursor unchanged.
        /// </summary>
        internal String UnPackString(Int32 Size)
        {
            String UnPackString = null;
            if (_dataStream.Length >= (_StartPos + Size))
            {
                UnPackString = System.Text.Encoding.UTF8.GetString(_dataStream, _StartPos, Size);
                _StartPos += Size;
            }
            if (UnPackString != null)
                return UnPackString.Trim().TrimNonAscii();
            else
                return UnPackString;
        }
        /// <summary>
        /// Reads four bytes as a big-endian 32-bit integer (BitConverter reads host order, and
        /// HostToNetworkOrder reverses that on a little-endian host) and widens it to Int64. For
        /// example, bytes 00 01 86 A0 give 100000. With fewer than four bytes left, it returns 0
        /// and does not advance.
        /// </summary>
        internal Int64 UnPackLong()
        {
            Int64 lVal = 0;
            if ((_dataStream.Length - _StartPos) >= 4)
            {
                lVal = BitConverter.ToInt32(_dataStream, _StartPos); lVal = System.Net.IPAddress.HostToNetworkOrder((Int32)lVal);
                _StartPos += 4;
            }
            return lVal;
        }

        /// <summary>
        /// Reads eight bytes as a big-endian 64-bit integer the same way and converts that
        /// integer's value, not its bit pattern, to double. With fewer than eight bytes left, it
        /// returns 0 without advancing.
        /// </summary>
        internal Double UnPackDouble()
        {
            Double dVal = 0;
            if ((_dataStream.Length - _StartPos) >= 8)
            {
                dVal = System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt64(_dataStream, _StartPos));
                _StartPos += 8;
            }
            return dVal;
        }

        /// <summary>
        /// Reads this layout: one byte of end-of-block text, a 4-byte LTP, a 4-byte record count,
        /// then 12 bytes per record (a 4-byte price and an 8-byte profit or loss). Two records
        /// therefore need 1+4+4+24 = 33 bytes. It returns true after the loop or rethrows any
        /// exception, so it never returns false.
        /// </summary>
        public Boolean UnPackData(ref Byte[] Data)
        {
            Boolean status = false;
            try
            {
                _dataStream = Data;
                _StartPos = 0;

                _endOfBlock = UnPackString(1);

                // Prices arrive scaled by 10000, so a raw 100000 gives an LTP of 10.0.
                _ltp = UnPackLong() / 10000.0;
                _noOfRecords = UnPackLong();


                // If the buffer ends early, the loop still runs the full count and the helpers
                // return 0 for the missing fields, so the result is points with 0 values. A count
                // of 0 or less adds no points.
                for (int i = 0; i < _noOfRecords; i++)
                {
                    PayoffOptionChainDetails payOpt = new PayoffOptionChainDetails();
                    payOpt.Underlyingprice = UnPackLong() / 10000.0;
                    // The profit or loss is also divided by 10000, so a raw 64-bit value of 25000
                    // gives 2.5.
                    payOpt.TotalProfitLoss = UnPackDouble() / 10000.0;
                    _priceList.Add(payOpt);
                }
                
                status = true;
    }
            catch (Exception ex)
            {
                throw ex;
            }
            return status;
        }

      
    }

}
