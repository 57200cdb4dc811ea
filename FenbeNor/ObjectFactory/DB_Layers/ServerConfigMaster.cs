/*
 * Keeps four independent sets of server configurations: ordinary, proxy, MTAS and MTAS stream.
 * Each set is a string-keyed SerializableDictionary exposed without XmlIgnore, plus an XmlIgnore
 * BindingList view built from the dictionary's values, so XML serialization writes only the
 * dictionaries. Every set follows one pattern. A Generate method fills the list when it is null or
 * empty, a GetActive method returns the first enabled entry in the list, and an Update method
 * disables every entry, enables the one whose key matches the new value, then discards and
 * rebuilds the list. The list holds the same ServerConfig objects as the dictionary, so IsEnabled
 * changes show through both, and every method catches and discards all exceptions.
 */
#region Namespace Inclusion

using FenbeNor.ObjectFactory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;

#endregion
namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// With Serializable, runtime serialization stores all fields including the BindingList fields,
    /// since XmlIgnore affects only XmlSerializer.
    /// </summary>
    [Serializable]
    public class ServerConfigMaster
    {
        #region Cache Management for Server / Local Configuration
        /// <summary>
        /// The four list fields start null and are created by their Generate methods. A Get method
        /// called before that iterates a null list; the resulting exception is swallowed and the
        /// method returns null.
        /// </summary>
        private System.ComponentModel.BindingList<ServerConfig> m_ServerDetailsBind;
        private System.ComponentModel.BindingList<ServerConfig> m_ProxyServerDetailsBind;
        private System.ComponentModel.BindingList<ServerConfig> m_MTASServerDetailsBind;
        private System.ComponentModel.BindingList<ServerConfig> m_MTASStreamServerDetailsBind;

        [XmlIgnore]
        public BindingList<ServerConfig> ServerDetailsBind
        {
            get { return this.m_ServerDetailsBind; }
            set { this.m_ServerDetailsBind = value; }
        }

        /// <summary>
        /// The Update method compares keys with NewValue.ToString(), so a key must equal the string
        /// form of the value the caller passes.
        /// </summary>
        private SerializableDictionary<string, ServerConfig> m_ServerDetails = new SerializableDictionary<string, ServerConfig>();

        public SerializableDictionary<string, ServerConfig> ServerDetails
        {
            get { return this.m_ServerDetails; }
            set { this.m_ServerDetails = value; }
        }

        /// <summary>
        /// Rebuilds only when the list is null or empty, so once it holds entries, later additions
        /// to or removals from the dictionary are not reflected until the list is set to null.
        /// Example: with dictionary entries A and B and a list already holding only A, a call
        /// leaves the list holding only A.
        /// </summary>
        public void GenerateDataBinding()
        {
            try
            { 
            if (m_ServerDetailsBind == null || m_ServerDetailsBind.Count <=0)
            {
                m_ServerDetailsBind = new System.ComponentModel.BindingList<ServerConfig>();
                foreach (KeyValuePair<string, ServerConfig> lServerItem in this.m_ServerDetails)
                {
                    this.m_ServerDetailsBind.Add(lServerItem.Value);
                }
            }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Walks the list in order and stops at the first entry with IsEnabled set, so if several
        /// are enabled the earliest one wins; with none enabled, an empty list or a null list, it
        /// returns null.
        /// </summary>
        public ServerConfig GetActiveConfig()
        {
            ServerConfig lActiveServer = null;
            try
            {
                foreach (ServerConfig lServerConfig in m_ServerDetailsBind)
                {
                    if (lServerConfig.IsEnabled)
                    {
                        lActiveServer = lServerConfig;
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }

            return lActiveServer;
        }

        /// <summary>
        /// Clears IsEnabled on every dictionary entry before enabling the match, so at most one
        /// entry is enabled afterwards. It returns true whenever NewValue is non-null, even if no
        /// key matches and no entry ends up enabled; a null NewValue disables all entries and
        /// returns false. Example: keys A and B with A enabled and NewValue "B" leave only B
        /// enabled, return true, and GetActiveConfig then yields B.
        /// </summary>
        public bool UpdateActiveStatus(object NewValue, object OldValue)
        {
            bool lbReturn = false;
            try
            {
                foreach (ServerConfig lServerConfig in m_ServerDetails.Values)
                {
                    lServerConfig.IsEnabled = false;
                }

                if (NewValue != null)
                {
                    if (m_ServerDetails.ContainsKey(NewValue.ToString()))
                    {
                        m_ServerDetails[NewValue.ToString()].IsEnabled = true;
                    }
                    lbReturn = true;
                }
                
                // Nulling the list is needed because GenerateDataBinding skips a non-empty list;
                // without it, the list would keep its old membership.
                m_ServerDetailsBind = null;
                GenerateDataBinding();
            }
            catch (Exception ex)
            {
                
            }            
            return lbReturn;
        }


        /// <summary>
        /// The proxy set repeats the pattern of the ordinary set on its own dictionary and list, so
        /// enabling a proxy never changes which ordinary server is enabled.
        /// </summary>
        [XmlIgnore]
        public BindingList<ServerConfig> ProxyServerDetailsBind
        {
            get { return this.m_ProxyServerDetailsBind; }
            set { this.m_ProxyServerDetailsBind = value; }
        }

        private SerializableDictionary<string, ServerConfig> m_ProxyServerDetails = new SerializableDictionary<string, ServerConfig>();

        public SerializableDictionary<string, ServerConfig> ProxyServerDetails
        {
            get { return this.m_ProxyServerDetails; }
            set { this.m_ProxyServerDetails = value; }
        }

        public void GenerateProxyDataBinding()
        {
            try
            {
                if (m_ProxyServerDetailsBind == null || m_ProxyServerDetailsBind.Count <= 0)
                {
                    m_ProxyServerDetailsBind = new System.ComponentModel.BindingList<ServerConfig>();
                    foreach (KeyValuePair<string, ServerConfig> lServerItem in this.m_ProxyServerDetails)
                    {
                        this.m_ProxyServerDetailsBind.Add(lServerItem.Value);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Like GetActiveConfig, this depends on GenerateProxyDataBinding having created the list;
        /// otherwise it returns null.
        /// </summary>
        public ServerConfig GetActiveProxyConfig()
        {
            ServerConfig lActiveServer = null;
            try
            {
                foreach (ServerConfig lServerConfig in m_ProxyServerDetailsBind)
                {
                    if (lServerConfig.IsEnabled)
                    {
                        lActiveServer = lServerConfig;
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }

            return lActiveServer;
        }

        /// <summary>
        /// Same rules as UpdateActiveStatus, applied to the proxy dictionary only: it returns true
        /// for any non-null NewValue, and at most one proxy is enabled afterwards.
        /// </summary>
        public bool UpdateActiveProxyStatus(object NewValue, object OldValue)
        {
            bool lbReturn = false;
            try
            {
                foreach (ServerConfig lServerConfig in m_ProxyServerDetails.Values)
                {
                    lServerConfig.IsEnabled = false;
                }

                if (NewValue != null)
                {
                    if (m_ProxyServerDetails.ContainsKey(NewValue.ToString()))
                    {
                        m_ProxyServerDetails[NewValue.ToString()].IsEnabled = true;
                    }
                    lbReturn = true;
                }

                m_ProxyServerDetailsBind = null;
                GenerateProxyDataBinding();
            }
            catch (Exception ex)
            {

            }
            return lbReturn;
        }
        #endregion


        /// <summary>
        /// The MTAS set follows the same pattern, with its own dictionary, list and active entry.
        /// </summary>
        [XmlIgnore]
        public BindingList<ServerConfig> MTASServerDetailsBind
        {
            get { return this.m_MTASServerDetailsBind; }
            set { this.m_MTASServerDetailsBind = value; }
        }

        
        private SerializableDictionary<string, ServerConfig> m_MTASServerDetails = new SerializableDictionary<string, ServerConfig>();

        public SerializableDictionary<string, ServerConfig> MTASServerDetails
        {
            get { return this.m_MTASServerDetails; }
            set { this.m_MTASServerDetails = value; }
        }

        public void GenerateMtasDataBinding()
        {
            try
            {
                if (m_MTASServerDetailsBind == null || m_MTASServerDetailsBind.Count <= 0)
                {
                    m_MTASServerDetailsBind = new System.ComponentModel.BindingList<ServerConfig>();
                    foreach (KeyValuePair<string, ServerConfig> lServerItem in this.m_MTASServerDetails)
                    {
                        this.m_MTASServerDetailsBind.Add(lServerItem.Value);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        public ServerConfig GetActiveMtasConfig()
        {
            ServerConfig lActiveServer = null;
            try
            {
                foreach (ServerConfig lServerConfig in m_MTASServerDetailsBind)
                {
                    if (lServerConfig.IsEnabled)
                    {
                        lActiveServer = lServerConfig;
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }
            return lActiveServer;
        }

        /// <summary>
        /// After disabling every MTAS entry, it enables the key matching NewValue.ToString() if
        /// present, then rebuilds the MTAS list; the return value is true for any non-null
        /// NewValue.
        /// </summary>
        public bool UpdateActiveMTASStatus(object NewValue, object OldValue)
        {
            bool lbReturn = false;
            try
            {
                foreach (ServerConfig lServerConfig in m_MTASServerDetails.Values)
                {
                    lServerConfig.IsEnabled = false;
                }
                if (NewValue != null)
                {
                    if (m_MTASServerDetails.ContainsKey(NewValue.ToString()))
                    {
                        m_MTASServerDetails[NewValue.ToString()].IsEnabled = true;
                    }
                    lbReturn = true;
                }

                m_MTASServerDetailsBind = null;
                GenerateMtasDataBinding();
            }
            catch (Exception ex)
            {

            }
            return lbReturn;
        }


        /// <summary>
        /// The MTAS stream set is the fourth independent copy of the pattern.
        /// </summary>
        [XmlIgnore]
        public BindingList<ServerConfig> MTASStreamServerDetailsBind
        {
            get { return this.m_MTASStreamServerDetailsBind; }
            set { this.m_MTASStreamServerDetailsBind = value; }
        }

        private SerializableDictionary<string, ServerConfig> m_MTASStreamServerDetails = new SerializableDictionary<string, ServerConfig>();

        public SerializableDictionary<string, ServerConfig> MTASStreamServerDetails
        {
            get { return this.m_MTASStreamServerDetails; }
            set { this.m_MTASStreamServerDetails = value; }
        }

        public void GenerateMTASStreamDataBinding()
        {
            try
            {
                if (m_MTASStreamServerDetailsBind == null || m_MTASStreamServerDetailsBind.Count <= 0)
                {
                    m_MTASStreamServerDetailsBind = new System.ComponentModel.BindingList<ServerConfig>();
                    foreach (KeyValuePair<string, ServerConfig> lServerItem in this.m_MTASStreamServerDetails)
                    {
                        this.m_MTASStreamServerDetailsBind.Add(lServerItem.Value);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        public ServerConfig GetActiveMTASStreamConfig()
        {
            ServerConfig lActiveServer = null;
            try
            {
                foreach (ServerConfig lServerConfig in m_MTASStreamServerDetailsBind)
                {
                    if (lServerConfig.IsEnabled)
                    {
                        lActiveServer = lServerConfig;
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }
            return lActiveServer;
        }

        /// <summary>
        /// If an exception is thrown after the disabling loop but before the return flag is set, it
        /// is swallowed, every entry may stay disabled, and false is returned; the same holds for
        /// the other Update methods.
        /// </summary>
        public bool UpdateActiveMTASStreamStatus(object NewValue, object OldValue)
        {
            bool lbReturn = false;
            try
            {
                foreach (ServerConfig lServerConfig in m_MTASStreamServerDetails.Values)
                {
                    lServerConfig.IsEnabled = false;
                }
                if (NewValue != null)
                {
                    if (m_MTASStreamServerDetails.ContainsKey(NewValue.ToString()))
                    {
                        m_MTASStreamServerDetails[NewValue.ToString()].IsEnabled = true;
                    }
                    lbReturn = true;
                }

                m_MTASStreamServerDetailsBind = null;
                GenerateMTASStreamDataBinding();
            }
            catch (Exception ex)
            {

            }
            return lbReturn;
        }
    }

}
