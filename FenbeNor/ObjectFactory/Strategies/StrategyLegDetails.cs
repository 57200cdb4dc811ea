using System;

namespace FenbeNor.ObjectFactory.Strategies
{
    /// <summary>
    /// Strategy leg details
    /// </summary>
    public class StrategyLegDetails : BaseObject
    {
        /// <summary>
        /// Strategy ID
        /// </summary>
        public long StrategyID
        {
            get { return _StrategyID; }
            set { _StrategyID = value; }
        }
        private long _StrategyID;

        /// <summary>
        /// Leg no in the strategy
        /// </summary>
        public short LegsNo
        {
            get { return _LegsNo; }
            set { _LegsNo = value; }
        }
        private short _LegsNo;

        /// <summary>
        /// Buy or sell
        /// </summary>
        public string Verb
        {
            get { return _Verb; }
            set 
            {
                // Assigning null is ignored, so the previously stored value is kept.
                if (value != null)
                {
                    // Only "s" in any letter case gives Sell; any other non-null text, including
                    // an empty string, gives Buy.
                    if (value.ToLower() == "s")
                        _Verb = "Sell";
                    else
                        _Verb = "Buy";
                }
            }
        }
        private string _Verb;

        /// <summary>
        /// C or P
        /// </summary>
        public string OptionType
        {
            get { return _OptionType; }
            set
            {
                if (value != null)
                {
                    _OptionType = value;
                    // ParseEnum gives the enum's default member for unrecognised text, so unknown
                    // input still stores that member's label rather than the raw text.
                    // The stored value is the StringValue label of the parsed member, or null if
                    // that member carries no such attribute.
                    _OptionType = FenbeNor.ObjectFactory.Extensions.GetEnumStringValue(value.ParseEnum<OptionType>());
                }
            }
        }
        private string _OptionType;

        /// <summary>
        /// StrikePrice type
        /// </summary>
        public string StrikePriceType
        {
            get { return _StrikePriceType; }
            set { _StrikePriceType = value; }
        }
        private string _StrikePriceType;

        /// <summary>
        /// Allowed expiry
        /// </summary>
        public string AllowedMonths
        {
            get { return _AllowedMonths; }
            set
            {
                if (value != null)
                {
                    _AllowedMonths = value;
                    // Same rule as OptionType: unknown text falls back to the enum's default
                    // member, and the stored value is that member's StringValue label or null.
                    _AllowedMonths = FenbeNor.ObjectFactory.Extensions.GetEnumStringValue(value.ParseEnum<StrategyExpiryDate>());
                }
            }
        }
        private string _AllowedMonths;

        /// <summary>
        /// Min lots
        /// </summary>
        public short MinLots
        {
            get { return _MinLots; }
            set { _MinLots = value; }
        }
        private short _MinLots;

    }
}
