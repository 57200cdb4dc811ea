using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Settings of one grid column (GridSettingsMaster.GridHeaderSettings, keyed by column ID) that
    /// TxGrid applies to its header: caption colours, what the user may do with the column, its
    /// width, format, alignment, filter and in-place editor. Colours are saved as strings like in
    /// ColumnSettings; Control and ControlText stand for "not set".
    /// </summary>
    [Serializable]
    public class GridHeaderSetting : BaseObject
    {
        public string ID;
        public string Name;
        public string ResourceID = "None";
        public bool Visible = true;
        public bool Configurable = true;
        public bool Sortable = true;
        public bool Movable = true;
        public bool Resizable = true;
        public bool Groupable;
        public int Width;
        public string DisplayFormat;
        public string ZeroValue = "0";
        public FenbeNorDataTypes DataType;
        public ContentAlignment CaptionTextAlignment = ContentAlignment.MiddleCenter;
        public ContentAlignment CellTextAlignment = ContentAlignment.MiddleRight;
        public ContentAlignment CellImageAlignment = ContentAlignment.MiddleLeft;
        public ColumnFilterTypes FilterType = ColumnFilterTypes.None;
        public InPlaceEditorTypes InPlaceEditor = InPlaceEditorTypes.None;

        [XmlIgnore]
        public Color BackColor = SystemColors.Control;
        [XmlIgnore]
        public Color ForeColor = SystemColors.ControlText;

        [XmlElement("BackColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string BackColorValue
        {
            get { return ColorTranslator.ToHtml(BackColor); }
            set { BackColor = ColorTranslator.FromHtml(value); }
        }

        [XmlElement("ForeColor")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string ForeColorValue
        {
            get { return ColorTranslator.ToHtml(ForeColor); }
            set { ForeColor = ColorTranslator.FromHtml(value); }
        }
    }
}
