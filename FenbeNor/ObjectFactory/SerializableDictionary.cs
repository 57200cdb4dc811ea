/*
 * Extends Dictionary so that XmlSerializer can read and write it. WriteXml emits one item element
 * per entry, holding key and value elements, each written by an XmlSerializer for that type;
 * ReadXml walks the same shape back into the dictionary. The enclosing element is written and
 * named by the caller's serializer, not by WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace FenbeNor.ObjectFactory
{
    [Serializable()]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty element has no end tag, so once Read steps past it there is nothing left to
            // consume.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a repeated key, so a file with two items sharing a key fails to
                // load instead of keeping one of them.
                this.Add(key, value);

                reader.ReadEndElement();
                // MoveToContent skips whitespace between items, so the loop test sees either the
                // next item or the closing tag.
                reader.MoveToContent();
            }
            // Consumes the dictionary's own end tag, which leaves the reader just past this
            // element for the caller's serializer.
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops each value from carrying xsi and
            // xsd declarations. Keys are written without it.
            ns.Add(string.Empty, string.Empty);
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value, ns);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion

        #region Other
        public SerializableDictionary(System.Collections.Generic.IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }


        public SerializableDictionary()
        {
        }
        /// <summary>
        /// Lets the base Dictionary rebuild itself when the object is restored by runtime
        /// serialization.
        /// </summary>
        public SerializableDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        public Type[] GetInnerTypes()
        {
            return new Type[2] { typeof(TKey), typeof(TValue) };
        }
	}
}
