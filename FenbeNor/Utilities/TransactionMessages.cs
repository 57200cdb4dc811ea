using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace FenbeNor.Utilities
{
    /// <summary>
    /// The message definitions of CFG\DataSource\MessageBulder.xml. A message is text of the
    /// language resource with the same key ({0}, {1}, ...); its definition names, in order, the
    /// properties of the object whose values fill those places:
    ///   &lt;Messages&gt;
    ///     &lt;Message Name="ALERTSETTINGS" Parameters="Symbol,Exchange,AlertDisplayConditions,AlertValue" /&gt;
    ///   &lt;/Messages&gt;
    /// </summary>
    public class TransactionMessages
    {
        private readonly Dictionary<string, string[]> m_Messages = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads the definitions; a missing file leaves no message defined.
        /// </summary>
        public TransactionMessages(string FileName)
        {
            if (!File.Exists(FileName))
            {
                Log4FenbeNor.LogError("Message definitions not found : " + FileName);
                return;
            }

            XDocument document;
            using (FileStream fs = File.OpenRead(FileName))
            {
                document = XDocument.Load(fs);
            }

            foreach (XElement message in document.Root.Elements("Message"))
            {
                string[] parameters = ((string)message.Attribute("Parameters") ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < parameters.Length; i++)
                {
                    parameters[i] = parameters[i].Trim();
                }
                m_Messages[(string)message.Attribute("Name")] = parameters;
            }
        }

        /// <summary>
        /// The values of Item's properties that the message names, in the message's order, or
        /// null when the message is not defined or there is no item. A property that Item lacks
        /// gives null.
        /// </summary>
        public object[] MessageParameters(string MessageName, object Item)
        {
            string[] parameters;
            if (Item == null || MessageName == null || !m_Messages.TryGetValue(MessageName, out parameters))
                return null;

            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                PropertyInfo property = Item.GetType().GetProperty(parameters[i], BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    values[i] = property.GetValue(Item, null);
                }
            }
            return values;
        }
    }
}
