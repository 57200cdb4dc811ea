using System;
using System.Globalization;
using FenbeNor.ObjectFactory;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// Black-Scholes prices and Greeks of European options with a continuous dividend yield, for
    /// the option pricing calculator and the payoff grid. Interest, dividend and volatility are
    /// given in percent (10 means 10 %), time to expiry in years of 365 days. Vega and rho are per
    /// one percentage point of volatility and interest, theta is per calendar day.
    /// </summary>
    public class OptionFormula
    {
        private const double DaysInYear = 365.0;

        private static readonly string[] DateFormats = { "yyyy-MM-dd", "yyyyMMdd", "dd-MM-yyyy", "dd/MM/yyyy", "dd-MMM-yyyy", "dd MMM yyyy", "ddMMMyyyy" };

        /// <summary>
        /// The inputs of one calculation, as the pricing calculator's header hands them to its
        /// detail panel.
        /// </summary>
        public class OpcArgs : EventArgs
        {
            public string UniqueSymbol { get; set; }
            public string ExpiryDate { get; set; }
            public OptionCalcType Type { get; set; }
            public float UnderlyingPrice { get; set; }
            public float StrikePrice { get; set; }
            public float TimeToExpiry { get; set; }
            public float Interest { get; set; }
            public float Dividend { get; set; }
            public float Volatility { get; set; }
            public float Price { get; set; }
        }

        /// <summary>
        /// Time from fromDate (yyyyMMdd; the trading date when empty) to the first expiry date, in
        /// days plus daysToAdd, so that an option expiring on the trading date still has one day
        /// left. In years of 365 days when inYears is set.
        /// </summary>
        public float GetExpiryTime(string[] expiryDates, float daysToAdd, bool inYears, string fromDate = null)
        {
            DateTime _from = CacheManager.ParseGwsDate(fromDate);
            double _days = (ParseDate(expiryDates[0]).Date - _from.Date).TotalDays + daysToAdd;
            return (float)(inYears ? _days / DaysInYear : _days);
        }

        /// <summary>
        /// The value that calcType names: the call or put price, or one of their Greeks.
        /// </summary>
        public float OptionPriceCalculation(OptionCalcType calcType, float underlyingPrice, float strikePrice, float timeToExpiry, float interest, float dividend, float volatility)
        {
            double S = underlyingPrice, K = strikePrice, T = timeToExpiry;
            double r = interest / 100.0, q = dividend / 100.0, v = volatility / 100.0;
            bool _isCall = IsCall(calcType);

            // At or after expiry, or with no volatility, only the discounted intrinsic value is left.
            if (T <= 0 || v <= 0 || S <= 0 || K <= 0)
            {
                double _forward = S * Math.Exp(-q * Math.Max(T, 0)), _strike = K * Math.Exp(-r * Math.Max(T, 0));
                switch (calcType)
                {
                    case OptionCalcType.CallDelta:
                    case OptionCalcType.CALL_DELTA:
                        return _forward > _strike ? (float)Math.Exp(-q * Math.Max(T, 0)) : 0;
                    case OptionCalcType.PutDelta:
                    case OptionCalcType.PUT_DELTA:
                        return _forward < _strike ? (float)-Math.Exp(-q * Math.Max(T, 0)) : 0;
                    case OptionCalcType.CallOption:
                    case OptionCalcType.Call:
                    case OptionCalcType.Get_Option_Call_Price:
                    case OptionCalcType.CALL_VALUE:
                        return (float)Math.Max(_forward - _strike, 0);
                    case OptionCalcType.PutOption:
                    case OptionCalcType.PUT:
                    case OptionCalcType.PUT_VALUE:
                        return (float)Math.Max(_strike - _forward, 0);
                    default:
                        return 0;
                }
            }

            double _sqrtT = Math.Sqrt(T);
            double d1 = (Math.Log(S / K) + (r - q + v * v / 2) * T) / (v * _sqrtT);
            double d2 = d1 - v * _sqrtT;
            double _eq = Math.Exp(-q * T), _er = Math.Exp(-r * T);

            switch (calcType)
            {
                case OptionCalcType.CallDelta:
                case OptionCalcType.CALL_DELTA:
                    return (float)(_eq * CND(d1));
                case OptionCalcType.PutDelta:
                case OptionCalcType.PUT_DELTA:
                    return (float)(_eq * (CND(d1) - 1));
                case OptionCalcType.Gamma:
                case OptionCalcType.GAMMA_VALUE:
                    return (float)(_eq * ND(d1) / (S * v * _sqrtT));
                case OptionCalcType.Vega:
                case OptionCalcType.VEGA_VALUE:
                    return (float)(S * _eq * ND(d1) * _sqrtT / 100.0);
                case OptionCalcType.CallTheta:
                case OptionCalcType.CALL_THETA:
                    return (float)((-S * _eq * ND(d1) * v / (2 * _sqrtT) + q * S * _eq * CND(d1) - r * K * _er * CND(d2)) / DaysInYear);
                case OptionCalcType.PutTheta:
                case OptionCalcType.PUT_THETA:
                    return (float)((-S * _eq * ND(d1) * v / (2 * _sqrtT) - q * S * _eq * CND(-d1) + r * K * _er * CND(-d2)) / DaysInYear);
                case OptionCalcType.CallRho:
                case OptionCalcType.CALL_RHO:
                    return (float)(K * T * _er * CND(d2) / 100.0);
                case OptionCalcType.PutRho:
                case OptionCalcType.PUT_RHO:
                    return (float)(-K * T * _er * CND(-d2) / 100.0);
                default:
                    return (float)(_isCall ? S * _eq * CND(d1) - K * _er * CND(d2) : K * _er * CND(-d2) - S * _eq * CND(-d1));
            }
        }

        /// <summary>
        /// The volatility, in percent, at which the call or put that calcType names is worth
        /// price; 0 when no volatility between 0.01 % and 500 % gives that price.
        /// </summary>
        public float ImpliedVolatility(OptionCalcType calcType, float underlyingPrice, float strikePrice, float timeToExpiry, float interest, float dividend, float price)
        {
            OptionCalcType _priceType = IsCall(calcType) ? OptionCalcType.CALL_VALUE : OptionCalcType.PUT_VALUE;
            double _low = 0.01, _high = 500;
            if (timeToExpiry <= 0 || price <= 0
                || price < OptionPriceCalculation(_priceType, underlyingPrice, strikePrice, timeToExpiry, interest, dividend, (float)_low)
                || price > OptionPriceCalculation(_priceType, underlyingPrice, strikePrice, timeToExpiry, interest, dividend, (float)_high))
                return 0;

            // The price rises with volatility, so halving the bracket converges on the answer.
            for (int i = 0; i < 100 && _high - _low > 1e-6; i++)
            {
                double _mid = (_low + _high) / 2;
                if (OptionPriceCalculation(_priceType, underlyingPrice, strikePrice, timeToExpiry, interest, dividend, (float)_mid) < price)
                    _low = _mid;
                else
                    _high = _mid;
            }
            return (float)((_low + _high) / 2);
        }

        private static bool IsCall(OptionCalcType calcType)
        {
            switch (calcType)
            {
                case OptionCalcType.PutOption:
                case OptionCalcType.PUT:
                case OptionCalcType.PUT_VALUE:
                case OptionCalcType.PutDelta:
                case OptionCalcType.PUT_DELTA:
                case OptionCalcType.PutTheta:
                case OptionCalcType.PUT_THETA:
                case OptionCalcType.PutRho:
                case OptionCalcType.PUT_RHO:
                    return false;
                default:
                    return true;
            }
        }

        private static DateTime ParseDate(string date)
        {
            DateTime _date;
            if (DateTime.TryParseExact(date.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out _date))
                return _date;
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }

        /// <summary>Standard normal density.</summary>
        private static double ND(double x)
        {
            return Math.Exp(-x * x / 2) / Math.Sqrt(2 * Math.PI);
        }

        /// <summary>Standard normal distribution (polynomial approximation, error below 1e-7).</summary>
        private static double CND(double x)
        {
            if (x < 0)
                return 1 - CND(-x);
            double k = 1 / (1 + 0.2316419 * x);
            double poly = k * (0.31938153 + k * (-0.356563782 + k * (1.781477937 + k * (-1.821255978 + k * 1.330274429))));
            return 1 - ND(x) * poly;
        }
    }
}
