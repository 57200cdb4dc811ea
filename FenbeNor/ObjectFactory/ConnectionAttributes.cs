using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Connection settings plus a table of endpoint attributes keyed by ConnectionAttributesType.
    /// </summary>
    public class ConnectionAttributes:BaseObject
    {
        //Variable to hold Initialised flag.
        private Boolean m_blInitialised;

        //Connect Status
        private Int16 m_sConnectStatus;

        //Price Query Flag
        private PriceFeedMode m_sPriceQueryFlag;

        //Re-Connect Attampts
        private Int16 m_shReconnectAttempts;

        //Re-Connect Interval
        private Int16 m_shReconnectInterval;

        //Notify-Interval
        private Int64 m_lNotifyInterval;

        //Price-Interval
        private Int64 m_lPriceInterval;

        //Price-Index
        private Int16 m_shPriceIndexRatio;

        //Current Time
        private Int64 m_lSystemCurrentTime;

        //Start Count
        private Int64 m_lPollStartCount;

        //Poll End Count
        private Int64 m_lPollEndCount;

        //Connections Attributes table.
        private Dictionary<ConnectionAttributesType, Attributes> CnxAttributes = new Dictionary<ConnectionAttributesType, Attributes>();

        /// <summary>
        /// Replaces any existing entry for the key, so a key holds at most one Attributes.
        /// </summary>
        public void AddConnectionAttribute(ConnectionAttributesType key, Attributes Value)
        {
            if (CnxAttributes.ContainsKey(key) == true)
            {
                CnxAttributes.Remove(key);
            }
            CnxAttributes.Add(key, Value);
        }

        /// <summary>
        /// Returns null when the key has never been added.
        /// </summary>
        public Attributes GetConnectionAttribute(ConnectionAttributesType key)
        {
            Attributes cnxAttributes = null;
            if (CnxAttributes.ContainsKey(key) == true)
            {
                cnxAttributes = CnxAttributes[key];
            }
            return cnxAttributes;


        }

        /// <summary>
        /// Getter setter for Initialised flag
        /// </summary>
        public Boolean Initialised
        {
            get { return m_blInitialised; }
            set { m_blInitialised = value; }
        }

        /// <summary>
        /// Getter setter for Price Query Flag
        /// </summary>
        public PriceFeedMode PriceQueryFlag
        {
            get { return m_sPriceQueryFlag; }
            set { m_sPriceQueryFlag = value; }
        }

        /// <summary>
        /// Getter setter for Notify-Interval
        /// </summary>
        public Int64 NotifyInterval
        {
            get { return m_lNotifyInterval; }
            set { m_lNotifyInterval = value; }
        }

        /// <summary>
        /// Getter setter for Price-Interval
        /// </summary>
        public Int64 PriceInterval
        {
            get { return m_lPriceInterval; }
            set { m_lPriceInterval = value; }
        }

        /// <summary>
        /// Getter setter for System Current Time
        /// </summary>
        public Int64 SystemCurrentTime
        {
            get { return m_lSystemCurrentTime; }
            set { m_lSystemCurrentTime = value; }
        }       

        /// <summary>
        /// Getter setter for Start Count
        /// </summary>
        public Int64 PollStartCount
        {
            get { return m_lPollStartCount; }
            set { m_lPollStartCount = value; }
        }

        /// <summary>
        /// Getter setter for Poll End Count
        /// </summary>
        public Int64 PollEndCount
        {
            get { return m_lPollEndCount; }
            set { m_lPollEndCount = value; }
        }

        /// <summary>
        /// Getter setter for Connect Status
        /// </summary>
        public Int16 ConnectStatus
        {
            get { return m_sConnectStatus; }
            set { m_sConnectStatus = value; }
        }

        /// <summary>
        /// Getter setter for Re-Connect Attampts
        /// </summary>
        public Int16 ReconnectAttempts
        {
            get { return m_shReconnectAttempts; }
            set { m_shReconnectAttempts = value; }
        }

        /// <summary>
        /// Getter setter for Re-Connect Interval
        /// </summary>
        public Int16 ReconnectInterval
        {
            get { return m_shReconnectInterval; }
            set { m_shReconnectInterval = value; }
        }

        /// <summary>
        /// Getter setter for Price-Index Ratio
        /// </summary>
        public Int16 PriceIndexRatio
        {
            get { return m_shPriceIndexRatio; }
            set { m_shPriceIndexRatio = value; }
        }
    }

    /// <summary>
    /// Endpoint details for one connection type; HostPort is Int16, so ports above 32767 do not
    /// fit.
    /// </summary>
    public class Attributes
    {
        //URL
        private String m_sURL;

        //Host Address.
        private String m_sHostAddress;

        //Host Port
        private Int16 m_shHostPort;

        //SSLEnable
        private Boolean m_sSSLEnable;

        //ViaProxy
        private Boolean m_sViaProxy;

        //WebPort
        private String m_WebPort;

        //ServerName
        private String m_ServerName;

        //MulticastIPFromBind
        private String _multicastIPFromBind = string.Empty;       


        public String ServerName
        {
            get { return m_ServerName; }
            set { m_ServerName = value; }
        }

        public String MulticastIPFromBind
        {
            get { return _multicastIPFromBind; }
            set { _multicastIPFromBind = value; }
        }


        public String WebPort
        {
            get { return m_WebPort; }
            set { m_WebPort = value;}
        }

        public Int16 HostPort
        {
            get { return m_shHostPort; }
            set { m_shHostPort = value; }
        }

        public String URL
        {
            get { return m_sURL; }
            set { m_sURL = value; }
        }

        public String HostAddress
        {
            get { return m_sHostAddress; }
            set { m_sHostAddress = value; }
        }

        public Boolean SSLEnable
        {
            get { return m_sSSLEnable; }
            set { m_sSSLEnable = value; }
        }

        public Boolean ViaProxy
        {
            get { return m_sViaProxy; }
            set { m_sViaProxy = value; }
        }

    }
}
