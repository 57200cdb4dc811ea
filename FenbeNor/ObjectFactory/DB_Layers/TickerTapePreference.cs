namespace FenbeNor.ObjectFactory.DB_Layers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml.Serialization;

    /// <summary>
    /// Class to contain Ticker Tape Display user preference
    /// </summary>
    [Serializable]
    public class TickerTapePreference
    {
        /// <summary>
        /// Gets or sets TickFont
        /// </summary>
        [XmlIgnore]
        public Font TickFont
        {
            get { return _tickFont; }
            set { _tickFont = value; }
        }
        /// <summary>
        /// Gets or sets TickFontString
        /// </summary>
        [XmlElement("TickFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            // A null font writes null, which XmlSerializer leaves out of the output rather than
            // writing an empty element.
            get
            {
                if (_tickFont != null)
                {
                    TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                    return fontConverter.ConvertToString(_tickFont);
                }
                return null;
            }
            // No null check here, unlike the getter; a null or malformed string goes straight to
            // the converter and fails there, so the field is never cleared through this path.
            set
            {
                // The converter's string form uses the current culture, so a saved font string is
                // read back correctly only under a matching culture setting.
                TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                _tickFont = (Font)fontConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// Gets or sets forecolor
        /// </summary>
        [XmlIgnore]
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        /// <summary>
        /// Gets or sets forecolor string
        /// </summary>
        [Browsable(false)]
        [XmlElement("ForeColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ForeColorString
        {
            // ToHtml gives a name for known colours and "#RRGGBB" otherwise, so alpha is not kept;
            // for example, a half-transparent red comes back opaque.
            get { return ColorTranslator.ToHtml(_foreColor); }
            // FromHtml accepts either form written above; an unknown name or bad hex text makes it
            // throw.
            set { _foreColor = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets backcolor
        /// </summary>
        [XmlIgnore]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        /// <summary>
        /// Gets or sets backcolor string
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("BackColor")]
        public string BackColorString
        {
            get { return ColorTranslator.ToHtml(_backColor); }
            set { _backColor = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets upcolor
        /// </summary>
        [XmlIgnore]
        public Color UpColor
        {
            get { return _upColor; }
            set { _upColor = value; }
        }
        /// <summary>
        /// Gets or sets upcolor string
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("UpColor")]
        public string UpColorString
        {
            get { return ColorTranslator.ToHtml(_upColor); }
            set { _upColor = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets Down color
        /// </summary>
        [XmlIgnore]
        public Color DownColor
        {
            get { return _downColor; }
            set { _downColor = value; }
        }
        /// <summary>
        /// Gets or sets Down color string
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DownColor")]
        public string DownColorString
        {
            get { return ColorTranslator.ToHtml(_downColor); }
            set { _downColor = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets BaseLine
        /// </summary>
        public float BaseLine
        {
            get { return _baseLine; }
            set { _baseLine = value; }
        }
        /// <summary>
        /// Gets or sets Show Arrow Option
        /// </summary>
        public bool ShowArrow
        {
            get { return _showArrow; }
            set { _showArrow = value; }
        }
        /// <summary>
        /// Gets or sets Display Option
        /// </summary>
        public int DisplayOption
        {
            get { return _displayOption; }
            set { _displayOption = value; }
        }
        /// <summary>
        /// Gets or sets Display Option Type
        /// </summary>
        public int DisplayOptionType
        {
            get { return _displayOptionType; }
            set { _displayOptionType = value; }
        }
        /// <summary>
        /// Gets or sets scroll direction
        /// </summary>
        public int ScrollDirection
        {
            get { return _scrollDirection; }
            set { _scrollDirection = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Offset
        /// </summary>
        public float ScrollOffset
        {
            get { return _scrollOffset; }
            set { _scrollOffset = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Shift
        /// </summary>
        public float ScrollShift
        {
            get { return _scrollShift; }
            set { _scrollShift = value; }
        }
        /// <summary>
        /// Gets or sets Scroll On
        /// </summary>
        public bool ScrollOn
        {
            get { return _scrollOn; }
            set { _scrollOn = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Render
        /// </summary>
        public int ScrollRender
        {
            get { return _scrollRender; }
            set { _scrollRender = value; }
        }
        /// <summary>
        /// Gets or sets Queue Capacity
        /// </summary>
        public int QueueCapacity
        {
            get { return _queueCapacity; }
            set { _queueCapacity = value; }
        }
        /// <summary>
        /// Gets or sets ticket font default
        /// </summary>
        [XmlIgnore]
        public Font TickFontDefault
        {
            get { return _tickFontDefault; }
            set { _tickFontDefault = value; }
        }
        /// <summary>
        /// Gets or sets ticket font default string
        /// </summary>
        [Browsable(false)]
        [XmlElement("TickFontDefault")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string TickFontDefaultString
        {
            // Same null rule as TickFontString: a missing default font is written as nothing.
            get
            {
                if (_tickFontDefault != null)
                {
                    TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                    return fontConverter.ConvertToString(_tickFontDefault);
                }
                return null;
            }
            // Same as the TickFontString setter: no null guard, and the parse depends on the
            // current culture.
            set
            {
                TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                _tickFontDefault = (Font)fontConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// Gets or sets Fore Color Default
        /// </summary>
        [XmlIgnore]
        public Color ForeColorDefault
        {
            get { return _foreColorDefault; }
            set { _foreColorDefault = value; }
        }
        /// <summary>
        /// Gets or sets Fore Color Default String
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ForeColorDefault")]
        [Browsable(false)]
        public string ForeColorDefaultString
        {
            get { return ColorTranslator.ToHtml(_foreColorDefault); }
            set { _foreColorDefault = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets Back Color Default
        /// </summary>
        [XmlIgnore]
        public Color BackColorDefault
        {
            get { return _backColorDefault; }
            set { _backColorDefault = value; }
        }
        /// <summary>
        /// Gets or sets Back Color Default String
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("BackColorDefault")]
        public string BackColorDefaultString
        {
            get { return ColorTranslator.ToHtml(_backColorDefault); }
            set { _backColorDefault = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets Up Color Default
        /// </summary>
        [XmlIgnore]
        public Color UpColorDefault
        {
            get { return _upColorDefault; }
            set { _upColorDefault = value; }
        }
        /// <summary>
        /// Gets or sets Up Color Default String
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("UpColorDefault")]
        [Browsable(false)]
        public string UpColorDefaultString
        {
            get { return ColorTranslator.ToHtml(_upColorDefault); }
            set { _upColorDefault = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets Down Color Default
        /// </summary>
        [XmlIgnore]
        public Color DownColorDefault
        {
            get { return _downColorDefault; }
            set { _downColorDefault = value; }
        }
        /// <summary>
        /// Gets or sets Down Color Default String
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DownColorDefault")]
        public string DownColorDefaultString
        {
            get { return ColorTranslator.ToHtml(_downColorDefault); }
            set { _downColorDefault = ColorTranslator.FromHtml(value); }
        }
        /// <summary>
        /// Gets or sets Base Line Default
        /// </summary>
        public float BaseLineDefault
        {
            get { return _baseLineDefault; }
            set { _baseLineDefault = value; }
        }
        /// <summary>
        /// Gets or sets Show Arrow Default
        /// </summary>
        public bool ShowArrowDefault
        {
            get { return _showArrowDefault; }
            set { _showArrowDefault = value; }
        }
        /// <summary>
        /// Gets or sets Display Option Default
        /// </summary>
        public int DisplayOptionDefault
        {
            get { return _displayOptionDefault; }
            set { _displayOptionDefault = value; }
        }
        /// <summary>
        /// Gets or sets Display Option Type Default
        /// </summary>
        public int DisplayOptionTypeDefault
        {
            get { return _displayOptionTypeDefault; }
            set { _displayOptionTypeDefault = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Direction Default
        /// </summary>
        public int ScrollDirectionDefault
        {
            get { return _scrollDirectionDefault; }
            set { _scrollDirectionDefault = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Offset Default
        /// </summary>
        public float ScrollOffsetDefault
        {
            get { return _scrollOffsetDefault; }
            set { _scrollOffsetDefault = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Shift Default
        /// </summary>
        public float ScrollShiftDefault
        {
            get { return _scrollShiftDefault; }
            set { _scrollShiftDefault = value; }
        }
        /// <summary>
        /// Gets or sets Scroll On Default
        /// </summary>
        public bool ScrollOnDefault
        {
            get { return _scrollOnDefault; }
            set { _scrollOnDefault = value; }
        }
        /// <summary>
        /// Gets or sets Scroll Render default
        /// </summary>
        public int ScrollRenderDefault
        {
            get { return _scrollRenderDefault; }
            set { _scrollRenderDefault = value; }
        }
        /// <summary>
        /// Gets or sets Queue Capacity Default
        /// </summary>
        public int QueueCapacityDefault
        {
            get { return _queueCapacityDefault; }
            set { _queueCapacityDefault = value; }
        }
        /// <summary>
        /// Gets or sets Display Option Count
        /// </summary>
        public int DisplayOptionCount
        {
            get { return _displayOptionCount; }
            set { _displayOptionCount = value; }
        }
        #region List Of Properties
        /// <summary>
        /// Each live value below has a matching Default field; these two sets must be changed
        /// together, or resetting to defaults will differ from a fresh object.
        /// </summary>
        private Font _tickFont = new Font("Tahoma", 8.25f);
        private Color _foreColor = Color.Black;
        private Color _backColor = Color.White;
        private Color _upColor = Color.Green;
        private Color _downColor = Color.Red;
        private float _baseLine = 0.25f;
        private bool _showArrow = true;
        private int _displayOption = 3;
        private int _displayOptionType = 2;
        private int _scrollDirection = 0;
        private float _scrollOffset = 0.05f;
        private float _scrollShift = 25.0f;
        /// <summary>
        /// Live scrolling starts off while its default, ScrollOnDefault, starts on, so restoring
        /// defaults turns scrolling on.
        /// </summary>
        private bool _scrollOn = false;
        private int _scrollRender = 0;
        private int _queueCapacity = 0;
        /// <summary>
        /// A separate Font instance from _tickFont, so disposing one never disposes the other.
        /// </summary>
        private Font _tickFontDefault = new Font("Tahoma", 8.25f);
        private Color _foreColorDefault = Color.Black;
        private Color _backColorDefault = Color.White;
        private Color _upColorDefault = Color.Green;
        private Color _downColorDefault = Color.Red;
        private float _baseLineDefault = 0.25f;
        private bool _showArrowDefault = true;
        private int _displayOptionDefault = 3;
        private int _displayOptionTypeDefault = 2;
        private int _scrollDirectionDefault = 0;
        private float _scrollOffsetDefault = 0.05f;
        private float _scrollShiftDefault = 25.0f;
        /// <summary>
        /// Differs from _scrollOn on purpose in value: a reset from defaults switches scrolling on.
        /// </summary>
        private bool _scrollOnDefault = true;
        private int _scrollRenderDefault = 0;
        private int _queueCapacityDefault = 0;
        /// <summary>
        /// Starts equal to _displayOption and _displayOptionDefault.
        /// </summary>
        private int _displayOptionCount = 3;
        #endregion
    }
}
