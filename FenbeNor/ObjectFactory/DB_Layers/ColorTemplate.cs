/*
 * Holds a color scheme whose colors are grouped by name into OE buy and sell, Depth buy and sell,
 * Mw BuyPrice, SellPrice and Ltp, and Book buy, sell and selection, plus an EnableBuySellColor
 * switch. Every color follows one pattern: a private Color field, a public Color property that
 * XmlSerializer skips, and a hidden string twin that converts with ColorTranslator. The twin is
 * written under the Color property's own name. No color field has an initializer, so every color
 * starts as Color.Empty until it is set or loaded.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class ColorTemplate
    {


        /// <summary>
        /// Starts as Color.Empty; ToHtml writes that as an empty string and FromHtml reads an empty
        /// string back as Color.Empty, so an unset color survives a save and load unchanged.
        /// </summary>
        private Color _ColorOEBuy;

        /// <summary>
        /// Hidden from XmlSerializer because a Color has only read-only public members it could
        /// write; the ColorOEBuyValue twin below stores it instead.
        /// </summary>
        [XmlIgnore]
        public Color ColorOEBuy
        {
            get { return _ColorOEBuy; }
            set { _ColorOEBuy = value; }
        }

        /// <summary>
        /// Browsable(false) keeps this string out of property grids and EditorBrowsable Never keeps
        /// it out of IntelliSense, yet XmlSerializer still uses it because it is public with a
        /// getter and a setter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [XmlElement("ColorOEBuy")]
        public string ColorOEBuyValue
        {
            // Example: a color made by Color.FromArgb(255, 0, 128) is written as #FF0080, while
            // Color.Green is written by name as Green.
            get { return ColorTranslator.ToHtml(_ColorOEBuy); }
            // FromHtml accepts #RRGGBB, the three-digit #RGB form and color names; #F08 becomes
            // R=255, G=0, B=136. A value it cannot parse raises an exception while the document is
            // being read.
            set { _ColorOEBuy = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Same field, Color property and string twin pattern as ColorOEBuy; the element name
        /// ColorOESell is what ties saved files to this field.
        /// </summary>
        private Color _ColorOESell;

        [XmlIgnore]
        public Color ColorOESell
        {
            get { return _ColorOESell; }
            set { _ColorOESell = value; }
        }


        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorOESell")]
        public string ColorOESellValue
        {
            // Alpha is not written, so a half-transparent sell color saved here comes back fully
            // opaque on load.
            get { return ColorTranslator.ToHtml(_ColorOESell); }
            // A value stored as #FF0000 loads as an unnamed color that is not Equal to Color.Red,
            // because Color equality also compares the name; comparing ToArgb() values matches
            // them.
            set { _ColorOESell = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The six Depth buy colors (text, background, odd row, even row, grid line, row highlight)
        /// mirror the six Depth sell colors further down, in the same order.
        /// </summary>
        private Color _ColorDepthBuyText;


        [XmlIgnore]
        public Color ColorDepthBuyText
        {
            get { return _ColorDepthBuyText; }
            set { _ColorDepthBuyText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyText")]
        public string ColorDepthBuyTextValue
        {
            // Round trip example: Color.Navy is written as Navy, and FromHtml gives back the named
            // Navy, equal to the original.
            get { return ColorTranslator.ToHtml(_ColorDepthBuyText); }
            set { _ColorDepthBuyText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthBuyBG;


        /// <summary>
        /// Like every color here, ColorDepthBuyBG has no default, so a template loaded without a
        /// ColorDepthBuyBG element keeps Color.Empty.
        /// </summary>
        [XmlIgnore]
        public Color ColorDepthBuyBG
        {
            get { return _ColorDepthBuyBG; }
            set { _ColorDepthBuyBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyBG")]
        public string ColorDepthBuyBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthBuyBG); }
            // The setter stores whatever FromHtml returns with no further check, so an empty
            // element clears this color to Color.Empty.
            set { _ColorDepthBuyBG = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Odd and even row colors are stored independently; nothing here derives one from the
        /// other.
        /// </summary>
        private Color _ColorDepthBuyRowOdd;


        [XmlIgnore]
        public Color ColorDepthBuyRowOdd
        {
            get { return _ColorDepthBuyRowOdd; }
            set { _ColorDepthBuyRowOdd = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyRowOdd")]
        public string ColorDepthBuyRowOddValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthBuyRowOdd); }
            set { _ColorDepthBuyRowOdd = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthBuyRowEven;
      


        [XmlIgnore]
        public Color ColorDepthBuyRowEven
        {
            get { return _ColorDepthBuyRowEven; }
            set { _ColorDepthBuyRowEven = value; }
        }

        /// <summary>
        /// The string twin reads the field at the moment of serialization, so any change made
        /// through ColorDepthBuyRowEven before saving is what gets written.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyRowEven")]
        public string ColorDepthBuyRowEvenValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthBuyRowEven); }
            set { _ColorDepthBuyRowEven = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthBuyGridLine;

        [XmlIgnore]
        public Color ColorDepthBuyGridLine
        {
            get { return _ColorDepthBuyGridLine; }
            set { _ColorDepthBuyGridLine = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyGridLine")]
        public string ColorDepthBuyGridLineValue
        {
            // A color that is not named is written as hex; R=64, G=64, B=64 becomes #404040.
            get { return ColorTranslator.ToHtml(_ColorDepthBuyGridLine); }
            set { _ColorDepthBuyGridLine = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthBuyRowHighlight;

        [XmlIgnore]
        public Color ColorDepthBuyRowHighlight
        {
            get { return _ColorDepthBuyRowHighlight; }
            set { _ColorDepthBuyRowHighlight = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthBuyRowHighlight")]
        public string ColorDepthBuyRowHighlightValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthBuyRowHighlight); }
            set { _ColorDepthBuyRowHighlight = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// The Depth sell colors repeat the buy set field for field; each sell element name differs
        /// from its buy counterpart only in Sell versus Buy.
        /// </summary>
        private Color _ColorDepthSellText;


        [XmlIgnore]
        public Color ColorDepthSellText
        {
            get { return _ColorDepthSellText; }
            set { _ColorDepthSellText = value; }
        }

        /// <summary>
        /// As with every twin here, the XmlElement string is the stored key: renaming the property
        /// is harmless, but changing the string leaves values in existing files unread, because
        /// XmlSerializer skips unknown elements.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellText")]
        public string ColorDepthSellTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthSellText); }
            set { _ColorDepthSellText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthSellBG;

        [XmlIgnore]
        public Color ColorDepthSellBG
        {
            get { return _ColorDepthSellBG; }
            set { _ColorDepthSellBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellBG")]
        public string ColorDepthSellBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthSellBG); }
            set { _ColorDepthSellBG = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthSellRowOdd;

        [XmlIgnore]
        public Color ColorDepthSellRowOdd
        {
            get { return _ColorDepthSellRowOdd; }
            set { _ColorDepthSellRowOdd = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellRowOdd")]
        public string ColorDepthSellRowOddValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthSellRowOdd); }
            set { _ColorDepthSellRowOdd = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthSellRowEven;

        [XmlIgnore]
        public Color ColorDepthSellRowEven
        {
            get { return _ColorDepthSellRowEven; }
            set { _ColorDepthSellRowEven = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellRowEven")]
        public string ColorDepthSellRowEvenValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthSellRowEven); }
            set { _ColorDepthSellRowEven = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthSellGridLine;

        [XmlIgnore]
        public Color ColorDepthSellGridLine
        {
            get { return _ColorDepthSellGridLine; }
            set { _ColorDepthSellGridLine = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellGridLine")]
        public string ColorDepthSellGridLineValue
        {
            get { return ColorTranslator.ToHtml(_ColorDepthSellGridLine); }
            set { _ColorDepthSellGridLine = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorDepthSellRowHighlight;

        [XmlIgnore]
        public Color ColorDepthSellRowHighlight
        {
            get { return _ColorDepthSellRowHighlight; }
            set { _ColorDepthSellRowHighlight = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDepthSellRowHighlight")]
        public string ColorDepthSellRowHighlightValue
        {
            // ToHtml writes system colors by lowercase HTML-style names rather than as hex;
            // SystemColors.Highlight is written as highlight.
            get { return ColorTranslator.ToHtml(_ColorDepthSellRowHighlight); }
            set { _ColorDepthSellRowHighlight = ColorTranslator.FromHtml(value); }
        }


        /// <summary>
        /// The Mw colors come in Text and BG pairs for BuyPrice, SellPrice and Ltp, six colors in
        /// all, with no grid-line, row or highlight colors like the Depth groups.
        /// </summary>
        private Color _ColorMwBuyPriceText;

        [XmlIgnore]
        public Color ColorMwBuyPriceText
        {
            get { return _ColorMwBuyPriceText; }
            set { _ColorMwBuyPriceText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwBuyPriceText")]
        public string ColorMwBuyPriceTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwBuyPriceText); }
            set { _ColorMwBuyPriceText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorMwBuyPriceBG;

        [XmlIgnore]
        public Color ColorMwBuyPriceBG
        {
            get { return _ColorMwBuyPriceBG; }
            set { _ColorMwBuyPriceBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwBuyPriceBG")]
        public string ColorMwBuyPriceBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwBuyPriceBG); }
            set { _ColorMwBuyPriceBG = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorMwSellPriceText;

        [XmlIgnore]
        public Color ColorMwSellPriceText
        {
            get { return _ColorMwSellPriceText; }
            set { _ColorMwSellPriceText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwSellPriceText")]
        public string ColorMwSellPriceTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwSellPriceText); }
            set { _ColorMwSellPriceText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorMwSellPriceBG;

        [XmlIgnore]
        public Color ColorMwSellPriceBG
        {
            get { return _ColorMwSellPriceBG; }
            set { _ColorMwSellPriceBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwSellPriceBG")]
        public string ColorMwSellPriceBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwSellPriceBG); }
            set { _ColorMwSellPriceBG = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorMwLtpText;

        [XmlIgnore]
        public Color ColorMwLtpText
        {
            get { return _ColorMwLtpText; }
            set { _ColorMwLtpText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwLtpText")]
        public string ColorMwLtpTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwLtpText); }
            set { _ColorMwLtpText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorMwLtpBG;

        [XmlIgnore]
        public Color ColorMwLtpBG
        {
            get { return _ColorMwLtpBG; }
            set { _ColorMwLtpBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMwLtpBG")]
        public string ColorMwLtpBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorMwLtpBG); }
            set { _ColorMwLtpBG = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// A plain bool is serialized directly as its own element, so it needs no XmlIgnore or
        /// string twin; it is the only field here with an explicit initializer.
        /// </summary>
        private bool _enableBuySellColor = false;

        /// <summary>
        /// Nothing in this class reads the flag; the color properties return the same values
        /// whether it is true or false.
        /// </summary>
        public bool EnableBuySellColor
        {
            get { return _enableBuySellColor; }
            set { _enableBuySellColor = value; }
        }

        #region OrderBook color Scheme (Buy)

        /// <summary>
        /// The Book colors form three regions (buy, sell and grid selection), each with one Text
        /// and one BG color.
        /// </summary>
        private Color _ColorBookBuyText ;


        [XmlIgnore]
        public Color ColorBookBuyText
        {
            get { return _ColorBookBuyText; }
            set { _ColorBookBuyText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookBuyText")]
        public string ColorBookBuyTextValue
        {
            // Book colors use the same ToHtml form; Color.White is stored as White, but
            // Color.FromArgb(0, 128, 0) is stored as #008000 even though it has Green's RGB
            // values, because it is not a named color.
            get { return ColorTranslator.ToHtml(_ColorBookBuyText); }
            set { _ColorBookBuyText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorBookBuyBG;

        [XmlIgnore]
        public Color ColorBookBuyBG
        {
            get { return _ColorBookBuyBG; }
            set { _ColorBookBuyBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookBuyBG")]
        public string ColorBookBuyBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorBookBuyBG); }
            set { _ColorBookBuyBG = ColorTranslator.FromHtml(value); }
        }

    
        #endregion

        #region OrderBook color Scheme (Sell)

        private Color _ColorBookSellText;

        [XmlIgnore]
        public Color ColorBookSellText
        {
            get { return _ColorBookSellText; }
            set { _ColorBookSellText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookSellText")]
        public string ColorBookSellTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorBookSellText); }
            set { _ColorBookSellText = ColorTranslator.FromHtml(value); }
        }

        private Color _ColorBookSellBG;

        [XmlIgnore]
        public Color ColorBookSellBG
        {
            get { return _ColorBookSellBG; }
            set { _ColorBookSellBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookSellBG")]
        public string ColorBookSellBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorBookSellBG); }
            set { _ColorBookSellBG = ColorTranslator.FromHtml(value); }
        }


        #endregion

        #region OrderBook color Scheme (grid selection)

        private Color _ColorBookSelectionText;

        [XmlIgnore]
        public Color ColorBookSelectionText
        {
            get { return _ColorBookSelectionText; }
            set { _ColorBookSelectionText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookSelectionText")]
        public string ColorBookSelectionTextValue
        {
            get { return ColorTranslator.ToHtml(_ColorBookSelectionText); }
            set { _ColorBookSelectionText = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Last color in the template; a new color needs the same three members and an XmlElement
        /// name no other member uses, or XmlSerializer fails when it builds its serializer for this
        /// type.
        /// </summary>
        private Color _ColorBookSelectionBG;

        [XmlIgnore]
        public Color ColorBookSelectionBG
        {
            get { return _ColorBookSelectionBG; }
            set { _ColorBookSelectionBG = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBookSelectionBG")]
        public string ColorBookSelectionBGValue
        {
            get { return ColorTranslator.ToHtml(_ColorBookSelectionBG); }
            set { _ColorBookSelectionBG = ColorTranslator.FromHtml(value); }
        }

        #endregion




    }
}
