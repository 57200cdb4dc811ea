using System.Xml.Serialization;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// This class holds the data for Compute Yeild / Estimated Yeild Requests
    /// </summary>

    public class ComputeYield : BaseObject, INotifyPropertyChanged
    {
        #region Declarations
        /// <summary>
        /// Only Symbol, Side, Price, Yield, EffectiveYield and Totalvalue raise PropertyChanged.
        /// The other setters store the value silently, so a bound grid is not told when they
        /// change.
        /// </summary>
        private string m_sSymbol;
        private string m_sSide;
        private long m_lOrderQty;
        private string m_sInputIndicator;
        private double m_lPrice;
        private double m_lYield;
        private double m_lEffectiveYield;
        private double m_lCommission;
        private double m_dTotalvalue;
        //This variable stores the Unique RequestID.
        private string _uniqueRequestID;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Symbol.
        /// </summary>
        public string Symbol
        {
            get { return m_sSymbol; }
            set
            {
                m_sSymbol = value;
                Notify("Symbol");
            }

        }
        /// <summary>
        /// Gets or sets the Side
        /// </summary>
        public string Side
        {
            get { return m_sSide; }
            set
            {
                m_sSide = value;
                Notify("Side");
            }

        }
        /// <summary>
        /// Gets or sets the OrderQty.
        /// </summary>
        public long OrderQty
        {
            get { return m_lOrderQty; }
            set
            {
                // This setter raises no notification, so changing only the quantity does not
                // refresh bound views.
                m_lOrderQty = value;
            }

        }
        /// <summary>
        /// Gets or sets the InputIndicator.
        /// </summary>
        public string InputIndicator
        {
            get { return m_sInputIndicator; }
            set
            {
                m_sInputIndicator = value;
            }

        }
        /// <summary>
        /// Gets or sets the Price.
        /// </summary>
        public double Price
        {
            get { return m_lPrice; }
            set
            {
                m_lPrice = value;
                Notify("Price");
            }

        }
        /// <summary>
        /// Gets or sets the Yield.
        /// </summary>
        public double Yield
        {
            get { return m_lYield; }
            set
            {
                m_lYield = value;
                Notify("Yield");
            }
        }

        /// <summary>
        /// This member variable holds the Value for EffectiveYeild
        /// </summary>
        public double EffectiveYield
        {
            get { return m_lEffectiveYield; }
            set
            {
                m_lEffectiveYield = value;
                Notify("EffectiveYield");
            }
        }
        /// <summary>
        /// Gets or sets the Commission      
        /// </summary>

        public double Commission
        {
            get { return m_lCommission; }
            set
            {
                // Commission is stored without notification, so a bound view is not told of the
                // change.
                m_lCommission = value;
            }
        }
        /// <summary>
        /// This method Gets and Sets the TotalValue
        /// </summary>

        public double Totalvalue
        {
            get { return m_dTotalvalue; }
            set
            {
                // Totalvalue is stored as given. It is not derived here from Price, OrderQty or
                // Commission.
                m_dTotalvalue = value;
                Notify("Totalvalue");
            }
        }
        //Getter setter for unique requestID
        public string UniqueRequestID
        {
            get { return _uniqueRequestID; }
            set { _uniqueRequestID = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handlers are raised synchronously and run before the setter returns.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            // With no subscribers, setting a property only stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion

    }
}
