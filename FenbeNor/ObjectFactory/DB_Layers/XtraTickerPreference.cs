namespace FenbeNor.ObjectFactory.DB_Layers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml.Serialization;

    /// <summary>
    /// Ticker (XtraTicker) display preference of the user, saved to XtraTickerConfig.xml: the rows
    /// and text option shown, the colours as HTML strings, the font and the arrow. The *_DEFAULT
    /// values are what the preference dialog restores; they equal the ticker's own fallback when
    /// no preference is loaded. The *_MAX values bound the dialog's spin editors.
    /// </summary>
    [Serializable]
    public class XtraTickerPreference
    {
        public int ROWS
        {
            get { return _rows; }
            set { _rows = value; }
        }

        public int DISPLAY_OPTION
        {
            get { return _displayOption; }
            set { _displayOption = value; }
        }

        public int DISPLAY_OPTION_TYPE
        {
            get { return _displayOptionType; }
            set { _displayOptionType = value; }
        }

        public string UP_COLOR
        {
            get { return _upColor; }
            set { _upColor = value; }
        }

        public string DOWN_COLOR
        {
            get { return _downColor; }
            set { _downColor = value; }
        }

        public string FORE_COLOR
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public string BACK_COLOR
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public string CELL_HIGHLIGHT
        {
            get { return _cellHighlight; }
            set { _cellHighlight = value; }
        }

        public bool SHOW_ARROW
        {
            get { return _showArrow; }
            set { _showArrow = value; }
        }

        [XmlIgnore]
        public Font TickerFont
        {
            get { return _tickerFont; }
            set { _tickerFont = value; }
        }

        /// <summary>
        /// TickerFont as text, written under the element name "TickerFont" like
        /// TickerTapePreference.TickFontString; the text follows the current culture.
        /// </summary>
        [XmlElement("TickerFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickerFontString
        {
            get
            {
                if (_tickerFont != null)
                {
                    TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                    return fontConverter.ConvertToString(_tickerFont);
                }
                return null;
            }
            set
            {
                TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                _tickerFont = (Font)fontConverter.ConvertFromString(value);
            }
        }

        public int DISPLAY_ROWS_MAX
        {
            get { return 10; }
        }

        public int DISPLAY_OPTION_MAX
        {
            get { return 3; }
        }

        public int ROWS_DEFAULT
        {
            get { return 1; }
        }

        public int DISPLAY_OPTION_DEFAULT
        {
            get { return 1; }
        }

        public string UP_COLOR_DEFAULT
        {
            get { return "Green"; }
        }

        public string DOWN_COLOR_DEFAULT
        {
            get { return "Red"; }
        }

        public string FORE_COLOR_DEFAULT
        {
            get { return "Black"; }
        }

        public string BACK_COLOR_DEFAULT
        {
            get { return "White"; }
        }

        public bool SHOW_ARROW_DEFAULT
        {
            get { return true; }
        }

        [XmlIgnore]
        public Font FONT_DEFAULT
        {
            get { return _fontDefault; }
        }

        #region List Of Properties
        private int _rows = 1;
        private int _displayOption = 1;
        private int _displayOptionType = 1;
        private string _upColor = "Green";
        private string _downColor = "Red";
        private string _foreColor = "Black";
        private string _backColor = "White";
        private string _cellHighlight = "Navy";
        private bool _showArrow = true;
        private Font _tickerFont = new Font("Arial", 10);
        private Font _fontDefault = new Font("Arial", 10);
        #endregion
    }
}
