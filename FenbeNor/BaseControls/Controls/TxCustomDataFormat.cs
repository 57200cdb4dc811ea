/*
 * Formats grid cell values as text according to a data type chosen at construction. It turns
 * numeric server times and yyyyMMdd dates into readable text and gives zero or placeholder values
 * special text. Format branches on the data type: time types go through ConvertServerTimeToLocal,
 * date types through ConvertServerDateToLocal, and everything else through zero rules and then
 * string.Format with either the stored pattern or, for currency rows, the active language's
 * currency format. The zero rules look at the row object behind the cell using GetCurrencyFormat,
 * GetIsSpread and GetPreOpenPrice. Format and these helpers catch their own exceptions and fall
 * back to an empty string, null or false.
 */
using System;
using Dapfor.Net.Formats;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Interfaces;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Custom Data Formatter
    /// </summary>
    public class TxCustomDataFormat : IFormat
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TxCustomDataFormat() { }

        /// <summary>
        /// Composite placeholder such as "{0:N2}" built from the constructor's pattern, except for
        /// dtdatetime, where it holds the bare pattern because that branch calls DateTime.ToString
        /// instead of string.Format.
        /// </summary>
        private readonly string _format;
        private readonly string _formatString;
        /// <summary>
        /// When false, zero and placeholder values are blanked instead of being shown as
        /// _sZeroReturn or a zero figure.
        /// </summary>
        private readonly bool _blShowZero;
        private readonly FenbeNorDataTypes _DataType;
        /// <summary>
        /// Text shown for zero or placeholder values when no row-specific rule applies; the value
        /// "MKT" also turns on the market-order rule for Orders rows.
        /// </summary>
        private readonly string _sZeroReturn;
        /// <summary>
        /// When true, zero and placeholder values skip the zero rules entirely and are formatted
        /// like any other value.
        /// </summary>
        private readonly bool _blShowNegative;
        /// <summary>
        /// Getting Data Type
        /// </summary>
        public FenbeNorDataTypes DataType
        {
            get { return _DataType; }
        }

        /// <summary>
        /// Getting FormatString
        /// </summary>
        public string FormatString
        {
            get { return _formatString; }
        }


        /// <summary>
        /// Creating new instance of TxCustomDataFormat
        /// </summary>
        /// <param name="Format">Format</param>
        /// <param name="ShowZero">showZero</param>
        public TxCustomDataFormat(string Format, bool ShowZero = true)
        {
            // This overload leaves _DataType at the enum's default and _blShowNegative false, and
            // it wraps the pattern even when the pattern is a date-time one.
            _format = "{0:" + Format + "}";
            _blShowZero = ShowZero;
            _sZeroReturn = "0";
            _formatString = Format;
        }
        /// <summary>
        /// Creating new instance of TxCustomDataFormat
        /// </summary>
        /// <param name="Format">Format</param>
        /// <param name="ShowZero">showZero</param>
        /// <param name="DataType">Data Type</param>
        public TxCustomDataFormat(string Format, bool ShowZero = true, FenbeNorDataTypes DataType = FenbeNorDataTypes.txtstring)
        {
            // Date-time patterns stay raw, so "dd-MM-yyyy" is kept as is, while a numeric pattern
            // such as "N2" becomes "{0:N2}".
            if (DataType == FenbeNorDataTypes.dtdatetime)
                _format = Format;
            else
                _format = "{0:" + Format + "}";

            _blShowZero = ShowZero;
            _DataType = DataType;
            _sZeroReturn = "0";
            _formatString = Format;
        }

        /// <summary>
        /// Creating new instance of TxCustomDataFormat
        /// </summary>
        /// <param name="Format">Format</param>
        /// <param name="ShowZero">showZero</param>
        /// <param name="DataType">Data Type</param>
        /// <param name="ZeroValue">Zero Value</param>
        public TxCustomDataFormat(string Format, bool ShowZero = true, FenbeNorDataTypes DataType = FenbeNorDataTypes.txtstring, string ZeroValue = "0")
        {
            if (DataType == FenbeNorDataTypes.dtdatetime)
                _format = Format;
            else
                _format = "{0:" + Format + "}";

            _blShowZero = ShowZero;
            _DataType = DataType;
            // ZeroValue replaces the fixed "0" used by the shorter overloads as the zero text.
            _sZeroReturn = ZeroValue;
            _formatString = Format;
        }
        /// <summary>
        /// Creating new instance of TxCustomDataFormat
        /// </summary>
        /// <param name="Format">Format</param>
        /// <param name="ShowZero">showZero</param>
        /// <param name="DataType">Data Type</param>
        /// <param name="ZeroValue">Zero Value</param>
        public TxCustomDataFormat(string Format, bool ShowZero = true, FenbeNorDataTypes DataType = FenbeNorDataTypes.txtstring, string ZeroValue = "0", bool ShowNegative = false)
        {
            if (DataType == FenbeNorDataTypes.dtdatetime)
                _format = Format;
            else
                _format = "{0:" + Format + "}";

            _blShowZero = ShowZero;
            _DataType = DataType;
            _sZeroReturn = ZeroValue;
            _blShowNegative = ShowNegative;
            _formatString = Format;
        }
        /// <summary>
        /// Parsing is not supported
        /// </summary>
        /// <param name="text">Text to parse</param>
        /// <param name="dataField">Data Field instance</param>
        /// <returns>Always false</returns>
        public bool CanParse(string text, IDataField dataField)
        {
            return false;
        }

        /// <summary>
        /// Formats the value of the data field
        /// </summary>
        /// <param name="dataField">Data Field instance</param>
        /// <returns>Formatted Text</returns>
        public string Format(IDataField dataField)
        {
            string sFormat = string.Empty;
            try
            {
                #region Datetime Conversion
                // Time values are runs of digits read as HHmmss plus optional fraction digits.
                // Each type picks its own display pattern: micro time shows whole seconds only,
                // and dttime matches milli time. Nano time prints six fraction digits, but the
                // last three are always zero because parsing keeps only milliseconds.
                if (_DataType == FenbeNorDataTypes.dttime || _DataType == FenbeNorDataTypes.dtMicroTime || _DataType == FenbeNorDataTypes.dtNanoTime ||(_DataType == FenbeNorDataTypes.dtMilliTime))
                {
                    // object.Equals needs the same boxed type, so int, long and double zero and
                    // the empty string are each checked. A zero of any other numeric type, or a
                    // null value, reaches the converter, comes back null, and leaves the cell
                    // blank.
                    if (!object.Equals(dataField.Value, 0L) && !object.Equals(dataField.Value, 0.0) && !object.Equals(dataField.Value, 0) && !object.Equals(dataField.Value, ""))
                    {
                        object ServerLocalDate = null;
                        if (_DataType == FenbeNorDataTypes.dtMicroTime)
                            ServerLocalDate = ConvertServerTimeToLocal(dataField.Value, "HH:mm:ss");
                        else if (_DataType == FenbeNorDataTypes.dtMilliTime)
                            ServerLocalDate = ConvertServerTimeToLocal(dataField.Value, "HH:mm:ss.fff");
                        else if (_DataType == FenbeNorDataTypes.dtNanoTime)
                            ServerLocalDate = ConvertServerTimeToLocal(dataField.Value, "HH:mm:ss.ffffff");
                        else
                            ServerLocalDate = ConvertServerTimeToLocal(dataField.Value, "HH:mm:ss.fff");

                        if (ServerLocalDate != null)
                            sFormat = string.Format(_format, ServerLocalDate);
                    }
                }
                #endregion

                #region Date Time
                else if (_DataType == FenbeNorDataTypes.dtdate)
                {
                    // Dates arrive as yyyyMMdd digits; a long zero or an empty string is blanked,
                    // and other values that fail to parse come back null and also leave the cell
                    // blank.
                    if (!object.Equals(dataField.Value, 0L) && !object.Equals(dataField.Value, ""))
                    {
                        object ServerLocalDate = ConvertServerDateToLocal(dataField.Value);
                        if (ServerLocalDate != null)
                            sFormat = string.Format(_format, ServerLocalDate);
                        ServerLocalDate = null;
                    }
                }
                #endregion

                #region for dtdatetime
                else if (_DataType == FenbeNorDataTypes.dtdatetime)
                {
                    if (!object.Equals(dataField.Value, 0L) && !object.Equals(dataField.Value, ""))
                    {
                        object ServerLocalDate = ConvertServerDateToLocal(dataField.Value);
                        if (ServerLocalDate != null)
                            sFormat = DateTime.Parse(ServerLocalDate.ToString()).ToString(_format);
                        ServerLocalDate = null;
                    }
                }

                #endregion
               
                else
                {
                    // Boxed zero of the three numeric types, null, and the two sentinel numbers
                    // (double and long form) all go to the zero rules below.
                    if (object.Equals(dataField.Value, 0.0) || object.Equals(dataField.Value, 0L) || object.Equals(dataField.Value, 0) || object.Equals(dataField.Value, -9.999999999e+9) || object.Equals(dataField.Value, -9999999999L) || object.Equals(dataField.Value, -9999999999L) || dataField.Value == null)
                    {
                        // With _blShowNegative set, these values skip to the normal formatting at
                        // the end, where a null value formats as an empty string.
                        if (!_blShowNegative)
                        {
                            if (_blShowZero)
                            {
                                // The rules depend on the exact runtime type of the row behind the
                                // cell; because GetType().Equals is used, subclasses of Orders or
                                // PositionDetailInfo fall to the generic rule.
                                if (dataField.DataAccessor.DataObject != null)
                                {
                                    #region For Orders Tepe
                                    if (dataField.DataAccessor.DataObject.GetType().Equals(typeof(Orders)))
                                    {
                                        var order = dataField.DataAccessor.DataObject as Orders;
                                        // For an order with a known type, the zero text is ignored
                                        // except in the MKT case. A decimal field shows "0.0000"
                                        // on a currency order and "0.00" otherwise, and a
                                        // non-decimal field shows "0".
                                        if (order.OrderType != null)
                                        {
                                            //To display LTP as MKT
                                            if (order.OrderType.Contains("MKT") || order.OrderType.Equals("STOP"))
                                            {
                                                if (_sZeroReturn.Equals("MKT"))
                                                {
                                                    sFormat = "MKT";
                                                    return sFormat;
                                                }
                                            }
                                            if (_DataType.Equals(FenbeNorDataTypes.dtdecimals))
                                            {
                                                if (order.IsCurrency)
                                                {
                                                    sFormat = "0.0000";
                                                    return sFormat;
                                                }
                                                sFormat = "0.00";
                                                return sFormat;
                                            }
                                            sFormat = "0";
                                            return sFormat;
                                        }
                                        // An order whose type is null falls back to the configured
                                        // zero text.
                                        sFormat = _sZeroReturn;
                                        return sFormat;
                                    }
                                    #endregion
                                    #region For PositionDetailInfo Tepe
                                    // Position rows get the same numeric zeros as orders and never
                                    // use the zero text.
                                    if (dataField.DataAccessor.DataObject.GetType().Equals(typeof(PositionDetailInfo)))
                                    {
                                        if (_DataType.Equals(FenbeNorDataTypes.dtdecimals))
                                        {
                                            if ((dataField.DataAccessor.DataObject as PositionDetailInfo).IsCurrency)
                                            {
                                                sFormat = "0.0000";
                                                return sFormat;
                                            }
                                            sFormat = "0.00";
                                            return sFormat;
                                        }
                                        sFormat = "0";
                                        return sFormat;
                                    }
                                    #endregion
                                    #region to format based on base  currency
                                    // On any other row, a decimal field on a currency row is
                                    // formatted with the active language's currency format; a
                                    // non-currency row shows "0.00".
                                    if (_DataType.Equals(FenbeNorDataTypes.dtdecimals))
                                    {
                                        string ZeroValueFormat = GetCurrencyFormat(dataField.DataAccessor.DataObject);
                                        if (ZeroValueFormat != null)
                                        {
                                            sFormat = string.Format(ZeroValueFormat, dataField.Value);
                                            return sFormat;
                                        }
                                        sFormat = "0.00";
                                        return sFormat;
                                    }
                                    #endregion

                                    // Non-decimal fields on other rows, and every cell without a
                                    // row object, show the configured zero text.
                                    sFormat = _sZeroReturn;
                                    return sFormat;
                                }
                                sFormat = _sZeroReturn;
                                return sFormat;
                            }
                            // With ShowZero off, the cell is blank except in the decimal cases
                            // below.
                            sFormat = string.Empty;
                            //To  diaplay the Pre Open Called Price in the TxTradeinfoGrid BuyPrice and SellPrice
                            if (_DataType.Equals(FenbeNorDataTypes.dtdecimals))
                            {
                                IDataAccessor DataControlObjs = dataField.DataAccessor;
                                if (DataControlObjs.DataObject != null)
                                {
                                    // A currency row stays blank unless it is a spread instrument,
                                    // which shows "0.0000"; non-currency rows get a pre-open
                                    // marker only in the BuyEntryPx and SellEntryPx columns.
                                    string Currencyformat = GetCurrencyFormat(DataControlObjs.DataObject);
                                    if (Currencyformat != null)
                                    {
                                        if (GetIsSpread(DataControlObjs.DataObject))
                                        {
                                            sFormat = "0.0000";
                                        }
                                        return sFormat;
                                    }
                                    if (dataField.DisplayName == "BuyEntryPx")
                                    {
                                        sFormat = GetPreOpenPrice(DataControlObjs.DataObject, "BUY");
                                        return sFormat;
                                    }
                                    if (dataField.DisplayName == "SellEntryPx")
                                    {
                                        sFormat = GetPreOpenPrice(DataControlObjs.DataObject, "SELL");
                                        return sFormat;
                                    }
                                   
                                }
                            }
                            return sFormat;
                        }
                    }
                    // Non-zero values, or any value when _blShowNegative is set, end up here.
                    // Decimal fields on currency rows use the currency format and everything else
                    // uses the stored placeholder; for example, 1234.5 with "{0:N2}" gives
                    // "1,234.50" under a culture that groups with commas.
                    if (_DataType.Equals(FenbeNorDataTypes.dtdecimals))
                    {
                        IDataAccessor DataControlObj = dataField.DataAccessor;
                        if (DataControlObj.DataObject != null)
                        {
                            string Gridformat = GetCurrencyFormat(DataControlObj.DataObject);
                            if (Gridformat != null)
                                sFormat = string.Format(Gridformat, dataField.Value);
                            else
                                sFormat = string.Format(_format, dataField.Value);
                            Gridformat = null;
                        }
                        else
                        {
                            sFormat = string.Format(_format, dataField.Value);
                        }
                        DataControlObj = null;
                    }
                    else
                    {
                        sFormat = string.Format(_format, dataField.Value);
                    }
                }
            }
            catch
            { }
            // Reached by the non-zero, time and date paths and after any exception; after an
            // exception the text is still empty, because every assignment comes after the call
            // that could throw.
            return sFormat;
        }
        /// <summary>
        /// For parsing 
        /// </summary>
        /// <param name="text">text</param>
        /// <param name="dataField">dataField</param>
        public void Parse(string text, IDataField dataField)
        {
        }
        #region USER DEFINED FORMAT
        /// <summary>
        /// Rebuilds the digits as nine characters in HHmmssfff, parses them and reformats them with
        /// sFormat; no time-zone shift is applied. The default pattern uses the 12-hour clock, but
        /// every call from Format passes an explicit 24-hour one.
        /// </summary>
        public object ConvertServerTimeToLocal(object Time, string sFormat = "hh:mm:ss.fff")
        {
            object TimeFormat = null;
            string ServerTime = string.Empty;
            try
            {
                 

                if (Time != null)
                {
                    ServerTime = Time.ToString().Trim();
                    // Five digits mean an hour below ten with no fraction: "93015" becomes
                    // "093015" and then "093015000". The result is nine long, so the chain below
                    // leaves it unchanged.
                    if (ServerTime.Length == 5)
                    {
                        ServerTime = ServerTime.PadLeft(6, '0');
                        ServerTime = ServerTime.PadRight(9, '0');
                    }
                    if (ServerTime.Length == 8)
                    {
                        // Eight digits mean an hour below ten with milliseconds: "93015123"
                        // becomes "093015123".
                        ServerTime = ServerTime.PadLeft(9, '0');
                    }
                    else if (ServerTime.Length == 11)
                    {
                        // For eleven digits, the first eight are kept and padded, so they are read
                        // as a one-digit hour with milliseconds and the last three digits are
                        // dropped.
                        ServerTime = ServerTime.Substring(0, 8);
                        ServerTime = ServerTime.PadLeft(9, '0');
                    }
                    else if (ServerTime.Length == 6)
                    {
                        ServerTime = ServerTime.PadRight(9, '0');
                    }
                    else if (ServerTime.Length >= 9)
                    {
                        // Nine, ten, or twelve or more digits are cut to nine. Lengths 1 to 4 and
                        // 7 pass unchanged, fail to parse, are logged and give null.
                        ServerTime = ServerTime.Substring(0, 9);
                    }
                    // Parsing uses AppCulture, and any failure is logged and returns null.
                    TimeFormat = DateTime.ParseExact(ServerTime, "HHmmssfff", CacheManager.CacheManager.AppCulture).ToString(sFormat);
                }
            }
            catch(Exception Ex){Log4FenbeNor.LogError(Ex.ToString());}
            return TimeFormat;
        }
        //Convert Date
        public object ConvertServerDateToLocal(object Date)
        {
            // Returns the parsed DateTime boxed as object, or null for null input or for anything
            // that is not exactly yyyyMMdd (the failure is logged); no time-zone shift is applied.
            object DateFormat = null;
            try
            {
                if (Date != null)
                {
                    string strDate = Date.ToString();
                    DateFormat = DateTime.ParseExact(strDate, "yyyyMMdd", CacheManager.CacheManager.AppCulture);
                }
            }
            catch (Exception Ex) { Log4FenbeNor.LogError(Ex.ToString()); }
           return DateFormat;
        }


        public string GetCurrencyFormat(object Data)
        {
            // Returns a composite placeholder built from the active language's currency format
            // only for rows that implement ICurrencyFinder with IsCurrency set. Otherwise it
            // returns null, including for a null row, and callers treat null as "not a currency
            // row".
            string Gridformat = null;
            try
            {
                var GetObject = Data as ICurrencyFinder;
                if (GetObject != null)
                {
                    if (GetObject.IsCurrency)
                    {
                        Gridformat = "{0:" + CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + "}";
                    }
                    else
                        return Gridformat;
                }
                else return Gridformat;
            }
            catch { }
            return Gridformat;
        }
        //To display the Buy,Sell OpenPrice
        public string GetPreOpenPrice(Object Data, string side)
        {
            // Returns "ATO" or "MKT" for an EQUITY or IPO touchline row that has an entry size but
            // a zero entry price on the requested side; the first exchange code listed gives ATO
            // and the other two give MKT. Any side other than "BUY" is treated as sell, and other
            // cases give an empty string.
            string strentryPx = string.Empty;
            try
            {
                var objTouchline = Data as TouchLineInfo;
                if (objTouchline != null)
                {
                    string ExchSegment = string.Empty;
                    string Product = string.Empty;
                    var currencyFinder = Data as ICurrencyFinder;
                    // Exchange destination and product come from the instrument master keyed by
                    // UniqueSymbol; an unknown symbol leaves both empty, so the product test fails
                    // and the else branch runs.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(currencyFinder.UniqueSymbol))
                    {
                        ExchSegment = CacheManager.CacheManager.GetInstrumentMaster[currencyFinder.UniqueSymbol].StockItemData.ExDestination;
                        Product = CacheManager.CacheManager.GetInstrumentMaster[currencyFinder.UniqueSymbol].StockItemData.Product;
                    }
                    if (Product == "EQUITY" || Product == "IPO")
                    {
                        if (side == "BUY")
                        {
                            if (objTouchline.BuyEntrySize > 0 && objTouchline.BuyEntryPx == 0 && currencyFinder != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(currencyFinder.UniqueSymbol))
                            {
                                if (ExchSegment == "NSE")
                                    strentryPx = "ATO";
                                else if (ExchSegment == "BSE" || ExchSegment == "MCX-SX")
                                    strentryPx = "MKT";
                            }
                        }
                        else
                        {
                            if (objTouchline.SellEntrySize > 0 && objTouchline.SellEntryPx == 0 && currencyFinder != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(currencyFinder.UniqueSymbol))
                            {
                                if (ExchSegment == "NSE")
                                    strentryPx = "ATO";
                                else if (ExchSegment == "BSE" || ExchSegment=="MCX-SX")
                                    strentryPx = "MKT";
                            }
                        }
                    }
                    else
                    {
                        // Products other than EQUITY and IPO show "0.00" for spread instruments
                        // and nothing otherwise.
                        if (GetIsSpread(Data))
                        {
                            strentryPx = "0.00";
                           
                        }
                        return strentryPx;
                    }
                }
                else return strentryPx;
            }
            catch
            { }
            return strentryPx;
        }
        //To check the IsSpread Instrument
        public bool GetIsSpread(Object Data)
        {
            // False unless the row implements ISpreadFinder and reports IsSpread; a null row also
            // gives false.
            bool isSpread = false;
            try
            {
                var SpreadObj = Data as ISpreadFinder;
                if (SpreadObj != null)
                {
                    isSpread = SpreadObj.IsSpread;
                }
            }
            catch
            { }
            return isSpread;
        }
        #endregion
    }
}
