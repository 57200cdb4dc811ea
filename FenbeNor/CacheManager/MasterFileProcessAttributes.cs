using System;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// How the master file of one exchange and product ("EXCHANGE_PRODUCT" key in
    /// CacheManager.MasterFileProcess, read from MasterFileProcess.xml) is processed by
    /// UtilitiesBase.ProcessMastersFiles. Each option is off unless the file turns it on.
    /// </summary>
    [Serializable]
    public class MasterFileProcessAttributes
    {
        /// <summary>
        /// Clear each instrument's corporate action instead of taking it from the file.
        /// </summary>
        public bool SetCorporateAction { get; set; }

        /// <summary>
        /// Read the status column as a ScriptStats value and keep its string value.
        /// </summary>
        public bool InstrumentStatusEnumProcess { get; set; }

        /// <summary>
        /// Read the board type as an OrderQryBoardID value and keep its string value as Board.
        /// </summary>
        public bool BoardStatusEnum { get; set; }

        /// <summary>
        /// Also list each instrument under its sector ID in the exchange-product binding lists.
        /// </summary>
        public bool AddToProdBindingList { get; set; }
    }
}
