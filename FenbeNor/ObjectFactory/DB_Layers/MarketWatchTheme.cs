/*
 * Stores the colors and fonts of a market-watch grid so they can be saved and loaded as XML. Each
 * Color and Font is exposed twice: as a typed property marked XmlIgnore that callers use, and as a
 * string property that XmlSerializer writes under the typed property's name. The string getters
 * turn the backing field into text, and the setters parse it back into the same field, so both
 * views always share one value. Colors go through ColorTranslator's HTML form and fonts through
 * the Font TypeConverter.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class MarketWatchTheme
    {
        /// <summary>
        /// Trend defaults: blue for up and red for down, each with a white foreground.
        /// </summary>
        private Color _upTrendColor = Color.Blue;
        private Color _downTrendColor = Color.Red;
        private Color _upTrendForecolor = Color.White;
        private Color _downTrendForecolor = Color.White;
        /// <summary>
        /// Several grid defaults are SystemColors entries; ColorTranslator.ToHtml writes known and
        /// system colors by name and any other color as #RRGGBB, so these are saved by name rather
        /// than by their current RGB.
        /// </summary>
        private Color _gridHighLightColor = SystemColors.Highlight;
        private Color _gridHighLightTextColor = SystemColors.HighlightText;
        private Color _gridHeaderBackColor = SystemColors.Control;
        private Color _gridHeaderForeColor = Color.Black;
        private Color _gridBackColor = Color.Black;
        private Color _gridForeColor = Color.White;
        private Color _gridLineColor = SystemColors.InactiveBorder;
        private Color _gridFirstColumnColor = SystemColors.Control;
        private Color _gridFirstColumnTextColor = SystemColors.ControlText;
        /// <summary>
        /// Two separate Font instances with the same face, Arial 8.25 pt bold; they stay in use
        /// when the XML has no GridFont or GridHeaderFont element, because the string setter is
        /// then never called.
        /// </summary>
        private Font _gridHeaderFont = new Font("Arial", 8.25f, FontStyle.Bold);
        private Font _gridFont = new Font("Arial", 8.25f, FontStyle.Bold);

        /// <summary>
        /// Color exposes only read-only properties and Font has no parameterless constructor, so
        /// XmlSerializer cannot save either usefully; every typed property here is skipped and
        /// saved through its string twin further down.
        /// </summary>
        [XmlIgnore]
        public Color GridForeColor
        {
            get { return _gridForeColor; }
            set { _gridForeColor = value; }
        }

        [XmlIgnore]
        public Color GridHeaderForeColor
        {
            get { return _gridHeaderForeColor; }
            set { _gridHeaderForeColor = value; }
        }

        /// <summary>
        /// GridFontValue's setter assigns through this property, so a parsed font replaces this
        /// reference; null is accepted and makes GridFontValue return null.
        /// </summary>
        [XmlIgnore]
        public Font GridFont
        {
            get { return _gridFont; }
            set { _gridFont = value; }
        }

        [XmlIgnore]
        public Font GridHeaderFont
        {
            get { return _gridHeaderFont; }
            set { _gridHeaderFont = value; }
        }

        [XmlIgnore]
        public Color GridHeaderBackColor
        {
            get { return _gridHeaderBackColor; }
            set { _gridHeaderBackColor = value; }
        }

        [XmlIgnore]
        public Color GridFirstColumnTextColor
        {
            get { return _gridFirstColumnTextColor; }
            set { _gridFirstColumnTextColor = value; }
        }

        [XmlIgnore]
        public Color GridFirstColumnColor
        {
            get { return _gridFirstColumnColor; }
            set { _gridFirstColumnColor = value; }
        }

        [XmlIgnore]
        public Color GridLineColor
        {
            get { return _gridLineColor; }
            set { _gridLineColor = value; }
        }

        [XmlIgnore]
        public Color GridBackColor
        {
            get { return _gridBackColor; }
            set { _gridBackColor = value; }
        }

        [XmlIgnore]
        public Color GridHighLightTextColor
        {
            get { return _gridHighLightTextColor; }
            set { _gridHighLightTextColor = value; }
        }

        [XmlIgnore]
        public Color GridHighLightColor
        {
            get { return _gridHighLightColor; }
            set { _gridHighLightColor = value; }
        }

        [XmlIgnore]
        public Color UpTrendForecolor
        {
            get { return _upTrendForecolor; }
            set { _upTrendForecolor = value; }
        }

        [XmlIgnore]
        public Color DownTrendForecolor
        {
            get { return _downTrendForecolor; }
            set { _downTrendForecolor = value; }
        }

        [XmlIgnore]
        public Color UpTrendColor
        {
            get { return _upTrendColor; }
            set { _upTrendColor = value; }
        }

        [XmlIgnore]
        public Color DownTrendColor
        {
            get { return _downTrendColor; }
            set { _downTrendColor = value; }
        }

        /// <summary>
        /// The element name matches the typed property, so the XML reads GridForeColor; Browsable
        /// and EditorBrowsable hide this string form from property grids and IntelliSense. Example:
        /// Color.White is written as White, and Color.FromArgb(18, 52, 86) as #123456.
        /// </summary>
        [XmlElement("GridForeColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridForeColorValue
        {
            get
            {
                // ToHtml keeps no alpha, so a half-transparent red, FromArgb(128, 255, 0, 0), is
                // saved as #FF0000 and reads back opaque.
                return ColorTranslator.ToHtml(_gridForeColor);
            }
            set
            {
                // FromHtml accepts a color name or #RRGGBB; an empty string gives Color.Empty, and
                // text it cannot parse throws, which makes deserialization fail.
                _gridForeColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Same round trip as GridForeColorValue, for the header text color, which defaults to
        /// black.
        /// </summary>
        [XmlElement("GridHeaderForeColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridHeaderForeColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridHeaderForeColor);
            }
            set
            {
                _gridHeaderForeColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The default SystemColors.Control is written by its system color name, not as a fixed RGB
        /// value.
        /// </summary>
        [XmlElement("GridHeaderBackColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridHeaderBackColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridHeaderBackColor);
            }
            set
            {
                _gridHeaderBackColor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("GridFirstColumnTextColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridFirstColumnTextColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridFirstColumnTextColor);
            }
            set
            {
                _gridFirstColumnTextColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The first column's back and text colors both default to system colors, so both are saved
        /// by name.
        /// </summary>
        [XmlElement("GridFirstColumnColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridFirstColumnColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridFirstColumnColor);
            }
            set
            {
                _gridFirstColumnColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The line color defaults to SystemColors.InactiveBorder and is likewise saved by name.
        /// </summary>
        [XmlElement("GridLineColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridLineColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridLineColor);
            }
            set
            {
                _gridLineColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The grid background defaults to black and is written as the name Black.
        /// </summary>
        [XmlElement("GridBackColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridBackColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridBackColor);
            }
            set
            {
                _gridBackColor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("GridHighLightTextColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridHighLightTextColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridHighLightTextColor);
            }
            set
            {
                _gridHighLightTextColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The highlight pair defaults to the system highlight colors and round-trips through the
        /// same name form.
        /// </summary>
        [XmlElement("GridHighLightColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridHighLightColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_gridHighLightColor);
            }
            set
            {
                _gridHighLightColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The element names keep the lower-case c in Forecolor so they match the typed properties.
        /// </summary>
        [XmlElement("UpTrendForecolor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string UpTrendForecolorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_upTrendForecolor);
            }
            set
            {
                _upTrendForecolor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("DownTrendForecolor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string DownTrendForecolorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_downTrendForecolor);
            }
            set
            {
                _downTrendForecolor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// The trend back colors use the same conversion; blue and red are written as Blue and Red.
        /// </summary>
        [XmlElement("UpTrendColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string UpTrendColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_upTrendColor);
            }
            set
            {
                _upTrendColor = ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("DownTrendColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string DownTrendColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(_downTrendColor);
            }
            set
            {
                _downTrendColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Fonts are saved as the Font converter's string form, for example Arial, 8.25pt,
        /// style=Bold for the default.
        /// </summary>
        [XmlElement("GridFont")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridFontValue
        {
            get
            {
                // A null font yields a null string, and XmlSerializer then writes no GridFont
                // element.
                if (GridFont != null)
                {
                    // TypeDescriptor returns the converter registered for Font; ConvertToString
                    // uses the current culture, so the list separator and the decimal point in
                    // 8.25 follow it, and a file written under another culture may not parse.
                    System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                    return converter.ConvertToString(GridFont);
                }
                return null;
            }
            set
            {
                // ConvertFromString parses with the current culture; the cast expects a Font back,
                // and assigning through GridFont replaces the same field the typed property
                // exposes.
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                GridFont = (Font)converter.ConvertFromString(value);
            }
        }

        [XmlElement("GridHeaderFont")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GridHeaderFontValue
        {
            get
            {
                // Mirrors GridFontValue for the header font, whose default is the same Arial 8.25
                // pt bold.
                if (GridHeaderFont != null)
                {
                    System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                    return converter.ConvertToString(GridHeaderFont);
                }
                return null;
            }
            set
            {
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                GridHeaderFont = (Font)converter.ConvertFromString(value);
            }
        }
    }
}
