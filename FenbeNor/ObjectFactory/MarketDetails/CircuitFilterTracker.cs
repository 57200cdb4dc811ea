/*
 * Tracks one symbol's lower and upper circuit limits, its last trade price and its net change
 * indicator for a bound display. Each of those four setters stores its value and then raises
 * PropertyChanged with the name in its Field attribute. The symbol alone carries no attribute and
 * raises nothing.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;


namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class CircuitFilterTracker:BaseObject,INotifyPropertyChanged
    {
        
         
        #region Local Variables
        private double m_lLowerCktLimit;
        private double m_lUpperCktLimit;
        private String m_sSymbol;
        private double m_lLastTradePrice;
        private String m_NetChangeIndicator;
        #endregion
        #region Public Properties
        [Field("Indicator")]
         public String Indicator
         {
             get
             {
                 return m_NetChangeIndicator;
             }
             set
             {
                 m_NetChangeIndicator = value;
                 Notify("Indicator");
             }
         }
        [Field("LowerCktLimit")]
        public double LowerCktLimit
        {
            get
            {
                return m_lLowerCktLimit;
            }
            set
            {
                m_lLowerCktLimit = value;
                Notify("LowerCktLimit");
            }
        }
        [Field("UpperCktLimit")]
        public double UpperCktLimit
        {
            get
            {
                return m_lUpperCktLimit;
            }
            set
            {
                m_lUpperCktLimit = value;
                Notify("UpperCktLimit");

            }
        }
        /// <summary>
        /// Unlike the other properties, assigning the symbol notifies no listener.
        /// </summary>
        public String Symbol
        {
            get
            {
                return m_sSymbol;
            }
            set
            {
                m_sSymbol = value;
            }
        }
        /// <summary>
        /// Both the attribute and the raised name are TradePrice rather than the property name
        /// LastTradePrice, so a listener that compares against the property name never matches.
        /// </summary>
        [Field("TradePrice")]
        public double LastTradePrice
        {
            get
            {
                return m_lLastTradePrice;
            }
            set
            {
                m_lLastTradePrice = value;
                Notify("TradePrice");
            }
        }
        #endregion
        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, since the event field is null
        /// otherwise.
        /// </summary>
        private void Notify(String property)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
