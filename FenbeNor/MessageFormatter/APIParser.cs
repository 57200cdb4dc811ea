/*
 * Loads an XML file of message templates into static dictionaries, then uses them to turn objects
 * into byte buffers and buffers back into objects through reflection. LoadAPIDocument has to run
 * before ParseAPIs, which builds one XMLTemplate tree per template through ReadBook and
 * ProcessNode and keys it by template name. Packing starts at PackData, which walks a template's
 * fields in order and hands each one to PackField, MassageData and PackOutputData, inlining
 * referenced templates and packing any header last. Unpacking starts at ProcessHeader, whose
 * message type selects the template that ProcessBody, UnPackSeqData and UnPackField then read into
 * the response object. Two hand-coded decoders read the market data and broadcast feeds straight
 * into MarketInfo objects from the instrument master on the UI thread, and most methods log
 * exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.MarketDetails;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace FenbeNor.MessageFormatter
{
    /// <summary>
    /// Holds little per-instance state: the configuration path, the loaded XML reader, the
    /// compression helper, the CA market flag and a dummy MarketInfo. The templates and object data
    /// live in static fields, so instances created with different CA flags still share one set of
    /// templates.
    /// </summary>
    public class APIParser
    {
        #region PrivateVariables
        /// <summary>
        /// Set by LoadAPIDocument and read by ParseAPIs through its root element. Until a load
        /// succeeds it is null, and ParseAPIs then fails on its first access and only logs the
        /// error.
        /// </summary>
        private XMLParser m_xXMLReader;
        /// <summary>
        /// Templates and object data are static, so every parser instance shares them and a reload
        /// affects all instances.
        /// </summary>
        static public Dictionary<string, XMLTemplate> APIData = new Dictionary<string, XMLTemplate>();
        /// <summary>
        /// Maps class keys such as "InvestmentMaster.InvestMaster" and "AppHeader" to the objects
        /// whose properties are packed. GetAppHeaderSize writes into it, and PackOutputData reads
        /// it directly, although the other pack methods use the dictionary passed to them under a
        /// parameter of the same name.
        /// </summary>
        static public Dictionary<string, BaseObject> ObjectData = new Dictionary<string, BaseObject>();
        /// <summary>
        /// Path of the template file. It is set through APIFilename and read only when
        /// LoadAPIDocument builds the XML reader.
        /// </summary>
        string m_sFilename;
        /// <summary>
        /// Used only by PackData, to compress the packed body before the header is put in front of
        /// it when compression is requested.
        /// </summary>
        public FenbeNor.DataLayer.CompressionStramLib ObjCompLib = new FenbeNor.DataLayer.CompressionStramLib();
        /// <summary>
        /// Shared patterns used to validate configuration values. The number pattern also accepts
        /// an empty match.
        /// </summary>
        static public Regex objDotPattern = new Regex(@"[1-9]*[.][0-9]*");
        static public Regex objNumberPattern = new Regex(@"[0-9]*");
        static public Regex objAlphaPattern = new Regex(@"[Y,N]");
        static public Regex objConversionPattern = new Regex(@"^[1][0][0]*");
        /// <summary>
        /// Feed prices are integers scaled by 10000, and index values and percentages by 100. For
        /// example, raw 1234500 gives 123.45 and raw 1525 gives 15.25.
        /// </summary>
        static Double PriceDivisor = 10000.0;
        static Double PercentageDivisor = 100.0;
        /// <summary>
        /// Counts broadcast packets for the multicast log. It is static, so every parser instance
        /// adds to the same count, and it only advances while that log is enabled.
        /// </summary>
        static double _packetCount = 0;
        /// <summary>
        /// Chooses between the two layouts of a "D" index statistics entry in both feed decoders.
        /// It is fixed at construction and never changes afterwards.
        /// </summary>
        private bool _isCAMarket;
        /// <summary>
        /// Receives the decoded values of instruments that cannot be found in the instrument
        /// master. One object per parser is reused for all of them, so it holds whatever the last
        /// unknown instrument wrote into it.
        /// </summary>
        private MarketInfo _dummyMktInfo = new MarketInfo();
        #endregion

        #region Public Constructors
        /// <summary>
        /// Runs once before the class is first used, so the resolve handler is in place before
        /// template loading first asks Type.GetType for a name qualified with the ObjectFactory
        /// assembly.
        /// </summary>
        static APIParser()
        {
            // Templates and callers name object classes as "FenbeNor.ObjectFactory.X,FenbeNor.ObjectFactory";
            // ObjectFactory is built into this same assembly, so that assembly name resolves to it.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new AssemblyName(args.Name).Name == "FenbeNor.ObjectFactory" ? typeof(BaseObject).Assembly : null;
        }
        /// <summary>
        /// A parser that decodes a CA feed has to be created with true, because the flag decides
        /// whether extra trade, volume and turnover fields are read from each "D" entry in both
        /// decoders.
        /// </summary>
        public APIParser(bool CAMarket = false)
        {
            _isCAMarket = CAMarket;
        }
        #endregion Public Constructors

        #region "FILE PARSING FUNCTIONS"

        #region "GENERIC FUNCTIONS"
        /// <summary>
        /// APIFilename must be set before this runs. When the reader cannot be built, the error is
        /// logged and m_xXMLReader keeps its previous value, which is null on a first load.
        /// </summary>
        public void LoadAPIDocument()
        {
            try
            {
                m_xXMLReader = new XMLParser(m_sFilename);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Holds the file path only. Setting it has no effect until LoadAPIDocument is called
        /// again.
        /// </summary>
        public string APIFilename
        {
            set { m_sFilename = value; }
            get { return m_sFilename; }
        }
        /// <summary>
        /// This function reads the APICONF.xml for the packet defination 
        /// and populates the enities with class objects and 
        /// store in dictonary where dictonary key will be template name.
        /// </summary>
        public void ParseAPIs()
        {
            try
            {
                // Only the direct children of the root element are read, and each child with
                // attributes must be a "template" element. Any other element name leaves ReadBook
                // returning a plain object, the cast below throws, and the outer catch ends the
                // load at that child.
                for (int i = 0; i < m_xXMLReader.m_xRootElement.ChildNodes.Count; i++)
                {
                    // Text and comment children have no attribute collection and are skipped here,
                    // so comments between templates do not disturb the load.
                    if (m_xXMLReader.m_xRootElement.ChildNodes.Item(i).Attributes != null)
                    {
                        // Every element with attributes must have a templateName attribute. Add
                        // throws on a duplicate name, and the outer catch then stops loading the
                        // remaining templates.
                        object oTemplateData = ReadBook(m_xXMLReader.m_xRootElement.ChildNodes.Item(i), m_xXMLReader.m_xRootElement.ChildNodes.Item(i).Attributes.GetNamedItem("templateName").Value);

                        // ReadBook hands back the filled XMLTemplate for a template element. A
                        // null result comes from GetInstance failing to create the template
                        // object, and such a template is left out of APIData.
                        if (oTemplateData != null)
                        {
                            // The templateName attribute becomes the key used by PackData,
                            // ProcessHeader and ProcessBody, for example "AppHeader" for the
                            // header template that ProcessHeader and GetAppHeaderSize look up.
                            APIData.Add(m_xXMLReader.m_xRootElement.ChildNodes.Item(i).Attributes.GetNamedItem("templateName").Value.ToString(), (XMLTemplate)oTemplateData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Reloading of APIParser in intervals to update config changes
        /// </summary>
        public void ReloadParser()
        {
            try
            {
                // The dictionaries are replaced rather than cleared, so readers holding the old
                // instances keep consistent data while the new ones are filled.
                APIData = new Dictionary<string, XMLTemplate>();
                // Replacing ObjectData also drops every object registered in it, including the
                // AppHeader entry that GetAppHeaderSize adds.
                ObjectData = new Dictionary<string, BaseObject>();
                // The document is reloaded before parsing. If the reload fails, LoadAPIDocument
                // leaves the previous reader in place, so the old file contents are parsed into
                // the new, empty dictionaries.
                this.LoadAPIDocument();
                this.ParseAPIs();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// This function traverses the nodes recursively and generates the tree structure in the form
        /// of a hierarchial class objects for the entire template and FieldLists for that particular
        /// template. 
        /// </summary>
        /// <param name="book">Book representing template</param>
        /// <param name="TOPIC">Template name</param>
        /// <param name="RefObjTemp">Reference Object which indicates previous sequence</param>
        /// <param name="RefTypeObj">Reference type Object which indicates previous sequence</param>
        private object ReadBook(XmlNode book, string TOPIC, object RefObjTemp = null, Type RefTypeObj = null)
        {
            // Starts as a bare object, which is what comes back from a top-level call on a
            // non-template element. It is replaced by the parent FieldList on recursive calls and
            // by a new XMLTemplate for a template element.
            object ObjInstance = new object();
            try
            {
                if (book != null)
                {
                    // Type.GetType with no assembly name finds these types because they are in
                    // this assembly. t is the type whose AddToList and AddToRefList ProcessNode
                    // invokes on the current parent, so it must match the runtime type of
                    // ObjInstance.
                    Type t = Type.GetType("FenbeNor.MessageFormatter.XMLTemplate");
                    // t1 is used for every parent below the first Sequence level, where the parent
                    // is itself a FieldList.
                    Type t1 = Type.GetType("FenbeNor.MessageFormatter.FieldList");
                    PropertyInfo propertyInfo;

                    // Recursive calls pass the FieldList built for a nested Sequence, so the
                    // children read in that call attach to it instead of to the template.
                    if (RefObjTemp != null)
                    {
                        ObjInstance = RefObjTemp;
                    }
                    if (RefTypeObj != null)
                    {
                        t = RefTypeObj;
                    }
                    // A template element gets a fresh XMLTemplate whose properties are copied from
                    // its attributes. ProcessNode does not add template elements to any list, so
                    // the object is reachable only through the return value.
                    if (String.Equals(book.Name, "template"))
                    {
                        ObjInstance = GetInstance("FenbeNor.MessageFormatter.XMLTemplate");
                        ProcessNode(book, ObjInstance, ObjInstance, t);
                    }
                    // At this level only Sequence, TemplateRef and Property children are built,
                    // and elements with any other name are ignored. Inside a Sequence the loop
                    // below is less strict and treats every non-Sequence child as a field.
                    foreach (XmlNode group in book)
                    {
                        if (group.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        // One nested level of Sequence is built here, and deeper levels are
                        // handled by the recursive ReadBook call using the FieldList type.
                        if (String.Equals(group.Name, "Sequence"))
                        {
                            // The sequence's own FieldList takes its attributes, such as the
                            // FieldID of its count property, and is added to the current parent
                            // before its children are read into it.
                            object ObjSeq = new object();
                            ObjSeq = GetInstance("FenbeNor.MessageFormatter.FieldList");
                            ProcessNode(group, ObjSeq, ObjInstance, t);

                            if (group.HasChildNodes)
                            {
                                // Children are read by index, including comment nodes, which
                                // ProcessNode's validation rejects so they never reach a list.
                                for (int nodeCount = 0; nodeCount < group.ChildNodes.Count; nodeCount++)
                                {
                                    XmlNode refnode = group.ChildNodes.Item(nodeCount);
                                    // A nested Sequence is attached to ObjSeq first and then
                                    // filled by the recursive call, which reads its children into
                                    // ObjSeq2. The nesting depth is therefore limited only by the
                                    // XML.
                                    if (String.Equals(refnode.Name, "Sequence"))
                                    {
                                        object ObjSeq2 = new object();
                                        ObjSeq2 = GetInstance("FenbeNor.MessageFormatter.FieldList");
                                        ProcessNode(refnode, ObjSeq2, ObjSeq, t1);

                                        // The topic passed here is not used for the nested read,
                                        // since only the node and the parent object matter.
                                        ReadBook(refnode, "test", ObjSeq2, t1);
                                    }
                                    else
                                    {
                                        // Any other child element becomes a FieldList in the
                                        // sequence's own list. The parent ObjSeq is a FieldList,
                                        // which is why t1 is passed as the type whose AddToList is
                                        // invoked.
                                        object ObjField = new object();
                                        ObjField = GetInstance("FenbeNor.MessageFormatter.FieldList");
                                        ProcessNode(refnode, ObjField, ObjSeq, t1);
                                    }
                                }
                            }
                        }
                        else if (String.Equals(group.Name, "TemplateRef"))
                        {
                            // A TemplateRef keeps only its attributes, such as TemplateRefName.
                            // Packing and unpacking see that name and process the referenced
                            // template inline at this position.
                            object obj = GetInstance("FenbeNor.MessageFormatter.FieldList");
                            propertyInfo = obj.GetType().GetProperty("TemplateRef");
                            ProcessNode(group, obj, ObjInstance, t);
                        }
                        else if (String.Equals(group.Name, "Property"))
                        {
                            // A Property becomes one leaf field of the template in document order,
                            // and that order is the order in which fields are packed and unpacked.
                            object ObjField = GetInstance("FenbeNor.MessageFormatter.FieldList");
                            ProcessNode(group, ObjField, ObjInstance, t);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // For the top-level call this is the XMLTemplate that ParseAPIs stores. Recursive
            // calls return the FieldList they were given, and that result is not used.
            return ObjInstance;
        }

        /// <summary>
        /// Copies a node's attributes onto ObjList by reflection and then adds ObjList to ObjTemp
        /// through TypeObj. It returns false when validation fails or an attribute has no matching
        /// property, and the object is then not added. After a logged exception the node is not
        /// added either, but the result is whatever the last check set. ReadBook does not look at
        /// the result.
        /// </summary>
        private bool ProcessNode(XmlNode xNode, object ObjList, object ObjTemp, Type TypeObj)
        {
            PropertyInfo propertyInfo = null; ;
            // Set once a RefFieldName attribute has been applied, and read after the loop to
            // choose which list the node goes into.
            bool flgChkRefFieldName = false;
            bool ret = true;
            string stAtt;
            try
            {
                // Comment nodes and fields whose class or property cannot be resolved are rejected
                // before any attribute is applied.
                ret = ValidateXmlNodeValue(xNode,ObjList); // cheking Class && method during Reading
                 if (!ret)
                     return false;
                // Attributes are applied in document order. When a later attribute fails, the
                // values already set stay on an object that is then discarded.
                foreach (XmlAttribute xAtt in xNode.Attributes)
                {
                    stAtt = xAtt.Name.ToString();
                    // Each XML attribute must match a property of the same name on the target
                    // object. An unknown attribute shows a warning and abandons the node, so it is
                    // never added to its parent.
                    propertyInfo = ObjList.GetType().GetProperty(stAtt);
                    if (propertyInfo != null)
                    {
                        // Validation runs before the value is set, so a rejected value never
                        // reaches the object and the whole node is dropped.
                        ret = ValidateXmlAttributeValue(xAtt, xNode, propertyInfo,ObjList); //checking version etc.,  during Reading
                        if (!ret)
                            return false;
                        if (xAtt.Name == "DataType") //Set DataTypes for FieldList class
                        {
                            // DataType is parsed by name into FieldDataTypes. Every other
                            // attribute is converted to the property's type.
                            propertyInfo.SetValue(ObjList, Convert.ChangeType(Enum.Parse(typeof(FieldDataTypes), xAtt.Value), propertyInfo.PropertyType), null);
                        }
                        else
                        {
                            //Set the Values for FieldList class through reflection.
                            propertyInfo.SetValue(ObjList, Convert.ChangeType(xAtt.Value, propertyInfo.PropertyType), null);
                            // RefFieldName is still stored as an ordinary property. The flag only
                            // changes which list the node is added to.
                            if (xAtt.Name == "RefFieldName")
                            {
                                flgChkRefFieldName = true;
                            }
                        }
                    }
                    else
                    {
                        // MessageBox.Show is modal, so loading halts on this warning until someone
                        // dismisses it.
                        MessageBox.Show("fenbeNorAPI Configuration Field is/are wrong ::" + stAtt, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                #region Add Object To Respective List
                // Template nodes are the root and are never added to a list.
                if (xNode.Name != "template")
                {
                    Object[] args = { ObjList };
                    // A node carrying RefFieldName goes into the parent's reference list, which
                    // drives template selection. All other nodes go into the ordinary field list.
                    if (flgChkRefFieldName)
                    {
                        // AddToRefList is found by name on TypeObj and invoked on ObjTemp, so
                        // TypeObj has to be the runtime type of ObjTemp: XMLTemplate for direct
                        // children of a template, and FieldList below a Sequence.
                        TypeObj.InvokeMember("AddToRefList",
                                          BindingFlags.InvokeMethod, null, ObjTemp, args);
                    }
                    else
                    {
                        TypeObj.InvokeMember("AddToList",
                                          BindingFlags.InvokeMethod, null, ObjTemp, args);
                    }
                }
                #endregion //end Add Object To List
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }
        #endregion //end"GENERIC FUNCTIONS"

        #region "PUBLIC MEMBER FUNTIONS"
        /// <summary>
        /// Returns the Version attribute of the template stored under the given name, or null when
        /// no such template was loaded.
        /// </summary>
        public string GetAPIVersion(string Faciltiy)
        {
            string ApiVersion = null;
            try
            {
                if (APIData.ContainsKey(Faciltiy))
                {
                    XMLTemplate templateValue;
                    templateValue = APIData[Faciltiy];
                    ApiVersion = templateValue.Version;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(Faciltiy + ":" + ex.ToString());
            }
            return ApiVersion;
        }
        /// <summary>
        /// Returns the template's MaxBuffSize, or 0 when the template name is unknown, so a 0
        /// result cannot be told apart from a missing template.
        /// </summary>
        public long GetMaxBuffersize(string Faciltiy)
        {
            long maxBuffSize = 0;
            try
            {
                if (APIData.ContainsKey(Faciltiy))
                {
                    XMLTemplate templateValue;
                    templateValue = APIData[Faciltiy];
                    maxBuffSize = templateValue.MaxBuffSize;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(Faciltiy + ":" + ex.ToString());
            }
            return maxBuffSize;
        }
        /// <summary>
        /// Name may be a bare full type name from this assembly or the core library, or it may
        /// carry the ObjectFactory assembly name, which the static constructor's resolve handler
        /// maps back to this assembly. Every failure, including an abstract class or one without a
        /// parameterless constructor, is logged and gives null.
        /// </summary>
        public object GetInstance(string Name)
        {
            object ObjInstance = null;
            try
            {
                Type ClassType = Type.GetType(Name);
                // This returns null when the type is not a class. An unresolvable name is caught
                // and logged, and null is returned as well.
                if (ClassType.IsClass)
                {
                    ObjInstance = System.Activator.CreateInstance(ClassType);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error in  APPCONF " + Name + " Is Not a Valid Class");
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjInstance;
        }
        /// <summary>
        /// Joins the type and assembly names with a comma, which gives the same assembly-qualified
        /// form that other callers build by hand and pass to the one-argument overload.
        /// </summary>
        public object GetInstance(string Name, string AssemblyName)
        {
            object ObjInstance = null;
            try
            {
                Type ClassType = Type.GetType(Name + ',' + AssemblyName);
                if (ClassType.IsClass)
                {
                    ObjInstance = System.Activator.CreateInstance(ClassType);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error in  APPCONF " + Name + " Is Not a Valid Class");
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjInstance;
        }
        #endregion //End"PUBLIC MEMBER FUNTIONS"

        #region "VALIDATION FUNCTIONS"
        /// <summary>
        /// Checks one attribute value against the rules for its node. It returns false when a value
        /// fails its pattern or enum check, and for a Size that does not parse. Other parse
        /// failures only show a warning and leave the result true, so ProcessNode still goes on to
        /// set the value.
        /// </summary>
        public bool ValidateXmlAttributeValue(XmlAttribute xAtt, XmlNode xNode, PropertyInfo propertyInfo, object ObjTemp)
        {
            bool ret = true;
            double VersionValue, ReferenceFieldValue, Size, conversionFactor;
            int ValidateRef;
            try
            {
                // TemplateRef nodes are not validated, so any attribute value on them passes.
                if (xNode.Name != "TemplateRef")
                {
                    // On a template element only Version is checked, and its other attributes pass
                    // unchecked.
                    if (xNode.Name == "template")
                    {
                        switch (xAtt.Name)
                        {
                            case "Version":
                                try
                                {
                                    VersionValue = double.Parse(xAtt.Value);
                                    // A version must contain a dot, for example "1.0". A plain "1"
                                    // parses but is rejected.
                                    ValidateRef = (objDotPattern.IsMatch(xAtt.Value)) ? 1 : 0;
                                    if (ValidateRef == 0)
                                    {
                                        ret = false;
                                        Log4FenbeNor.LogError("Error in  APPCONF  Incorrect Version Number " + VersionValue);
                                    }
                                }
                                catch (Exception)
                                {
                                    // A Version that does not parse as a number shows a warning,
                                    // but ret stays true and the value is still applied.
                                    MessageBox.Show("Please Check Your Version No ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (xAtt.Name)
                        {
                            case "Version":
                                try
                                {
                                    // Field versions follow the same rule as template versions:
                                    // "1.0" passes, while "1" parses but is rejected and logged.
                                    ReferenceFieldValue = double.Parse(xAtt.Value);
                                    ValidateRef = (objDotPattern.IsMatch(xAtt.Value)) ? 1 : 0;
                                    if (ValidateRef == 0)
                                    {
                                        ret = false;
                                        Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + xAtt.Value + " Incorrect Version Number " + ReferenceFieldValue);
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Please Check Your Version No ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;

                            case "DataType":
                                try
                                {
                                    // An empty DataType only shows a warning here and passes.
                                    // ProcessNode's Enum.Parse then throws on the empty string,
                                    // the error is logged, and the node is not added.
                                    if (xAtt.Value != "")
                                    {
                                        // Enum.IsDefined with a string compares against member
                                        // names exactly, so a name in different letter case, or a
                                        // numeric string, is rejected.
                                        ValidateRef = (Enum.IsDefined(typeof(FieldDataTypes), xAtt.Value)) ? 1 : 0;
                                        if (ValidateRef == 0)
                                        {
                                            ret = false;
                                            Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + xAtt.Value + " Incorrect Datatype " + xAtt.Value);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("DataType is Empty::", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Please Check DataType", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;

                            case "Size":
                                try
                                {
                                    // A size that does not parse as a long shows a warning and
                                    // rejects the node.
                                    Size = long.Parse(xAtt.Value);
                                    ValidateRef = (objNumberPattern.IsMatch(xAtt.Value)) ? 1 : 0;
                                    if (ValidateRef == 0)
                                    {
                                        ret = false;
                                        Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + xAtt.Value + " Incorrect Size " + xAtt.Value);
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Please Check the Size Of API Field", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                break;

                            case "Presence":
                                try
                                {
                                    ValidateRef = (objAlphaPattern.IsMatch(xAtt.Value)) ? 1 : 0;
                                    if (ValidateRef == 0)
                                    {
                                        ret = false;
                                        Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + xAtt.Value + " Incorrect Presence " + xAtt.Value);
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Please Check Presence", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                            case "ConversionFactor":
                                try
                                {
                                    // The factor has to fit in an int. A value that does not parse
                                    // shows a warning, but ret stays true and the value is
                                    // applied.
                                    conversionFactor = int.Parse(xAtt.Value);
                                    // A conversion factor must be 1 followed by zeros, for example
                                    // 100 or 10000.
                                    ValidateRef = (objConversionPattern.IsMatch(xAtt.Value)) ? 1 : 0;
                                    if (ValidateRef == 0)
                                    {
                                        ret = false;
                                        Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + xAtt.Value + " Incorrect ConversionFactor " + xAtt.Value);
                                    }
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Please Check the ConversionFactor", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// For each field node, checks that ClassID, or else MapClassID, names a creatable class in
        /// the ObjectFactory namespace. When Presence is "Y" it also checks that FieldID, or else
        /// MapFieldID, is a property of that class. For other Presence values it looks up the
        /// method named by an AddToList attribute on the MapClassID class, and a missing method is
        /// only logged. A false result makes ProcessNode drop the node.
        /// </summary>
        public bool ValidateXmlNodeValue(XmlNode xNode, object ObjTemp)
        {
            PropertyInfo propertyInfo = null;
            bool ret = true;
            try
            {
                if (xNode.NodeType == XmlNodeType.Comment)
                    return false;
                if ((xNode.Name != "TemplateRef") && (xNode.Name != "template"))
                {
                    XmlAttribute ClassName = xNode.Attributes["ClassID"];
                    Object obj = null;
                    if (ClassName == null)
                        ClassName = xNode.Attributes["MapClassID"];
                    // The class name is prefixed with the ObjectFactory namespace and qualified
                    // with its assembly, so "InvestmentMaster.InvestMaster" names the InvestMaster
                    // class inside that namespace's InvestmentMaster part.
                    if (ClassName != null)
                        obj = GetInstance("FenbeNor.ObjectFactory." + ClassName.Value + ",FenbeNor.ObjectFactory");
                    else
                    {
                        ret = false;
                        Log4FenbeNor.LogError("Error in  APPCONF Referred   Is Not a Valid Class" + ClassName.Value);
                    }
                    // Every non-template field must have a Presence attribute, because the indexer
                    // result is dereferenced directly.
                    if (xNode.Attributes["Presence"].Value == "Y")
                    {
                        // FieldID wins over MapFieldID when a node carries both, which matches the
                        // order used by the pack routines.
                        XmlAttribute FieldName = xNode.Attributes["FieldID"];
                        if (FieldName == null)
                            FieldName = xNode.Attributes["MapFieldID"];
                        if (FieldName != null)
                            propertyInfo = obj.GetType().GetProperty(FieldName.Value);
                        if (propertyInfo == null)
                        {
                            ret = false;
                            Log4FenbeNor.LogError("Error in  APPCONF  Referred FieldId " + FieldName.Value + " is Not available in the Class " + ClassName.Value);
                        }

                    }
                    else
                    {
                        XmlAttribute methodName = xNode.Attributes["AddToList"];
                        // For a field that is not "Y", the method check names its class through
                        // MapClassID alone, whatever ClassID was found above.
                        ClassName = xNode.Attributes["MapClassID"];
                        if (methodName != null)
                        {
                            Type Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ClassName.Value + ",FenbeNor.ObjectFactory");
                            var method = Typeobj.GetMethod(methodName.Value);
                            if (method == null)
                                Log4FenbeNor.LogError("Error in  APPCONF ,Method " + methodName.Value + " is Not available in the Class " + ClassName.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }
        #endregion //

        #region "PACK FUNCTIONS"
        /// <summary>
        /// This function picks the top most template name and uses the reference from APICONF dictonary with key as Template name
        /// and send it for packing to DataPacker class object and defines the tree for packing.
        /// </summary>
        /// <param name="ObjectData">ObjectData Dictionary</param>
        /// <param name="ObjField">XML Fields which is stored in FieldList</param>
        /// <param name="objData">DataPacker Class object Ref</param>
        /// <param name="DataObj">Valid Object based on Sequence Or else Default null</param>
        /// <returns>If Tree is packed till the leaf node returns True else False</returns>
        public bool ProcessSequenceData(Dictionary<string, BaseObject> ObjectData, FieldList ObjField, DataPacker objData, BaseObject DataObj = null)
        {
            PropertyInfo propertyInfo = null;
            Object info = null;
            BaseObject Temp_ObjectData = null;
            Type Typeobj = null;
            try
            {
                // The object that owns the count property is chosen in this order: the child
                // object passed in by a recursive call, then the dictionary entry named by ClassID
                // when FieldID is set, then the entry named by MapClassID when MapFieldID is set.
                if (DataObj != null)
                {
                    Temp_ObjectData = DataObj;
                }
                else if (ObjField.FieldID != null)
                {
                    if (ObjectData.ContainsKey(ObjField.ClassID))
                    {
                        Temp_ObjectData = ObjectData[ObjField.ClassID];
                    }
                }
                else if (ObjField.MapFieldID != null)
                {
                    if (ObjectData.ContainsKey(ObjField.MapClassID))
                    {
                        Temp_ObjectData = ObjectData[ObjField.MapClassID];
                    }
                }
                // ForcedComposite "Y" skips the dictionary entry and always resolves the object
                // through InvestMaster.GetRefObject.
                if (ObjField.ForcedComposite == "Y")
                    Temp_ObjectData = null;
                if (Temp_ObjectData != null)
                {
                    if (ObjField.FieldID != null)
                    {
                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.FieldID);
                        // Typeobj is the class named in the template, not the runtime type of
                        // Temp_ObjectData. GetObjectFromList is looked up on it below and invoked
                        // on Temp_ObjectData, so the two have to agree.
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.ClassID + ",FenbeNor.ObjectFactory");
                    }
                    else if (ObjField.MapFieldID != null)
                    {
                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.MapFieldID);
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.MapClassID + ",FenbeNor.ObjectFactory");
                    }
                }
                else
                {
                    // Reached when no owner was found or ForcedComposite cleared it.
                    // InvestMaster's GetRefObject is called on the dictionary's InvestMaster entry
                    // with ClassID, or else MapClassID, as its only argument, and its result
                    // becomes the owner.
                    BaseObject objIMST = null;

                    if (ObjectData.ContainsKey("InvestmentMaster.InvestMaster"))
                    {
                        objIMST = ObjectData["InvestmentMaster.InvestMaster"];
                    }
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster,FenbeNor.ObjectFactory");

                    object[] args = new object[1];
                    if (ObjField.ClassID != null)
                    {
                        args[0] = ObjField.ClassID;
                    }
                    else if (ObjField.MapClassID != null)
                    {
                        args[0] = ObjField.MapClassID;
                    }
                    var method = Typeobj.GetMethod("GetRefObject");
                    if (method != null)
                    {
                        Temp_ObjectData = (BaseObject)method.Invoke(objIMST, args);
                    }
                    // If GetRefObject was not found or returned null, Temp_ObjectData is null
                    // here, the property lookup throws, and the error is logged with no children
                    // packed.
                    if (ObjField.FieldID != null)
                    {
                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.FieldID);
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.ClassID + ",FenbeNor.ObjectFactory");
                    }
                    else if (ObjField.MapFieldID != null)
                    {
                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.MapFieldID);
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.MapClassID + ",FenbeNor.ObjectFactory");
                    }
                }
                // The count property must exist on the owner. If it does not, info stays null, the
                // loop header below throws, and the error is logged with no children packed.
                if (propertyInfo != null)
                {
                    Object[] args = new object[0];
                    args = new Object[0];
                    info = propertyInfo.GetValue(Temp_ObjectData, args);
                }
                // The count comes from the property named by the field, and each child is fetched
                // by index through GetObjectFromList. A nested sequence packs its own count field
                // and then recurses.
                for (int i = int.Parse(info.ToString()), n = 0; n < i; ++n)
                {
                    // Each child is fetched by its zero-based index, so a count of 3 asks
                    // GetObjectFromList for 0, 1 and 2.
                    Object[] args = new object[1];
                    args[0] = n;
                    var method = Typeobj.GetMethod("GetObjectFromList");
                    BaseObject ChildObject = null;
                    // If GetObjectFromList is not found, ChildObject stays null and each PackField
                    // below falls back to the dictionary or the InvestMaster reference object for
                    // its owner.
                    if (method != null)
                    {
                        ChildObject = (BaseObject)method.Invoke(Temp_ObjectData, args);
                    }
                    // Every field of the sequence is packed once per child in template order, so
                    // the buffer holds each child's fields together, one child after another.
                    foreach (FieldList SeqObjField in ObjField.m_SeqFieldList)
                    {
                        if (SeqObjField.m_SeqFieldList.Count > 0)
                        {
                            PackField(ObjectData, SeqObjField, objData, ChildObject);
                            // A nested sequence gets its count packed through PackField and then
                            // recurses with this child as the owner of its own count property.
                            ProcessSequenceData(ObjectData, SeqObjField, objData, ChildObject);
                        }
                        else
                        {
                            PackField(ObjectData, SeqObjField, objData, ChildObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // Always returns true, so failures are visible only in the log.
            return true;
        }
        /// <summary>
        /// This function traverses all the fields from root to till leaf nodes and packs the fields
        /// </summary>
        /// <param name="ObjectData">ObjectData Dictionary</param>
        /// <param name="APITopic">APIName</param>
        /// <param name="objData">DataPacker Class object Ref</param>
        /// <param name="flgCompress">Is Compression Enabled</param>
        /// <returns>If Tree is packed till the leaf node returns True else False</returns>
        public bool PackData(Dictionary<string, BaseObject> ObjectData, string APITopic, ref DataPacker objData, bool flgCompress = false)
        {
            byte[] compData = null;
            // The template lookup sits outside the try, so an unknown APITopic throws
            // KeyNotFoundException to the caller, while the null check below covers only a null
            // entry.
            XMLTemplate templateValue = APIData[APITopic];
            // Set when a HeaderRef field is seen. If a template holds more than one, only the last
            // one is packed.
            bool ReadHeader = false;
            FieldList TempField = null;
            try
            {
                if (templateValue != null)
                {
                    // Fields are handled in template order, which is the byte order of the packed
                    // message.
                    foreach (FieldList ObjField in templateValue.FieldList)
                    {
                        if (ObjField.TemplateRefName != null)
                        {
                            // A TemplateRef is packed recursively into the same packer at the
                            // point where it appears, so referenced layouts are inlined in order.
                            PackData(ObjectData, ObjField.TemplateRefName, ref objData, false);
                        }
                        else if (ObjField.HeaderRefName != null)
                        {
                            // Only the field is remembered here, and its place in the template
                            // does not affect where the header ends up.
                            ReadHeader = true;
                            TempField = ObjField;
                        }
                        else if (ObjField.m_SeqFieldList.Count > 0)
                        {
                            // The count field is packed before its repeated children, so the
                            // receiver reads the count first.
                            PackField(ObjectData, ObjField, objData);
                            ProcessSequenceData(ObjectData, ObjField, objData);
                        }
                        else if (ObjField.m_RefSeqFieldList.Count > 0)
                        {
                            // A referenced sequence uses the first entry whose RefMapValue equals
                            // the property value on the InvestMaster reference object. When
                            // nothing matches, it packs nothing.
                            FieldList Field = GetRefTemplateObject(ObjectData["InvestmentMaster.InvestMaster"], ObjField);
                            // The InvestMaster entry has to be in ObjectData. Otherwise the
                            // indexer just above throws, the rest of the template is not packed,
                            // and true is still returned.
                            if (Field != null)
                            {
                                PackData(ObjectData, Field.TemplateRefName, ref objData, false);
                            }
                        }
                        else
                        {
                            // A plain field is read from its owning object, converted by
                            // MassageData and written by PackOutputData.
                            PackField(ObjectData, ObjField, objData);
                        }
                    }
                    // The header is packed last, because its MsgLength is the body length plus the
                    // fixed header size. For example, a body of 120 bytes and a header size of 40
                    // give 160. The header goes into a new packer, the body is appended, and the
                    // new packer replaces objData.
                    if (ReadHeader)
                    {
                        DataPacker Packer = new DataPacker();
                        // The header object is taken from the same dictionary under the
                        // HeaderRefName key, and it must expose a MsgLength property for the
                        // length to be set.
                        BaseObject obj = ObjectData[TempField.HeaderRefName];
                        PropertyInfo PropertyInfoObj = null;
                        PropertyInfoObj = obj.GetType().GetProperty("MsgLength");
                        if (flgCompress)
                        {
                            // With compression on, the length uses the compressed body size and
                            // Filler is set to "Y" on the header object. This cast assumes the
                            // header object is an AppHeader.
                            ObjCompLib.CompressData(objData.DataStreamList.ToArray(), out compData);
                            ((obj as AppHeader)).Filler = "Y";
                            // For example, a compressed body of 80 bytes with a header size of 40
                            // sets MsgLength to 120. The sum is converted to whatever type the
                            // MsgLength property has.
                            PropertyInfoObj.SetValue(obj, Convert.ChangeType((long)(compData.Length + (int)CacheManager.CacheManager.AppHeaderSize), PropertyInfoObj.PropertyType), null);
                            // The header template is packed into the empty Packer only after
                            // MsgLength is set, so the packed header carries the new length.
                            // Compression is off for this call, so the header itself is never
                            // compressed.
                            PackData(ObjectData, TempField.HeaderRefName, ref Packer, false);
                            Packer.AppendData(compData);
                            // Because objData is passed by ref, the caller's variable now refers
                            // to the new packer holding the header followed by the body, and the
                            // packer the caller passed in is dropped.
                            objData = Packer;
                            Packer = null;
                        }
                        else
                        {
                            // Without compression the length is GetDataLength of the body plus the
                            // header size, and the body bytes are appended unchanged after the
                            // header.
                            PropertyInfoObj.SetValue(obj, Convert.ChangeType((objData.GetDataLength() + (int)CacheManager.CacheManager.AppHeaderSize), PropertyInfoObj.PropertyType), null);
                            PackData(ObjectData, TempField.HeaderRefName, ref Packer, false);
                            Packer.AppendData(objData.DataStreamList.ToArray());
                            objData = Packer;
                            Packer = null;
                        }
                    }
                }
                else
                {
                    // Reached only for a null template entry, because a missing key throws before
                    // the try.
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // True is returned even when an exception was logged partway, so the buffer may hold a
            // partial message.
            return true;
        }
        /// <summary>
        /// This function gets the value from Class entities with reference from FieldList Objects
        /// and sends it to DataPacker Object to perform packing to a buffer       
        /// </summary>
        /// <param name="ObjectDataDic">ObjectData Dictionary</param>
        /// <param name="ObjField">XML Fields which is stored in FieldList</param>
        /// <param name="objData">DataPacker Class object Ref</param>
        /// <param name="ObjectData">Valid Object based on Sequence Or else Default null</param>
        /// <returns>If Packing done Returns True else False</returns>
        public bool PackField(Dictionary<string, BaseObject> ObjectDataDic, FieldList ObjField, DataPacker objData, BaseObject ObjectData = null)
        {
            PropertyInfo propertyInfoObj = null;
            BaseObject Temp_ObjectData = null;
            
            try
            {
                // The owner is the child passed in by ProcessSequenceData, else the dictionary
                // entry named by ClassID. Unlike ProcessSequenceData, MapClassID is never looked
                // up in the dictionary, so a field with only MapClassID always goes to
                // InvestMaster's GetRefObject.
                if (ObjectData != null)
                {
                    Temp_ObjectData = ObjectData;
                }
                else if (ObjField.ClassID != null)
                {
                    if (ObjectDataDic.ContainsKey(ObjField.ClassID))
                    {
                        Temp_ObjectData = ObjectDataDic[ObjField.ClassID];
                    }
                    // As in ProcessSequenceData, ForcedComposite "Y" discards the dictionary
                    // object so that the InvestMaster reference object is used instead.
                    if (ObjField.ForcedComposite != null && ObjField.ForcedComposite == "Y")
                    {
                        Temp_ObjectData = null;
                    }
                }
                // Fallback when the dictionary has no owner or ForcedComposite is "Y":
                // InvestMaster's GetRefObject is called on the dictionary's InvestMaster entry
                // with ClassID, or else MapClassID, as the argument.
                if (Temp_ObjectData == null)
                {
                    BaseObject objIMST = null;
                    Type Typeobj;
                    if (ObjectDataDic.ContainsKey("InvestmentMaster.InvestMaster"))
                    {
                        objIMST = ObjectDataDic["InvestmentMaster.InvestMaster"];
                    }
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster,FenbeNor.ObjectFactory");

                    object[] args = new object[1];
                    if (ObjField.ClassID != null)
                    {
                        args[0] = ObjField.ClassID;
                    }
                    else if (ObjField.MapClassID != null)
                    {
                        args[0] = ObjField.MapClassID;
                    }
                    var method = Typeobj.GetMethod("GetRefObject");
                    if (method != null)
                    {
                        Temp_ObjectData = (BaseObject)method.Invoke(objIMST, args);
                    }
                }
                if (Temp_ObjectData != null)
                {
                    Object info = null;
                    // FieldID wins over MapFieldID as the property to read.
                    if (ObjField.FieldID != null)
                    {
                        propertyInfoObj = Temp_ObjectData.GetType().GetProperty(ObjField.FieldID);
                    }
                    else if (ObjField.MapFieldID != null)
                    {
                        propertyInfoObj = Temp_ObjectData.GetType().GetProperty(ObjField.MapFieldID);
                    }
                    // A property that is not found packs nothing, so the field takes no bytes and
                    // the fields after it move forward in the buffer.
                    if (propertyInfoObj != null)
                    {
                        Object[] args = new object[0];
                        info = propertyInfoObj.GetValue(Temp_ObjectData, args);
                        // MassageData returns false for a Presence of "N" or a missing Default,
                        // and the field is then left out of the buffer.
                        if (MassageData(ObjField, ref info, Temp_ObjectData, false))
                        {
                            PackOutputData(ObjField, propertyInfoObj, info, objData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // Always true, and PackData does not look at the result.
            return true;
        }
        /// <summary>
        /// This function performs version check or default value request,Reference Data Check,conversion factor
        /// and validates the value before packing or unpacking process
        /// </summary>
        /// <param name="ObjField">XML Fields which is stored in FieldList</param>
        /// <param name="info">Object which stores value for packing</param>
        /// <param name="lMyObject">ClassObject with value</param>
        /// <param name="isReqOrResp">To know the request or response</param>
        /// <returns>Returns true in case of packing or unpacking else false</returns>
        public bool MassageData(FieldList ObjField, ref object info, BaseObject lMyObject, bool isReqOrResp)
        {
            try
            {
                // Returning false here makes PackField skip the field entirely, so fields marked
                // "N" take no bytes in the packed buffer.
                if (ObjField.Presence == "N") return false;
                PropertyInfo propertyInfo;
                // For example, a Version of "1.5" is greater than 1.0 and takes the Default value,
                // while "1.0" keeps the object's value. A null Version keeps the value and only
                // logs an error.
                if (ObjField.Version != null)
                {
                    // For fields of a version newer than 1.0, the field's Default replaces the
                    // object's value. A template can therefore describe newer fields without the
                    // object supplying them.
                    if (double.Parse(ObjField.Version.ToString()) > double.Parse("1.0"))
                    {
                        propertyInfo = null;
                        // Default is read by reflection from the FieldList itself. A null Default
                        // packs like any missing value: a space for Char, an empty string for
                        // String, or 0 for numbers.
                        propertyInfo = ObjField.GetType().GetProperty("Default");
                        if (propertyInfo != null)
                        {
                            Object[] args = new object[0];
                            info = propertyInfo.GetValue(ObjField, args);
                            args = null;
                        }
                        else
                        {
                            Log4FenbeNor.LogError("Error in  APPCONF Default Value Not Available for this Incremental Version" + double.Parse(ObjField.Version.ToString()));
                            return false;
                        }
                        propertyInfo = null;
                    }
                }
                else
                {
                    Log4FenbeNor.LogError("Error in  APPCONF Null VersionNo will be not be Validated");
                }
                // APIReferenceData names an enum type that Type.GetType must resolve. The value is
                // trimmed and upper-cased before Enum.Parse, so " buy " is looked up as "BUY", and
                // enum members must be spelled in upper case to match.
                if (ObjField.APIReferenceData != null)
                {
                    if (info != null)
                    {
                        PropertyInfo propertyInfo1;
                        string itemName = info.ToString().Trim().ToUpper();
                        Object eRetValue = null;
                        propertyInfo1 = null;
                        propertyInfo1 = ObjField.GetType().GetProperty("APIReferenceData");
                        if (propertyInfo1 != null)
                        {
                            Object[] args = new object[0];
                            Object enumName = propertyInfo1.GetValue(ObjField, args);
                            Type t;
                            // If the type name does not resolve, t is null, Enum.Parse throws, the
                            // error is logged, and the conversion factor step below is skipped.
                            t = Type.GetType(enumName.ToString());
                            // isReqOrResp false means packing a request and true means unpacking a
                            // response. With EnumConversion "Y" the enum member name becomes its
                            // integer value, and with "N" it becomes its mapped string.
                            if (isReqOrResp != true)
                            {
                                if (enumName.ToString().ToLower() != "y")
                                {
                                    if (enumName.ToString() != null && ObjField.EnumConversion == "Y")
                                    {
                                        // Enum.Parse also accepts a numeric string, so a value of
                                        // "2" gives the member whose value is 2, and that is
                                        // packed as 2.
                                        eRetValue = (int)Enum.Parse(t, itemName);
                                        info = eRetValue;
                                    }
                                    else if (enumName.ToString() != null && ObjField.EnumConversion == "N")
                                    {
                                        // An empty value is left as it is in a request, so nothing
                                        // is mapped for it.
                                        if (info != null && info.ToString().Trim() != "")
                                        {
                                            eRetValue = Enum.Parse(t, itemName);
                                            // The mapped string replaces the value, so
                                            // PackOutputData packs that string instead of the
                                            // member name.
                                            info = CacheManager.CacheManager.GetStringValue(eRetValue);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (enumName.ToString().ToLower() != "y")
                                {
                                    if (enumName.ToString() != null && ObjField.EnumConversion == "Y")
                                    {
                                        // A response with EnumConversion "Y" turns a decoded
                                        // member name into its integer value in the same way as a
                                        // request.
                                        eRetValue = (int)Enum.Parse(t, itemName);
                                        info = eRetValue;
                                    }
                                    else if (enumName.ToString() != null && ObjField.EnumConversion == "N")
                                    {
                                        if (info != null && info.ToString().Trim() != "")
                                        {
                                            eRetValue = Enum.Parse(t, itemName);
                                            info = CacheManager.CacheManager.GetStringValue(eRetValue);
                                        }
                                        else
                                        {
                                            // An empty value in a response is mapped through the
                                            // enum value 402 instead of being left blank.
                                            info = 402;
                                            eRetValue = Enum.Parse(t, info.ToString());
                                            info = CacheManager.CacheManager.GetStringValue(eRetValue);
                                        }
                                    }
                                }
                            }
                            t = null;
                        }
                        propertyInfo1 = null;
                        itemName = null;
                        eRetValue = null;
                    }
                }
                // ConversionFactor is read back through reflection and parsed as a double. Empty
                // values are skipped, so a blank field is not scaled.
                if (ObjField.ConversionFactor != null)
                {
                    PropertyInfo mypropertyInfo = null;
                    mypropertyInfo = ObjField.GetType().GetProperty("ConversionFactor");
                    if ((info != null) && (info.ToString().Trim() != ""))
                    {
                        double ActulValue = double.Parse(info.ToString());
                        if (mypropertyInfo != null)
                        {
                            Object[] args = new object[0];
                            Object enumName = mypropertyInfo.GetValue(ObjField, args);
                            // A request multiplies by ConversionFactor and a response divides by
                            // it. For example, with factor 100 a price of 12.34 is packed as 1234,
                            // and 1234 is unpacked as 12.34.
                            if (isReqOrResp != true)
                            {
                                // Math.Round uses banker's rounding by default, so a factor of 100
                                // and a value of 0.125 give 12.5, which rounds to 12 and not 13.
                                double QueriedValue = Math.Round((double)(double.Parse(enumName.ToString()) * ActulValue));
                                info = QueriedValue;
                            }
                            else
                            {
                                // Division is not rounded, so a factor of 10000 and a raw value of
                                // 1234567 give 123.4567.
                                double QueriedValue = (double)(ActulValue / double.Parse(enumName.ToString()));
                                info = QueriedValue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // True is also returned after a logged exception, so PackField packs info in whatever
            // state the conversion had reached.
            return true;
        }
        #endregion
        #region "UNPACK ROUTINES"
        #region "HEADER UNPACKING"
        /// <summary>
        /// Reads template elements and value for AppHeader and updates the ResponseObject for AppHeader 
        /// with AppMsgType
        /// </summary>
        /// <param name="objData">DataPacker object having the response object buffer</param>         
        /// <param name="lRespObj">ResponseObject with initialized AppHeader included as member</param>
        /// <returns></returns>
        public BaseObject UnPackHeader(DataPacker objData, ref BaseObject lRespObj, string objHeaderType = "AppHeader")
        {
            try
            {
                string AppMsgType = null;
                // ProcessHeader reads the header fields from objData, so a later UnPackData call
                // starts at the body. The message type it finds is not returned from here.
                BaseObject Obj = ProcessHeader(ref objData, ref AppMsgType, objHeaderType);
                if (Obj != null)
                {
                    Object[] args = new object[1];
                    args[0] = Obj;
                    Type Typeobj = null;
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");
                    // AddRespObjToList is looked up on the Response type and invoked on lRespObj,
                    // so lRespObj has to be a Response.
                    Typeobj.InvokeMember("AddRespObjToList",
                                         BindingFlags.InvokeMethod, null, lRespObj, args);
                    args = null;
                    Typeobj = null;
                }
                else
                {
                    Log4FenbeNor.LogError("Encountered error while Parsing AppHeader in UnPackData");
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            // The response passed in is returned, with the header added when parsing succeeded.
            return lRespObj;
        }
        #endregion Unpack Header 

        #region "BODY UNPACKING"
        /// <summary>
        /// This function is used to unpack the body of the buffer and update it in Response Object.
        /// </summary>
        /// <param name="objData">DataPacker object having the response object buffer</param>         
        /// <param name="lRespObj">ResponseObject with initialized AppHeader included as member</param>
        /// <param name="AppMsgType">Identifies the APIName which needs to be unpacked.</param>
        /// <returns></returns>
        public BaseObject UnPackData(DataPacker objData, ref BaseObject lRespObj, string AppMsgType)
        {
            try
            {
                if (AppMsgType != null)
                {
                    // ProcessBody's result is ignored, so an unknown message type shows up only as
                    // an unchanged response.
                    ProcessBody(ref objData, ref lRespObj, AppMsgType);
                }
                else
                {
                    Log4FenbeNor.LogError("Encountered error while Parsing AppHeader in UnPackData");
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return lRespObj;
        }
        #endregion //BODY UNPACK

        #region "T class"
        /// <summary>
        /// Unpacks a single field from the buffer into the matching property of the class object.
        /// </summary>
        /// <returns>False when the buffer is exhausted, else True</returns>
        public bool UnPackField(ref BaseObject ObjectData, FieldList ObjField, DataPacker objData)
        {
            try
            {
                PropertyInfo propertyInfo = null;
                Object info = null;
                // Reaching the end of the buffer returns false, and every caller stops its loop on
                // that result. All other failures are logged and still return true.
                if (objData.StartPosition >= objData.DataStream.Length)
                {
                    return false;
                }
                // The skip needs a FieldID. An absent field with only a MapFieldID takes the path
                // below, which reads nothing for it.
                if (ObjField.Presence == "N" && ObjField.FieldID != null)
                {
                    // A field marked as absent is still present on the wire, so its Size bytes are
                    // skipped to keep later fields aligned.
                    objData.StartPosition = objData.StartPosition + (int)ObjField.Size;
                    return true;
                }
                // Only FieldID names the target property here. A field with only a MapFieldID
                // finds no property, reads nothing and consumes no bytes.
                if (ObjField.FieldID != null)
                {
                    if (ObjectData != null)
                    {
                        propertyInfo = ObjectData.GetType().GetProperty(ObjField.FieldID);
                    }
                }

                if (propertyInfo != null)
                {
                    Object[] args = new object[0];
                    // The current value is read only to seed info, and UnPackOutputData replaces
                    // it with the decoded value. For a String that comes back null, the old value
                    // remains.
                    info = propertyInfo.GetValue(ObjectData, args);
                    // ObjectData is passed so that a String of size 0 can take its length from the
                    // MapSize property on the same object.
                    UnPackOutputData(ObjField, objData, ref info, ObjectData);
                    if (CacheManager.CacheManager.EnableMessageParserLog)
                    {
                        Log4FenbeNor.LogInformation("Field Id Is : " + ObjField.FieldID + "  : " + info);
                    }

                    // The raw value is converted after it is read, which here means enum mapping
                    // and division by the conversion factor.
                    MassageData(ObjField, ref info, ObjectData, true);
                    String objName = ObjectData.GetType().Name;
                    String PropName = propertyInfo.Name;
                    // The value is assigned through the cached setter only. A property with no
                    // entry in SetterDictonary is read and converted, but never stored.
                    // SetterDictonary is keyed by the short type name: when its entry was built for
                    // another class of the same name (Transactional.TranscationsQueryRequest and
                    // TranscationsQueryRequest), the value is set through the object's own property.
                    if (CacheManager.CacheManager.SetterDictonary.ContainsKey(objName)
                        && !IsSetterOf(CacheManager.CacheManager.SetterDictonary[objName], ObjectData.GetType()))
                    {
                        // Convert.ChangeType adapts the decoded type to the property. For example,
                        // a Long field decoded as a boxed long 42 is stored into an int property
                        // as 42, while a value outside int's range throws and is logged.
                        if (propertyInfo.CanWrite)
                            propertyInfo.SetValue(ObjectData, info == null ? null : Convert.ChangeType(info, propertyInfo.PropertyType), null);
                    }
                    else if (CacheManager.CacheManager.SetterDictonary.ContainsKey(objName))
                    {
                        if (CacheManager.CacheManager.SetterDictonary[objName].ContainsKey(PropName))
                        {
                            // The cached accessor receives info without any conversion here.
                            CacheManager.CacheManager.SetterDictonary[objName][PropName].SetValue(ObjectData, info);
                        }
                    }
                    args = null;
                }
                else if (ObjField.RefFieldName != null)
                {
                    propertyInfo = ObjectData.GetType().GetProperty(ObjField.RefFieldName);
                }
                propertyInfo = null;
                info = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // True is returned after logged errors too, and only the end-of-buffer check above
            // returns false.
            return true;
        }

        /// <summary>
        /// Whether the cached setters were built for the given type (they name its properties as found on it).
        /// </summary>
        static bool IsSetterOf(Dictionary<string, PropertyAccessor> Setters, Type ObjectType)
        {
            // The first accessor with a property decides the answer by comparing that property's
            // ReflectedType with the object's type. An empty dictionary, or one with no usable
            // accessors, counts as a match, which keeps UnPackField on the cached-setter path.
            foreach (PropertyAccessor Setter in Setters.Values)
            {
                if (Setter != null && Setter.Property != null)
                    return Setter.Property.ReflectedType == ObjectType;
            }
            return true;
        }

        /// <summary>
        /// getting only indexSymbols.
        /// </summary>
        /// <returns></returns>
        public bool UnPackField(ref Object ObjRet, FieldList ObjField, DataPacker objData)
        {
            // This variant writes into a loose object instead of a property, for the keys composed
            // in UnPackSeqData. It has no end-of-buffer check and always returns true, so it never
            // stops a caller's loop.
            try
            {
                // An absent field is skipped by its size in the same way as in the object variant,
                // so the stream stays aligned.
                if (ObjField.Presence == "N" && ObjField.FieldID != null)
                {
                    objData.StartPosition = objData.StartPosition + (int)ObjField.Size;
                    return true;
                }
                // No owning object is passed, so a String of size 0 cannot find its MapSize here
                // and fails with a logged error.
                UnPackOutputData(ObjField, objData, ref ObjRet);
                if (CacheManager.CacheManager.EnableMessageParserLog)
                {
                    Log4FenbeNor.LogInformation("BCast Symbols : " + ObjRet.ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// getting only indexSymbols in Tar.
        /// </summary>
        /// <returns></returns>
        public bool UnPackField(ref Object ObjRet, FieldList ObjField, DataPacker objData, int lOffset)
        {
            try
            {
                int lay = 0;
                // An absent field returns at once and reads nothing, leaving the cursor where it
                // was, as the restore below would.
                if (ObjField.Presence == "N" && ObjField.FieldID != null)
                {
                    return true;
                }
                lay = objData.StartPosition;
                // The read starts at the current position plus lOffset, and the position is
                // restored afterwards. This lets a key be composed from fields ahead of the cursor
                // without consuming them.
                objData.StartPosition = objData.StartPosition + lOffset;
                // For example, with the cursor at 100 and lOffset 12 the field is read from 112,
                // and the cursor goes back to 100 afterwards.
                UnPackOutputData(ObjField, objData, ref ObjRet);
                objData.StartPosition = lay;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return true;
        }

        
        #endregion

        /// <summary>
        /// Reads template name and chekcs against APIData available and starts to unpack the 
        /// AppHeader buffer content.
        /// </summary>
        /// <param name="objData">DataPacker object having the response object buffer</param>
        /// <param name="AppMsgType">String variable to store template name</param>
        /// <returns></returns>
        public BaseObject ProcessHeader(ref DataPacker objData, ref string AppMsgType, string objHeaderType)
        {
            BaseObject ReturnObj = null;
            BaseObject ObjRet = null;
            try
            {
                // Both broadcast header names decode into a BcastHeader, and every other name,
                // including the default "AppHeader", decodes into an AppHeader.
                switch (objHeaderType)
                {
                    case "BcastHeader":
                        ObjRet = new BcastHeader();
                        break;
                    case "BcastRecoveryHeader":
                        ObjRet = new BcastHeader();
                        break;
                    default:
                        ObjRet = new AppHeader();
                        break;
                }
                // The header template must exist, because the indexer throws on a missing key and
                // the else branch is not reached for a missing template. A recovery header is
                // decoded into a BcastHeader using its own template.
                XMLTemplate templateValue = APIData[objHeaderType];
                if (templateValue != null)
                {
                    ReturnObj = ObjRet;
                    foreach (FieldList ObjField in templateValue.FieldList)
                    {
                        // Stops at the end of the buffer, and header fields not reached keep their
                        // default values.
                        bool blResult = UnPackField(ref ReturnObj, ObjField, objData);
                        if (!blResult)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    Log4FenbeNor.LogError("Unable to UnPack Header");
                    return ReturnObj;
                }
                // The message type read from the header is copied out through the ref parameter,
                // and callers use it as the template name for the body.
                switch (objHeaderType)
                {
                    case "BcastHeader":
                        AppMsgType = ((BcastHeader)ObjRet).AppMsgType;
                        break;
                    case "BcastRecoveryHeader":
                        AppMsgType = ((BcastHeader)ObjRet).AppMsgType;
                        break;
                    default:
                        AppMsgType = ((AppHeader)ObjRet).AppMsgType;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // ReturnObj is null only if an exception came before the template check, such as a
            // header template that was never loaded.
            return ReturnObj;
        }
        /// <summary>
        /// This function is used to generate the response object by perfroming unpack opertion based on template name 
        /// and fixed length copy and type casting. Sequences and referred templates are unpacked recursively 
        /// and the resulting objects are added to the response object.
        /// </summary>
        /// <param name="objData">DataPacker object having the response object buffer</param>
        /// <param name="lObj">ResponseObject which needs to be updated</param>
        /// <param name="AppMsgType">Identifies the APIName which needs to be unpacked.</param>
        /// <returns></returns>
        public bool ProcessBody(ref DataPacker objData, ref BaseObject lObj, string AppMsgType)
        {
            try
            {
                // An unknown message type returns false before anything is read, so objData stays
                // where it was.
                if (!APIData.ContainsKey(AppMsgType))
                {
                    return false;
                }
                XMLTemplate templateValue = APIData[AppMsgType];
                PropertyInfo propertyInfo = null;
                object[] args = null;
                Type Typeobj = null;
                object Count = null;
                // Once any read reports the end of the buffer, the remaining fields are skipped. A
                // nested ProcessBody returns no such signal, so a short buffer inside a referenced
                // template does not stop this loop.
                bool blResult = true;
                if (templateValue != null)
                {
                    foreach (FieldList field in templateValue.FieldList)
                    {
                        if (blResult == false)
                            break;
                        if (field.TemplateRefName != null)
                        {
                            // A TemplateRef unpacks the referenced template into the same object
                            // and from the same buffer position.
                            ProcessBody(ref objData, ref lObj, field.TemplateRefName);
                        }
                        else if (field.HeaderRefName != null)
                        {
                            // Header references are skipped here because the header has already
                            // been consumed by ProcessHeader.
                            continue;
                        }
                        else
                        {
                            if (field.m_SeqFieldList.Count > 0)
                            {
                                // The count field is read into lObj before the sequence, because
                                // UnPackSeqData takes the repeat count from that property.
                                blResult = UnPackField(ref lObj, field, objData);
                                if (blResult == false)
                                {
                                    break;
                                }
                                // UnPackSeqData's result is not checked.
                                UnPackSeqData(ref lObj, field, ref objData, AppMsgType);
                            }
                            else if (field.m_RefSeqFieldList.Count > 0)
                            {
                                BaseObject refObj = null;
                                // The count of referenced entries is read first, for example a
                                // count of 2 followed by two discriminator-and-body pairs.
                                blResult = UnPackField(ref lObj, field, objData);
                                if (blResult == false)
                                {
                                    break;
                                }

                                // The count property is found by FieldID only. Without it Count
                                // stays null, int.Parse below throws, and the rest of this
                                // template is abandoned with the error logged.
                                if (field.FieldID != null)
                                {
                                    propertyInfo = lObj.GetType().GetProperty(field.FieldID);
                                    Typeobj = Type.GetType("FenbeNor.ObjectFactory." + field.ClassID + ",FenbeNor.ObjectFactory");
                                }
                                if (propertyInfo != null)
                                {
                                    args = new object[0];
                                    // Count is the value UnPackField has just decoded into lObj.
                                    Count = propertyInfo.GetValue(lObj, args);
                                    args = null;
                                }

                                BaseObject tempObj = null;
                                int lCount = int.Parse(Count.ToString());
                                for (int lCntr = 0; lCntr < lCount; ++lCntr)
                                {
                                    if (blResult == false)
                                    {
                                        break;
                                    }
                                    // One instance is created per entry from the first child field
                                    // that has a ClassID. When ForceInsert is "Y" it is added and
                                    // cleared each time. Otherwise the same instance is reused and
                                    // added once after the loop.
                                    if (tempObj == null && field.IsCreateInstance == "Y")
                                    {
                                        // Without IsCreateInstance "Y" no instance is made,
                                        // tempObj stays null, GetRefObject then logs an error and
                                        // returns null, and the loop stops.
                                        foreach (FieldList SeqObjField in field.m_RefSeqFieldList)
                                        {
                                            if (SeqObjField.ClassID != null)
                                            {
                                                tempObj = (BaseObject)GetInstance("FenbeNor.ObjectFactory." + SeqObjField.ClassID + ",FenbeNor.ObjectFactory");
                                                break;
                                            }
                                        }
                                    }
                                    // The first referenced child is a discriminator. GetRefObject
                                    // compares its value with each RefMapValue to choose the
                                    // template for the body that follows.
                                    blResult = UnPackField(ref tempObj, field.m_RefSeqFieldList[0], objData);
                                    if (blResult == false)
                                    {
                                        break;
                                    }
                                    FieldList refField = null;
                                    // GetRefObject compares the discriminator on tempObj with each
                                    // candidate's RefMapValue and sets refObj to the object held
                                    // by the property its NameSpace names, creating that object
                                    // when the property is empty.
                                    refField = GetRefObject(tempObj, field, ref refObj);
                                    if (refField == null)
                                    {
                                        // With no matching candidate the loop stops, and the bytes
                                        // of the remaining entries are left unread.
                                        break;
                                    }
                                    // The chosen template is unpacked straight into refObj, which
                                    // already hangs off tempObj through GetRefObject.
                                    ProcessBody(ref objData, ref refObj, refField.TemplateRefName);
                                    // ForceInsert "Y" hands each filled tempObj to the AddList
                                    // method on lObj and clears it, so every entry gets its own
                                    // instance. The method is looked up on the class named by
                                    // ClassID or MapClassID and invoked on lObj, so lObj has to be
                                    // that class.
                                    if (field.ForceInsert != null && field.ForceInsert == "Y")
                                    {
                                        Object[] args1 = new object[1];
                                        args1[0] = tempObj;
                                        if (field.AddList != null)
                                        {
                                            if (field.FieldID != null)
                                            {
                                                propertyInfo = lObj.GetType().GetProperty(field.FieldID);
                                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + field.ClassID + ",FenbeNor.ObjectFactory");
                                            }
                                            else if (field.MapFieldID != null)
                                            {
                                                propertyInfo = lObj.GetType().GetProperty(field.MapFieldID);
                                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + field.MapClassID + ",FenbeNor.ObjectFactory");
                                            }
                                            Typeobj.InvokeMember(field.AddList.Trim(),
                                                          BindingFlags.InvokeMethod, null, lObj, args1);
                                        }
                                        refObj = null;
                                        tempObj = null;
                                        args1 = null;
                                    }
                                    refObj = null;
                                }
                                Object[] args2 = new object[1];
                                args2[0] = tempObj;
                                // ForceInsert "N" adds the reused instance once after the loop.
                                // Every entry was read into that same object in turn, so it holds
                                // what the last entry wrote. Any other ForceInsert value adds
                                // nothing here.
                                if (field.ForceInsert != null && field.ForceInsert == "N" && field.AddList != null)
                                {
                                    if (field.FieldID != null)
                                    {
                                        propertyInfo = lObj.GetType().GetProperty(field.FieldID);
                                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + field.ClassID + ",FenbeNor.ObjectFactory");
                                    }
                                    else if (field.MapFieldID != null)
                                    {
                                        propertyInfo = lObj.GetType().GetProperty(field.MapFieldID);
                                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + field.MapClassID + ",FenbeNor.ObjectFactory");
                                    }
                                    Typeobj.InvokeMember(field.AddList.Trim(),
                                                  BindingFlags.InvokeMethod, null, lObj, args2);
                                }
                                refObj = null;
                                tempObj = null;
                                args2 = null;
                            }
                            else
                            {
                                // A plain field is read straight into lObj.
                                blResult = UnPackField(ref lObj, field, objData);
                                if (blResult == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
                templateValue = null;
                propertyInfo = null;
                args = null;
                Typeobj = null;
                Count = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // True is returned after logged errors as well, and false marks only an unknown or
            // null template.
            return true;
        }
        /// <summary>
        /// Unpacks the repeated sequence of fields and adds each child object to its parent object.
        /// </summary>
        /// <returns></returns>
        public bool UnPackSeqData(ref BaseObject lObj, FieldList ObjField, ref DataPacker objData, string AppMsgType)
        {
            PropertyInfo propertyInfo = null;
            Object ncount = null;
            Object info = null;
            Object[] args = null;
            Type Typeobj = null;
            bool i_retVal = false;
            bool blResult = true;
            try
            {
                // The count comes from the parent's FieldID property, else its MapFieldID
                // property. Typeobj is the class named by the matching ClassID or MapClassID and
                // is used later to find the AddList method.
                if (ObjField.FieldID != null)
                {
                    propertyInfo = lObj.GetType().GetProperty(ObjField.FieldID);
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.ClassID + ",FenbeNor.ObjectFactory");
                }
                else if (ObjField.MapFieldID != null)
                {
                    propertyInfo = lObj.GetType().GetProperty(ObjField.MapFieldID);
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.MapClassID + ",FenbeNor.ObjectFactory");
                }
                else
                {
                    // With neither name, the count is the field's own Default value, so a Default
                    // of 5 repeats the sequence five times, and the add method is looked up on
                    // Response.
                    i_retVal = true;
                    propertyInfo = ObjField.GetType().GetProperty("Default");
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");
                }
                if (propertyInfo != null)
                {
                    args = new object[0];
                    if (i_retVal != true)
                    {
                        // The count is read from the parent object, which UnPackField filled just
                        // before this call.
                        ncount = propertyInfo.GetValue(lObj, args);
                    }
                    else
                    {
                        // On the Default path the count comes from the template, not from the
                        // buffer.
                        ncount = propertyInfo.GetValue(ObjField, args);
                        i_retVal = false;
                    }
                }
                // A missing count property leaves ncount null, and the sequence reads nothing.
                if (ncount != null)
                {
                    string ptrTempSymbol = null;
                    // The repeat count comes from the parent's count property, or from the field's
                    // Default when the sequence has no FieldID or MapFieldID. A count of zero or
                    // less unpacks nothing.
                    for (int i = int.Parse(ncount.ToString()), n = 0; n < i; ++n)
                    {
                        // Once a read hits the end of the buffer, the remaining entries are not
                        // read.
                        if (blResult == false)
                        {
                            break;
                        }
                        // A fresh ChildObject is used per entry. Fields that come before the first
                        // one with IsCreateInstance "Y" have no object to fill.
                        BaseObject ChildObject = null;

                        foreach (FieldList SeqObjField in ObjField.m_SeqFieldList)
                        {
                            if (blResult == false)
                            {
                                break;
                            }
                            if (ChildObject == null && SeqObjField.IsCreateInstance == "Y")
                            {
                                // The instance's class is the field's ClassID inside the
                                // ObjectFactory namespace, qualified with that assembly.
                                ChildObject = (BaseObject)GetInstance("FenbeNor.ObjectFactory." + SeqObjField.ClassID + ",FenbeNor.ObjectFactory");
                            }
                            if (SeqObjField.m_SeqFieldList.Count > 0)
                            {
                                // A nested sequence reads its count into ChildObject and then
                                // recurses with ChildObject as the parent.
                                blResult = UnPackField(ref ChildObject, SeqObjField, objData);
                                if (blResult == false)
                                {
                                    break;
                                }
                                UnPackSeqData(ref ChildObject, SeqObjField, ref objData, AppMsgType);
                            }
                            else if (SeqObjField.m_RefSeqFieldList.Count > 0)
                            {
                                // A referenced sequence inside an entry reads its count into
                                // ChildObject, then one discriminator and one template body per
                                // counted item.
                                blResult = UnPackField(ref ChildObject, SeqObjField, objData);
                                if (blResult == false)
                                {
                                    break;
                                }
                                if (SeqObjField.FieldID != null)
                                {
                                    propertyInfo = ChildObject.GetType().GetProperty(SeqObjField.FieldID);
                                }
                                else
                                {
                                    propertyInfo = ChildObject.GetType().GetProperty(SeqObjField.m_MapFieldID);
                                }
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + SeqObjField.ClassID + ",FenbeNor.ObjectFactory");
                                if (propertyInfo != null)
                                {
                                    args = new object[0];
                                    info = propertyInfo.GetValue(ChildObject, args);
                                }

                                // The count is the property just read, so 3 means three
                                // discriminator-and-body pairs follow.
                                int lCount = int.Parse(info.ToString());
                                for (int lCntr = 0; lCntr < lCount; ++lCntr)
                                {
                                    if (blResult == false)
                                    {
                                        break;
                                    }
                                    // Only the first referenced child, the discriminator, is read
                                    // from the buffer here, and the other candidates are only
                                    // compared against it.
                                    blResult = UnPackField(ref ChildObject, SeqObjField.m_RefSeqFieldList[0], objData);
                                    if (blResult == false)
                                    {
                                        break;
                                    }
                                    FieldList refField = null;
                                    BaseObject refObj = null;
                                    // IsCreateInstance is passed on, so a value of "A" makes
                                    // GetRefObject build a new target object for every item
                                    // instead of reusing the one on ChildObject.
                                    refField = GetRefObject(ChildObject, SeqObjField, ref refObj, SeqObjField.IsCreateInstance);
                                    // When no target object could be resolved, the remaining
                                    // referenced entries are not read. The bytes for them are left
                                    // in place.
                                    if (refObj == null)
                                    {
                                        break;
                                    }
                                    XMLTemplate refTempValue = APIData[refField.TemplateRefName];
                                    // The matched template is unpacked into refObj from the
                                    // current position.
                                    ProcessBody(ref objData, ref refObj, refField.TemplateRefName);
                                    Object[] args1 = new object[1];
                                    args1[0] = refObj;
                                    // AddList is invoked on ChildObject through the class named by
                                    // the sequence field, so each item's object is handed to its
                                    // entry.
                                    if (SeqObjField.AddList != null)
                                    {
                                        if (SeqObjField.FieldID != null)
                                        {
                                            propertyInfo = ChildObject.GetType().GetProperty(SeqObjField.FieldID);
                                            Typeobj = Type.GetType("FenbeNor.ObjectFactory." + SeqObjField.ClassID + ",FenbeNor.ObjectFactory");
                                        }
                                        else if (SeqObjField.MapFieldID != null)
                                        {
                                            propertyInfo = ChildObject.GetType().GetProperty(SeqObjField.MapFieldID);
                                            Typeobj = Type.GetType("FenbeNor.ObjectFactory." + SeqObjField.MapClassID + ",FenbeNor.ObjectFactory");
                                        }
                                        Typeobj.InvokeMember(SeqObjField.AddList.Trim(),
                                                      BindingFlags.InvokeMethod, null, ChildObject, args1);
                                    }
                                    refField = null;
                                    refObj = null;
                                    args1 = null;

                                }
                            }
                            else if (SeqObjField.TemplateRefName != null)
                            {
                                // A TemplateRef inside a sequence reads the referenced template
                                // into the current entry's object.
                                ProcessBody(ref objData, ref ChildObject, SeqObjField.TemplateRefName);
                            }
                            else
                            {
                                if (SeqObjField.m_SeqFieldList.Count > 0)
                                {
                                    blResult = UnPackField(ref ChildObject, SeqObjField, objData);
                                    if (blResult == false)
                                    {
                                        break;
                                    }
                                    UnPackSeqData(ref ChildObject, SeqObjField, ref objData, AppMsgType);
                                }
                                else
                                {
                                    if (SeqObjField.IsCreateInstance == "N")
                                    {
                                        Object strKeys = new Object();
                                        Object strTempSymbol = new Object();
                                        Object ptrTempSymbol1 = new Object();
                                        ptrTempSymbol1 = "";
                                        // With IsCreateInstance "N" the field does not create a
                                        // new object. Its value becomes the lookup key for an
                                        // existing MarketInfo in the instrument master, so updates
                                        // go to the cached instrument.
                                        blResult = UnPackField(ref strKeys, SeqObjField, objData);

                                        // Both ReqFieldId and ReqFieldOffset have to be non-empty
                                        // for the extra parts to be read. For example, "2-3" with
                                        // "4-10" reads the parent sequence's fields 2 and 3 at 4
                                        // and 10 bytes ahead of the cursor.
                                        if (SeqObjField.ReqFieldId != "" && SeqObjField.ReqFieldOffset != "")
                                        {
                                            int fieldid = 0;
                                            string[] strTemp = new string[2];
                                            strTemp = SeqObjField.ReqFieldId.Split(new char[] { '-' });
                                            int offset = 0;
                                            string[] ptrTemp = new string[2];
                                            ptrTemp = SeqObjField.ReqFieldOffset.Split(new char[] { '-' });
                                            // Exactly two parts are read, so each attribute needs
                                            // two values. A part that does not parse becomes 0
                                            // through TryParse, which means field 0 at offset 0.
                                            for (int pos = 0; pos < 2; pos++)
                                            {
                                                Object strTempSymbol123 = new Object();
                                                int.TryParse(strTemp[pos], out fieldid);
                                                int.TryParse(ptrTemp[pos], out offset);
                                                // ReqFieldId and ReqFieldOffset each hold two
                                                // '-'-separated values. The first is an index into
                                                // the parent sequence's fields, and the second is a
                                                // byte offset from the current position. Each part
                                                // is read without consuming bytes and is followed by
                                                // FieldDelimiter.
                                                FieldList Field123 = ObjField.m_SeqFieldList[fieldid];
                                                blResult = UnPackField(ref strTempSymbol123, Field123, objData, offset);
                                                // Each part is followed by the delimiter, so parts
                                                // "A" and "B" with "-" build "A-B-".
                                                ptrTempSymbol1 = ptrTempSymbol1 + strTempSymbol123.ToString() + SeqObjField.FieldDelimiter;
                                            }
                                        }
                                        // With FieldPrefix "Y" the parts come before the key. For
                                        // example, parts "A" and "B", delimiter "-" and key "K"
                                        // give "A-B-K". Otherwise the result is the key, the
                                        // delimiter, then the parts, which here gives "K-A-B-".
                                        if (SeqObjField.FieldPrefix == "Y")
                                        {
                                            strTempSymbol = ptrTempSymbol1 + strKeys.ToString();
                                        }
                                        else
                                        {
                                            strTempSymbol = strKeys.ToString() + SeqObjField.FieldDelimiter + ptrTempSymbol1;
                                        }
                                        if (blResult == false)
                                        {
                                            break;
                                        }
                                        // The composed key is tried first and the bare key second.
                                        // When neither is found, ChildObject becomes null and the
                                        // AddList call below receives null for this entry.
                                        if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(strTempSymbol.ToString().Trim()))
                                        {
                                            // The trimmed composed key is kept in ptrTempSymbol
                                            // when it matches.
                                            ptrTempSymbol = strTempSymbol.ToString().Trim();
                                            MarketInfo objMD = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[ptrTempSymbol].MarketItemData;
                                            ChildObject = objMD;
                                        }
                                        else
                                            if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(strKeys.ToString().Trim()))
                                            {
                                                MarketInfo objMD = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[strKeys.ToString().Trim()].MarketItemData;
                                                ChildObject = objMD;
                                            }
                                            else
                                                ChildObject = null;
                                        // A price record starts with no segment marked updated, as in the hand-coded
                                        // paths, so a record of the trade alone raises the ticker's trade event.
                                        if (ChildObject is MarketInfo)
                                            ((MarketInfo)ChildObject).ResetTradeFragmentNotification = false;
                                        strTempSymbol = null;
                                    }
                                    else
                                    {
                                        // With any IsCreateInstance other than "N", the field is
                                        // read into the current entry's object like any other
                                        // field.
                                        blResult = UnPackField(ref ChildObject, SeqObjField, objData);
                                        if (blResult == false)
                                        {
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                        // Logging covers only entries that resolved to a MarketInfo, and looks up
                        // the product and display name only when the unique symbol is in the
                        // instrument master.
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            if (ChildObject != null)
                            {
                                if (ChildObject is MarketInfo)
                                {
                                    MarketInfo marketInfo = ChildObject as MarketInfo;
                                    if (marketInfo != null)
                                    {
                                        if (marketInfo.UniqueSymbol != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(marketInfo.UniqueSymbol))
                                        {
                                            Log4FenbeNor.LogInformation(String.Format("Tick Cnt Info EXCH.[{0}], PROD.[{1}], Symbol[{2}], USymbol[{3}], Tick Count[{4}], No Tick Miss[{5}], Tick Missed ? [{6}], MDEntryType [{7}]",
                                               marketInfo.ExDestination, CacheManager.CacheManager.GetInstrumentMaster[marketInfo.UniqueSymbol].StockItemData.Product, CacheManager.CacheManager.GetInstrumentMaster[marketInfo.UniqueSymbol].StockItemData.DisplayName,
                                               marketInfo.UniqueSymbol, marketInfo.TickCount, marketInfo.NoTickMiss, (marketInfo.NoTickMiss != 0) ? true : false, marketInfo.MDEntryType));
                                        }
                                        else
                                        {
                                            Log4FenbeNor.LogInformation(String.Format("Tick Cnt Info EXCH.[{0}], PROD.[{1}], Symbol[-NA-], USymbol[{2}], Tick Count[{3}], No Tick Miss[{4}], Tick Missed ? [{5}], MDEntryType [{6}]",
                                                marketInfo.ExDestination, marketInfo.Product, marketInfo.UniqueSymbol, marketInfo.TickCount,
                                                marketInfo.NoTickMiss, (marketInfo.NoTickMiss != 0) ? true : false, marketInfo.MDEntryType));
                                        }
                                    }
                                }
                            }
                        }
                        // Each entry, including a null one, is passed to the parent's AddList
                        // method once per iteration. The method is found on the class named by
                        // ClassID when FieldID is set, else by MapClassID, and is invoked on lObj.
                        if (ObjField.AddList != null)
                        {
                            if (ObjField.FieldID != null)
                            {
                                propertyInfo = lObj.GetType().GetProperty(ObjField.FieldID);
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.ClassID + ",FenbeNor.ObjectFactory");
                            }
                            else if (ObjField.MapFieldID != null)
                            {
                                propertyInfo = lObj.GetType().GetProperty(ObjField.MapFieldID);
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.MapClassID + ",FenbeNor.ObjectFactory");
                            }
                            else if (ObjField.MapClassID != null)
                            {
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + ObjField.MapClassID + ",FenbeNor.ObjectFactory");
                            }
                            // The bid, offer and IPO bid lists also take the loop index, so each
                            // entry is stored at its own position. All other add methods take only
                            // the child.
                            if (ObjField.AddList.Equals("AddBidList") || ObjField.AddList.Equals("AddOfferList") ||
                                ObjField.AddList.Equals("AddIPOBidList"))
                            {
                                Object[] args1 = new Object[2];
                                args1[0] = ChildObject;
                                // The position is the loop index, so the third entry is stored at
                                // position 2.
                                args1[1] = n;
                                Typeobj.InvokeMember(ObjField.AddList.Trim(),
                                              BindingFlags.InvokeMethod, null, lObj, args1);
                                args1 = null;
                            }
                            else
                            {
                                Object[] args1 = new Object[1];
                                args1[0] = ChildObject;
                                Typeobj.InvokeMember(ObjField.AddList.Trim(),
                                              BindingFlags.InvokeMethod, null, lObj, args1);
                                args1 = null;
                            }
                        }

                    }
                }
                propertyInfo = null;
                ncount = null;
                info = null;
                args = null;
                Typeobj = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Used by PackData to choose which referenced template to pack. InvestMaster's
        /// GetRefObject is called on DataObj with the parent's class name, and the first candidate
        /// whose property on the returned object equals its RefMapValue is returned. Null means no
        /// candidate matched.
        /// </summary>
        public FieldList GetRefTemplateObject(BaseObject DataObj, FieldList SeqObjField)
        {
            FieldList Field = null;
            Type Typeobj;
            PropertyInfo propertyInfo = null;
            try
            {
                foreach (FieldList refField in SeqObjField.m_RefSeqFieldList)
                {
                    // Field is set before the test, so after a normal loop end it holds the last
                    // candidate until the reset after the loop.
                    Field = refField;
                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster,FenbeNor.ObjectFactory");

                    object[] args = new object[1];
                    if (SeqObjField.ClassID != null)
                    {
                        args[0] = SeqObjField.ClassID;
                    }
                    else if (SeqObjField.MapClassID != null)
                    {
                        args[0] = SeqObjField.MapClassID;
                    }

                    // The same GetRefObject call is made once per candidate with the same
                    // argument.
                    var method = Typeobj.GetMethod("GetRefObject");
                    BaseObject refObj;
                    if (method != null)
                    {
                        refObj = (BaseObject)method.Invoke(DataObj, args);
                        if (refObj != null)
                        {
                            // A candidate names its property with ClassID and FieldID, or else
                            // with MapClassID and MapFieldID.
                            if (refField.ClassID != null && refField.FieldID != null)
                            {
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + refField.ClassID + ",FenbeNor.ObjectFactory");
                                propertyInfo = refObj.GetType().GetProperty(refField.FieldID);
                            }
                            else if (refField.MapClassID != null && refField.MapFieldID != null)
                            {
                                Typeobj = Type.GetType("FenbeNor.ObjectFactory." + refField.MapClassID + ",FenbeNor.ObjectFactory");
                                propertyInfo = refObj.GetType().GetProperty(refField.MapFieldID);
                            }
                            if (propertyInfo != null)
                            {
                                Object[] args1 = new object[0];
                                Object info = propertyInfo.GetValue(refObj, args1);
                                args1 = null;
                                // The value is compared with RefMapValue as a string, so a
                                // property of any other type never matches.
                                if ((string)info == refField.RefMapValue)
                                {
                                    return Field;
                                }
                            }
                        }
                    }
                }
                // No candidate matched, so null is returned and PackData packs nothing for this
                // field.
                Field = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return Field;
        }
        /// <summary>
        /// Picks the candidate in SeqObjField's reference list whose RefMapValue equals the
        /// discriminator on RespObj, and sets RetpObj to the object its template is unpacked into.
        /// The returned field is non-null whenever a candidate matched, even if no target object
        /// could be made. ProcessBody tests the returned field and UnPackSeqData tests RetpObj.
        /// </summary>
        public FieldList GetRefObject(BaseObject RespObj, FieldList SeqObjField, ref BaseObject RetpObj, string stCreateInst = "Y")
        {
            FieldList Field = null;
            try
            {
                PropertyInfo propertyInfo = null;
                Type Typeobj = null;
                foreach (FieldList refField in SeqObjField.m_RefSeqFieldList)
                {
                    // The discriminator property is named by FieldID with ClassID, or by
                    // MapFieldID with MapClassID, and is read from RespObj.
                    if (refField.ClassID != null && refField.FieldID != null)
                    {
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + refField.ClassID + ",FenbeNor.ObjectFactory");
                        propertyInfo = RespObj.GetType().GetProperty(refField.FieldID);
                    }
                    else if (refField.MapClassID != null && refField.MapFieldID != null)
                    {
                        Typeobj = Type.GetType("FenbeNor.ObjectFactory." + refField.MapClassID + ",FenbeNor.ObjectFactory");
                        propertyInfo = RespObj.GetType().GetProperty(refField.MapFieldID);
                    }
                    if (propertyInfo != null)
                    {
                        Object[] args1 = new object[0];
                        Object info = propertyInfo.GetValue(RespObj, args1);
                        args1 = null;
                        if ((string)info == refField.RefMapValue)
                        {
                            Field = refField;
                            // The last dotted segment of NameSpace names the property on the
                            // response that holds the target object. An existing object is reused
                            // unless stCreateInst is "A", and otherwise a new instance is created
                            // and assigned.
                            string Name = refField.NameSpace;
                            // For example, a NameSpace of "A.B" reads the property "B" on RespObj
                            // and, when a new object is needed, creates the class A.B in the
                            // ObjectFactory namespace.
                            string[] tempName = Name.Split('.');
                            propertyInfo = RespObj.GetType().GetProperty(tempName[tempName.Length - 1]);
                            // With "A" the existing value is not read, so RetpObj keeps what the
                            // caller passed, which is null from both callers, and a new object is
                            // always created.
                            if (propertyInfo != null && stCreateInst != "A")
                            {
                                object strTempObj = null;
                                strTempObj = propertyInfo.GetValue(RespObj, null);
                                if (strTempObj != null)
                                {
                                    RetpObj = (BaseObject)strTempObj;
                                }
                                else
                                {
                                    RetpObj = null;
                                }
                                strTempObj = null;
                            }
                            // A target that already exists is reused, so entries of the same kind
                            // in one message fill the same object.
                            if (RetpObj != null)
                            {
                                break;
                            }

                            RetpObj = (BaseObject)GetInstance("FenbeNor.ObjectFactory." + refField.NameSpace + ",FenbeNor.ObjectFactory");
                            if (propertyInfo != null)
                            {
                                // The new object is stored back on RespObj, so the next item with
                                // the same candidate finds it and reuses it.
                                propertyInfo.SetValue(RespObj, Convert.ChangeType(RetpObj, propertyInfo.PropertyType), null);
                                break;
                            }
                            if ((RetpObj == null) && (propertyInfo == null))
                            {
                                if (RetpObj != null)
                                {
                                    Log4FenbeNor.LogInformation(string.Format("GetRefObject :: Property NOT Found : Return Object = {0}, Object Type = {1}, Property = {2}",
                                    RetpObj.GetType().ToString(), RespObj.GetType().ToString(), tempName[tempName.Length - 1]));
                                }
                                else
                                {
                                    Log4FenbeNor.LogInformation(string.Format("GetRefObject :: Property NOT Found : Object Type = {0}, Property = {1}",
                                    RespObj.GetType().ToString(), tempName[tempName.Length - 1]));
                                }
                                break;

                            }
                            // Any match ends the search, so later candidates with the same
                            // RefMapValue are never used.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return Field;
        }
        #endregion //T class

        #region "PackData"
        /// <summary>
        /// This function PackOutputData routine updates the buffer based on the data Type obtained
        /// and size to copy without extra space and type  caste to char.
        /// </summary>
        /// <returns></returns>
        public bool PackOutputData(FieldList ObjField, PropertyInfo propertyInfo, Object info, DataPacker objData)
        {
            // Size falls back to int.MinValue only if the size text cannot be parsed.
            int Size = int.MinValue;
            int.TryParse(ObjField.Size.ToString(), out Size);
            try
            {
                // Char, String, Short, Long, LongLong and DynamicString are packed. Any other data
                // type, including the UShort and Hex types that the unpacker reads, writes no
                // bytes.
                switch (ObjField.DataType)
                {
                    case FieldDataTypes.Char:
                        // Every case packs only when the field's property was found, so a null
                        // propertyInfo packs nothing.
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                // A missing Char value is packed as one space.
                                objData.PackChar(' ', 1);
                            }
                            else
                            {
                                // The value must be a boxed char. Any other type throws, the error
                                // is logged and the field is not packed.
                                objData.PackChar((Char)info, 1);
                            }
                        }
                        break;
                    case FieldDataTypes.String:
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                // A null string is packed as an empty string at the field's size.
                                objData.PackString("", Size);
                            }
                            else if (ObjField.Size != 0)
                            {
                                objData.PackString(info.ToString(), Size);
                            }
                            else
                            {
                                // A size of 0 means the string's length is stored on another
                                // property of the owning object.
                                BaseObject Temp_ObjectData = null;
                                Object[] args = new object[0];
                                Object Msize = null;
                                // A String field of size 0 has a variable length. The length is
                                // read from the property named by MapSize on the owning object,
                                // and ForcedComposite decides where that object is found.
                                if (ObjField.ForcedComposite == "N")
                                {
                                    if (ObjField.MapSize != null)
                                    {
                                        if (ObjField.ClassID != null)
                                        {
                                            // This indexer reads the static ObjectData, not the
                                            // dictionary passed to PackData, so the owner has to
                                            // be registered there for variable-length strings.
                                            Temp_ObjectData = ObjectData[ObjField.ClassID];
                                        }
                                        else
                                        {
                                            Temp_ObjectData = ObjectData[ObjField.MapClassID];
                                        }
                                        // MapSize names the property on the owner that holds this
                                        // string's length.
                                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.MapSize);
                                    }
                                    if (propertyInfo != null)
                                    {
                                        Msize = propertyInfo.GetValue(Temp_ObjectData, args);
                                    }
                                }
                                else if (ObjField.ForcedComposite == "Y")
                                {
                                    // The owner is fetched through InvestMaster's GetRefObject, as
                                    // in PackField's fallback.
                                    BaseObject objIMST = null;
                                    Type Typeobj;

                                    if (ObjectData.ContainsKey("InvestmentMaster.InvestMaster"))
                                    {
                                        objIMST = ObjectData["InvestmentMaster.InvestMaster"];
                                    }
                                    Typeobj = Type.GetType("FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster,FenbeNor.ObjectFactory");

                                    object[] args1 = new object[1];
                                    if (ObjField.ClassID != null)
                                    {
                                        args1[0] = ObjField.ClassID;
                                    }
                                    else if (ObjField.MapClassID != null)
                                    {
                                        args1[0] = ObjField.MapClassID;
                                    }
                                    var method = Typeobj.GetMethod("GetRefObject");
                                    if (method != null)
                                    {
                                        Temp_ObjectData = (BaseObject)method.Invoke(objIMST, args1);
                                    }
                                    if (ObjField.MapSize != null)
                                    {
                                        propertyInfo = Temp_ObjectData.GetType().GetProperty(ObjField.MapSize);
                                    }
                                    if (propertyInfo != null)
                                    {
                                        Msize = propertyInfo.GetValue(Temp_ObjectData, args);
                                    }
                                }
                                // For example, a MapSize property holding 25 packs the string at
                                // 25 bytes.
                                if (Msize != null)
                                {
                                    Size = int.Parse(Msize.ToString());
                                    objData.PackString(info.ToString(), Size);
                                }
                                else
                                {
                                    // Without a length, the field's configured size of 0 is passed
                                    // to PackString.
                                    objData.PackString(info.ToString(), Size);
                                }
                                args = null;
                                Msize = null;
                                propertyInfo = null;
                            }
                        }
                        break;
                    case FieldDataTypes.Short:
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                objData.PackShort((Int16)0, ObjField);
                            }
                            else
                            {
                                // Numbers are packed by parsing their text form. A double from
                                // MassageData such as 1234.0 prints as "1234" and parses, while a
                                // value out of Int16 range throws and the field is not packed.
                                objData.PackShort((Int16.Parse(info.ToString())), ObjField);
                            }
                        }
                        break;
                    case FieldDataTypes.Long:
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                objData.PackInt(0, ObjField);
                            }
                            else
                            {
                                // Long fields are packed as 32-bit integers, so a value above
                                // 2147483647 fails to parse and nothing is packed.
                                objData.PackInt(Int32.Parse(info.ToString()), ObjField);
                            }
                        }
                        break;
                    case FieldDataTypes.LongLong:
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                objData.PackLong((Int64)0, ObjField);
                            }
                            else
                            {
                                // LongLong fields are packed as 64-bit integers from the same text
                                // form.
                                objData.PackLong(Int64.Parse(info.ToString()), ObjField);
                            }
                        }
                        break;
                    case FieldDataTypes.DynamicString:
                        if (propertyInfo != null)
                        {
                            if (info == null)
                            {
                                // A null DynamicString is packed as an empty string, and its
                                // length handling is left to PackDynamicString.
                                objData.PackDynamicString(string.Empty, ObjField);
                            }
                            else
                            {
                                objData.PackDynamicString(info.ToString(), ObjField);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log names the field's enum type and field name, so a failed field can be
                // traced in the template.
                Log4FenbeNor.LogError("PACKOUTPUTDATA :: " + ObjField.APIReferenceData + " # " + ObjField.FieldName + " # " + ex.ToString());
            }
            return true;
        }
        #endregion //PackData

        #region "APIParser"
        /// <summary>
        /// This function UnPackOutputDataList routine updates the buffer based on the data Type obtained
        /// and returns a value with fixed length copy and type cast.
        /// </summary>
        public bool UnPackOutputData(FieldList ObjField, DataPacker objData, ref Object ObjRet, BaseObject ObjectData = null)
        {
            int Size = int.MinValue;
            int.TryParse(ObjField.Size.ToString(), out Size);
            string RetString = null;
            try
            {
                // Each case reads one value of the field's type at the current position. An
                // unknown data type reads nothing and leaves ObjRet unchanged.
                switch (ObjField.DataType)
                {
                    case FieldDataTypes.Char:
                        {
                            char retValue;
                            // A Char field reads a single character.
                            retValue = objData.UnPackChar();
                            ObjRet = retValue;
                            break;
                        }
                    case FieldDataTypes.String:
                        if (ObjField.Size != 0)
                        {
                            // Fixed strings are read at their configured size and trailing NUL
                            // padding is trimmed. Size 0 takes the length from the MapSize
                            // property of the object being filled, so that property must be
                            // unpacked earlier in the template.
                            RetString = objData.UnPackString(int.Parse(ObjField.Size.ToString()));
                        }
                        else
                        {
                            Object[] args = new object[0];
                            Object Msize = null;
                            PropertyInfo propertyInfo = null;
                            // ObjectData is null when called from the loose-object overloads, so
                            // this path then throws, the error is logged and no value is set.
                            propertyInfo = ObjectData.GetType().GetProperty(ObjField.MapSize);
                            Msize = propertyInfo.GetValue(ObjectData, args);
                            // The length is the MapSize property's current value, so 25 reads 25
                            // bytes.
                            RetString = objData.UnPackString(int.Parse(Msize.ToString()));
                            args = null;
                            Msize = null;
                            propertyInfo = null;
                        }
                        if (RetString != null)
                        {
                            // Only NUL padding is trimmed, so "ABC" followed by two NULs becomes
                            // "ABC", while trailing spaces are kept.
                            ObjRet = RetString.TrimEnd('\0');
                        }
                        break;
                    case FieldDataTypes.Short:
                        {
                            Int16 retValue;
                            retValue = objData.UnPackShort(ObjField);
                            ObjRet = retValue;
                            break;
                        }
                    case FieldDataTypes.Long:
                        {
                            Int64 retValue;
                            // Long fields are returned as Int64 even though they are packed with
                            // PackInt, so later casts must expect a boxed long.
                            retValue = objData.UnPackInt(ObjField);
                            ObjRet = retValue;
                            break;
                        }
                    case FieldDataTypes.LongLong:
                        {
                            Int64 retValue;
                            retValue = objData.UnPackLongLong(ObjField);
                            ObjRet = retValue;
                            break;
                        }
                    // UShort and Hex are only ever unpacked, since PackOutputData has no case for
                    // them.
                    case FieldDataTypes.UShort:
                        {
                            UInt16 retValue;
                            retValue = objData.UnPackUShort(ObjField);
                            ObjRet = retValue;
                            break;
                        }
                    case FieldDataTypes.Hex:
                        {
                            string strData;
                            strData = objData.UnPackHex(ObjField);
                            ObjRet = strData;
                            break;
                        }
                    case FieldDataTypes.DynamicString:
                        {
                            string strData;
                            strData = objData.UnPackDynamicString(ObjField);
                            ObjRet = strData;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return true;
        }
        /// <summary>
        /// This function UnPackBroadCastHeader routine updates the buffer retrieved from BroadCast Responce.
        /// </summary>
        public BaseObject UnPackBroadCastHeader(DataPacker objData, ref BcastHeader lRespObj, string objHeaderType = "AppHeader")
        {
            try
            {
                if (CacheManager.CacheManager.EnableMessageParserLog)
                {
                    Log4FenbeNor.LogInformation("UnPackBroadCastHeader::Unpacking [APIVersion,AppMsgType,MsgLength,CompBodyLen]");
                }
                // The full broadcast header is a 4-byte API version, an 8-byte message type, a
                // Long length and a Short compressed body length. The recovery form adds a Short
                // subject ID and a Long sequence number.
                lRespObj.APIVersion = objData.UnPackString(4, objData);
                lRespObj.AppMsgType = objData.UnPackString(8, objData);
                lRespObj.MsgLength = objData.UnPackLong(objData);
                lRespObj.CompBodyLen = objData.UnPackShort(objData);
                // Only the recovery form carries the subject ID and sequence number. For any other
                // header type they keep their previous values on lRespObj.
                if (objHeaderType == "BcastRecoveryHeader")
                {
                    lRespObj.SubjectID = objData.UnPackShort(objData);
                    lRespObj.SequenceNum = objData.UnPackLong(objData);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return lRespObj;
        }

        /// <summary>
        /// This function UnPackBCastHeader routine updates the header from the compact BroadCast buffer.
        /// </summary>
        public void UnPackBCastHeader(DataPacker Data, ref BcastHeader Header, string HeaderType = "AppHeader")
        {
            try
            {
                if (CacheManager.CacheManager.EnableMessageParserLog)
                {
                    Log4FenbeNor.LogInformation("UnPackBCastHeader::Unpacking [APIVersion,AppMsgType,MsgLength,CompBodyLen]");
                }
                // The compact header uses 1-byte version and type fields and a Short length. In
                // the recovery form the sequence number is also a Short.
                Header.APIVersion = Data.UnPackString(1, Data);
                Header.AppMsgType = Data.UnPackString(1, Data);
                Header.MsgLength = Data.UnPackShort(Data);
                Header.CompBodyLen = Data.UnPackShort(Data);
                // As in the full header, only the recovery form reads the two extra fields.
                if (HeaderType == "BcastRecoveryHeader")
                {
                    Header.SubjectID = Data.UnPackShort(Data);
                    Header.SequenceNum = Data.UnPackShort(Data);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// hardcoded function. Method to unpack the Market data.
        /// </summary>
        public bool UnPackMarketData(DataPacker objData)
        {
            // The decoded values land on MarketInfo objects that the UI reads. A call from another
            // thread is therefore re-run on the form's thread through Invoke, and the outer call
            // then returns true whatever the inner call returned.
            if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
            {
                // Invoke is synchronous, so the calling thread waits until the form's thread has
                // decoded the whole packet.
                CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate()
                {
                    UnPackMarketData(objData);
                });
            }
            else
            {
                string Product = null;
                string Symbol = null;
                string Exchange = null;
                string strUniqueKey = null;
                string indexKey = null;
                try
                {
                    short md_Entries = 0;
                    // A null packer returns false at once, a result that reaches only a caller
                    // already on the UI thread.
                    if (objData == null)
                    {
                        return false;
                    }

                    // The packet starts with the number of instruments, read as a Short, so at
                    // most 32767 instruments follow.
                    md_Entries = objData.UnPackShort(objData);

                    if (CacheManager.CacheManager.EnableMessageParserLog)
                    {
                        Log4FenbeNor.LogInformation("UnPackMarketData::No of Stocks Is : [" + md_Entries.ToString() + "]");
                    }
                    for (int i = 0; i < md_Entries; i++)
                    {
                        // This peeks at the next 12 bytes at the current position to check for a
                        // symbol before anything is consumed. If no symbol is found the whole
                        // packet is abandoned, and any instruments already processed keep their
                        // updates.
                        Symbol = objData.UnPackString(12, objData, objData.StartPosition);

                        // A null symbol stops the whole packet and returns false from this call.
                        if (Symbol == null)
                        {
                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackMarketData::Null Temp Symbol Found in Buffer");
                            }
                            return false;
                        }
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation("UnPackMarketData::Unpacking [Symbol,Exchange,Product]");
                        }
                        // The symbol is consumed here. Exchange and product are then read at
                        // explicit positions 12 and 16 bytes past the new position, and are read
                        // again further down as ExDestination and Product.
                        Symbol = objData.UnPackString(12, objData);
                        // Exchange and product are peeked, not consumed, so the cursor stays just
                        // after the symbol.
                        Exchange = objData.UnPackString(4, objData, objData.StartPosition + 12);
                        Product = objData.UnPackString(2, objData, objData.StartPosition + 16);
                        // The lookup key has the form Exchange-Product-Symbol. For example,
                        // exchange "X", product "P" and symbol "S" give "X-P-S". It must match how
                        // the instrument master is keyed.
                        strUniqueKey = Exchange + '-' + Product + '-' + Symbol;
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation("UnPackMarketData::ProductSymbol Is : [" + strUniqueKey + "]");
                        }

                        MarketInfo objMD = null;
                        // A hit takes the instrument's MarketInfo and clears its trade fragment
                        // flag, the same reset that the template path applies.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(strUniqueKey))
                        {
                            objMD = CacheManager.CacheManager.GetInstrumentMaster[strUniqueKey].MarketItemData;
                            objMD.ResetTradeFragmentNotification = false;
                        }
                        if (objMD == null)
                        {
                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackMarketData::ProductSymbol Object Not Found for [" + strUniqueKey + "] Trying for Index Object");
                            }
                            if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(Symbol))
                            {
                                // When the instrument key misses, the symbol is tried as an index.
                                // A sector name is used when one is mapped to the symbol, followed
                                // by '_' and the exchange.
                                indexKey = CacheManager.CacheManager.SectorIdDetails[Symbol].SectorName + '_' + Exchange;
                            }
                            else
                            {
                                // Without a sector mapping the symbol itself is used, so symbol
                                // "S" on exchange "X" gives "S_X".
                                indexKey = Symbol + '_' + Exchange;
                            }
                            // The index key is looked up in the same instrument master as ordinary
                            // instruments.
                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(indexKey))
                            {
                                objMD = CacheManager.CacheManager.GetInstrumentMaster[indexKey].MarketItemData;
                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackMarketData::Index Found for [" + Symbol + "]");
                                }
                            }
                            if (objMD == null)
                            {
                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackMarketData::Also Index Object Not Found for [" + Symbol + "]  [" + strUniqueKey + "]");
                                }
                                // An instrument that matches neither the symbol key nor an index
                                // key is decoded into one shared dummy object. Its entries still
                                // have to be read so that the buffer position reaches the next
                                // instrument. The values written into it are not used for any real
                                // instrument.
                                objMD = _dummyMktInfo;
                                // The dummy's index name is set to this symbol, so it always names
                                // the last unknown instrument.
                                objMD.IndexStatisticsInfo.IndexName = Symbol;
                            }
                            else
                            {
                                objMD.ResetTradeFragmentNotification = false;
                            }
                        }
                        if (objMD != null)
                        {
                            // The fixed part of each instrument follows: current time, date and
                            // last modified time as Longs, then exchange and product.
                            objMD.CurrentTime = objData.UnPackLong(objData);

                            // A tick counts as missed when the time stored from the previous
                            // packet differs from the last modified time recorded then. PrevTime
                            // is updated only after this check, so the comparison always uses the
                            // previous packet's values.
                            if (objMD.PrevTime > 0 && objMD.PrevTime != objMD.LastModifiedTime)
                            {
                                objMD.NoTickMiss++;
                            }
                            objMD.PrevTime = objMD.CurrentTime;
                            // LastModifiedTime is overwritten only after the tick check above has
                            // used the previous packet's value.
                            objMD.CurrentDate = objData.UnPackLong(objData);
                            objMD.LastModifiedTime = objData.UnPackLong(objData);

                            // These consume the exchange and product that were peeked earlier,
                            // bringing the cursor to the entry count.
                            objMD.ExDestination = objData.UnPackString(4, objData);
                            objMD.Product = objData.UnPackString(2, objData);
                            short bidsoffers = 0;
                            // Number of typed entries for this instrument, each beginning with a
                            // one-character type code.
                            bidsoffers = objData.UnPackShort(objData);
                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackMarketData::No of Md Entries Is : [" + bidsoffers.ToString() + "]");
                            }
                            // Each code fixes how many fields follow it. A code not listed below
                            // consumes only its one character, so the fields after it are read out
                            // of step.
                            for (int noOfbids = 0; noOfbids < bidsoffers; noOfbids++)
                            {
                                // The entry code is also kept on the object as its latest
                                // MDEntryType, which the template path logs.
                                objMD.MDEntryType = objData.UnPackString(1, objData);
                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackMarketData::BCast MDEntryType [" + objMD.MDEntryType + "]");
                                }
                                // Code "0" is bid depth: a level count, then that many levels
                                // stored at their positions.
                                if ("0".Equals(objMD.MDEntryType))
                                {
                                    short level = 0;
                                    level = objData.UnPackShort(objData);
                                    objMD.BidInfo.NoofBidPositions = level;
                                    for (int position = 0; position < level; position++)
                                    {
                                        // Each depth level is a price (LongLong scaled by 10000),
                                        // a quantity (Long) and a short. The arguments are
                                        // evaluated left to right, which matches the order on the
                                        // wire.
                                        objMD.BidInfo.AddBidList(objData.UnPackLongLong(objData) / PriceDivisor, objData.UnPackLong(objData),
                                            objData.UnPackShort(objData), position);
                                    }
                                }
                                else if ("1".Equals(objMD.MDEntryType))
                                {
                                    short level = 0;
                                    level = objData.UnPackShort(objData);
                                    objMD.OfferInfo.NoofOfferPositions = level;
                                    for (int position = 0; position < level; position++)
                                    {
                                        // Code "1" fills the offer side with the same level layout
                                        // as the bids.
                                        objMD.OfferInfo.AddOfferList(objData.UnPackLongLong(objData) / PriceDivisor, objData.UnPackLong(objData), objData.UnPackShort(objData), position);
                                    }
                                }
                                else if ("2".Equals(objMD.MDEntryType))
                                {
                                    // Code "2" is the last trade: quantity, price, time, net
                                    // change and net change percentage. For example, a raw
                                    // percentage of 250 gives 2.50.
                                    objMD.TradeInfo.MarketTradeQty = objData.UnPackLong(objData);
                                    objMD.TradeInfo.MarketTradePrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                    objMD.TradeInfo.MarketLastTradeTime = objData.UnPackLong(objData);
                                    objMD.TradeInfo.MarketNetChangeValue = objData.UnPackLong(objData) / PriceDivisor;
                                    objMD.TradeInfo.MarketNetChangePercentage = objData.UnPackLong(objData) / PercentageDivisor;
                                    if (CacheManager.CacheManager.EnableMessageParserLog)
                                    {
                                        Log4FenbeNor.LogInformation("UnPackMarketData::ProductSymbol Is    : [" + strUniqueKey + "]");
                                        Log4FenbeNor.LogInformation("UnPackMarketData::MarketLastTradeTime : [" + objMD.TradeInfo.MarketLastTradeTime + "]");
                                    }
                                }
                                else if ("3".Equals(objMD.MDEntryType))
                                {
                                    // The index value is scaled by 100 while the net change is
                                    // scaled by 10000. For example, raw 1800050 gives 18000.50,
                                    // and raw 500000 gives 50.00.
                                    objMD.IndexInfo.IndexValue = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexInfo.NetChangeValue = objData.UnPackLong(objData) / PriceDivisor;
                                    objMD.IndexInfo.NetChangePercentage = objData.UnPackLong(objData) / PercentageDivisor;
                                    // The same values are copied into IndexStatisticsInfo along
                                    // with the index key.
                                    objMD.IndexInfo.IndexTime = objData.UnPackLong(objData);
                                    objMD.IndexStatisticsInfo.IndexKey = indexKey;
                                    objMD.IndexStatisticsInfo.IndexValue = objMD.IndexInfo.IndexValue;
                                    objMD.IndexStatisticsInfo.NetChangeValue = objMD.IndexInfo.NetChangeValue;
                                    objMD.IndexStatisticsInfo.NetChangePercentage = objMD.IndexInfo.NetChangePercentage;
                                    objMD.IndexStatisticsInfo.IndexTime = objMD.IndexInfo.IndexTime;
                                    if (objMD.IndexStatisticsInfo.IndexValue != 0)
                                    {
                                        // The trade price shown for an index is the index value
                                        // divided by 100 again. It is updated only when the value
                                        // is non-zero, so a zero field leaves the previous price
                                        // in place.
                                        objMD.TradeInfo.MarketTradePrice = objMD.IndexStatisticsInfo.IndexValue / PercentageDivisor;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangeValue != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangeValue = objMD.IndexStatisticsInfo.NetChangeValue;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangePercentage != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangePercentage = objMD.IndexStatisticsInfo.NetChangePercentage;
                                    }
                                }
                                else if ("4".Equals(objMD.MDEntryType))
                                {
                                    // Codes "4", "5", "7" and "8" carry the open, the close with
                                    // the previous close, the high and the low, each a LongLong
                                    // scaled by 10000.
                                    objMD.OpenInfo.OpenPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("5".Equals(objMD.MDEntryType))
                                {
                                    objMD.CloseInfo.ClosePrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                    // Unlike the broadcast layout, the previous close here is a
                                    // LongLong.
                                    objMD.CloseInfo.PreviousClosePrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("7".Equals(objMD.MDEntryType))
                                {
                                    objMD.HighInfo.HighPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("8".Equals(objMD.MDEntryType))
                                {
                                    objMD.LowInfo.LowPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("C".Equals(objMD.MDEntryType))
                                {
                                    // Code "C" is three unscaled Longs of open interest, and code
                                    // "B" below is total, buy and sell volume, also unscaled.
                                    objMD.OpenIntInfo.OpenInterest = objData.UnPackLong(objData);
                                    objMD.OpenIntInfo.OpenInterestHigh = objData.UnPackLong(objData);
                                    objMD.OpenIntInfo.OpenInterestLow = objData.UnPackLong(objData);
                                }
                                else if ("B".Equals(objMD.MDEntryType))
                                {
                                    objMD.VolumeInfo.TotalTradeQty = objData.UnPackLong(objData);
                                    objMD.VolumeInfo.TotalBuyQty = objData.UnPackLong(objData);
                                    objMD.VolumeInfo.TotalSellQty = objData.UnPackLong(objData);
                                }
                                else if ("D".Equals(objMD.MDEntryType))
                                {
                                    // Code "D" carries full index statistics. IndexKey is whatever
                                    // the lookup above left in indexKey, and the name is the raw
                                    // symbol joined to the exchange with '_'.
                                    objMD.IndexStatisticsInfo.IndexKey = indexKey;
                                    objMD.IndexStatisticsInfo.IndexName = Symbol + '_' + Exchange;
                                    // Index levels here are scaled by 100 and the net change by
                                    // 10000, as in code "3".
                                    objMD.IndexStatisticsInfo.IndexValue = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.NetChangeValue = objData.UnPackLong(objData) / PriceDivisor;
                                    objMD.IndexStatisticsInfo.NetChangePercentage = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.HighIndexValue = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.LowIndexValue = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.OpeningIndex = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.ClosingIndex = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.PreviousClosingIndex = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.PercentageChange = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.YearlyHigh = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.YearlyLow = objData.UnPackLong(objData) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.NoofUpMoves = objData.UnPackLong(objData);
                                    objMD.IndexStatisticsInfo.NoofDownMoves = objData.UnPackLong(objData);
                                    // Market capitalisation is a LongLong stored without scaling.
                                    objMD.IndexStatisticsInfo.MarketCap = objData.UnPackLongLong(objData);
                                    objMD.IndexStatisticsInfo.NetChangeIndicator = objData.UnPackString(1, objData);

                                    // The index time is read here but assigned only after the
                                    // optional CA fields, so it comes from this position in the
                                    // packet, not from the end.
                                    long indexTime = objData.UnPackLong(objData);
                                    if (objMD.IndexStatisticsInfo.IndexValue != 0)
                                    {
                                        objMD.TradeInfo.MarketTradePrice = objMD.IndexStatisticsInfo.IndexValue / PercentageDivisor;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangeValue != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangeValue = objMD.IndexStatisticsInfo.NetChangeValue;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangePercentage != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangePercentage = objMD.IndexStatisticsInfo.NetChangePercentage;
                                    }
                                    // Only a CA market appends the trades, volume and turnover
                                    // fields to a "D" entry. This flag must match the feed, or
                                    // every following field is read from the wrong offset.
                                    if (_isCAMarket)
                                    {
                                        objMD.IndexStatisticsInfo.TotalTrades = objData.UnPackLong(objData);
                                        objMD.IndexStatisticsInfo.TotalVolume = objData.UnPackLong(objData);
                                        // Turnover is a LongLong scaled by 10000, while trades and
                                        // volume are unscaled Longs.
                                        objMD.IndexStatisticsInfo.TotalTurnover = objData.UnPackLongLong(objData) / PriceDivisor;
                                    }
                                    objMD.IndexStatisticsInfo.IndexTime = indexTime;
                                }
                                else if ("E".Equals(objMD.MDEntryType))
                                {
                                    // Code "E" is the lower then upper circuit limit, and code "F"
                                    // below is the 52-week high then low.
                                    objMD.CircutFilter.LowerCktLimit = objData.UnPackLongLong(objData) / PriceDivisor;
                                    objMD.CircutFilter.UpperCktLimit = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("F".Equals(objMD.MDEntryType))
                                {
                                    objMD.YearHighLowInfo.WeeksHigh52 = objData.UnPackLongLong(objData) / PriceDivisor;
                                    objMD.YearHighLowInfo.WeeksLow52 = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("A".Equals(objMD.MDEntryType))
                                {
                                    // Code "A" is a count of IPO bids, each a price, a size and an
                                    // order count, appended without a position.
                                    short noOfIPOBids = 0;
                                    noOfIPOBids = objData.UnPackShort(objData);
                                    for (int iterator = 0; iterator < noOfIPOBids; iterator++)
                                    {
                                        PriceInfo objIPOPrice = new PriceInfo();
                                        objIPOPrice.MDEntryPx = objData.UnPackLongLong(objData) / PriceDivisor;
                                        objIPOPrice.MDEntrySize = objData.UnPackLong(objData);
                                        objIPOPrice.NumberOfOrders = objData.UnPackLong(objData);
                                        objMD.IPOBidInfo.AddIPOBidList(objIPOPrice);
                                    }
                                }
                                else if ("6".Equals(objMD.MDEntryType))
                                {
                                    // Code "6" holds two unscaled Longs, and codes "G" and "H"
                                    // below hold day trade totals and foreign buys and sells.
                                    objMD.EverOpenInfo.EverOpenHighInterest = objData.UnPackLong(objData);
                                    objMD.EverOpenInfo.EverOpenLowInterest = objData.UnPackLong(objData);
                                }
                                else if ("G".Equals(objMD.MDEntryType))
                                {
                                    objMD.DayTradeInfo.TotalDayTrades = objData.UnPackLong(objData);
                                    objMD.DayTradeInfo.TotalDayTradedValue = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("H".Equals(objMD.MDEntryType))
                                {
                                    objMD.ForiegnTradeInfo.ForeignBuys = objData.UnPackLong(objData);
                                    objMD.ForiegnTradeInfo.ForeignSells = objData.UnPackLong(objData);
                                }
                                else if ("t".Equals(objMD.MDEntryType))
                                {
                                    // Codes "t", "s" and "9" each carry one VWAP price scaled by
                                    // 10000.
                                    objMD.SellVWAPInfo.VWAPSellPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("s".Equals(objMD.MDEntryType))
                                {
                                    objMD.BuyVWAPInfo.VWAPBuyPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                                else if ("9".Equals(objMD.MDEntryType))
                                {
                                    objMD.VWAPInfo.VWAPPrice = objData.UnPackLongLong(objData) / PriceDivisor;
                                }
                            }
                        }
                    }
                    Product = null;
                    Symbol = null;
                    Exchange = null;
                    strUniqueKey = null;
                    indexKey = null;

                    // Reached after every instrument in the packet was decoded.
                    return true;
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                    // An exception is logged and returns false, and instruments decoded before it
                    // keep their new values.
                    return false;
                }
            }
            // Reached only after the call was re-run on the UI thread.
            return true;
        }


        #region "BCast Parser"
        /// <summary>
        /// Decodes the compact broadcast feed. It follows the outline of UnPackMarketData, but
        /// identifies instruments by numeric token, adds the "K" and "L" entry codes, and encodes
        /// many prices as short deltas from a base value.
        /// </summary>
        public bool UnPackBCastMarketData(DataPacker Data)
        {
            // A call from another thread is re-run synchronously on the UI thread. The outer call
            // always returns true, so a parse failure is only visible in the log.
            if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
            {
                CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate()
                {
                    UnPackBCastMarketData(Data);
                });
            }
            else
            {
                string Symbol = null;
                string ExchangeID = string.Empty;
                string uSymbol = null;
                string indexKey = null;
                Int64 SystemTime;
                Int64 Volume;
                Int64 TradingVol;
                Int64 RetSSize;
                Int64 TotalBuyVol;
                Int64 TotalSellVol;
                short NegDelta;
                double highValue, lowValue, avgTradePrice, currBestAsk, currBestBid, lastTrdPrice;
                Int64 nTradeTime;
                short NoOfEntry;

                try
                {
                    if (Data == null)
                    {
                        // A null packer returns false without reading anything.
                        return false;
                    }
                    short md_Entries = 0;

                    // The logged count is the value before this packet is counted, so the first
                    // packet logs 0.
                    if (CacheManager.CacheManager.EnableMulticastLog)
                    {
                        Log4FenbeNor.LogHexDumpString(String.Format("Last recived packet count [{0}]",_packetCount), "MULP");
                        _packetCount++;
                    }


                    // The packet starts with a Short count of instruments.
                    md_Entries = Data.UnPackShort(Data);

                    if (CacheManager.CacheManager.EnableMessageParserLog)
                    {
                        Log4FenbeNor.LogInformation("UnPackBCastMarketData::No of Stocks Is : [" + md_Entries.ToString() + "]");
                    }
                    for (int i = 0; i < md_Entries; i++)
                    {
                        // The broadcast feed identifies the instrument by a numeric token. The
                        // token's text form is kept in uSymbol so it can also be used to look up
                        // the index master.
                        Symbol = Data.UnPackLong(Data).ToString();
                        // uSymbol keeps the bare token, while Symbol may gain a segment prefix or
                        // become a display name below.
                        uSymbol = Symbol; 
                        // The segment number is read at an explicit position of 12 bytes, so it
                        // can be used before the fields in between are consumed. It is read again
                        // in order further down.
                        short SegNo = Data.UnPackShort(Data, 12);

                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation("UnPackBCastMarketData::Product Seqment Number Is : [" + SegNo.ToString() + "]");
                        }

                        if (Symbol != null)
                        {
                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Symbol))
                            {
                                // An index is keyed by the bare token, and its exchange comes from
                                // the stock record.
                                if (CacheManager.CacheManager.GetInstrumentMaster[Symbol].StockItemData.IsIndex)
                                {
                                    ExchangeID = CacheManager.CacheManager.GetInstrumentMaster[Symbol].StockItemData.ExDestination;
                                }
                                else
                                {
                                    // A non-index instrument is keyed by the segment's symbol
                                    // prefix followed by the token. The
                                    // ExchangeProductParticipantDetails indexer has no ContainsKey
                                    // guard on this path.
                                    Symbol = CacheManager.CacheManager.ExchangeProductParticipantDetails[SegNo].SymbolKey + Symbol;
                                    // For example, a SymbolKey of "P" and token 1234 give the key
                                    // "P1234", since the prefix is joined without a separator.
                                    ExchangeID = CacheManager.CacheManager.ExchangeProductParticipantDetails[SegNo].ExchangeId;
                                }
                            }
                            else if (CacheManager.CacheManager.ExchangeProductParticipantDetails.ContainsKey(SegNo))
                            {
                                // A token not in the master is prefixed when its segment is known,
                                // and otherwise Symbol stays the bare token.
                                Symbol = CacheManager.CacheManager.ExchangeProductParticipantDetails[SegNo].SymbolKey + Symbol;
                                ExchangeID = CacheManager.CacheManager.ExchangeProductParticipantDetails[SegNo].ExchangeId;
                            }
                        }
                        else
                        {
                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackBCastMarketData::Null Temp Symbol Found in Buffer");
                            }
                            return false;
                        }

                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation("UnPackBCastMarketData::ProductSymbol Is : [" + Symbol + "]");
                        }

                        MarketInfo objMD = null;
                        // The key, now possibly prefixed, is looked up again to get the
                        // MarketInfo.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Symbol))
                        {
                            objMD = CacheManager.CacheManager.GetInstrumentMaster[Symbol].MarketItemData;
                            objMD.ResetTradeFragmentNotification = false;

                            // For an index, the display name and the exchange's API value replace
                            // the symbol and exchange. This keeps indexKey in the same
                            // Name_Exchange form used by the market data path.
                            if(CacheManager.CacheManager.GetInstrumentMaster[Symbol].StockItemData.IsIndex)
                            {
                                ExchangeID = CacheManager.CacheManager.GetInstrumentMaster[Symbol].StockItemData.ExDestination;
                                Symbol = CacheManager.CacheManager.GetInstrumentMaster[Symbol].StockItemData.DisplayName;
                                if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(ExchangeID))
                                {
                                    ExchangeID = CacheManager.CacheManager.ExchangeDictonary[ExchangeID].APIValue;
                                }
                                // For example, display name "N" and exchange value "X" give the
                                // index key "N_X".
                                indexKey = Symbol + '_' + ExchangeID;
                            }
                        }
                        else if (CacheManager.CacheManager.IndexUniqueMaster.ContainsKey(uSymbol))
                        {
                            // A token found only in IndexUniqueMaster maps to an instrument master
                            // key, which is expected to exist in GetInstrumentMaster.
                            indexKey = CacheManager.CacheManager.IndexUniqueMaster[uSymbol];
                            objMD = CacheManager.CacheManager.GetInstrumentMaster[indexKey].MarketItemData;
                            objMD.ResetTradeFragmentNotification = false;
                            ExchangeID = CacheManager.CacheManager.GetInstrumentMaster[indexKey].StockItemData.ExDestination;
                            Symbol = CacheManager.CacheManager.GetInstrumentMaster[indexKey].StockItemData.DisplayName;
                            if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(ExchangeID))
                            {
                                ExchangeID = CacheManager.CacheManager.ExchangeDictonary[ExchangeID].APIValue;
                            }
                        }
                        // The fallback tries the symbol as an index key, through a sector name
                        // when one is mapped, just as UnPackMarketData does.
                        if (objMD == null)
                        {
                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackBCastMarketData::ProductSymbol Object Not Found for [" + Symbol + "] Trying for Index Object");
                            }

                            if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(Symbol))
                            {
                                indexKey = CacheManager.CacheManager.SectorIdDetails[Symbol].SectorName + '_' + ExchangeID;
                            }
                            else
                            {
                                // Without a sector name, the key is the symbol and exchange joined
                                // by '_'.
                                indexKey = Symbol + '_' + ExchangeID;
                            }
                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(indexKey))
                            {
                                objMD = CacheManager.CacheManager.GetInstrumentMaster[indexKey].MarketItemData;
                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackBCastMarketData::Index Found for [" + Symbol + "]");
                                }
                            }
                            if (objMD == null)
                            {
                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackBCastMarketData::Also Index Object Not Found for [" + Symbol + "]  [" + Symbol + "]");
                                }
                                // As in the market data path, an unknown instrument is parsed into
                                // the shared dummy object purely so the stream stays aligned for
                                // the following entries.
                                objMD = _dummyMktInfo;

                                objMD.IndexStatisticsInfo.IndexName = Symbol;
                            }
                            else
                            {
                                objMD.ResetTradeFragmentNotification = false;
                            }
                        }

                        if (objMD != null)
                        {
                            // The fixed part of each instrument is the system time as a Long, the
                            // modification offset as a Short, the segment number and the entry
                            // count.
                            SystemTime = Data.UnPackLong(Data);
                            objMD.CurrentTime = SystemTime;
                            // Tick misses are counted as in UnPackMarketData, against the previous
                            // packet's times.
                            if (objMD.PrevTime > 0 && objMD.PrevTime != objMD.LastModifiedTime)
                            {
                                objMD.NoTickMiss++;
                            }
                            objMD.PrevTime = objMD.CurrentTime;
                            // The packet carries the modification time as a short offset added to
                            // the system time read just before it. For example, a system time of
                            // 93000 and an offset of 15 give 93015.
                            objMD.LastModifiedTime = Data.UnPackShort(Data) + SystemTime;

                            SegNo = Data.UnPackShort(Data);
                            NoOfEntry = 0;
                            // Number of typed entries that follow for this instrument.
                            NoOfEntry = Data.UnPackShort(Data);

                            if (CacheManager.CacheManager.EnableMessageParserLog)
                            {
                                Log4FenbeNor.LogInformation("UnPackBCastMarketData::No of Md Entries Is : [" + NoOfEntry.ToString() + "]");
                            }
                            // Entry codes shared with UnPackMarketData keep the same layouts,
                            // except the previous close in code "5".
                            for (int noOfEntries = 0; noOfEntries < NoOfEntry; noOfEntries++)
                            {
                                // Each entry starts with a one-character code, kept on the object
                                // as MDEntryType.
                                objMD.MDEntryType = Data.UnPackString(1, Data);

                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                {
                                    Log4FenbeNor.LogInformation("UnPackBCastMarketData::BCast MDEntryType [" + objMD.MDEntryType + "]");
                                }
                                if ("0".Equals(objMD.MDEntryType))
                                {
                                    short level = 0;
                                    level = Data.UnPackShort(Data);
                                    objMD.BidInfo.NoofBidPositions = level;
                                    for (int position = 0; position < level; position++)
                                    {
                                        // Bid and offer levels are a LongLong price scaled by
                                        // 10000, a Long quantity and a Short, stored at their
                                        // positions.
                                        objMD.BidInfo.AddBidList(Data.UnPackLongLong(Data) / PriceDivisor, Data.UnPackLong(Data),
                                            Data.UnPackShort(Data), position);
                                    }
                                }
                                else if ("1".Equals(objMD.MDEntryType))
                                {
                                    short level = 0;
                                    level = Data.UnPackShort(Data);
                                    objMD.OfferInfo.NoofOfferPositions = level;
                                    for (int position = 0; position < level; position++)
                                    {
                                        objMD.OfferInfo.AddOfferList(Data.UnPackLongLong(Data) / PriceDivisor, Data.UnPackLong(Data),
                                            Data.UnPackShort(Data), position);
                                    }
                                }
                                else if ("2".Equals(objMD.MDEntryType))
                                {
                                    objMD.TradeInfo.MarketTradeQty = Data.UnPackLong(Data);
                                    // The trade layout matches UnPackMarketData: quantity, price,
                                    // time, net change and percentage.
                                    objMD.TradeInfo.MarketTradePrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                    objMD.TradeInfo.MarketLastTradeTime = Data.UnPackLong(Data);
                                    objMD.TradeInfo.MarketNetChangeValue = Data.UnPackLong(Data) / PriceDivisor;
                                    objMD.TradeInfo.MarketNetChangePercentage = Data.UnPackLong(Data) / PercentageDivisor;
                                } 
                                else if ("3".Equals(objMD.MDEntryType))
                                {
                                    objMD.IndexInfo.IndexValue = Data.UnPackLong(Data) / PercentageDivisor;
                                    objMD.IndexInfo.NetChangeValue = Data.UnPackLong(Data) / PriceDivisor;
                                    objMD.IndexInfo.NetChangePercentage = Data.UnPackLong(Data) / PercentageDivisor;
                                    objMD.IndexInfo.IndexTime = Data.UnPackLong(Data);
                                    objMD.IndexStatisticsInfo.IndexKey = indexKey;
                                    objMD.IndexStatisticsInfo.IndexValue = objMD.IndexInfo.IndexValue;
                                    objMD.IndexStatisticsInfo.NetChangeValue = objMD.IndexInfo.NetChangeValue;
                                    objMD.IndexStatisticsInfo.NetChangePercentage = objMD.IndexInfo.NetChangePercentage;
                                    objMD.IndexStatisticsInfo.IndexTime = objMD.IndexInfo.IndexTime;

                                    if (objMD.IndexStatisticsInfo.IndexValue != 0)
                                    {
                                        objMD.TradeInfo.MarketTradePrice = objMD.IndexStatisticsInfo.IndexValue / PercentageDivisor;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangeValue != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangeValue = objMD.IndexStatisticsInfo.NetChangeValue;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangePercentage != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangePercentage = objMD.IndexStatisticsInfo.NetChangePercentage;
                                    }
                                }
                                else if ("4".Equals(objMD.MDEntryType))
                                {
                                    objMD.OpenInfo.OpenPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("5".Equals(objMD.MDEntryType))
                                {
                                    objMD.CloseInfo.ClosePrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                    // In the broadcast layout the previous close is a Long, unlike
                                    // the LongLong used by the market data layout.
                                    objMD.CloseInfo.PreviousClosePrice = Data.UnPackLong(Data) / PriceDivisor;
                                }
                                else if ("6".Equals(objMD.MDEntryType))
                                {
                                    objMD.EverOpenInfo.EverOpenHighInterest = Data.UnPackLong(Data);
                                    objMD.EverOpenInfo.EverOpenLowInterest = Data.UnPackLong(Data);
                                }
                                else if ("7".Equals(objMD.MDEntryType))
                                {
                                    objMD.HighInfo.HighPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("8".Equals(objMD.MDEntryType))
                                {
                                    objMD.LowInfo.LowPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("9".Equals(objMD.MDEntryType))
                                {
                                    objMD.VWAPInfo.VWAPPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("C".Equals(objMD.MDEntryType))
                                {
                                    objMD.OpenIntInfo.OpenInterest = Data.UnPackLong(Data);
                                    objMD.OpenIntInfo.OpenInterestHigh = Data.UnPackLong(Data);
                                    objMD.OpenIntInfo.OpenInterestLow = Data.UnPackLong(Data);
                                }
                                else if ("B".Equals(objMD.MDEntryType))
                                {
                                    objMD.VolumeInfo.TotalTradeQty = Data.UnPackLong(Data);
                                    objMD.VolumeInfo.TotalBuyQty = Data.UnPackLong(Data);
                                    objMD.VolumeInfo.TotalSellQty = Data.UnPackLong(Data);
                                }
                                else if ("D".Equals(objMD.MDEntryType))
                                {
                                    // For an index found directly in the instrument master,
                                    // IndexName uses the display name and exchange API value set
                                    // by the lookup, so it matches indexKey.
                                    objMD.IndexStatisticsInfo.IndexKey = indexKey;
                                    objMD.IndexStatisticsInfo.IndexName = Symbol + '_' + ExchangeID;
                                    double lIndexValue = 0.0;
                                    double strHighIndex = 0.0;
                                    double strLowIndex = 0.0;
                                    double lOpeningIndex = 0.0;
                                    double lClosingIndex = 0.0;
                                    double lPrevClosingIndex = 0.0;
                                    double lYearlyHigh = 0.0;
                                    double lYearlyLow = 0.0;
                                    double lPercentageChange = 0.0;
                                    // The index value itself is always sent in full as a Long
                                    // scaled by 100, and every delta below is measured from it.
                                    lIndexValue = Data.UnPackLong(Data) / PercentageDivisor;
                                    objMD.IndexStatisticsInfo.IndexValue = lIndexValue;
                                    // The index fields in a "D" entry use a compact delta
                                    // encoding. A short of 32767 or more means the full value
                                    // follows as a long, scaled by 100. A short of -32768 means
                                    // the field is zero. Any other short is an offset below the
                                    // index value. For example, index raw 1800050 gives 18000.50;
                                    // a short of 1250 gives 12.50, so the high is 17988.00.
                                    strHighIndex = Data.UnPackShort(Data);
                                    // A Short cannot exceed 32767, so only that exact value takes
                                    // the full-value branch.
                                    if (strHighIndex >= 32767)
                                    {
                                        // The long that follows replaces the marker, so the short
                                        // itself is discarded.
                                        strHighIndex = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.HighIndexValue = strHighIndex / PercentageDivisor;
                                    }
                                    else if (strHighIndex == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.HighIndexValue = 0;
                                    }
                                    else
                                    {
                                        strHighIndex /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.HighIndexValue = lIndexValue - strHighIndex;
                                    }

                                    // Low, opening, closing, previous closing, yearly high and
                                    // yearly low follow in that order with the same encoding, so
                                    // their order decides which bytes each field gets.
                                    strLowIndex = Data.UnPackShort(Data);
                                    if (strLowIndex >= 32767)
                                    {
                                        strLowIndex = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.LowIndexValue = strLowIndex / PercentageDivisor;
                                    }
                                    else if (strLowIndex == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.LowIndexValue = 0;
                                    }
                                    else
                                    {
                                        strLowIndex /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.LowIndexValue = lIndexValue - strLowIndex;
                                    }

                                    lOpeningIndex = Data.UnPackShort(Data);
                                    if (lOpeningIndex >= 32767)
                                    {
                                        lOpeningIndex = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.OpeningIndex = lOpeningIndex / PercentageDivisor;
                                    }
                                    else if (lOpeningIndex == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.OpeningIndex = 0;
                                    }
                                    else
                                    {
                                        lOpeningIndex /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.OpeningIndex = lIndexValue - lOpeningIndex;
                                    }

                                    lClosingIndex = Data.UnPackShort(Data);
                                    if (lClosingIndex >= 32767)
                                    {
                                        lClosingIndex = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.ClosingIndex = lClosingIndex / PercentageDivisor;
                                    }
                                    else if (lClosingIndex == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.ClosingIndex = 0;
                                    }
                                    else
                                    {
                                        lClosingIndex /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.ClosingIndex = lIndexValue - lClosingIndex;
                                    }

                                    lPrevClosingIndex = Data.UnPackShort(Data);
                                    if (lPrevClosingIndex >= 32767)
                                    {
                                        lPrevClosingIndex = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.PreviousClosingIndex = lPrevClosingIndex / PercentageDivisor;
                                    }
                                    else if (lPrevClosingIndex == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.PreviousClosingIndex = 0;
                                    }
                                    else
                                    {
                                        lPrevClosingIndex /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.PreviousClosingIndex = lIndexValue - lPrevClosingIndex;
                                    }

                                    lYearlyHigh = Data.UnPackShort(Data);
                                    if (lYearlyHigh >= 32767)
                                    {
                                        lYearlyHigh = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.YearlyHigh = lYearlyHigh / PercentageDivisor;
                                    }
                                    else if (lYearlyHigh == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.YearlyHigh = 0;
                                    }
                                    else
                                    {
                                        lYearlyHigh /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.YearlyHigh = lIndexValue - lYearlyHigh;
                                    }


                                    lYearlyLow = Data.UnPackShort(Data);
                                    if (lYearlyLow >= 32767)
                                    {
                                        lYearlyLow = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.YearlyLow = lYearlyLow / PercentageDivisor;
                                    }
                                    else if (lYearlyLow == -32768)
                                    {
                                        objMD.IndexStatisticsInfo.YearlyLow = 0;
                                    }
                                    else
                                    {
                                        lYearlyLow /= PercentageDivisor;
                                        objMD.IndexStatisticsInfo.YearlyLow = lIndexValue - lYearlyLow;
                                    }

                                    // The up and down move counts and the market capitalisation
                                    // are sent plainly after the delta-coded fields.
                                    objMD.IndexStatisticsInfo.NoofUpMoves = Data.UnPackLong(Data);
                                    objMD.IndexStatisticsInfo.NoofDownMoves = Data.UnPackLong(Data);
                                    objMD.IndexStatisticsInfo.MarketCap = Data.UnPackLongLong(Data);

                                    // Net change is a Long scaled by 10000, read after the
                                    // delta-coded fields.
                                    objMD.IndexStatisticsInfo.NetChangeValue = Data.UnPackLong(Data) / PriceDivisor;
                                    // Percentage change is the net change divided by one hundredth
                                    // of the closing index, then multiplied by 100. For example, a
                                    // net change of 50 against a closing index of 10000 gives 50 /
                                    // 100 * 100 = 50. The divisor is the already-decoded
                                    // ClosingIndex above, so these fields must be decoded in this
                                    // order.
                                    lPercentageChange = objMD.IndexStatisticsInfo.NetChangeValue / (objMD.IndexStatisticsInfo.ClosingIndex / PercentageDivisor);
                                    // A ClosingIndex of 0 makes the divisor 0, which in double
                                    // arithmetic gives Infinity or NaN instead of an exception.
                                    objMD.IndexStatisticsInfo.PercentageChange = lPercentageChange * 100;

                                    // The index time follows the net change and is stored only
                                    // after the optional CA fields have been read.
                                    long indexTime = Data.UnPackLong(Data);
                                    if (objMD.IndexStatisticsInfo.IndexValue != 0)
                                    {
                                        objMD.TradeInfo.MarketTradePrice = objMD.IndexStatisticsInfo.IndexValue / PercentageDivisor;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangeValue != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangeValue = objMD.IndexStatisticsInfo.NetChangeValue;
                                    }
                                    if (objMD.IndexStatisticsInfo.NetChangePercentage != 0)
                                    {
                                        objMD.TradeInfo.MarketNetChangePercentage = objMD.IndexStatisticsInfo.NetChangePercentage;
                                    }
                                    // As in UnPackMarketData, the CA flag adds trades, volume and
                                    // turnover to each "D" entry.
                                    if (_isCAMarket)
                                    {
                                        objMD.IndexStatisticsInfo.TotalTrades = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.TotalVolume = Data.UnPackLong(Data);
                                        objMD.IndexStatisticsInfo.TotalTurnover = Data.UnPackLongLong(Data) / PriceDivisor;
                                    }
                                    objMD.IndexStatisticsInfo.IndexTime = indexTime;

                                }
                                else if ("E".Equals(objMD.MDEntryType))
                                {
                                    objMD.CircutFilter.LowerCktLimit = Data.UnPackLongLong(Data) / PriceDivisor;
                                    objMD.CircutFilter.UpperCktLimit = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("F".Equals(objMD.MDEntryType))
                                {
                                    objMD.YearHighLowInfo.WeeksHigh52 = Data.UnPackLongLong(Data) / PriceDivisor;
                                    objMD.YearHighLowInfo.WeeksLow52 = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("A".Equals(objMD.MDEntryType))
                                {
                                    short noOfIPOBids = 0;
                                    noOfIPOBids = Data.UnPackShort(Data);
                                    for (int iterator = 0; iterator < noOfIPOBids; iterator++)
                                    {
                                        PriceInfo objIPOPrice = new PriceInfo();
                                        objIPOPrice.MDEntryPx = Data.UnPackLongLong(Data) / PriceDivisor;
                                        objIPOPrice.MDEntrySize = Data.UnPackLong(Data);
                                        objIPOPrice.NumberOfOrders = Data.UnPackLong(Data);
                                        objMD.IPOBidInfo.AddIPOBidList(objIPOPrice);
                                    }
                                }
                                else if ("G".Equals(objMD.MDEntryType))
                                {
                                    objMD.DayTradeInfo.TotalDayTrades = Data.UnPackLong(Data);
                                    objMD.DayTradeInfo.TotalDayTradedValue = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("H".Equals(objMD.MDEntryType))
                                {
                                    objMD.ForiegnTradeInfo.ForeignBuys = Data.UnPackLong(Data);
                                    objMD.ForiegnTradeInfo.ForeignSells = Data.UnPackLong(Data);
                                }
                                else if ("t".Equals(objMD.MDEntryType))
                                {
                                    objMD.SellVWAPInfo.VWAPSellPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("s".Equals(objMD.MDEntryType))
                                {
                                    objMD.BuyVWAPInfo.VWAPBuyPrice = Data.UnPackLongLong(Data) / PriceDivisor;
                                }
                                else if ("K".Equals(objMD.MDEntryType))
                                {
                                    {
                                        // All working values are reset, so nothing carries over
                                        // from an earlier entry.
                                        highValue = 0.0;
                                        lowValue = 0.0;
                                        avgTradePrice = 0.0;
                                        currBestAsk = 0.0;
                                        currBestBid = 0.0;
                                        lastTrdPrice = 0.0;

                                        TradingVol = 0;
                                        Volume = 0;
                                        TotalBuyVol = 0;
                                        TotalSellVol = 0;
                                        nTradeTime = 0;

                                        // Code "K" is a compact trade snapshot. Its base price is
                                        // a Long, not a LongLong, scaled by 10000, and the best
                                        // bid and ask, high, low and average price that follow are
                                        // measured below it.
                                        lastTrdPrice = Data.UnPackLong(Data) / PriceDivisor;

                                        // Prices in a "K" entry use the same delta scheme as the
                                        // index fields, but are scaled by PriceDivisor and
                                        // measured from the last traded price. For example, a last
                                        // price of 100.0000 and a short of 250 give 250 / 10000 =
                                        // 0.025, so the bid is 99.975. 32767 means a full long
                                        // price follows, and -32768 means zero.
                                        currBestBid = Data.UnPackShort(Data);
                                        if (currBestBid >= 32767)
                                        {
                                            currBestBid = Data.UnPackLong(Data);
                                            currBestBid /= PriceDivisor;
                                        }
                                        else if (currBestBid == -32768)
                                        {
                                            currBestBid = 0.0;
                                        }
                                        else
                                        {
                                            currBestBid /= PriceDivisor;
                                            currBestBid = lastTrdPrice - currBestBid;
                                        }

                                        currBestAsk = Data.UnPackShort(Data);
                                        if (currBestAsk >= 32767)
                                        {
                                            currBestAsk = Data.UnPackLong(Data);
                                            currBestAsk /= PriceDivisor;
                                        }
                                        else if (currBestAsk == -32768)
                                        {
                                            currBestAsk = 0.0;
                                        }
                                        else
                                        {
                                            currBestAsk /= PriceDivisor;
                                            currBestAsk = lastTrdPrice - currBestAsk;
                                        }

                                        // For the high, low and average price a -32768 marker
                                        // leaves the stored price untouched, while the same marker
                                        // sets the best bid or ask to 0.
                                        highValue = Data.UnPackShort(Data);
                                        if (highValue >= 32767)
                                        {
                                            highValue = Data.UnPackLong(Data);
                                            objMD.HighInfo.HighPrice = highValue / PriceDivisor;
                                        }
                                        else if (highValue == -32768)
                                        {
                                            highValue = 0.0;
                                        }
                                        else
                                        {
                                            highValue = (double)highValue / PriceDivisor;
                                            objMD.HighInfo.HighPrice = lastTrdPrice - highValue;
                                        }

                                        lowValue = Data.UnPackShort(Data);
                                        if (lowValue >= 32767)
                                        {
                                            lowValue = Data.UnPackLong(Data);
                                            objMD.LowInfo.LowPrice = lowValue / PriceDivisor;
                                        }
                                        else if (lowValue == -32768)
                                        {
                                            lowValue = 0.0;
                                        }
                                        else
                                        {
                                            lowValue = (double)lowValue / PriceDivisor;
                                            objMD.LowInfo.LowPrice = lastTrdPrice - lowValue;
                                        }

                                        // The average trade price is decoded into the VWAP price.
                                        avgTradePrice = Data.UnPackShort(Data);
                                        if (avgTradePrice >= 32767)
                                        {
                                            avgTradePrice = Data.UnPackLong(Data);
                                            objMD.VWAPInfo.VWAPPrice = avgTradePrice / PriceDivisor;
                                        }
                                        else if (avgTradePrice == -32768)
                                        {
                                            avgTradePrice = 0.0;
                                        }
                                        else
                                        {
                                            avgTradePrice = (double)avgTradePrice / PriceDivisor;
                                            objMD.VWAPInfo.VWAPPrice = lastTrdPrice - avgTradePrice;
                                        }

                                        // Five Longs follow: trade volume, total traded volume,
                                        // total buy volume, total sell volume and trade time.
                                        Volume = Data.UnPackLong(Data);
                                        TradingVol = Data.UnPackLong(Data);
                                        TotalBuyVol = Data.UnPackLong(Data);
                                        TotalSellVol = Data.UnPackLong(Data);
                                        nTradeTime = Data.UnPackLong(Data);

                                        // A "K" entry holds only the best bid and best ask. Their
                                        // sizes are the total buy and sell volumes, and each is
                                        // placed at position 0 with a depth count of 1.
                                        objMD.BidInfo.NoofBidPositions = 1;
                                        objMD.BidInfo.AddBidList(currBestBid, TotalBuyVol, 0, 0);

                                        objMD.OfferInfo.NoofOfferPositions = 1;
                                        objMD.OfferInfo.AddOfferList(currBestAsk, TotalSellVol, 0, 0);

                                        objMD.TradeInfo.MarketTradePrice = lastTrdPrice;
                                        objMD.TradeInfo.MarketTradeQty = Volume;
                                        objMD.TradeInfo.MarketLastTradeTime = nTradeTime;
                                        // Only the total traded volume is stored as volume, while
                                        // the buy and sell totals become the best bid and ask
                                        // sizes.
                                        objMD.VolumeInfo.TotalTradeQty = TradingVol;
                                        // Net change is computed only against a positive close
                                        // price, which comes from an earlier "5" entry. Otherwise
                                        // it is reset to 0. For example, a last price of 105 and a
                                        // close of 100 give 5 and 5%.
                                        if(0 < objMD.CloseInfo.ClosePrice)
                                        {
                                            objMD.TradeInfo.MarketNetChangeValue = objMD.TradeInfo.MarketTradePrice - objMD.CloseInfo.ClosePrice;
                                            objMD.TradeInfo.MarketNetChangePercentage = (objMD.TradeInfo.MarketNetChangeValue / objMD.CloseInfo.ClosePrice) * 100;
                                        }
                                        else
                                        {
                                            objMD.TradeInfo.MarketNetChangeValue = 0;
                                            objMD.TradeInfo.MarketNetChangePercentage = 0;
                                        }

                                    }
                                }
                                else if ("L".Equals(objMD.MDEntryType))
                                {
                                    {
                                        // Code "L" carries the same trade snapshot as "K" without
                                        // the best bid and ask, followed by five delta-coded bid
                                        // levels and five offer levels.
                                        highValue = 0.0;
                                        lowValue = 0.0;
                                        avgTradePrice = 0.0;
                                        TradingVol = 0;
                                        TotalBuyVol = 0;
                                        TotalSellVol = 0;
                                        Volume = 0;
                                        RetSSize = 0;
                                        nTradeTime = 0;

                                        // The base price for every delta in this entry, a Long
                                        // scaled by 10000.
                                        lastTrdPrice = Data.UnPackLong(Data) / PriceDivisor;

                                        highValue = Data.UnPackShort(Data);
                                        if (highValue >= 32767)
                                        {
                                            highValue = Data.UnPackLong(Data);
                                            objMD.HighInfo.HighPrice = highValue / PriceDivisor;
                                        }
                                        else if (highValue == -32768)
                                        {
                                            highValue = 0.0;
                                        }
                                        else
                                        {
                                            highValue = (double)highValue / PriceDivisor;
                                            objMD.HighInfo.HighPrice = lastTrdPrice - highValue;
                                        }

                                        lowValue = Data.UnPackShort(Data);
                                        if (lowValue >= 32767)
                                        {
                                            lowValue = Data.UnPackLong(Data);
                                            objMD.LowInfo.LowPrice = lowValue / PriceDivisor;
                                        }
                                        else if (lowValue == -32768)
                                        {
                                            lowValue = 0.0;
                                        }
                                        else
                                        {
                                            lowValue = (double)lowValue / PriceDivisor;
                                            objMD.LowInfo.LowPrice = lastTrdPrice - lowValue;
                                        }

                                        avgTradePrice = Data.UnPackShort(Data);
                                        if (avgTradePrice >= 32767)
                                        {
                                            avgTradePrice = Data.UnPackLong(Data);
                                            objMD.VWAPInfo.VWAPPrice = avgTradePrice / PriceDivisor;
                                        }
                                        else if (avgTradePrice == -32768)
                                        {
                                            avgTradePrice = 0.0;
                                        }
                                        else
                                        {
                                            avgTradePrice = (double)avgTradePrice / PriceDivisor;
                                            objMD.VWAPInfo.VWAPPrice = lastTrdPrice - avgTradePrice;
                                        }

                                        Volume = Data.UnPackLong(Data);
                                        TradingVol = Data.UnPackLong(Data);
                                        TotalBuyVol = Data.UnPackLong(Data);
                                        TotalSellVol = Data.UnPackLong(Data);
                                        nTradeTime = Data.UnPackLong(Data);

                                        objMD.TradeInfo.MarketTradePrice = lastTrdPrice;
                                        objMD.TradeInfo.MarketTradeQty = Volume;
                                        objMD.TradeInfo.MarketLastTradeTime = nTradeTime;
                                        objMD.VolumeInfo.TotalTradeQty = TradingVol;
                                        // Unlike "K", the buy and sell totals are stored as volume
                                        // figures.
                                        objMD.VolumeInfo.TotalBuyQty = TotalBuyVol;
                                        objMD.VolumeInfo.TotalSellQty = TotalSellVol;

                                        // The net change follows the same rule as "K", against the
                                        // close from an earlier "5" entry.
                                        if (0 < objMD.CloseInfo.ClosePrice)
                                        {
                                            objMD.TradeInfo.MarketNetChangeValue = objMD.TradeInfo.MarketTradePrice - objMD.CloseInfo.ClosePrice;
                                            objMD.TradeInfo.MarketNetChangePercentage = (objMD.TradeInfo.MarketNetChangeValue / objMD.CloseInfo.ClosePrice) * 100;
                                        }
                                        else
                                        {
                                            objMD.TradeInfo.MarketNetChangeValue = 0;
                                            objMD.TradeInfo.MarketNetChangePercentage = 0;
                                        }

                                        // The "L" entry always carries exactly five bid levels and
                                        // then five offer levels. The loop count is fixed here
                                        // rather than read from the buffer, so the byte layout
                                        // depends on this constant.
                                        objMD.BidInfo.NoofBidPositions = 5;
                                        {
                                            RetSSize = 0;

                                            for (int posn = 0; posn < objMD.BidInfo.NoofBidPositions; ++posn)
                                            {
                                                // Each level is a delta-coded price, a Long size and
                                                // a Short. For example, a base of 100.0000 and a
                                                // short of 500 give a level price of 99.95.
                                                currBestBid = Data.UnPackShort(Data);
                                                if (currBestBid >= 32767)
                                                {
                                                    currBestBid = Data.UnPackLong(Data);
                                                    currBestBid /= PriceDivisor;
                                                }
                                                else if (currBestBid == -32768)
                                                {
                                                    currBestBid = 0;
                                                }
                                                else
                                                {
                                                    currBestBid /= PriceDivisor;
                                                    currBestBid = lastTrdPrice - currBestBid;
                                                }
                                                // Each level's size is a Long, followed by a Short
                                                // read into NegDelta.
                                                RetSSize = Data.UnPackLong(Data);
                                                NegDelta = Data.UnPackShort(Data);
                                                // A level whose price, size and delta are all zero
                                                // is stored as an explicit empty level at that
                                                // position, so any stale depth left there from an
                                                // earlier tick is overwritten.
                                                if (0 == currBestBid && 0 == RetSSize && 0 == NegDelta)
                                                {
                                                    objMD.BidInfo.AddBidList(0, 0, 0, posn);
                                                }
                                                else
                                                {
                                                    objMD.BidInfo.AddBidList(currBestBid, RetSSize, NegDelta, posn);
                                                }
                                            }
                                        }
                                        {
                                            // The five offer levels follow the bids with the same
                                            // layout and encoding, also measured below the last
                                            // traded price.
                                            objMD.OfferInfo.NoofOfferPositions = 5;
                                            for (int position = 0; position < objMD.OfferInfo.NoofOfferPositions; ++position)
                                            {
                                                currBestAsk = Data.UnPackShort(Data);
                                                if (currBestAsk >= 32767)
                                                {
                                                    currBestAsk = Data.UnPackLong(Data);
                                                    currBestAsk /= PriceDivisor;
                                                }
                                                else if (currBestAsk == -32768)
                                                {
                                                    currBestAsk = 0;
                                                }
                                                else
                                                {
                                                    currBestAsk /= PriceDivisor;
                                                    currBestAsk = lastTrdPrice - currBestAsk;
                                                }
                                                RetSSize = Data.UnPackLong(Data);
                                                NegDelta = Data.UnPackShort(Data);

                                                if (0 == currBestAsk && 0 == RetSSize && 0 == NegDelta)
                                                {
                                                    objMD.OfferInfo.AddOfferList(0, 0, 0, position);
                                                }
                                                else
                                                {
                                                    objMD.OfferInfo.AddOfferList(currBestAsk, RetSSize, NegDelta, position);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    ExchangeID = null;
                    Symbol = null;
                    indexKey = null;

                    return true;
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                    return false;
                }
            }
            // Reached only after the call was re-run on the UI thread.
            return true;
        }
        #endregion //"BCast Parser"
        #endregion //"APIParser"
        /// <summary>
        /// Uses the static ObjectData and PackData with compression off, so the result is the
        /// uncompressed size of the header.
        /// </summary>
        public Int64 GetAppHeaderSize()
        {
            Int64 sReturn = -1;
            AppHeader lObject = new AppHeader();
            DataPacker sData = new DataPacker();
            // The header size is measured by packing a default AppHeader and counting the bytes.
            // Any AppHeader already in ObjectData is replaced by this empty one.
            if (ObjectData.ContainsKey("AppHeader"))
            {
                ObjectData.Remove("AppHeader");
            }
            ObjectData.Add("AppHeader", lObject);
            BaseObject objTemp = ObjectData["AppHeader"];
            // If no "AppHeader" template was loaded, PackData's lookup outside its try throws, and
            // that exception reaches this method's caller.
            PackData(ObjectData, "AppHeader", ref sData);
            // The packed stream's count is taken as the size, so a header template packing fields
            // of 4, 8 and 4 bytes gives 16.
            sReturn = sData.DataStreamList.Count;
            sData = null;
            return sReturn;
        }
        #endregion //"FILE PARSING FUNCTIONS"

    }
}
