/*
 * Holds one column's display settings so they can be written to and read from XML. Text, flags,
 * alignments and the data type are serialized as plain members. The Color and Image fields are
 * marked XmlIgnore and are carried instead by string and byte-array shadow properties, which
 * convert on each get and set. Those shadow properties are hidden from property grids and
 * IntelliSense, so the typed fields stay the ones used in code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class ColumnSettings : BaseObject
    {
        public string ID;
        public string Name;
        public string PVColumnName;
        /// <summary>
        /// XmlSerializer creates the object before it applies the elements it finds, so ZeroValue
        /// "0", ResourceID "None", ShowNegative true and the two alignments keep these initial
        /// values when their elements are missing from the XML.
        /// </summary>
        public string ZeroValue = "0";
        public string ResourceID = "None";
        public bool ShowNegative = true;
        public bool BackColorChanged;
        public bool ForeColorChanged;
        public ContentAlignment ImageAligment = ContentAlignment.MiddleLeft;
        public ContentAlignment TextAligment = ContentAlignment.MiddleRight;
        public FenbeNorDataTypes DataType;

        [XmlIgnore]
        public Color BackColor;
        [XmlIgnore]
        public Color ForeColor;
        [XmlIgnore]
        public Color UpTrendColor;
        [XmlIgnore]
        public Color DownTrendColor;
        [XmlIgnore]
        public Image UpTrednImage;
        [XmlIgnore]
        public Image DownTrendImage;

        [XmlElement("BackColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string BackColorValue
        {
            get
            {
                // ColorTranslator.ToHtml gives a known color's name or a "#RRGGBB" string and
                // drops the alpha channel, so a translucent color comes back opaque after a round
                // trip; Color.Empty becomes an empty string.
                return System.Drawing.ColorTranslator.ToHtml(BackColor);
            }
            set
            {
                // FromHtml turns an empty string back into Color.Empty, so an unset color
                // round-trips as unset.
                BackColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]

        [XmlElement("ForeColor")]
        public string ForeColorValue
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(ForeColor);
            }
            set
            {
                ForeColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }
        /// <summary>
        /// Same string round trip as BackColorValue, applied to UpTrendColor; DownTrendColorValue
        /// below does the same for DownTrendColor.
        /// </summary>
        [XmlElement("UpTrendColor")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string UpTrendColorValue
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(UpTrendColor);
            }
            set
            {
                UpTrendColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        [XmlElement("DownTrendColor")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string DownTrendColorValue
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(DownTrendColor);
            }
            set
            {
                DownTrendColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }
        /// <summary>
        /// Converts UpTrednImage to and from a byte array for the "UpTrednImage" element, which
        /// XmlSerializer writes as base64 text.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [XmlElement("UpTrednImage")]
        public byte[] UpTrednImageSerialized
        {
            get
            {
                // A null image returns null, and XmlSerializer then leaves the element out, which
                // the setter reads back as no image.
                if (UpTrednImage == null)
                {
                    return null;
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    // The image is re-encoded as BMP whatever format it was loaded from, so the
                    // XML always carries BMP bytes.
                    UpTrednImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    return ms.ToArray();
                }
            }
            set
            {
                // Null or an absent element clears the image rather than keeping an earlier one.
                if (value == null)
                {
                    UpTrednImage = null;
                }
                else
                {
                    using (MemoryStream ms = new MemoryStream(value))
                    {
                        // The Bitmap is copied out of the stream-backed image, so it does not
                        // depend on the stream once that is disposed.
                        using (Bitmap src = new Bitmap(ms))
                        {
                            UpTrednImage = new Bitmap(src);
                        }
                    }
                }
            }
        }
        [XmlElement("DownTrendImage")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public byte[] DownTrendImageSerialized
        {
            get
            {
                if (DownTrendImage == null)
                {
                    return null;
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    DownTrendImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    return ms.ToArray();
                }
            }
            set
            {
                if (value == null)
                {
                    DownTrendImage = null;
                }
                else
                {
                    using (MemoryStream ms = new MemoryStream(value))
                    {
                        // Same detach step as the UpTrednImage setter: disposing src and ms
                        // afterwards leaves DownTrendImage usable.
                        using (Bitmap src = new Bitmap(ms))
                        {
                            DownTrendImage = new Bitmap(src);
                        }
                    }
                }
            }
        }
    }
}
