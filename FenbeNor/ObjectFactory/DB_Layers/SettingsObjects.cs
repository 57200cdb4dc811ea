/*
 * Holds saved display and behavior settings as plain property bags with no logic beyond storage
 * and text conversion. The settings cover a price chart, an index ticker, alert popups and control
 * placement. IndexTickerProperty groups one layout object per ticker element, all built in its
 * constructor, plus an IndexArea with colors for up, down and nil trends. Fonts and colors are
 * held as live System.Drawing values but written to XML through hidden string properties, so an
 * XmlSerializer round trip goes through TypeConverter and ColorTranslator text. Field initializers
 * supply the defaults, which remain whenever a value is never set or is absent from the input.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory;
using System.Drawing;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Chart options whose defaults live in field initializers. The class has no constructor of its
    /// own, so a new instance, or one read by XmlSerializer, keeps these values for any property it
    /// is not given.
    /// </summary>
    public class TxPriceGraph
    {
        /// <summary>
        /// Starts at 20 and stays there until PointsVisible is set. The setter stores any int,
        /// including zero or negatives, with no range check.
        /// </summary>
        int intPointsVisible = 20;
        bool blnShowVolumePanel = true;        
        /// <summary>
        /// The line marker, point labels and Logging are the only flags that start false; every
        /// other flag in this class starts true.
        /// </summary>
        bool blnShowLineMarker = false;
        bool blnShowSeriesPointLabels = false;
        bool blnResolveLabelOverlappingMode = true;
        bool blnResolveAxisOverlappingMode = true;
        /// <summary>
        /// Integer option that starts at 10. It sits beside the two overlapping-mode flags; this
        /// class fixes no unit for it.
        /// </summary>
        int intOverlappingMinIndent = 10;
        bool blnShowGridLines = true;
        bool blnShowGridLinesMinor = true;
        bool blnShowLegend = true;
        bool blnAutoPanChart = true;
        bool blnLogging = false;
        /// <summary>
        /// Starts true, so dates are shown with their time unless this is turned off.
        /// </summary>
        bool blnShowTimeWithDate=true;

        public int PointsVisible
        {
            get { return intPointsVisible; }
            set 
            { 
                // Stores the value directly; no other field is recalculated when it changes.
                intPointsVisible = value; 
            }
        }
        
        public bool ShowVolumePanel
        {
            get { return blnShowVolumePanel; }
            set { blnShowVolumePanel = value; }
        }
        public bool ShowLineMarker
        {
            get { return blnShowLineMarker; }
            set { blnShowLineMarker = value; }
        }
        public bool ShowSeriesPointLabels
        {
            get { return blnShowSeriesPointLabels; }
            set { blnShowSeriesPointLabels = value; }
        }
        
        public bool ResolveLabelOverlappingMode
        {
            get { return blnResolveLabelOverlappingMode; }
            set { blnResolveLabelOverlappingMode = value; }
        }
        
        public bool ResolveAxisOverlappingMode
        {
            get { return blnResolveAxisOverlappingMode; }
            set { blnResolveAxisOverlappingMode = value; }
        }
        
        public int OverlappingMinIndent
        {
            get { return intOverlappingMinIndent; }
            set { intOverlappingMinIndent = value; }
        }
        
        public bool ShowGridLines
        {
            get { return blnShowGridLines; }
            set { blnShowGridLines = value; }
        }
        
        public bool ShowGridLinesMinor
        {
            get { return blnShowGridLinesMinor; }
            set { blnShowGridLinesMinor = value; }
        }
        
        public bool ShowLegend
        {
            get { return blnShowLegend; }
            set { blnShowLegend = value; }
        }
        public bool Logging
        {
            get { return blnLogging; }
            set { blnLogging = value; }
        }
        public bool AutoPanChart
        {
            get { return blnAutoPanChart; }
            set { blnAutoPanChart = value; }
        }
        public bool ShowTimeWithDate
        {
            get { return blnShowTimeWithDate; }
            set { blnShowTimeWithDate = value; }
        }
    }

    /// <summary>
    /// Pairs a format string with an alignment. Neither has a default, so DisplayFormat starts null
    /// and Alignment starts as default(ContentAlignment).
    /// </summary>
    [Serializable()]
    public class TxDataType
    {
        
        public string DisplayFormat{get;set;}
        
        public ContentAlignment Alignment{get;set;}
        
    }

    /// <summary>
    /// Groups the layout settings for every ticker element. The constructor fills all eight
    /// sections, so a fresh instance has a non-null object behind each property.
    /// </summary>
    [Serializable()]
    public class IndexTickerProperty
    {
        /// <summary>
        /// Each field gets a new object in the constructor, and the setters below may later replace
        /// any of them, including with null.
        /// </summary>
        IndexName _indexName;
        IndexValue _indexValue;
        NetChange _netChange;
        ChangePercentage _changePercentage;
        Indicator _indicator;
        IndexTime _indexTime;
        IndexArea _indexArea;
        Exchange _exchange;
        

        /// <summary>
        /// The setter accepts any instance or null. Replacing a section swaps the whole object,
        /// with its font and position, and does not copy values into the old one.
        /// </summary>
        public IndexName IndexName
        {
            get { return _indexName; }
            set { _indexName = value; }
        }

        public IndexValue IndexValue
        {
            get { return _indexValue; }
            set { _indexValue = value; }
        }

        public NetChange NetChange
        {
            get { return _netChange; }
            set { _netChange = value; }
        }

        public ChangePercentage ChangePercentage
        {
            get { return _changePercentage; }
            set { _changePercentage = value; }
        }

        public Indicator Indicator
        {
            get { return _indicator; }
            set { _indicator = value; }
        }

        public IndexTime IndexTime
        {
            get { return _indexTime; }
            set { _indexTime = value; }
        }

        public IndexArea IndexArea
        {
            get { return _indexArea; }
            set { _indexArea = value; }
        }

        public Exchange Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        /// <summary>
        /// Builds a separate object per section so callers can read, for example, IndexName.Left
        /// right after construction without a null check. Each section's own field initializer sets
        /// its default font at this point.
        /// </summary>
        public IndexTickerProperty()
        {
            _indexName = new IndexName();
            _indexValue = new IndexValue();
            _netChange = new NetChange();
            _changePercentage = new ChangePercentage();
            _indicator = new Indicator();
            _indexTime = new IndexTime();
            _indexArea = new IndexArea();
            _exchange = new Exchange();
        }

            
     }

    /// <summary>
    /// Layout of one ticker element: a float Left/Top, a visibility flag, a free-form position
    /// string and a text font. Visible starts false and Position starts null, so the element has no
    /// placement until it is configured.
    /// </summary>
    [Serializable()]
    public class IndexName
    {

        float _left;
        float _top;
        bool _visible;
        string _position;
        /// <summary>
        /// The default font is Tahoma 8.25 regular. Among the ticker elements, only IndexValue
        /// defaults to bold.
        /// </summary>
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }
        
        /// <summary>
        /// Excluded from XML because Font has no public parameterless constructor, which
        /// XmlSerializer needs. TickFontString carries the same font as text instead.
        /// </summary>
        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        /// <summary>
        /// String proxy that XmlSerializer writes under the element name TextFont. The two
        /// attributes below hide it from IntelliSense and property grids, so code and designers use
        /// TextFont.
        /// </summary>
        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                // A null font yields null, and XmlSerializer leaves a null string out of the
                // output. Reading that XML back never calls the setter, so the field initializer's
                // Tahoma font stays in place.
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    // The Font converter turns the font into readable text, for example "Tahoma,
                    // 8.25pt" for a regular font, with a style part added for bold.
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                // Parses text in the converter's format into a new Font and replaces the current
                // one. The cast relies on the converter returning a Font for that text.
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }

        
      
    }

    /// <summary>
    /// Same layout shape as IndexName, used for the index value element.
    /// </summary>
    [Serializable()]
    public class IndexValue
    {
        float _left;
        float _top;
        bool _visible;
        string _position;
        /// <summary>
        /// Defaults to bold Tahoma 8.25, the only bold default among the ticker elements, so the
        /// value stands out from its label.
        /// </summary>
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Bold);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        /// <summary>
        /// Same font-to-text proxy as in IndexName. It writes the element name TextFont, so XML for
        /// each ticker element has the same structure.
        /// </summary>
        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }

        
     }

    /// <summary>
    /// Same layout shape as IndexName, used for the net change element, with a regular Tahoma
    /// default.
    /// </summary>
    [Serializable()]
    public class NetChange
    {
        float _left;
        float _top;
        bool _visible;
        string _position;
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
          
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }

        
     }

    /// <summary>
    /// Same layout shape as IndexName, used for the change percentage element.
    /// </summary>
    [Serializable()]
    public class ChangePercentage
    {

        float _left;
        float _top;
        /// <summary>
        /// Visibility starts false and position starts null, as in the other ticker elements.
        /// </summary>
        bool _visible;string _position;
        Font _textFont =new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }



        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }

               
     }

    /// <summary>
    /// Same layout shape as IndexName, used for the indicator element.
    /// </summary>
    [Serializable()]
    public class Indicator
    {

        float _left;
        float _top;
        bool _visible;
        string _position;
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
    

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }
        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }



        /// <summary>
        /// Converts the indicator font through the Font converter in both directions, like the
        /// other ticker elements.
        /// </summary>
        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }
        
    }

    /// <summary>
    /// Same layout shape as IndexName, used for the index time element.
    /// </summary>
    [Serializable()]
    public class IndexTime
    {

        float _left;
        float _top;
        bool _visible;
        string _position;
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }



        /// <summary>
        /// A null font is written as no element, and reading such XML keeps the default Tahoma
        /// font.
        /// </summary>
        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }
        
    }

    /// <summary>
    /// Same layout shape as IndexName, used for the exchange element.
    /// </summary>
    [Serializable()]
    public class Exchange
    {

        float _left;
        float _top;
        bool _visible;
        string _position;
        Font _textFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlIgnore]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }



        /// <summary>
        /// Font proxy for the exchange element, serialized under the element name TextFont.
        /// </summary>
        [XmlElement("TextFont")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string TickFontString
        {
            get
            {
                if (_textFont != null)
                {
                    TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                    return tsc.ConvertToString(_textFont);
                }
                return null;
            }
            set
            {
                TypeConverter tsc = TypeDescriptor.GetConverter(typeof(Font));
                _textFont = (Font)tsc.ConvertFromString(value);

            }
        }
        
     }
        
    /// <summary>
    /// Area box and trend colors for the ticker. It holds a float Left/Top with integer
    /// Width/Height and, for each of the up, down and nil trend states, an integer theme plus a
    /// foreground and background color pair.
    /// </summary>
    [Serializable()]
    public class IndexArea
    {

        float _left;
        float _top;
        /// <summary>
        /// Width and Height are ints while Left and Top are floats; all four start at 0.
        /// </summary>
        int _Width;
        int _Height;
        string _position;

        /// <summary>
        /// Theme numbers start at 0 and colors start as Color.Empty. This class gives no meaning to
        /// a theme number.
        /// </summary>
        int _upTrendTheme;
        Color _upTextForeColor;
        Color _upTextBackColor;

        int _downTrendTheme;
        Color _downTextForeColor;
        Color _downTextBackColor;

        int _nilTrendTheme;
        Color _nilTextForeColor;
        Color _nilTextBackColor;
        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public int UpTrendTheme
        {
            get { return _upTrendTheme; }
            set { _upTrendTheme = value; }
        }


        /// <summary>
        /// Color exposes only read-only values, so XmlSerializer cannot round-trip it. The string
        /// proxy below is written instead under the element name UpTextForeColor.
        /// </summary>
        [XmlIgnore]
        public Color UpTextForeColor
        {
            get { return _upTextForeColor; }
            set { _upTextForeColor = value; }
        }

        [XmlElement("UpTextForeColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string UpTextForeColorString
        {
            get
            {
                // ToHtml writes a known color by name and any other as #RRGGBB. For example, ARGB
                // (255, 255, 0, 128) becomes "#FF0080", and the alpha channel is not written.
                return System.Drawing.ColorTranslator.ToHtml(_upTextForeColor);
            }
            set
            {
                // FromHtml reads the names and #RRGGBB text written above, and a color read back
                // from #RRGGBB is fully opaque. Text it cannot parse makes FromHtml throw, which
                // fails the deserialization.
                _upTextForeColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }


        [XmlIgnore]
        public Color UpTextBackColor
        {
            get { return _upTextBackColor; }
            set { _upTextBackColor = value; }
        }

        /// <summary>
        /// Background counterpart of the up foreground proxy, converted through ColorTranslator in
        /// the same way.
        /// </summary>
        [XmlElement("UpTextBackColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string UpTextBackColorString
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(_upTextBackColor);
            }
            set
            {
                _upTextBackColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }
        /// <summary>
        /// Theme number for the down trend. It is stored as a plain int with no range check.
        /// </summary>
        public int DownTrendTheme
        {
            get { return _downTrendTheme; }
            set { _downTrendTheme = value; }
        }
        [XmlIgnore]
        public Color DownTextForeColor
        {
            get { return _downTextForeColor; }
            set { _downTextForeColor = value; }
        }


        /// <summary>
        /// Writes the down foreground color as HTML color text under the element name
        /// DownTextForeColor.
        /// </summary>
        [XmlElement("DownTextForeColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string DownTextForeColorString
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(_downTextForeColor);
            }
            set
            {
                _downTextForeColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }


        [XmlIgnore]
        public Color DownTextBackColor
        {
            get { return _downTextBackColor; }
            set { _downTextBackColor = value; }
        }

        /// <summary>
        /// Writes the down background color as HTML color text. Transparency is lost on the way
        /// through XML, as with the other color proxies.
        /// </summary>
        [XmlElement("DownTextBackColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string DownTextBackColorString
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(_downTextBackColor);
            }
            set
            {
                _downTextBackColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }
        /// <summary>
        /// Theme number for the nil trend state, alongside its own fore and back colors below.
        /// </summary>
        public int NilTrendTheme
        {
            get { return _nilTrendTheme; }
            set { _nilTrendTheme = value; }
        }

        [XmlIgnore]
        public Color NilTextForeColor
        {
            get { return _nilTextForeColor; }
            set { _nilTextForeColor = value; }
        }

        /// <summary>
        /// Proxy for the nil foreground color, converted through ColorTranslator like the up and
        /// down colors.
        /// </summary>
        [XmlElement("NilTextForeColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string NilTextForeColorString
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(_nilTextForeColor);
            }
            set
            {
                _nilTextForeColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        [XmlIgnore]
        public Color NilTextBackColor
        {
            get { return _nilTextBackColor; }
            set { _nilTextBackColor = value; }
        }

        /// <summary>
        /// Proxy for the nil background color. Each of the six trend colors in this class has one
        /// proxy of this form.
        /// </summary>
        [XmlElement("NilTextBackColor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string NilTextBackColorString
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(_nilTextBackColor);
            }
            set
            {
                _nilTextBackColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

    }

    /// <summary>
    /// Symbol entry whose identity is UniqueSymbol alone; Symbol is carried along but never
    /// compared.
    /// </summary>
    [Serializable()]
    public class IndexTickerSymbolList : IEquatable<IndexTickerSymbolList>
    {

        string _symbol;
        string _uniqueSymbol;

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string UniqueSymbol
        {
            get { return _uniqueSymbol; }
            set { _uniqueSymbol = value; }
        }
        /// <summary>
        /// Compares UniqueSymbol with string ==, so the match is ordinal and case-sensitive: "ABC"
        /// and "abc" differ, and two entries whose UniqueSymbol is null are equal. A null argument
        /// returns false. Generic collections such as List&lt;T&gt;.Contains pick this method
        /// through EqualityComparer&lt;T&gt;.Default.
        /// </summary>
        public bool Equals(IndexTickerSymbolList other)
        {
            if (other != null && _uniqueSymbol == other._uniqueSymbol)
            {
                return true;
            }
            return false;
        }
 
    }

    /// <summary>
    /// Back and fore color pair with no Serializable attribute and no string proxies, unlike the
    /// colors in IndexArea.
    /// </summary>
    public class UserTheme
    {
        Color _backColor;
        Color _foreColor;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
       
    }

    /// <summary>
    /// Controle position as received from Config Module.
    /// 
    /// </summary>
    [Serializable()]
    public class ControlPosition
    {


        /// <summary>
        /// The ID and position start null, both flags start false and the placement starts at 0,0
        /// until the properties are set.
        /// </summary>
        string _objectID;
        bool _visible;
        bool _enabled;
        string _position;
        float _top;
        float _left;

        /// <summary>
        /// Constructor kept private as Object should be initialize only through Factory Class
        /// </summary>
        private ControlPosition()
        {
        }
        /// <summary>
        /// Identifying Control Id assigned during code.
        /// </summary>
        public string ObjectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        /// <summary>
        /// Window property for the control
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        /// <summary>
        /// Window property for the control
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Window property for the control
        /// </summary>
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Window property for the control
        /// </summary>
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }
        /// <summary>
        /// Window property for the control
        /// </summary>
        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }
    }

    /// <summary>
    /// Settings for Alert window.
    /// </summary>
    [Serializable()]
    public class AppAlertSettings
    {

        /// <summary>
        /// Every alert setting starts at false or 0 except ShowCancelAlert, which starts true.
        /// </summary>
        bool _showAlertpopup;
        bool _enableNotificationPopup;
        int _notifocationMaxCount;
        int _formCloseDelay;
        int _formLocation;
        int _showalertPriority;

        bool _showMarketPhasePopup;
        /// <summary>
        /// Starts true, so cancel alerts are shown unless this is turned off.
        /// </summary>
        bool _showCancelAlert = true;
        public bool ShowCancelAlert
        {
            get { return _showCancelAlert; }
            set { _showCancelAlert = value; }
        }
        /// <summary>
        /// Stored as a plain int with no range check; this class gives the number no meaning.
        /// </summary>
        public int ShowAlertPriority
        {
            get { return _showalertPriority; }
            set { _showalertPriority = value; }
        }
        /// <summary>
        /// Reads and writes _formLocation, so the property name and its field differ. Keep the pair
        /// together when renaming.
        /// </summary>
        public int FormStartupLocation
        {
            get { return _formLocation; }
            set { _formLocation = value; }
        }
        /// <summary>
        /// Plain int; this class fixes no time unit for the delay.
        /// </summary>
        public int FormCloseDelay
        {
            get { return _formCloseDelay; }
            set { _formCloseDelay = value; }
        }
        /// <summary>
        /// Maximum count kept as a plain int. Zero and negatives are stored as given.
        /// </summary>
        public int NotifocationMaxCount
        {
            get { return _notifocationMaxCount; }
            set { _notifocationMaxCount = value; }
        }

        public bool EnableNotificationPopup
        {
            get { return _enableNotificationPopup; }
            set { _enableNotificationPopup = value; }
        }
        public bool ShowAlertpopup
        {
            get { return _showAlertpopup; }
            set { _showAlertpopup = value; }
        }
        /// <summary>
        /// Starts false like the other popup flags, so market phase popups are off until enabled.
        /// </summary>
        public bool ShowMarketPhasePopup
        {
            get { return _showMarketPhasePopup; }
            set { _showMarketPhasePopup = value; }
        }
        

    }
}
