/*
 * Wraps a file-based System.Resources.ResourceManager so callers can look up strings, images,
 * icons, raw objects or whole resource sets for one stored culture name. ResourceManager must run
 * first: it picks the folder, builds the manager and records the culture, and each getter reads
 * those fields and returns null until then. Every method logs any exception through Log4FenbeNor
 * and returns null instead of throwing. A later ResourceManager call replaces the manager and
 * culture for all following lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using System.Drawing;
using FenbeNor.Utilities;

namespace FenbeNor.ResourceManager
{
    /// <summary>
    /// Only Languages is tested in this file; with the default FilePath, every other value selects
    /// the Others folder.
    /// </summary>
    public enum ResourceTypes : int
    {
        Languages=1,
        Others=2,
        GloballyDefined=3,
        FileSystem=4,
        FILE=5,
        File=6,
        TypeFile=7,
        FileBased=8,
        ResFile=9,
        ResourceFile=10,
        ResourceTable=11,
        Language=12,
        Image=13,
        Images16x16=14,
        Icons=15,
        AllFiles=16,
        Application=17,
        BaseConfig=18,
        Desktop=19,
        XML=20
    }

    public class Manager
    {
        /// <summary>
        /// Directory handed to CreateFileBasedResourceManager; overwritten on every ResourceManager
        /// call.
        /// </summary>
        private string m_ResFilePath="\\Languages\\";
        /// <summary>
        /// Culture name turned into a new CultureInfo on each lookup; null until ResourceManager
        /// runs.
        /// </summary>
        private string m_CultureInfo;

        /// <summary>
        /// Null until ResourceManager succeeds, which is why each getter checks it before reading.
        /// </summary>
        System.Resources.ResourceManager m_resourceManager=null;

        /// <summary>
        /// An ordinary method, not a constructor, so callers must invoke it after creating the
        /// object. Example: ResourceManager(ResourceTypes.Icons, "app") reads "app" resources from
        /// "\Others\" with culture "en-US".
        /// </summary>
        public  void ResourceManager(ResourceTypes ResType, string ResBaseName, string Lang = "en-US", string FilePath = "\\Languages\\")
        {
            try
            {
                // The folder is only picked from ResType when FilePath is the default folder,
                // compared case-insensitively; any other path (the folder of an earlier load too)
                // is used as given and ResType is ignored.
                if (String.Compare(FilePath, "\\Languages\\", true) == 0)
                {
                    if (ResType == ResourceTypes.Languages) m_ResFilePath = "\\Languages\\";
                    else m_ResFilePath = "\\Others\\";
                }
                else 
                {
                    m_ResFilePath = FilePath;
                }

                // Both branches build the same manager and differ only in the culture; the null
                // case applies only when a caller passes null explicitly and falls back to
                // "en-US".
                switch (Lang)
                {
                    default:
                        {
                            // A null third argument selects the default ResourceSet type.
                            m_resourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(ResBaseName, m_ResFilePath, null);
                            m_CultureInfo = Lang;
                            break;
                        }
                    case null:
                        {
                            m_resourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(ResBaseName, m_ResFilePath, null);
                            m_CultureInfo = "en-US";
                            break; 
                        }
                }
            }
            catch(Exception ex)
            {
                // If creation throws, m_resourceManager keeps its earlier value, but m_ResFilePath
                // has already changed.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public string GetString(string Name)
        {
            string str = null;

            try
            {
                if (m_resourceManager != null)
                {
                    // An unknown culture name makes the CultureInfo constructor throw; the catch
                    // turns that into null. A missing key also yields null.
                    str = m_resourceManager.GetString(Name, new System.Globalization.CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return str;
        }

        public Image GetImage(string Name)
        {
            Image img = null;

            try
            {
                if (m_resourceManager != null)
                {
                    // A resource that is not an Image throws InvalidCastException, which is logged
                    // and gives null; a missing name casts null without error.
                    img = (Image)m_resourceManager.GetObject(Name, new System.Globalization.CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            
            return img;
        }

        public Icon GetIcon(string Name)
        {
            Icon ico = null;

            try
            {
                if (m_resourceManager != null)
                {
                    // Same rules as GetImage, but the cast is to Icon.
                    ico = (Icon)m_resourceManager.GetObject(Name, new System.Globalization.CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return ico;
        }

        public object[] GetAllItems()
        {
            object[] itemArray = null;

            try
            {
                if (m_resourceManager != null)
                {
                    // createIfNotExists and tryParents are true, so lookup falls back through
                    // parent cultures (en-US, then en, then invariant) and returns only the first
                    // set found; keys that exist only in a parent are not merged in.
                    System.Resources.ResourceSet resourceSet = m_resourceManager.GetResourceSet(new System.Globalization.CultureInfo(m_CultureInfo), true, true);
                    // Keeps values only and drops keys.
                    itemArray = (from o in resourceSet.OfType<System.Collections.DictionaryEntry>() select o.Value).ToArray();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return itemArray;
        }

        public Dictionary<object, object> GetAllItemsDictionary()
        {
            Dictionary<object, object> dictAll = null;

            try
            {
                if (m_resourceManager != null)
                {
                    System.Resources.ResourceSet resourceSet = m_resourceManager.GetResourceSet(new System.Globalization.CultureInfo(m_CultureInfo), true, true);
                    // Keeps each key with its value, unlike GetAllItems.
                    dictAll = (from o in resourceSet.OfType<System.Collections.DictionaryEntry>() select o).ToDictionary(d => d.Key, v => v.Value);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return dictAll;
        }

        public object GetObject(string Name)
        {
            object obj = null;

            try
            {
                if (m_resourceManager != null)
                {
                    // Returns the object without a cast, for types other than Image or Icon.
                    obj = m_resourceManager.GetObject(Name, new System.Globalization.CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return obj;
        }
    }
}
