/*
 * Defines plain data shapes for market responses. Each outer class derives from the empty Base and
 * only groups its nested types, which hold auto-properties and no logic. Callers start at a nested
 * RootObject and walk down through lists to the record types. Two root layouts exist:
 * MarketSummary, TopN, Quote, HistoricalQuote and CorporateAction keep their list directly on
 * RootObject, while Shockers, BuyersSellers, ErrorDescription and IndexValue pair a responseCode
 * with a responseObject that wraps the payload. Nothing is initialised, so unset lists and strings
 * stay null and numbers stay 0.
 */
using System.Collections.Generic;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// Holds the JSON object representations.
    /// </summary>
    public class JsonObjectsFactory
    {
        /// <summary>
        /// The base for all JSON objects.
        /// </summary>
        public abstract class Base
        {
            
        }

        /// <summary>
        /// The market summary objects representation
        /// </summary>
        public class MarketSummary : Base
        {
            /// <summary>
            /// One row per exchange string. The three counters are separate ints and no total is
            /// stored, so a caller who needs all symbols adds them, e.g. 12 gainers + 8 losers + 5
            /// unchanged = 25.
            /// </summary>
            public class MarketSummaryRsp
            {
                public int noOfLossers { get; set; }
                public int noOfGainers { get; set; }
                public string exchange { get; set; }
                public int unChanged { get; set; }
            }

            /// <summary>
            /// A null list and an empty list are different states here, and a reader has to handle
            /// both.
            /// </summary>
            public class RootObject
            {
                public List<MarketSummaryRsp> MarketSummaryRsp { get; set; }
            }
        }

        /// <summary>
        /// The market top loosers gainers objects representation
        /// </summary>
        public class TopN : Base
        {
            /// <summary>
            /// A single mover row. Prices and percent change are doubles, while quantity and trade
            /// time are ints, so values beyond the int range cannot be held.
            /// </summary>
            public class TopNMoversRecList
            {
                public double lastTradePrice { get; set; }
                public string symbol { get; set; }
                public double changePct { get; set; }
                public int totalTradeQty { get; set; }
                public double prevClosPric { get; set; }
                public double totalTradeValue { get; set; }
                public int lastTradeTime { get; set; }
            }

            /// <summary>
            /// Pairs an exchange string with its rows, so a row's exchange is known only from this
            /// parent.
            /// </summary>
            public class TopNMover
            {
                public string exchange { get; set; }
                public List<TopNMoversRecList> topNMoversRecList { get; set; }
            }

            /// <summary>
            /// Entry point for movers data: topNMovers, then a TopNMover, then its
            /// topNMoversRecList.
            /// </summary>
            public class RootObject
            {
                public List<TopNMover> topNMovers { get; set; }
            }
        }

        /// <summary>
        /// The market shockers objects representation
        /// </summary>
        public class Shockers : Base
        {
            /// <summary>
            /// Keeps only a symbol and volPct per row; this shape has no price fields.
            /// </summary>
            public class ShockersRecList
            {
                public string symbol { get; set; }
                public double volPct { get; set; }
            }

            public class ShockersRsp
            {
                public List<ShockersRecList> shockersRecList { get; set; }
                public string exchange { get; set; }
            }

            /// <summary>
            /// Wraps the per-exchange lists so that RootObject can carry responseCode next to the
            /// payload.
            /// </summary>
            public class ResponseObject
            {
                public List<ShockersRsp> ShockersRsp { get; set; }
            }

            /// <summary>
            /// Reaching a shocker row takes four steps: responseObject, ShockersRsp, one entry,
            /// then shockersRecList. Any of these can be null when absent.
            /// </summary>
            public class RootObject
            {
                public int responseCode { get; set; }
                public ResponseObject responseObject { get; set; }
            }
        }

        /// <summary>
        /// The market buyers sellers objects representation
        /// </summary>
        public class BuyersSellers : Base
        {
            /// <summary>
            /// Carries identifiers only and no quantity or price figures. Each row holds its own
            /// exchange instead of taking it from a parent group.
            /// </summary>
            public class BuyersSellersRsp
            {
                public string symbol { get; set; }
                public string uniqueSymbol { get; set; }
                public string companyName { get; set; }
                public string exchange { get; set; }
            }

            public class ResponseObject
            {
                public List<BuyersSellersRsp> buyersSellersRsp { get; set; }
            }

            /// <summary>
            /// Same responseCode and responseObject layout as Shockers, but here responseObject
            /// holds the row list directly rather than per-exchange groups.
            /// </summary>
            public class RootObject
            {
                public int responseCode { get; set; }
                public ResponseObject responseObject { get; set; }
            }
        }

        /// <summary>
        /// The error description objects representation
        /// </summary>
        public class ErrorDescription : Base
        {
            /// <summary>
            /// errorCode is a string, not a number, so any check against it is a text comparison.
            /// </summary>
            public class ResponseObject
            {
                public string errorMessage { get; set; }
                public string errorCode { get; set; }
            }

            /// <summary>
            /// Has the same responseCode and responseObject layout as Shockers, BuyersSellers and
            /// IndexValue.
            /// </summary>
            public class RootObject
            {
                public int responseCode { get; set; }
                public ResponseObject responseObject { get; set; }
            }
        }

        /// <summary>
        /// The Quote objects representation
        /// </summary>
        public class Quote : Base
        {
            /// <summary>
            /// Flat snapshot of one symbol. The five book levels on each side are separate numbered
            /// properties rather than arrays, so code that walks the levels must name each one;
            /// level 3 on the offer side, for example, is offerprice3, offerqty3 and offerorder3.
            /// </summary>
            public class QuoteResp
            {
                public double everopenlowinterest { get; set; }
                public int todaystotaltrades { get; set; }
                public int offerorder5 { get; set; }
                public int totalbuyqty { get; set; }
                public int offerorder4 { get; set; }
                public int offerqty1 { get; set; }
                public double todaystotaltadedValue { get; set; }
                public int offerorder3 { get; set; }
                public int offerorder2 { get; set; }
                public double avgprice { get; set; }
                public int offerqty4 { get; set; }
                public int offerqty5 { get; set; }
                public int offerqty2 { get; set; }
                public double ltp { get; set; }
                public int offerqty3 { get; set; }
                public int ltq { get; set; }
                public int ltt { get; set; }
                public double close { get; set; }
                public double open { get; set; }
                /// <summary>
                /// upperCircuitLimit and lowerCircuitLimit are stored as received; nothing in these
                /// types checks that other prices fall between them.
                /// </summary>
                public double upperCircuitLimit { get; set; }
                public int offerorder1 { get; set; }
                public string exchange { get; set; }
                public double week52High { get; set; }
                public string symbol { get; set; }
                public double offerprice5 { get; set; }
                public double offerprice1 { get; set; }
                public double offerprice2 { get; set; }
                public double offerprice3 { get; set; }
                public double offerprice4 { get; set; }
                public double ycp { get; set; }
                public int totalsellqty { get; set; }
                public double low { get; set; }
                public double everopenhighinterest { get; set; }
                public double highOpenintrest { get; set; }
                public double openintrest { get; set; }
                public int bidorder4 { get; set; }
                public int bidqty1 { get; set; }
                public int bidorder3 { get; set; }
                public int bidqty2 { get; set; }
                public int bidqty3 { get; set; }
                public int bidorder2 { get; set; }
                public double week52Low { get; set; }
                public int bidqty4 { get; set; }
                public int bidorder1 { get; set; }
                public int bidqty5 { get; set; }
                /// <summary>
                /// totalqty is stored next to totalbuyqty and totalsellqty as its own int; no
                /// relation among the three is enforced.
                /// </summary>
                public int totalqty { get; set; }
                public double bidprice4 { get; set; }
                public double bidorder5 { get; set; }
                public double bidprice5 { get; set; }
                public double bidprice2 { get; set; }
                public double bidprice3 { get; set; }
                public double bidprice1 { get; set; }
                public double high { get; set; }
                public double lowOpenintrest { get; set; }
                public double lowerCircuitLimit { get; set; }
            }
            /// <summary>
            /// Quotes arrive as a list, so one RootObject can hold several QuoteResp entries.
            /// </summary>
            public class RootObject
            {
                public List<QuoteResp> quoteResp { get; set; }
            }
        }

        /// <summary>
        /// The Historical Quote objects representation
        /// </summary>
        public class HistoricalQuote : Base
        {
            /// <summary>
            /// Totals and extremes are split into week, month, year, 52-week and till-date fields.
            /// Volumes here are doubles, unlike the int quantities in Quote.
            /// </summary>
            public class QuoteHistoricalRsp
            {
                public double weekTotValue { get; set; }
                public string symbol { get; set; }
                public double weekHighPrice { get; set; }
                public double monthHighPrice { get; set; }
                public double weekTotVolume { get; set; }
                public double monthLowPrice { get; set; }
                public double yearTotVolume { get; set; }
                public double monthTotVolume { get; set; }
                public string product { get; set; }
                public double tillDateHighPrice { get; set; }
                public double tillDateLowPrice { get; set; }
                public double monthTotValue { get; set; }
                public double yearTotValue { get; set; }
                public double week52LowPrice { get; set; }
                public string uniqueSymbol { get; set; }
                public double yearHighPrice { get; set; }
                public double weekLowPrice { get; set; }
                public double week52HighPrice { get; set; }
                public string exchange { get; set; }
                public double yearLowPrice { get; set; }
            }

            /// <summary>
            /// The property is spelled quoteHistoricalResp while the row type is
            /// QuoteHistoricalRsp; the two spellings differ.
            /// </summary>
            public class RootObject
            {
                public List<QuoteHistoricalRsp> quoteHistoricalResp { get; set; }
            }
        }

        /// <summary>
        /// The Corporate Action objects representation
        /// </summary>
        public class CorporateAction : Base
        {
            /// <summary>
            /// exDate and recDate are held as strings, so any date parsing or ordering is left to
            /// whoever reads them.
            /// </summary>
            public class CorporateActionRsp
            {
                public string exDate { get; set; }
                public string recDate { get; set; }
                public string caType { get; set; }
                public string purpose { get; set; }
            }
            /// <summary>
            /// The list property shares its name with the outer CorporateAction class. Inside
            /// RootObject, the simple name CorporateAction resolves to this property, not to the
            /// type.
            /// </summary>
            public class RootObject
            {
                public List<CorporateActionRsp> CorporateAction { get; set; }
            }
        }

        /// <summary>
        /// The Index Value objects representation
        /// </summary>
        public class IndexValue : Base
        {
            /// <summary>
            /// prevIndexVal, currIndexVal and netChangeVal are three stored doubles, and none is
            /// computed from the others. A row with 100.0 and 102.5, for example, does not by
            /// itself put 2.5 into netChangeVal.
            /// </summary>
            public class IndexValuesList
            {
                public double netChangeVal { get; set; }
                public string index { get; set; }
                public double prevIndexVal { get; set; }
                public double currIndexVal { get; set; }
            }

            /// <summary>
            /// Unlike the other wrappers, indexResponse is a single object and not a list, so one
            /// response describes a single exchange.
            /// </summary>
            public class IndexResponse
            {
                public List<IndexValuesList> indexValuesList { get; set; }
                public string exchange { get; set; }
            }

            public class ResponseObject
            {
                public IndexResponse indexResponse { get; set; }
            }

            /// <summary>
            /// Path to a row: responseObject, then indexResponse, then an element of
            /// indexValuesList. Each step can be null when absent.
            /// </summary>
            public class RootObject
            {
                public int responseCode { get; set; }
                public ResponseObject responseObject { get; set; }
            }
        }
    }
}
