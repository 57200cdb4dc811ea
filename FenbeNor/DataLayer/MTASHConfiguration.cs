/*
 * Resolves the MTAS host, proxy, SSL and session settings and publishes them through static fields
 * that other code can read. UpdateConfig first records the user code and session. It then takes
 * host and proxy values from the cache's active entries, falls back to the first cached entry of
 * each kind, and finally fills any value still missing from the optional HttpParams array. The
 * collected strings are then parsed into port numbers and boolean flags. Failures are logged and
 * not rethrown, so fields set before a failure keep their new values while later fields keep their
 * old ones.
 */
using System;
using System.Linq;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;

namespace FenbeNor.DataLayer
{
    public class MTASHConfiguration
    {
        /// <summary>
        /// To store host ip
        /// </summary>
        public static string mhostip;

        /// <summary>
        /// To store the host port
        /// </summary>
        public static int mhostport;

        /// <summary>
        /// To store the proxy IP
        /// </summary>
        public static string mProxyip;

        /// <summary>
        /// To store the proxy port
        /// </summary>
        public static int mProxyport;

        /// <summary>
        /// To store the usercode from the login
        /// </summary>
        public static string musercode;

        /// <summary>
        /// To store the user session from the login
        /// </summary>
        public static string msessioncontext;

        /// <summary>
        /// To store TCP type or HTTP type
        /// </summary>
        public static bool mproxytype;

        /// <summary>
        /// True when the MTAS entry's SSL value is "YES" or any case of "true".
        /// </summary>
        public static bool mSSLtype;
        /// <summary>
        /// Every path that fills DefaultSessionEnabled sets it to false.ToString(), so UpdateConfig
        /// leaves this false.
        /// </summary>
        public static bool mSessionType;

        /// <summary>
        /// HttpParams is read by position: 0 host IP, 1 host port, 4 proxy IP, 5 proxy port, 6
        /// proxy enabled, 7 SSL enabled. A slot is read only when its value is still null, and an
        /// index past the array's end throws into the catch.
        /// </summary>
        public static void UpdateConfig(String piusercode, string sessioncontext, string[] HttpParams = null)
        {
            // Values are gathered as strings so the active, cached and HttpParams sources can be
            // merged before any parsing; null means no source has supplied the value yet.
            String DefaultSernordistPreviousClient = null;
            String DefaultSernordistPreviousPort = null;
            String DefaultProxyPreviousEnabled = null;
            String DefaultProxyPreviousIP = null;
            String DefaultProxyPreviousPort = null;
            String DefaultMtasSSLPreviousEnabled = null;
            String DefaultSessionEnabled = null;

            try
            {
                // These are stored before any lookup, so they keep their new values even if a
                // later step fails.
                musercode = piusercode;
                msessioncontext = sessioncontext;

                // Active entries win, and the cached details and then HttpParams only fill values
                // that are still null.
                FenbeNor.ObjectFactory.ServerConfig ServerConfigObj = CacheManager.CacheManager.ServerConfigMaster.GetActiveMtasConfig();
                CacheManager.CacheManager.ServerConfigMaster.GetActiveMTASStreamConfig();
                FenbeNor.ObjectFactory.ServerConfig ServerConfigObjProxy = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();

                if (ServerConfigObj != null)
                {
                    DefaultSernordistPreviousClient = ServerConfigObj.IPAddress;
                    DefaultSernordistPreviousPort = ServerConfigObj.Port.ToString();
                    DefaultMtasSSLPreviousEnabled = ServerConfigObj.SSLEnabled.ToString();
                    // false.ToString() yields "False", which the session check further down maps
                    // to mSessionType false.
                    DefaultSessionEnabled = false.ToString();
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Count > 0)
                {
                    // ElementAt(0) takes the first entry in the dictionary's enumeration order.
                    DefaultSernordistPreviousClient = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.IPAddress;
                    DefaultSernordistPreviousPort = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.Port.ToString();
                    DefaultMtasSSLPreviousEnabled = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.SSLEnabled.ToString();
                    DefaultSessionEnabled = false.ToString();
                }


                if (ServerConfigObjProxy != null)
                {

                    DefaultProxyPreviousIP = ServerConfigObjProxy.IPAddress;
                    DefaultProxyPreviousPort = ServerConfigObjProxy.Port.ToString();
                    // IsEnabled is kept as text so it can go through the same "YES"/"true" test as
                    // the HttpParams value.
                    DefaultProxyPreviousEnabled = ServerConfigObjProxy.IsEnabled.ToString();
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.Count > 0)
                {
                    DefaultProxyPreviousIP = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IPAddress;
                    DefaultProxyPreviousPort = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.Port.ToString();
                    DefaultProxyPreviousEnabled = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IsEnabled.ToString();
                }

                // For example, an active MTAS entry with no proxy entry keeps the cached host and
                // port but takes the proxy IP, port and flag from slots 4, 5 and 6.
                if (HttpParams != null)
                {
                    if (DefaultSernordistPreviousClient == null)
                    {
                        DefaultSernordistPreviousClient = HttpParams[0];
                    }
                    if (DefaultSernordistPreviousPort == null)
                    {
                        DefaultSernordistPreviousPort = HttpParams[1];
                    }

                    if (DefaultProxyPreviousIP == null)
                    {
                        DefaultProxyPreviousIP = HttpParams[4];
                    }
                    if (DefaultProxyPreviousPort == null)
                    {
                        DefaultProxyPreviousPort = HttpParams[5];
                    }
                    if (DefaultProxyPreviousEnabled == null)
                    {
                        DefaultProxyPreviousEnabled = HttpParams[6];
                    }
                    if (DefaultMtasSSLPreviousEnabled == null)
                    {
                        DefaultMtasSSLPreviousEnabled = HttpParams[7];
                    }
                    if (DefaultSessionEnabled == null)
                    {
                        DefaultSessionEnabled = false.ToString();
                    }

                }
                mhostip = DefaultSernordistPreviousClient;
                // Int32.Parse throws on a null port (no active, cached or supplied entry); the catch
                // only logs, leaving the host and user fields set but the later flags unchanged.
                mhostport = Int32.Parse(DefaultSernordistPreviousPort);
                mProxyip = DefaultProxyPreviousIP;
                // Without a proxy its port keeps its value and the proxy is off.
                if (DefaultProxyPreviousPort != null)
                    mProxyport = Int32.Parse(DefaultProxyPreviousPort);

                // Only an exact "YES", or "true" in any case, turns the proxy on; null, "yes", "1"
                // or "False" turn it off, and the null check keeps a missing value from throwing.
                if (DefaultProxyPreviousEnabled == "YES" || (DefaultProxyPreviousEnabled != null && DefaultProxyPreviousEnabled.ToLower() == "true"))
                {
                    mproxytype = true;
                }
                else
                {
                    mproxytype = false;
                }

                // A null SSL value reaches ToLower and throws, so the catch leaves mSSLtype and
                // mSessionType at their previous values.
                if (DefaultMtasSSLPreviousEnabled == "YES" || DefaultMtasSSLPreviousEnabled.ToLower() == "true")
                {
                    mSSLtype = true;
                }
                else
                {
                    mSSLtype = false;
                }

                // Cleared first so that the error branch, reached for any text other than "YES",
                // "NO" or any case of true/false, still leaves the session off.
                mSessionType = false;
                // Because every fill path supplies "False", ToLower gives "false" and the second
                // branch runs.
                if (DefaultSessionEnabled == "YES" || DefaultSessionEnabled.ToLower() == "true")
                {
                    mSessionType = true;
                }
                else if (DefaultSessionEnabled == "NO" || DefaultSessionEnabled.ToLower() == "false")
                {
                    mSessionType = false;
                }
                else
                {
                    // Passing the cached UI form as owner makes the error dialog modal to that
                    // form.
                    System.Windows.Forms.MessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Invalid Session Type", "MTAS", System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception is swallowed, so callers get no
                // signal that the settings are partly updated.
                Log4FenbeNor.LogError("Error in Reading MtasConfig : " + ex.Message);
            }
        }
    }
}
