/*
 * Serializable holder for order-entry settings: price type, time in force, segment, board and
 * broker client. All five are plain strings with no defaults or checks, so each stays null until
 * set.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class OESettingsDetails
    {
        private string _priceType;

        public string PriceType
        {
            get { return _priceType; }
            set { _priceType = value; }
        }

        private string _timeInForce;

        public string TimeInForce
        {
            get { return _timeInForce; }
            set { _timeInForce = value; }
        }

        private string _segment;

        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }

        private string _board;

        public string Board
        {
            get { return _board; }
            set { _board = value; }
        }
        private string _brokerClient;

        public string BrokerClient
        {
            get { return _brokerClient; }
            set { _brokerClient = value; }
        }

        /// <summary>
        /// Parameterless constructor that leaves every setting null.
        /// </summary>
        public OESettingsDetails()
        {
        }
    }
}
