using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// GridSearchMode defines GridSearch style Grid such as RecursiveSearch, Highlight,Filter Data
    /// </summary>
    [Serializable]
    public enum GridSearchMode
    {
        /// <summary>
        /// Search Result Highlight corresponding Row
        /// </summary>
        RecursiveSearch,
        /// <summary>
        /// Search Result Highlight corresponding Row
        /// </summary>
        Highlight,
        /// <summary>
        /// Search Text Filterd
        /// </summary>
        FilterData,
        Filter,
        HighlightByChar,
        SearchByChar
    }
}
