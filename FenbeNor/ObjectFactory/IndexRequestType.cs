using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Index Request Type Description.
    /// </summary>
    public enum IndexRequestType
    {
        /// <summary>
        /// ReqIndex
        /// </summary>
        ReqIndex,

        /// <summary>
        /// ReqIndexStatistics
        /// </summary>
        ReqIndexStatistics,

        /// <summary>
        /// ReqFenbenorNews
        /// </summary>
        ReqFenbenorNews,

        /// <summary>
        /// ReqAll
        /// </summary>
        ReqAll,
        /// <summary>
        /// Phase
        /// </summary>
        Phase,
        /// <summary>
        /// Mktsts
        /// </summary>
        Mktsts,
        /// <summary>
        /// Boardsts
        /// </summary>
        Boardsts,
        /// <summary>
        /// MktNews
        /// </summary>
        MktNews
    }
}
