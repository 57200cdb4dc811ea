/*
 * Collects the parameters of a strategy finder lookup and turns them into a URL query string.
 * Callers set the properties and then call PackData, which reads the backing fields directly and
 * writes them in a fixed key order. Several fields start with default values, so the packed string
 * carries something for those keys even when the caller never sets them.
 */
namespace FenbeNor.ObjectFactory.Strategies
{
    /// <summary>
    /// Params required for strategy finder
    /// </summary>
    public class StrategyFinderRequest : BaseObject
    {        
        double _ltp;
        /// <summary>
        /// _uSymbol is stored but not written by PackData, so it reaches other code only through
        /// the USymbol property.
        /// </summary>
        string _uSymbol;
        string _requestType;
        
        string _product = "EQUITY";
        string _exchange;
        string _symbol;
        string _trend;

        /// <summary>
        /// The amount, percentage and ID values are kept as strings and packed exactly as stored:
        /// the default "0" appears as investmentAmout=0, targetProfitPer=0 and lastStrategyID=0.
        /// </summary>
        string _investmentAmout = "0";
        string _profitPercentage = "0";
        string _lastStrategyID = "0";
        
        string _deviceType = "AW";
        string _strategyID;
        string _profitPotential;
        string _riskPotential;        
        string _strikePriceRange="1";
        string _expiryStart;
        string _expiryEnd;
        /// <summary>
        /// Ltp is the only numeric field. PackData formats it with double.ToString(), so its
        /// default of 0 packs as ltp=0.
        /// </summary>
        public double Ltp
        {
            get { return _ltp; }
            set { _ltp = value; }
        }        
        public string USymbol
        {
            get { return _uSymbol; }
            set { _uSymbol = value; }
        }
        public string RequestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        /// <summary>
        /// MarketType reads and writes _trend, which PackData sends under the key marketTrend.
        /// </summary>
        public string MarketType
        {
            get { return _trend; }
            set { _trend = value; }
        }        
        public string StrategyID
        {
            get { return _strategyID; }
            set { _strategyID = value; }
        }
        public string ProfitPotential
        {
            get { return _profitPotential; }
            set { _profitPotential = value; }
        }
        public string RiskPotential
        {
            get { return _riskPotential; }
            set { _riskPotential = value; }
        }
        public string InvestmentAmout
        {
            get { return _investmentAmout; }
            set { _investmentAmout = value; }
        }
        public string ProfitPercentage
        {
            get { return _profitPercentage; }
            set { _profitPercentage = value; }
        }
        /// <summary>
        /// PackData sends this value as expiryStartDate and ExpiryEnd as expiryEndDate.
        /// ProfitPercentage goes out under the key targetProfitPer.
        /// </summary>
        public string ExpiryStart
        {
            get { return _expiryStart; }
            set { _expiryStart = value; }
        }
        public string ExpiryEnd
        {
            get { return _expiryEnd; }
            set { _expiryEnd = value; }
        }
        public string LastStrategyID
        {
            get { return _lastStrategyID; }
            set { _lastStrategyID = value; }
        }
        public string DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
        public string StrikePriceRange
        {
            get { return _strikePriceRange; }
            set { _strikePriceRange = value; }
        }

        /// <summary>
        /// Packs the object properties into a query string
        /// </summary>
        /// <returns>data packed</returns>
        public string PackData()
        {
            string lsRetStr = string.Empty;
            // Only the symbol is URL-encoded: M&M becomes M%26M and a space becomes +, so such
            // characters cannot split the query. The other values are appended exactly as stored.
            // An unset string leaves its key with an empty value, as in exchange= when Exchange
            // was never assigned.
            lsRetStr = "reqType=" + _requestType + "&exchange=" + _exchange + "&product=" + _product
            + "&symbol=" + System.Web.HttpUtility.UrlEncode(_symbol) + "&marketTrend=" + _trend + 
            "&strategyID=" + _strategyID + "&ltp=" + _ltp.ToString() + "&profitPotential=" + _profitPotential 
            + "&riskPotential=" + _riskPotential + "&investmentAmout=" + _investmentAmout + "&targetProfitPer=" + _profitPercentage 
            + "&expiryStartDate=" + _expiryStart + "&expiryEndDate=" + _expiryEnd + "&lastStrategyID=" + _lastStrategyID  
            + "&strikePriceRange=" + _strikePriceRange + "&deviceType=" + _deviceType;
            // The returned string begins with reqType= and has no leading question mark.
            return lsRetStr;
        }
    }
}
