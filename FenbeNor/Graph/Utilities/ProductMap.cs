/*
 * Holds one product's mapping record as plain settable properties, covering its exchange, board,
 * session, phase and status type, and exposes a PropertyChanged event for binding clients.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.Graph.Utilities
{
    public class ProductMap : INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Every property is an auto-property with no validation, so any value, including null
        /// strings, is stored as given.
        /// </summary>
        public bool Active { get; set; }
        public int BitPosition { get; set; }
        public string Board { get; set; }
        public string DisplayName { get; set; }
        public string Exchange { get; set; }
        public string ExchangeProduct { get; set; }
        public short Phase { get; set; }
        public string PhaseImage { get; set; }
        public string Product { get; set; }
        public string Session { get; set; }
        public string StatusType { get; set; }
        public string Type { get; set; }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
