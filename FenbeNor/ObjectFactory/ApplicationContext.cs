/*
 * Holds connection settings and state as private fields behind pass-through properties, with no
 * validation and no constructor logic, so a new instance has ConnectionStatus 0, HostPort 0 and
 * every string null.
 */
#region Namespace inclusion
using System;
using System.Web;
#endregion
namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Serializable marks the type for runtime serialization, which stores the private fields by
    /// name, so renaming a field changes what an earlier serialized instance maps to.
    /// </summary>
    [Serializable]
    public class ApplicationContext
    {
        #region Class constructor

        #endregion
        
        #region Data members
            #region private members
              private long m_lConnectionStatus;
              private string m_sConnectionMode;
              private string m_sLayerType;
              private string m_sHostIPAddress;
              /// <summary>
              /// HostPort reads and writes this int as given, with no check against the 0 to 65535
              /// range that TCP and UDP ports use.
              /// </summary>
              private int m_sHostPort;
              private string m_sSocketState;
              private string m_sMulticastBindIP;
              private string m_sSocketType;
            #endregion
            #region public members
             
            /// <summary>
            /// ConnectionStatus is a plain long, so any value can be stored and its meaning depends
            /// on the code that sets it.
            /// </summary>
            public long ConnectionStatus
            {
                get { return m_lConnectionStatus; }
                set { m_lConnectionStatus = value; }
            }

            public string ConnectionMode
            {
                get { return m_sConnectionMode; }
                set { m_sConnectionMode = value; }
            }

            public string LayerType
            {
                get { return m_sLayerType; }
                set { m_sLayerType = value; }
            }
            
            public string HostIPAddress
            {
                get { return m_sHostIPAddress; }
                set { m_sHostIPAddress = value; }
            }

            public int HostPort
            {
                get { return m_sHostPort; }
                set { m_sHostPort = value; }
            }

            public string SocketState
            {
                get { return m_sSocketState; }
                set { m_sSocketState = value; }
            }           

            public string MulticastBindIP
            {
                get { return m_sMulticastBindIP; }
                set { m_sMulticastBindIP = value; }
            }

            public string SocketType
            {
                get { return m_sSocketType; }
                set { m_sSocketType = value; }
            }

            #endregion
            #endregion
        #region Function members
        #endregion
    }
}
