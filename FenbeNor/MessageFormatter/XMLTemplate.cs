/*
 * Holds a message template: its name, ID, version, swap setting, buffer size limit and ordered
 * list of FieldList entries. It has a public parameterless constructor and read/write properties,
 * which is the shape XmlSerializer needs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace FenbeNor.MessageFormatter
{
    public class XMLTemplate
    {
        private string m_templateName;
        private string m_ID;
        /// <summary>
        /// Unless set, Version is "1.0" and MaxBuffSize is 1024.
        /// </summary>
        private string m_Ver="1.0";
        private List<FieldList> m_ObjFieldList;
        private string m_Swap;
        private long m_MaxBuffSize = 1024;

        public XMLTemplate()
        {
            // The list starts empty, so AddToList works without first setting FieldList.
            m_ObjFieldList = new List<FieldList>();
            
        }
        public List<FieldList> FieldList
        {
            get { 
                return m_ObjFieldList;
                
            }
            set
            {
                m_ObjFieldList = value;
            }
        }

        public string templateName
        {
            get { return m_templateName; }
            set { this.m_templateName = value; }

        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }

        }
        public string Version
        {
            get { return m_Ver; }
            set { m_Ver = value; }
        }
        public string Swap
        {
            get { return m_Swap; }
            set { m_Swap = value; }

        }
        public long MaxBuffSize
        {
            get { return m_MaxBuffSize; }
            set { m_MaxBuffSize = value; }
        }

        public void AddToList(object item)
        {
            // An item of another type throws an InvalidCastException; a null item passes the cast
            // and is added.
            m_ObjFieldList.Add((FieldList)item);
        }
    }
}
