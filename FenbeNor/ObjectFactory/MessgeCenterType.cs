/*
 * Names the message center categories as implicit values counting from zero, so
 * ExchangeConfirmation is the default value.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Marked Serializable, so the order of these members matters for stored data.
    /// </summary>
    [Serializable]
    public enum MessgeCenterType
    {
        ExchangeConfirmation,
        MarketNews,
        Alert,
        FenbeNorLog,
        Status,
        Error,
        ExchangeMessageCenter,
        SystemMessageCenter,
        BusinessMessageCenter,
        NewsMessageCenter,
        PopUp,
        SOCIALMEDIA,
        Disclosures,
        PrivatePublisher,
        PublicPublisher,
        Others,
        Workspace,
        IntellectLog,
        AlgoInformationMessages,
        TradingStatistics,
        FeedNews,
        Admin,
        Broadcast,
        Chat,
        News,
        Warnings,
        /// <summary>
        /// Alerts (26) and Alert (2) are distinct values, as are ExchangeConfirmations (27) and
        /// ExchangeConfirmation (0).
        /// </summary>
        Alerts,
        ExchangeConfirmations,
        GroupMessages,
        MarketWatch,
        Information,
        SystemInfoInDetail,
        /// <summary>
        /// FILE_CORRUPTED is last at 32, so adding members after it keeps every earlier number.
        /// </summary>
        FILE_CORRUPTED
   }
}
