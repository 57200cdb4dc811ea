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
   }
}
