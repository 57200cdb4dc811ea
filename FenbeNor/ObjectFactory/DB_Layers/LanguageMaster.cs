/*
 * Holds one language's culture and formatting settings as a serializable data object. Assigning
 * most of its string, direction and enabled settings raises PropertyChanged through the private
 * Notify helper, so bound views can refresh. The display font is kept as a Font object but left
 * out of XML; in XML it appears as the ApplicationLanguageFont element, written and read back
 * through the Font type converter's string form. Setters store values as given, with no checks,
 * and a few settings change without any notification.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
#endregion
namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class LanguageMaster : INotifyPropertyChanged
    {
        #region variables
        private string m_BaseCultureName;
        private string m_NumberGroupSizes;
        private string m_LocalID;
        private string m_LocalDescription;
        private string m_CultureName;
        private string m_NumberFormat;
        private string m_DateFormat;
        private string m_CurrencyFormat;
        private TextDirection m_TextDirection;
        private bool m_IsEnabled;
        private string m_TimeFormat;
        /// <summary>
        /// Default quantity pattern, kept until QtyFormat is assigned.
        /// </summary>
        private string m_QtyFormat = "###,##";
        /// <summary>
        /// Each instance starts with a 12-point Times New Roman font, so
        /// ApplicationLanguageFontString returns text rather than null unless LanguageFont is later
        /// set to null.
        /// </summary>
        private Font m_LanguageFont = new Font("Times New Roman",12);
        private bool m_IsLanguageFontEnabled;
        #endregion

        #region properties
        public string BaseCultureName
        {
            get
            {
                return m_BaseCultureName;
            }

            set
            {
                m_BaseCultureName = value;
                this.Notify("BaseCultureName");
            }
        }

        public string NumberGroupSizes
        {
            get
            {
                return m_NumberGroupSizes;
            }

            // Assignment stores the value without calling Notify, so bound views are not told of
            // the change; the same holds for QtyFormat, LanguageFont and IsLanguageFontEnabled.
            set
            {
                m_NumberGroupSizes = value;
            }
        }
        public string LocalID
        {
            get
            {
                return m_LocalID;
            }

            set
            {
                m_LocalID = value;
                this.Notify("LocalID");
            }
        }
        public string LocalDescription
        {
            get
            {
                return m_LocalDescription;
            }

            set
            {
                m_LocalDescription = value;
                this.Notify("LocalDescription");
            }
        }
        public string CultureName
        {
            get
            {
                return m_CultureName;
            }

            set
            {
                m_CultureName = value;
                this.Notify("CultureName");
            }
        }
        public string NumberFormat
        {
            get
            {
                return m_NumberFormat;
            }

            set
            {
                m_NumberFormat = value;
                this.Notify("NumberFormat");
            }
        }

        public string DateFormat
        {
            get
            {
                return m_DateFormat;
            }

            set
            {
                m_DateFormat = value;
                this.Notify("DateFormat");
            }
        }
        public string CurrencyFormat
        {
            get
            {
                return m_CurrencyFormat;
            }

            set
            {
                m_CurrencyFormat = value;
                this.Notify("CurrencyFormat");
            }
        }
        public TextDirection TextDirectionMode
        {
            get
            {
                return m_TextDirection;
            }
            set
            {
                m_TextDirection = value;
                Notify("TextDirectionMode");
            }
        }
        public bool IsEnabled
        {
            get
            {
                return m_IsEnabled;
            }

            set
            {
                m_IsEnabled = value;
                this.Notify("IsEnabled");
            }

        }
        public string TimeFormat
        {
            get
            {
                return m_TimeFormat;
            }
            set
            {
                m_TimeFormat = value;
                this.Notify("TimeFormat");
            }
        }

        public string QtyFormat
        {
            get
            {
                return m_QtyFormat;
            }
            set
            {
                m_QtyFormat = value;
            }
        }

        /// <summary>
        /// Kept out of XML output because the font is written as text through
        /// ApplicationLanguageFontString; both properties read and write the same m_LanguageFont
        /// field.
        /// </summary>
        [XmlIgnore]
        public Font LanguageFont
        {
            get
            {
                return m_LanguageFont;
            }
            set
            {
                m_LanguageFont = value;
            }
        }


        /// <summary>
        /// Hidden from designers and code completion; it lets XML serialization carry the font as a
        /// string under the ApplicationLanguageFont element.
        /// </summary>
        [XmlElement(ElementName="ApplicationLanguageFont")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ApplicationLanguageFontString
        {
            get
            {
                // A null font is written as null without calling the converter.
                if (m_LanguageFont != null)
                {
                    TypeConverter lTypeConverter = TypeDescriptor.GetConverter(typeof(Font));
                    return lTypeConverter.ConvertToString(m_LanguageFont);
                }
                return null;
            }
            set
            {
                // Reading back parses the converter's string into a new Font and stores it in
                // m_LanguageFont directly, bypassing the LanguageFont setter and raising no
                // notification.
                TypeConverter lTypeConverter = TypeDescriptor.GetConverter(typeof(Font));
                this.m_LanguageFont = (Font)lTypeConverter.ConvertFromString(value);
            }
        }

        public bool IsLanguageFontEnabled
        {
            get
            {
                return m_IsLanguageFontEnabled;
            }
            set
            {
                m_IsLanguageFontEnabled = value;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// The attribute applies to the compiler-generated delegate field, so attached handlers are
        /// not carried into binary serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; callers pass the
        /// public property name, for example TextDirectionMode rather than the field name
        /// m_TextDirection.
        /// </summary>
        private void Notify(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion

    }
}
