using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// The contents of Languages.xml (CacheManager.SaveLanguageMasterDB / LoadLanguageMasterDB):
    /// every language the client offers, with the chosen one marked IsEnabled, and every theme,
    /// with the chosen one marked IsActive. LanguagesBindings is the list that the language pickers
    /// bind to; it is not written to the file and is rebuilt by GenerateLanguagesBindings.
    /// </summary>
    [Serializable]
    public class LanguageMasterWrapper
    {
        private List<LanguageMaster> m_Languages = new List<LanguageMaster>();
        private List<TxThemes> m_Themes = new List<TxThemes>();
        private BindingList<LanguageMaster> m_LanguagesBindings = new BindingList<LanguageMaster>();

        public List<LanguageMaster> Languages
        {
            get { return m_Languages; }
            set { m_Languages = value; }
        }

        public List<TxThemes> Themes
        {
            get { return m_Themes; }
            set { m_Themes = value; }
        }

        [XmlIgnore]
        public BindingList<LanguageMaster> LanguagesBindings
        {
            get { return m_LanguagesBindings; }
            set { m_LanguagesBindings = value; }
        }

        /// <summary>
        /// Fills LanguagesBindings again from Languages: only the enabled one when EnabledOnly is
        /// set, every language otherwise.
        /// </summary>
        public void GenerateLanguagesBindings(bool EnabledOnly)
        {
            m_LanguagesBindings.Clear();
            foreach (LanguageMaster objLanguage in m_Languages)
            {
                if (!EnabledOnly || objLanguage.IsEnabled)
                    m_LanguagesBindings.Add(objLanguage);
            }
        }

        /// <summary>
        /// The first enabled language, or null when none is.
        /// </summary>
        public LanguageMaster GetActiveLanguage()
        {
            return m_Languages.Find(objLanguage => objLanguage.IsEnabled);
        }

        /// <summary>
        /// The first active theme, or null when none is.
        /// </summary>
        public TxThemes GetActiveTheme()
        {
            return m_Themes.Find(objTheme => objTheme.IsActive);
        }

        /// <summary>
        /// Makes the language whose LocalDescription is NewLanguage the only enabled one; an
        /// unknown NewLanguage leaves the choice as it was. Enabling one language disables every
        /// other, so OldLanguage (the callers pass an empty string) is not needed for that.
        /// </summary>
        public void UpdateActiveLanguage(string NewLanguage, string OldLanguage)
        {
            if (!m_Languages.Exists(objLanguage => objLanguage.LocalDescription == NewLanguage))
                return;

            foreach (LanguageMaster objLanguage in m_Languages)
            {
                objLanguage.IsEnabled = objLanguage.LocalDescription == NewLanguage;
            }
        }
    }
}
