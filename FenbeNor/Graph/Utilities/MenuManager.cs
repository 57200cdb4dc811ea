using System.Drawing;
using System;
using FenbeNor.Utilities;
using System.Resources;
using System.Globalization;
using System.Linq;
using FenbeNor.ResourceManager;
using System.Collections.Generic;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// Provides Culture sensitive resource necessary for the components
    /// </summary>
    public class MenuManager
    {
        #region ---- Private properties. ----

        /// <summary>
        /// Culture name used for every lookup; it stays null until ResourceManager has run.
        /// </summary>
        string m_CultureInfo;
        System.Resources.ResourceManager m_resourceManager;
        /// <summary>
        /// The starting value matches the FilePath default.
        /// </summary>
        string m_ResFilePath = "\\Languages\\";

        #endregion


        /// <summary>
        /// References a resource file.
        /// </summary>
        /// <param name="ResType">Resource type for Languages/Others</param> 
        /// <param name="ResBaseName">Resource file base name</param>
        /// <param name="Lang">Language in which resource need to load, Default-usa</param>
        /// <param name="FilePath">Resource file path extension (OPTIONAL) Default: "\\Languages\\"</param>
        public void ResourceManager(ResourceTypes ResType, string ResBaseName, string Lang = "en-US", string FilePath = @"\Languages\")
        {
            try
            {
                // The comparison ignores case and is made against the fixed default path.
                if (string.Compare(FilePath, "\\Languages\\", true) == 0)
                {
                    if (ResType == ResourceTypes.Languages)
                    {
                        m_ResFilePath = "\\Languages\\";
                    }
                    else
                    {
                        // This branch runs whenever the default path is passed, so the folder
                        // follows the resource type.
                        m_ResFilePath = "\\Others\\";
                    }
                }
                else
                {
                    m_ResFilePath = FilePath;
                }

                // Both cases build the same file-based manager; they differ only in the culture
                // stored.
                switch (Lang)
                {
                    case null:
                        // A null third argument means no custom ResourceSet type is used.
                        this.m_resourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(ResBaseName, m_ResFilePath, null);
                        // A null language falls back to en-US.
                        this.m_CultureInfo = "en-US";
                        break;
                    default:
                        this.m_resourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager(ResBaseName, m_ResFilePath, null);
                        this.m_CultureInfo = Lang;
                        break;

                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the fields may keep the values from an earlier
                // call.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Get string resource item based on name provided
        /// </summary>
        /// <param name="Name">Name to be provided</param>
        /// <returns>resource string success, null on failure</returns>
        public string GetString(string Name)
        {
            string ResString = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    // A new CultureInfo is built on each call, so an unknown culture name throws
                    // here and is logged, and the method returns null.
                    ResString = this.m_resourceManager.GetString(Name, new CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ResString;
        }

        /// <summary>
        /// get image resource item based on id and item name provided
        /// </summary>
        /// <param name="Name">item name</param>
        /// <returns>resource object success , null on failure</returns>
        public Image GetImage(string Name)
        {
            Image resImage = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    // The cast throws if the resource is not an Image; that is caught and null is
                    // returned.
                    resImage = (Image)this.m_resourceManager.GetObject(Name, new CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return resImage;
        }

        /// <summary>
        /// get icon resource item based on id and item name provided
        /// </summary>
        /// <param name="Name">item name</param>
        /// <returns>resource object success , null on failure</returns>
        public Icon GetIcon(string Name)
        {
            Icon resIcon = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    // A non-Icon resource makes the cast fail, and the method returns null.
                    resIcon = (Icon)this.m_resourceManager.GetObject(Name, new CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return resIcon;
        }

        /// <summary>
        /// Get all resource language and config resource items
        /// </summary>
        ///<returns>resource object arrays if success , null on failure</returns>
        public object[] GetAllItems()
        {
            object[] ResObject = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    // The two true arguments create the set if it is missing and let it fall back
                    // to parent cultures.
                    ResourceSet resourceSet = this.m_resourceManager.GetResourceSet(new CultureInfo(m_CultureInfo), true, true);
                    // Only values are kept, so the caller cannot tell which key each one had.
                    ResObject = resourceSet.OfType<System.Collections.DictionaryEntry>().Select(o => o.Value).ToArray();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ResObject;
        }

        /// <summary>
        /// Get all resource language and config resource items as key value pair
        /// </summary>
        ///<returns>Key value pair dictionary object</returns>
        public Dictionary<object, object> GetAllItemsDictionary()
        {
            Dictionary<object, object> ResObject = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    ResourceSet resourceSet = this.m_resourceManager.GetResourceSet(new CultureInfo(m_CultureInfo), true, true);
                    // ToDictionary throws on a duplicate key; the whole result is then null.
                    ResObject = resourceSet.OfType<System.Collections.DictionaryEntry>().Select(o => o).ToDictionary(d => d.Key, v => v.Value);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ResObject;
        }

        /// <summary>
        /// get resource item based on id and item name provided
        /// </summary>
        /// <param name="name">item name</param>
        /// <returns>resource object success , null on failure</returns>
        public object GetObject(string Name)
        {
            object resObject = null;
            try
            {
                if (this.m_resourceManager != null)
                {
                    // Unlike GetImage and GetIcon this does no cast, so a wrong type is left to
                    // the caller to handle.
                    resObject = this.m_resourceManager.GetObject(Name, new CultureInfo(m_CultureInfo));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return resObject;
        }
    }
}
