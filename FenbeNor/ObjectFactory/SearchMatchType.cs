using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Search Match Type Defines and Enum Choice Of Search Options like Numbers, String and Regular Expressions
    /// </summary>
    [Serializable]
    public enum SearchMatchType
    {
        /// <summary>
        /// Indicates Numbers in Search box
        /// </summary>
        Numbers,
        /// <summary>
        /// Indicates String in Search box
        /// </summary>
        String,
        /// <summary>
        /// Indicates Regular Expressions in Search box
        /// </summary>
        RegularExpressions,
        StartsWith,
        MatchExactly,
        RegularExpression,
        StartWithPattern,
        ANYWHERE,
        StartsWithIgnoreCase,
        Contains,
        Partial,
        Wildcard,
        BeginsWith,
        FromBeginning,
        Start,
        Normal,
        MatchSubString,
        Full,
        StartWith,
        ExactMatch,
        Regularexpression,
        FuzzySearch,
        CaseInsensitive,
        StringContains,
        Simple,
        LessThan,
        MatchAtStart,
        MatchvaluesWithAdjacentPosition,
        Exact,
        ContainsChar,
        Equals
    }
}
