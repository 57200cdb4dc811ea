/*
 * Holds one participant's identifiers as plain strings. Each public property reads and writes only
 * its own private field, with no validation, conversion or defaulting, and there is no
 * constructor, so every value stays null until it is set.
 */
namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// This class represents the data for a participant.
    /// </summary>
    public class ParticipantDetails
    {
        private string _participantId;
        /// <summary>
        /// The sequence number is kept as text, so sorting or arithmetic on it needs the caller to
        /// parse it first.
        /// </summary>
        private string _sequenceNo;
        private string _exchangeId;
        /// <summary>
        /// One field takes either a product or a market identifier, and nothing here records which
        /// kind it holds.
        /// </summary>
        private string _productIdOrMarketId;
        private string _productType;
        private string _symbolKey;

        public string ParticipantId
        {
            get
            {
                return _participantId;
            }
            set
            {
                // Setters store null, empty or padded strings exactly as given.
                _participantId = value;
            }
        }

        public string SequenceNo
        {
            get
            {
                return _sequenceNo;
            }
            set
            {
                _sequenceNo = value;
            }
        }

        public string ExchangeId
        {
            get
            {
                return _exchangeId;
            }
            set
            {
                _exchangeId = value;
            }
        }

        public string ProductIdOrMarketId
        {
            get
            {
                return _productIdOrMarketId;
            }
            set
            {
                _productIdOrMarketId = value;
            }
        }

        public string ProductType
        {
            get
            {
                return _productType;
            }
            set
            {
                _productType = value;
            }
        }

        public string SymbolKey
        {
            get
            {
                return _symbolKey;
            }
            set
            {
                _symbolKey = value;
            }
        }

    }
}
