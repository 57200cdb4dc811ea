/*
 * Serves as the base for data objects by caching, once per type name, a PropertyAccessor for every
 * public property of the constructed type in the shared CacheManager.SetterDictonary. Each
 * constructor call routes through ConstructSetter under one static lock, so only the first
 * instance of a type pays for the reflection and later instances find the entry already there. It
 * also carries APITopic, APIVersion and an untyped ParamObject, all marked to be skipped by some
 * serializers.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dapfor.Net.Data;
using System.Collections.Generic;
using System.Reflection;
using FenbeNor.CacheManager;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// The BaseObject class that provides an API version and a valid operation object associated with that API.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class BaseObject
    {
        #region Protected Variables

        [IgnoreDataMember]
        private string m_sAPITopic;
        [IgnoreDataMember]
        private string m_sAPIVersion;
        /// <summary>
        /// Static, so this one lock covers every instance of every subclass, matching the single
        /// shared cache it guards.
        /// </summary>
        [IgnoreDataMember]
        private static object _lockObject = new object();

        #endregion

        [XmlIgnore]
        [ScriptIgnore]
        [Browsable(false)]
        public object ParamObject
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        [IgnoreDataMember]
        private Object m_Param;

        #region Constructor

        public BaseObject()
        {
            // Passes the runtime type rather than typeof(BaseObject), so a subclass is cached
            // under its own name and GetProperties includes its inherited public properties as
            // well.
            ConstructSetter(this.GetType(), this);
        }

        #endregion
             
        #region ConstructSetter
        /// <summary>
        /// This function sets the properties' accessor delegates to the given object's properties
        /// </summary>
        /// <param name="objType"> The type of the receptor object</param>
        /// <param name="objInstance">The object</param>
        public void ConstructSetter(System.Type objType, object objInstance)
        {
            try
            {
                // The null check, the key check and the insert all sit inside the lock, so two
                // threads building the same type at once cannot both reach Add, which would throw
                // on the duplicate key.
                lock (_lockObject)
                {

                    if (CacheManager.CacheManager.SetterDictonary == null)
                    {
                        CacheManager.CacheManager.SetterDictonary = new Dictionary<string, Dictionary<string, PropertyAccessor>>();
                    }

                    // For example, the first new Transfers() adds the key "Transfers", and every
                    // later construction skips this block.
                    if (!CacheManager.CacheManager.SetterDictonary.ContainsKey(objType.Name))
                    {
                        PropertyInfo[] props = objType.GetProperties();
                        Dictionary<string, PropertyAccessor> dicProp = new Dictionary<string, PropertyAccessor>();

                        foreach (PropertyInfo p in props)
                        {
                            // One accessor per public property, stored under the property name
                            // within this type's inner dictionary.
                            PropertyAccessor propAcc = new PropertyAccessor(objType, p.Name);
                            dicProp.Add(p.Name, propAcc);
                        }
                        CacheManager.CacheManager.SetterDictonary.Add(objType.Name, dicProp);
                        dicProp = null;
                    }
                }
            }
            finally
            {
            }

        }
        #endregion

        #region CollectionClassObj

        /// <summary>
        /// Does nothing here, so Item comes back unchanged unless a subclass overrides this.
        /// </summary>
        public virtual void GetRespObjectFromList(int lIndex, ref BaseObject Item)
        {

        }
        #endregion

        #region API

        [ScriptIgnore]
        [Browsable(false)]
        [Dapfor.Net.Data.Field("APITopic")]
        [IgnoreDataMember]
        public string APITopic
        {
            get { return m_sAPITopic; }
            set { m_sAPITopic = value; }
        }
        [Browsable(false)]
        [ScriptIgnore]
        [Dapfor.Net.Data.Field("APIVersion")]
        [IgnoreDataMember]
        public string APIVersion
        {
            get { return m_sAPIVersion; }
            set { m_sAPIVersion = value; }
        }
        #endregion
    }

}
