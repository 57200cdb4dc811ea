/*
 * Fills the static connection settings that client modules read for the main server, the streaming
 * server and a proxy. UpdateConfig first stores the user code and session. It then takes each
 * endpoint from the active cached server config, else from the first cached server entry, else
 * from the optional HttpParams array. Host names are resolved through DNS to their first address,
 * literal addresses are parsed, ports are parsed as integers and yes/true strings become flags.
 * The fields are shared statics, so later calls overwrite them, and an error stops the updates at
 * that point and is only logged.
 */
using System;
using System.Linq;
using FenbeNor.CacheManager;
using System.Net.Sockets;
using FenbeNor.ClientPlug;
using System.Net;
using System.Net.Security;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace FenbeNor.DataLayer
{
    /// <summary>
    /// This class MTASConfiguration is used for maintaining properties which are used in the client modules for
    /// communication via various ports and protocols.
    /// </summary>
    public class MTASConfiguration
    {

        /// <summary>
        /// Resolved main server address: when the configured value is a host name, the first
        /// address DNS returns is kept.
        /// </summary>
        public static IPAddress mhostip;
        public static int mhostport;
        public static IPAddress mProxyip;
        public static int mProxyport;
        /// <summary>
        /// User code and session text as last passed to UpdateConfig, stored before any lookup so
        /// they change even when the rest of the call fails.
        /// </summary>
        public static string musercode;
        public static string msessioncontext;
        /// <summary>
        /// Proxy on/off flag, true only for YES or any casing of true in the proxy's enabled value.
        /// </summary>
        public static bool mproxytype;
        public static bool mSSLtype;
        /// <summary>
        /// Only changes on a recognised yes/true or no/false value; any other text keeps the
        /// previous setting.
        /// </summary>
        public static bool mSessionType;
        public static IPAddress mStreamingIP;
        public static int mStreamingPort;

        /// <summary>
        /// This method is used for updating the above mentioned properties.
        /// </summary>
        /// <param name="piusercode">User code or id.</param>
        /// <param name="sessioncontext">Session value received from the server after logging in.</param>
        public static void UpdateConfig(string piusercode, string sessioncontext, string[] HttpParams = null)
        {

            // Raw text gathered from the cache or HttpParams; null means no source has supplied
            // the value yet, which lets later sources fill only the gaps.
            string hostip = null;
            string hostport = null;
            string Proxyip = null;
            string Proxyport = null;
            string IsEnabled = null;
            string SSLEnabled = null;
            string SessionEnabled = null;
            string StreamingIP = null;
            string StreamingPort = null;

            // Holds -1 when the address is absent or a literal IP and 0 when it is a name that
            // must go through DNS.
            int searchhostip = -1;
            int searchProxyip = -1;
            int searchStreamingIp = -1;
            IPAddress literalip = null;
            

            try
            {
                musercode = piusercode;
                msessioncontext = sessioncontext;

                // The three active-config lookups are independent, so the main, streaming and
                // proxy endpoints may each come from a different source.
                ServerConfig serverConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveMtasConfig();

                ServerConfig streamingServerConfig =
                    CacheManager.CacheManager.ServerConfigMaster.GetActiveMTASStreamConfig();

                ServerConfig proxyServerConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();

                // The active config wins; otherwise the first entry of the cached MTAS dictionary
                // is used. Session support is set off from either cache source.
                if (serverConfig != null)
                {
                    hostip = serverConfig.IPAddress;
                    hostport = serverConfig.Port.ToString();
                    SSLEnabled = serverConfig.SSLEnabled.ToString();
                    SessionEnabled = false.ToString();
                    
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Count > 0)
                {
                    hostip = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.IPAddress;
                    hostport = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.Port.ToString();
                    SSLEnabled = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.SSLEnabled.ToString();
                    SessionEnabled = false.ToString();
                }

                //streaming

                if (streamingServerConfig != null)
                {
                    StreamingIP = streamingServerConfig.IPAddress;
                    StreamingPort = streamingServerConfig.Port.ToString();
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.MTASStreamServerDetails.Count > 0)
                {
                    StreamingIP = CacheManager.CacheManager.ServerConfigMaster.MTASStreamServerDetails.ElementAt(0).Value.IPAddress;
                    StreamingPort = CacheManager.CacheManager.ServerConfigMaster.MTASStreamServerDetails.ElementAt(0).Value.Port.ToString();
                }
                
                if (proxyServerConfig!=null)
                {
                    Proxyip = proxyServerConfig.IPAddress;
                    Proxyport = proxyServerConfig.Port.ToString();
                    IsEnabled = proxyServerConfig.IsEnabled.ToString();
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.Count > 0)
                {
                    Proxyip = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IPAddress;
                    Proxyport = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.Port.ToString();
                    IsEnabled = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IsEnabled.ToString();
                }
 
                // HttpParams is positional: 0 host ip, 1 host port, 2 streaming ip, 3 streaming
                // port, 4 proxy ip, 5 proxy port, 6 proxy enabled, 7 SSL enabled. An index is read
                // only when the cache left that value null, so a short array throws only if a
                // missing index is needed, and the catch then logs it.
                if (HttpParams != null)
                {

                    if (hostip == null)
                    {
                        hostip = HttpParams[0];
                    }
                    if (hostport == null)
                    {
                        hostport = HttpParams[1];
                    }
                    if (StreamingIP == null)
                    {
                        StreamingIP = HttpParams[2];
                    }
                    if (StreamingPort == null)
                    {
                        StreamingPort = HttpParams[3];
                    }
                    if (Proxyip == null)
                    {
                        Proxyip = HttpParams[4];
                    }
                    if (Proxyport == null)
                    {
                        Proxyport = HttpParams[5];
                    }
                    if (IsEnabled == null)
                    {
                        IsEnabled = HttpParams[6];
                    }
                    if (SSLEnabled == null)
                    {
                        SSLEnabled = HttpParams[7];
                    }
                    // SessionEnabled is not read from HttpParams; it defaults to off.
                    if(SessionEnabled == null)
                    {
                        SessionEnabled = false.ToString();
                    }

                }

                // Without a streaming server the streaming address and port keep their values, and
                // the main host, proxy, ports and flags below are still updated.
                searchhostip = StreamingIP == null || IPAddress.TryParse(StreamingIP, out literalip) ? -1 : 0;

                if (searchhostip != -1) // if the host ip is a domain, get the IP
                {
                    // A name that fails to resolve throws here, so the main host, proxy, ports and
                    // flags keep their old values.
                    IPHostEntry hostDetail = Dns.GetHostByName(StreamingIP);
                    mStreamingIP = hostDetail.AddressList[0];
                }
                else if (StreamingIP != null)
                {
                    mStreamingIP = System.Net.IPAddress.Parse(StreamingIP);
                }

                // A null host ip, with no cache and no HttpParams, throws at the lookup below and
                // leaves the main and proxy fields unchanged.
                searchhostip = IPAddress.TryParse(hostip, out literalip) ? -1 : 0;

                // For example, a dotted literal IP parses, so searchhostip is -1 and Parse is
                // used; a host name fails TryParse, gives 0 and is resolved by DNS.
                if (searchhostip != -1) // if the host ip is a domain, get the IP
                {
                    IPHostEntry hostDetail = Dns.GetHostByName(hostip);
                    mhostip = hostDetail.AddressList[0];
                }
                else
                {
                    mhostip = System.Net.IPAddress.Parse(hostip);
                }

                // Without a proxy its address and port keep their values and the proxy is off.
                searchProxyip = Proxyip == null || IPAddress.TryParse(Proxyip, out literalip) ? -1 : 0;

                // Resolved after the main host, so a main-host failure leaves the proxy address
                // untouched.
                if (searchProxyip != -1) // if the Proxy ip is a domain, get the IP
                {
                    IPHostEntry proxyDetail = Dns.GetHostByName(Proxyip);
                    mProxyip = proxyDetail.AddressList[0];
                }
                else if (Proxyip != null)
                {
                    mProxyip = System.Net.IPAddress.Parse(Proxyip);
                }

                // Ports are parsed after all addresses. For example, "8080" becomes 8080, while
                // non-numeric text throws FormatException and leaves this and every later field
                // unchanged.
                if (StreamingPort != null)
                    mStreamingPort = int.Parse(StreamingPort);
                mhostport = int.Parse(hostport);
                if (Proxyport != null)
                    mProxyport = int.Parse(Proxyport);

                // YES must match exactly, while true is compared case-insensitively. So True from
                // bool.ToString in the cache gives true, but yes or Yes gives false.
                if (IsEnabled == "YES" || (IsEnabled != null && IsEnabled.ToLower()=="true"))
                {
                    mproxytype = true;
                }
                else
                {
                    mproxytype = false;
                }

                // Uses the same rule as the proxy flag: YES or any casing of true turns SSL on.
                if (SSLEnabled == "YES" || (SSLEnabled.ToLower() == "true"))
                {
                    mSSLtype = true;
                }
                else
                {
                    mSSLtype = false;
                }

                // NO or any casing of false turns session support off, and the cache paths and the
                // HttpParams default both supply False.
                if (SessionEnabled == "YES" || (SessionEnabled.ToLower() == "true"))
                {
                    mSessionType = true;
                }
                else if (SessionEnabled == "NO" || (SessionEnabled.ToLower() == "false"))
                {
                    mSessionType = false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Fields set before the failure keep their new values
                // and the rest keep their old ones.
                Log4FenbeNor.LogError("Error in Reading MtasConfig : " + ex.Message);
            }

        }
    }
}
