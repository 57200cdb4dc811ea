/*
 * Holds five application colors (three for up and down trends, two for grid selection) and lets
 * XmlSerializer store them as text. Each Color property is marked XmlIgnore and has a string twin
 * that converts through ColorTranslator HTML notation. The twin is written under the same element
 * name as the Color property, so the XML reads as if the Color itself were stored. The fields have
 * initializers, so an element missing from loaded XML leaves that color at its default.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    #region Class AppColorSettings
    [Serializable]
    public class AppColorSettings
    {
        /// <summary>
        /// These defaults apply to a new instance and to any element absent from loaded XML; with
        /// no DownTrendColor element, for example, the field stays Color.Red.
        /// </summary>
        private  Color _upTrendColor = Color.Blue;
        private  Color _downTrendColor = Color.Red;
        private  Color _upDownTrendForecolor = Color.White;

        /// <summary>
        /// A Color has no settable public members for XmlSerializer to write, so the Color form is
        /// hidden from XML and the string twin below carries it.
        /// </summary>
        [XmlIgnore]
        public Color UpDownTrendForecolor
        {
            get { return _upDownTrendForecolor; }
            set { _upDownTrendForecolor = value; }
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
   
        private  Color  _gridSelectionColor = Color.LightBlue;
        private  Color  _gridSelectionTextColor = Color.White;

        [XmlIgnore]
        public Color GridSelectionColor
        {
            get { return _gridSelectionColor; }
            set { _gridSelectionColor = value; }
        }

        [XmlIgnore]
        public Color GridSelectionTextColor
        {
            get { return _gridSelectionTextColor; }
            set { _gridSelectionTextColor = value; }
        }

        /// <summary>
        /// The element name matches the ignored Color property, so files say UpDownTrendForecolor;
        /// changing this string would leave values in existing files unread and the field at its
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlElement("UpDownTrendForecolor", typeof(System.String))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string UpDownTrendForecolorValue
        {
            // ToHtml writes a named color by name and any other as #RRGGBB, dropping alpha:
            // Color.FromArgb(128, 0, 0, 255) is stored as #0000FF and reads back opaque.
            get { return ColorTranslator.ToHtml(_upDownTrendForecolor); }
            set { _upDownTrendForecolor = ColorTranslator.FromHtml( value); }
        }
  

        [System.Xml.Serialization.XmlElement("UpTrendColor", typeof(System.String))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string UpTrendColorValue
        {
            get { return ColorTranslator.ToHtml(_upTrendColor); }
            set { _upTrendColor = ColorTranslator.FromHtml (value); }
        }

        [System.Xml.Serialization.XmlElement("DownTrendColor", typeof(System.String))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string DownTrendColorValue
        {
            get { return ColorTranslator.ToHtml(_downTrendColor); }
            set { _downTrendColor = ColorTranslator.FromHtml (value); }
        }

        [System.Xml.Serialization.XmlElement("GridSelectionColor", typeof(System.String))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string GridSelectionColorValue
        {
            get { return ColorTranslator.ToHtml(_gridSelectionColor); }
            set { _gridSelectionColor = ColorTranslator.FromHtml(value); }
        }

        [System.Xml.Serialization.XmlElement("GridSelectionTextColor", typeof(System.String))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string GridSelectionTextColorValue
        {
            get { return ColorTranslator.ToHtml(_gridSelectionTextColor); }
            set { _gridSelectionTextColor = ColorTranslator.FromHtml(value); }
        }
    }
    #endregion //Class AppColorSettings
}
