using System.Collections.Generic;

namespace FenbeNor.MessageFormatter
{
    /// <summary>
    /// The enum is used to store the API field data types.
    /// </summary>
    public enum FieldDataTypes
    {
        /// <summary>
        /// The numeric values are fixed, so keep them stable if the type is stored or compared as a
        /// number.
        /// </summary>
        String = 0,
        Char = 1,
        Int = 2,
        Long = 3,
        LongLong = 4,
        Float = 5,
        Double = 6,
        Short = 7,
        UShort = 8,
        Hex = 9,
        DynamicString = 10
    }
    /// <summary>
    /// <c>FieldList</c> Class stores the whole attributes of particular field in the xml template
    /// It also stores the child fields those are enlisted under the particular field as a Generic list.
    /// This structure is utilized for handling the data collection from the application
    /// </summary>
    public class FieldList
    {
        # region all private variables

        public string m_sClassid;
        /// <summary>
        /// The DataType property reads and writes this field, while FieldType uses the private
        /// m_sFieldType; the two hold separate values.
        /// </summary>
        public FieldDataTypes m_sDatatype;
        public string m_sDefault;
        public string m_sConversionFactor;
        public string m_sFieldid;
        public string m_sFieldname;
        public string m_sPresence;
        public string m_sReserved;
        /// <summary>
        /// Size is a long, so a template size beyond the int range still fits here without
        /// overflow.
        /// </summary>
        public long m_lSize;
        public string m_sVersion;
        public string m_sFieldtype;
        /// <summary>
        /// This field is distinct from the public string m_sFieldtype despite the similar name;
        /// only the FieldType property reaches it.
        /// </summary>
        private FieldDataTypes m_sFieldType;
        public string m_sTemplateRefName;
        public string m_sApireferenceData;
        public string m_sSequence;
        public string m_sRefFieldName;
        public string m_sRefMapValue;
        /// <summary>
        /// Instance creation defaults to "Y", so a template that omits the option still creates the
        /// instance.
        /// </summary>
        public string m_IsCreateInstance = "Y";
        public string m_HeaderRefName;
        public string m_MapFieldID;
        public string m_MapClassID;
        public string m_AddList;
        public string m_IsSwapAllowed;
        public string m_NameSpace;
        public string m_sMapSize;
        /// <summary>
        /// These members start as empty strings instead of null, so reading them on a field that
        /// never set them gives an empty value.
        /// </summary>
        private string m_sReqFieldId = "";
        private string m_lReqFieldOffset = "";
        private string m_sFieldDelimiter = "";
        /// <summary>
        /// The prefix defaults to "N", matching the other yes/no style options that start at "N".
        /// </summary>
        private string m_sFieldPrefix = "N";
        private string m_sEnumConversion;

        /// <summary>
        /// Used to store the conditional forced insertion of the field
        /// </summary>
        public string ForceInsert
        {
            get { return m_sForceInsert; }
            set { m_sForceInsert = value; }
        }

        /// <summary>
        /// Used to store the forced composite value.It is used for forcefully inserting as composite no matter the components of the field are available or not
        /// </summary>
        public string ForcedComposite
        {
            get { return m_sForcedComposite; }
            set { m_sForcedComposite = value; }
        }

        /// <summary>
        /// Used to store the data about the forced insert and forced composite options 
        /// </summary>
        private string m_sForcedComposite = "N";
        /// <summary>
        /// Both forced options default to "N", so a field is forced only when the template sets
        /// them explicitly.
        /// </summary>
        private string m_sForceInsert = "N";

        /// <summary>
        /// The public fields and the properties share the same storage, so setting either one
        /// changes what the other returns.
        /// </summary>
        public List<FieldList> m_SeqFieldList;
        public List<FieldList> m_RefSeqFieldList;
        #endregion

        #region Constructor for creating generic list for storing the sequence child fieldlist
        /// <summary>
        /// Creates a new generic field object for storing the sequence child fields
        /// </summary>
        public FieldList()
        {
            // Both child lists are created here so AddToList and AddToRefList never meet a null
            // list on a new field.
            m_SeqFieldList = new List<FieldList>();
            m_RefSeqFieldList = new List<FieldList>();
        }


        #endregion

        #region Methods

        /// <summary>
        /// Adds the passed <c>FieldList</c> object to the sequence child field <c>FieldList</c> object
        /// </summary>
        public void AddToList(object item)
        {
            // The cast throws InvalidCastException for anything that is not a FieldList; a null
            // item is still added. Order of addition is kept, so children stay in template order.
            m_SeqFieldList.Add((FieldList)item);
        }

        /// <summary>
        /// Adds the passed <c>FieldList</c> object to the referenced sequence child field <c>FieldList</c> object
        /// </summary>
        public void AddToRefList(object item)
        {
            // This follows the same rules as AddToList but adds to the referenced-sequence list,
            // which is kept apart from the direct children.
            m_RefSeqFieldList.Add((FieldList)item);
        }
        #endregion

        #region public access methods

        /// <summary>
        /// datatype of the field in ENUM format.Value will be following:
        /// String
        /// Char
        /// Int
        /// Long
        /// LongLong
        /// Float
        /// Double
        /// Short(NA)
        /// UShort
        /// Hex(NA)
        /// DynamicString
        /// </summary>
        public FieldDataTypes FieldType
        {
            // This returns the private m_sFieldType, not m_sDatatype; set whichever one the
            // reading code expects.
            get { return m_sFieldType; }
            set { m_sFieldType = value; }
        }

        /// <summary>
        /// Stores referenced total tag name.This will be used to get the referenced field during field population
        /// </summary>
        public string TemplateRefName
        {
            get { return m_sTemplateRefName; }
            set { m_sTemplateRefName = value; }
        }
        public string HeaderRefName
        {
            get { return m_HeaderRefName; }
            set { m_HeaderRefName = value; }
        }

        /// <summary>
        /// Stores the classid of the field
        /// </summary>
        public string ClassID
        {
            get { return m_sClassid; }
            set { m_sClassid = value; }
        }

        /// <summary>
        /// Stores the datatype for that particular field
        /// </summary>
        public FieldDataTypes DataType
        {
            get { return m_sDatatype; }
            set { m_sDatatype = value; }
        }

        /// <summary>
        /// Stores the default value of the field.This value can be used when there are no values are passed from the application to fill under the field
        /// This is useful for ignoring the empty values
        /// </summary>
        public string Default
        {
            get { return m_sDefault; }
            set { m_sDefault = value; }
        }

        /// <summary>
        /// Name of the field
        /// </summary>
        public string FieldName
        {
            get { return m_sFieldname; }
            set { m_sFieldname = value; }
        }

        /// <summary>
        /// Specifies size of the field
        /// </summary>
        public long Size
        {
            get { return m_lSize; }
            set { m_lSize = value; }
        }

        /// <summary>
        /// Specifies whether the fields needs to considered as a reserved field or not
        /// </summary>
        public string Reserved
        {
            get { return m_sReserved; }
            set { m_sReserved = value; }
        }

        /// <summary>
        /// Specifies the number of fields to be considered for the user defined map
        /// </summary>
        public string MapSize
        {
            get { return m_sMapSize; }
            set { m_sMapSize = value; }
        }

        /// <summary>
        /// Specifies the version to which the particular field needs to be addded
        /// </summary>
        public string Version
        {
            get { return m_sVersion; }
            set { m_sVersion = value; }
        }

        /// <summary>
        /// Specifies id of the field
        /// </summary>
        public string FieldID
        {
            get { return m_sFieldid; }
            set { m_sFieldid = value; }
        }

        /// <summary>
        /// Specifies whether the field is optional or mandatory
        /// </summary>
        public string Presence
        {
            get { return m_sPresence; }
            set { m_sPresence = value; }
        }

        /// <summary>
        /// Holds the value of the conversion factor if the field needs to parse the referenced API reference data
        /// </summary>
        public string ConversionFactor
        {
            get { return m_sConversionFactor; }
            set { m_sConversionFactor = value; }
        }

        /// <summary>
        /// Holds the api reference data for enum type fields to use the conversion factor and populate corresponding data to the fields
        /// </summary>
        public string APIReferenceData
        {
            get { return m_sApireferenceData; }
            set { m_sApireferenceData = value; }
        }

        /// <summary>
        /// Specifies whether the field is  part of the sequence
        /// </summary>
        public string Sequence
        {
            get { return m_sSequence; }
            set { m_sSequence = value; }
        }

        /// <summary>
        /// Specifies whether the field has a reference field 
        /// </summary>
        public string RefFieldName
        {
            get { return m_sRefFieldName; }
            set { m_sRefFieldName = value; }
        }

        /// <summary>
        /// Specifies the value of the referenced field
        /// </summary>
        public string RefMapValue
        {
            get { return m_sRefMapValue; }
            set { m_sRefMapValue = value; }
        }

        /// <summary>
        /// Specifies the value of the map field id
        /// </summary>
        public string MapFieldID
        {
            get { return m_MapFieldID; }
            set { m_MapFieldID = value; }
        }

        /// <summary>
        /// Specifies the value of add list
        /// </summary>
        public string AddList
        {
            get { return m_AddList; }
            set { m_AddList = value; }
        }
        /// <summary>
        /// Specifies the value of mapclassid
        /// </summary>
        public string MapClassID
        {
            get { return m_MapClassID; }
            set { m_MapClassID = value; }
        }

        /// <summary>
        /// Is Swap Allowed attribute
        /// </summary>
        public string IsSwapAllowed
        {
            get { return m_IsSwapAllowed; }
            set { m_IsSwapAllowed = value; }
        }
        /// <summary>
        /// Name Space
        /// </summary>
        public string NameSpace
        {
            get { return m_NameSpace; }
            set { m_NameSpace = value; }
        }
        /// <summary>
        /// Specifies the value of Is Create Instance
        /// </summary>
        public string IsCreateInstance
        {
            get { return m_IsCreateInstance; }
            set { m_IsCreateInstance = value; }
        }

        /// <summary>
        /// Specifies enum coverstion
        /// </summary>
        public string EnumConversion
        {
            get { return m_sEnumConversion; }
            set { m_sEnumConversion = value; }
        }
        /// <summary>
        /// Specifies the value of ReqFieldId
        /// </summary>
        public string ReqFieldId
        {
            get { return m_sReqFieldId; }
            set { m_sReqFieldId = value; }
        }
        /// <summary>
        /// Specifies the value of ReqFieldOffset
        /// </summary>
        public string ReqFieldOffset
        {
            // The offset is held as text, so a caller needing a number must parse it and handle an
            // empty string.
            get { return m_lReqFieldOffset; }
            set { m_lReqFieldOffset = value; }
        }
        /// <summary>
        /// Specifies the value of FieldDelimiter
        /// </summary>
        public string FieldDelimiter
        {
            get { return m_sFieldDelimiter; }
            set { m_sFieldDelimiter = value; }
        }
        /// <summary>
        /// Specifies the value of FieldPrefix
        /// </summary>
        public string FieldPrefix
        {
            get { return m_sFieldPrefix; }
            set { m_sFieldPrefix = value; }
        }
        #endregion
    }

}
