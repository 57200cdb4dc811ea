namespace FenbeNor.ObjectFactory.Strategies
{
    using System;
    using System.ComponentModel;
    using System.Net;
    using System.Text;

    public partial class StrategyFinderResponse : BaseObject
    {
		/// <summary>
		/// Common end of data flag
		/// </summary>
		private string _endOfBlock = string.Empty;
		private double _ltp;

		private long _noOfRecords;

		private long _lastStrategyID;
		private BindingList<StrategyPayoffDetails> _strategyDetails = new BindingList<StrategyPayoffDetails>();
		private byte[] _dataStream;
        private int _StartPos;

		/// <summary>
		/// Packed size of a strategy record header (without its order legs).
		/// </summary>
		private const int StrategyRecordSize = 2 + 4 + 8 + 8 + 8 + 4 + 4 + 2 + 4;

		/// <summary>
		/// Packed size of one order leg.
		/// </summary>
		private const int OrderLegSize = 4 + 3 + 12 + 10 + 1 + 2 + 4 + 4 + 4 + 4 + 8;

		/// <summary>
		/// Holds the strategy details
		/// </summary>
        public BindingList<StrategyPayoffDetails> StrategiesDetails
		{
			get
			{
				return _strategyDetails;
			}
            set
            {
                _strategyDetails = value;
            }
		}

		/// <summary>
		/// Gets or sets the end of block flag.
		/// </summary>
		public string EndOfBlock
		{
			get
			{
				return _endOfBlock;
			}
			set
			{
				_endOfBlock = value;
			}
		}

		/// <summary>
		/// Gets or sets the last traded price of the selected symbol.
		/// </summary>		
		public double Ltp
		{
			get
			{
				return _ltp;
			}
			set
			{
				_ltp = value;
			}
		}

		public long LastStrategyID
		{
			get
			{
                return _lastStrategyID;
			}
			set
			{
                _lastStrategyID = value;
			}
		}

        /// <summary>
        /// Reads a 13-byte header, then 44-byte strategy records, each followed by its 56-byte
        /// legs. The method either returns true or throws. Records are appended to
        /// StrategiesDetails, which is never cleared here, so a second call adds to the first
        /// call's list.
        /// </summary>
        public bool UnPackData(ref byte[] Data)
        {
            bool status = false;
            try
            {
                _dataStream = Data;
                _StartPos = 0;
				// Un-pack the common header
				// End of block flag.
				this._endOfBlock = this.UnPackString(1);
				// Un-pack the Ltp for the Selected Symbol.
				this._ltp = this.UnPackLong() / 1.0;
				// Un-pack Last Strategy Id.
				this._lastStrategyID = this.UnPackLong();
				// Un-pack the No of Strategies.
				this._noOfRecords = this.UnPackLong();
				// Un-pack the strategy records.
				for (int i = 1; i <= _noOfRecords && (_dataStream.Length - _StartPos) >= StrategyRecordSize; i++)
				{
					StrategyPayoffDetails strategyPayoffDetails = new StrategyPayoffDetails();
								
					// Bullish or bearish .
					strategyPayoffDetails.Trend = this.UnPackString(2);
					// Strategy ID.
					strategyPayoffDetails.StrategyID = this.UnPackLong();
					// Net value
					strategyPayoffDetails.NetValue = this.UnPackDouble() / 10000.0;
					// Max profit.
					strategyPayoffDetails.MaxPorfit = this.UnPackDouble() / 10000.0;
					// Max risk.
					strategyPayoffDetails.MaxRisk = this.UnPackDouble() / 10000.0;
					// Max profit at.
					strategyPayoffDetails.MaxProfitAt = this.UnPackLong() / 10000.0;
					// Max risk at.
					strategyPayoffDetails.MaxRiskAt = this.UnPackLong() / 10000.0;
					// Expiry
                    strategyPayoffDetails.ExpiryType = this.UnPackString(2);
					// No of records.
					strategyPayoffDetails.NoOfRecords = this.UnPackLong();

					// Leg count is limited by the remaining bytes in the same way, at 56 bytes per
					// leg.
					for (int j = 1; j <= strategyPayoffDetails.NoOfRecords && (_dataStream.Length - _StartPos) >= OrderLegSize; j++)
					{
						StrategyOrderDetails strategyOrderDetails = new StrategyOrderDetails();

						// Leg No
						strategyOrderDetails.legNo = j;
						// Exchange
						strategyOrderDetails.Exchange = this.UnPackString(4);
						// Product
						strategyOrderDetails.Product = this.UnPackString(3);
						// Instrument Identifier
						strategyOrderDetails.uniqueSymbol = this.UnPackString(12);
						// Expiry Date
						strategyOrderDetails.expiryDate = this.UnPackString(10);
						// Verb
						strategyOrderDetails.Verb = this.UnPackString(1);
						// Option Type
						strategyOrderDetails.OptionType = this.UnPackString(2);
						// Lot
						strategyOrderDetails.Lot = this.UnPackLong();
						// Quantity
						strategyOrderDetails.quantity = this.UnPackLong();
						// Strike Price
						strategyOrderDetails.strikePrice = this.UnPackLong() / 10000.0;
						// Premium
						strategyOrderDetails.premium = this.UnPackLong() / 10000.0;
						// Value (qty * premium)
						strategyOrderDetails.value = this.UnPackDouble() / 10000.0;

						strategyPayoffDetails.OrderDetails.Add(strategyOrderDetails);
					}
					_strategyDetails.Add(strategyPayoffDetails);
				}
                status = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return status;
        }

        /// <summary>
        /// Unpack character one byte
        /// </summary>
        internal char UnPackChar()
        {
            char ch = BitConverter.ToChar(this._dataStream, _StartPos);
            _StartPos += 1;
            return ch;
        }

        /// <summary>
        /// Unpacks a string
        /// </summary>
        internal string UnPackString(int Size)
        {
            // Returns null without advancing when fewer than Size bytes remain. Otherwise the text
            // is trimmed and passed through Extensions.TrimNonAscii.
            string str = null;
            if (_dataStream.Length >= (_StartPos + Size))
            {
                str = Encoding.UTF8.GetString(_dataStream, _StartPos, Size);
                _StartPos += Size;
            }
			if (str != null)
				return Extensions.TrimNonAscii(str.Trim());
			return str;
        }

        /// <summary>
        /// Unpacks an integer value
        /// </summary>
        internal int UnPackInt()
        {
            int value = 0;
            if ((this._dataStream.Length - this._StartPos) >= 4)
            {
                // HostToNetworkOrder swaps bytes on a little-endian host, so the stream is read as
                // big-endian. Returns 0 and does not advance when fewer than four bytes remain.
                value = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(this._dataStream, this._StartPos));
                _StartPos += 4;
            }
            return value;
        }

        /// <summary>
        /// Reads four bytes, not eight, as a big-endian Int32 widened to long. Every record size
        /// above assumes this.
        /// </summary>
        internal long UnPackLong()
        {
            long value = 0L;
            if ((this._dataStream.Length - this._StartPos) >= 4)
            {
                value = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(this._dataStream, this._StartPos));
                _StartPos += 4;
            }
            return value;
        }

        /// <summary>
        /// Unpacks a float value
        /// </summary>
        internal float UnPackFloat()
        {
            float value = 0f;
            if ((this._dataStream.Length - this._StartPos) >= 4)
            {
                // The four bytes are taken as a big-endian integer and converted to float by
                // value, not reinterpreted.
                value = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(this._dataStream, this._StartPos));
                _StartPos += 4;
            }
            return value;
        }

        /// <summary>
        /// Unpacks double value
        /// </summary>
        internal double UnPackDouble()
        {
            double value = 0.0;
            if ((this._dataStream.Length - this._StartPos) >= 8)
            {
                // Eight big-endian bytes read as Int64 and converted by value. Returns 0 when
                // fewer than eight bytes remain.
                value = IPAddress.HostToNetworkOrder(BitConverter.ToInt64(this._dataStream, this._StartPos));
                _StartPos += 8;
            }
            return value;
        }
    }
}
