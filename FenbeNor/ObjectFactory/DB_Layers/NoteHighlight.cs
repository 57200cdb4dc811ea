/*
 * Serializable highlight settings for one trend: a trend string, a list of phrases, and a
 * foreground and background colour. The Color properties are hidden from XmlSerializer; string
 * properties stand in for them and convert to and from HTML colour text with ColorTranslator, so
 * the XML holds ForeColor and BackColor elements. Each HighlightPhrase pairs a phrase with its own
 * trend string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class TrendHighlight
    {
        private string _trend;
        private Color _foreColor;
        private Color _backColor;
        private List<HighlightPhrase> _phrase;

        public TrendHighlight()
        {
            // Creating the list here means a new object has a usable Phrase list, though the
            // setter can still replace it with null.
            _phrase = new List<HighlightPhrase>();
        }

        public string Trend
        {
            get { return _trend; }
            set { _trend = value; }
        }

        public List<HighlightPhrase> Phrase
        {
            get { return _phrase; }
            set { _phrase = value; }
        }

        [XmlIgnore]
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        /// <summary>
        /// ToHtml writes a known colour name or a #RRGGBB value, so any alpha channel is lost on a
        /// round trip through XML.
        /// </summary>
        [XmlElement("ForeColor"), Browsable(false),
                EditorBrowsable(EditorBrowsableState.Never)]
        public string ForeColorValue
        {
            get { return ColorTranslator.ToHtml(_foreColor); }
            set { _foreColor = ColorTranslator.FromHtml(value); }
        }

        [XmlIgnore]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        [XmlElement("BackColor"), Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
        public string BackColorValue
        {
            get { return ColorTranslator.ToHtml(_backColor); }
            set { _backColor = ColorTranslator.FromHtml(value); }
        }
    }

    [Serializable]
    public class HighlightPhrase
    {
        private string _trend;
        private string _phrase;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this type.
        /// </summary>
        public HighlightPhrase()
        {

        }

        public string Trend
        {
            get { return _trend; }
            set { _trend = value; }
        }

        public string Phrase
        {
            get { return _phrase; }
            set { _phrase = value; }
        }
    }
}
