using System.IO;
using System.Xml;

namespace FenbeNor.MessageFormatter
{
    /// <summary>
    /// This namespace-level delegate is separate from the nested Error delegate that types the
    /// ErrorOccured event.
    /// </summary>
    public delegate void Error(string Details);

    /// <summary>
    /// Load the file and return the XML document
    /// </summary>
    public class XMLParser
    {
        /// <summary>
        /// XML doc
        /// </summary>
        public XmlDocument m_xDocument;
        public XmlElement m_xRootElement;
        public delegate void Error(string Details);
        public event Error ErrorOccured;
        private string m_sFilename;

        /// <summary>
        /// Parse the XML file
        /// </summary>
        public XMLParser(string APIFileName)
        {
            m_sFilename = APIFileName;
            m_xDocument = new XmlDocument();
            // Clearing the resolver stops the document from fetching external DTDs or entities
            // while loading, so only the named file is read.
            m_xDocument.XmlResolver = null;
            LoadXMLDocument();
        }

        /// <summary>
        /// Load the XML File
        /// </summary>
        public void LoadXMLDocument()
        {
            // A missing file does not throw; the root element stays null and callers must check it
            // before use.
            if (File.Exists(m_sFilename))
            {
                m_xDocument.Load(m_sFilename);
                m_xRootElement = m_xDocument.DocumentElement;
            }
            else
            {
                // With no subscriber the missing file passes silently. The constructor loads
                // before any handler can be attached, so only a later call to this method can
                // raise the event.
                if (ErrorOccured != null)
                    ErrorOccured("File not found....");
            }
        }
    }
}
