/*
 * Holds one grid's saved display settings in a shape XmlSerializer can write and read. Plain
 * public fields go out as they are, while the Font and Color fields are marked XmlIgnore and
 * travel instead through the string properties FontString, HeaderFontString and
 * HighlightColorValue, whose getters convert to text and whose setters parse it back. Header,
 * column and pattern settings live in three SerializableDictionary instances, which write
 * themselves as item, key and value elements. Dispose drops the tooltip list and disposes both
 * fonts, while the finalizer clears the font references before calling it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class GridSettingsMaster : BaseObject, IDisposable
    {
        public string LayoutFileName;
        public string WarningMsgCaptionResID;
        public string WarningMsgResID;
        public bool LayoutChangeWarning;
        public string SearchField;
        /// <summary>
        /// Not serialized directly; FontString below carries it under the element name GridFont.
        /// </summary>
        [XmlIgnore]
        public Font GridFont = null;
        [XmlIgnore]
        public Font GridHeaderFont;
        [XmlIgnore]
        public Color HighlightColor = SystemColors.Control;
        /// <summary>
        /// Starts empty; Dispose sets it to null, so code that reads it after Dispose must expect
        /// null.
        /// </summary>
        public List<string> TooltipFields = new List<string>();
        public bool NotifyRowChange;
        public bool EnablePattrenNotification;
        public bool EnableToolTip;
        public bool EnableBaloonToolTip;
        public NotifyMode HighlighMode = NotifyMode.Normal;
        public string RegularExpression;
        public bool EnableOneTimeSort;
        public bool DragAndDrop;
        public string ExportFieldDelimiter = ",";
        public int FixedColumns;
        public bool HeaderAutoStrech;
        public bool ShowNegative = true;
        public GridSearchMode SearchType;
        public SearchMatchType MatchType = SearchMatchType.String;

        /// <summary>
        /// XmlSerializer skips private fields, so these dictionaries are written and read through
        /// the public properties below.
        /// </summary>
        private SerializableDictionary<string, GridHeaderSetting> m_GridSettings = new SerializableDictionary<string, GridHeaderSetting>();
        private SerializableDictionary<string, ColumnSettings> m_ColumnSettings = new SerializableDictionary<string, ColumnSettings>();
        /// <summary>
        /// Two levels: the outer key picks a pattern, and its value maps names to ColumnSettings;
        /// each level is serialized by SerializableDictionary.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>> m_PattrenSettings = new SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>>();

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create an instance before
        /// it fills the fields in.
        /// </summary>
        public GridSettingsMaster()
        {
            GridFont = null;
        }
        public GridSettingsMaster(Font font)
        {
            GridFont = font;
        }
        public GridSettingsMaster(Font font, Font HeaderFont)
        {
            GridFont = font;
            GridHeaderFont = HeaderFont;
        }

        //Added for serializing font in XmlIgnoe Property
        [Browsable(false)]
        [XmlElement("GridFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string FontString
        {
            get
            {
                // Returning null for a missing font makes XmlSerializer leave out the GridFont
                // element instead of writing an empty one.
                if (GridFont != null)
                {
                    // The converter gives a text form of family, size and style, formatted with
                    // the current culture, and the setter parses it back with the same converter.
                    TypeConverter cvt = TypeDescriptor.GetConverter(typeof(Font));
                    return cvt.ConvertToString(GridFont);
                }
                else return null;
            }
            set
            {
                TypeConverter cvt = TypeDescriptor.GetConverter(typeof(Font));
                GridFont = (Font)cvt.ConvertFromString(value);
            }
        }

        [Browsable(false)]
        [XmlElement("HighlightColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string HighlightColorValue
        {
            get
            {
                // ToHtml writes known and system colors by name and others as #RRGGBB, so any
                // alpha in the color is lost across a save and load.
                return ColorTranslator.ToHtml(HighlightColor);
            }
            set
            {
                HighlightColor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("GridHeaderFont")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string HeaderFontString
        {
            get
            {
                if (GridHeaderFont != null)
                {
                    TypeConverter cvt = TypeDescriptor.GetConverter(typeof(Font));

                    return cvt.ConvertToString(GridHeaderFont);
                }
                else return null;
            }
            set
            {
                TypeConverter cvt = TypeDescriptor.GetConverter(typeof(Font));

                GridHeaderFont = (Font)cvt.ConvertFromString(value);
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary rather than merging into it, and a null
        /// assigned here is returned as is by the getter.
        /// </summary>
        public SerializableDictionary<string, GridHeaderSetting> GridHeaderSettings
        {
            get { return m_GridSettings; }
            set { m_GridSettings = value; }
        }

        public SerializableDictionary<string, ColumnSettings> ColumnSettings
        {
            get { return m_ColumnSettings; }
            set { m_ColumnSettings = value; }
        }

        public SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>> PattrenSettings
        {
            get { return m_PattrenSettings; }
            set { m_PattrenSettings = value; }
        }

        ~GridSettingsMaster()
        {
            // The fonts come from the caller and may still be drawn with by a control, so the
            // finalizer lets go of them without disposing them; only an explicit Dispose does.
            GridFont = null;
            GridHeaderFont = null;
            // Both fonts are already null at this point, so this call only clears TooltipFields.
            Dispose();
        }
        public void Dispose()
        {
            // Any exception from disposing a font is swallowed, so Dispose never throws. A second
            // call finds both fonts null and disposes nothing.
            try
            {
                TooltipFields = null;
                if (GridFont != null)
                {
                    GridFont.Dispose();
                    GridFont = null;
                }
                if (GridHeaderFont != null)
                {
                    GridHeaderFont.Dispose();
                    GridHeaderFont = null;
                }
            }
            catch { }
        }

    }
}
