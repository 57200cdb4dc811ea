using System;
using System.Reflection;
using System.Text;

namespace FenbeNor.Utilities.ObjectDumper
{
    /// <summary>
    /// Text of an object's public properties for the debug log: the name, then one
    /// "Property = value" line per readable property.
    /// </summary>
    public static class ObjectDumperExtensions
    {
        public static string DumpToString<T>(T Item, string Name)
        {
            StringBuilder text = new StringBuilder(Name);
            if (Item == null)
                return text.Append(" = null").ToString();

            foreach (PropertyInfo property in Item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;

                object value;
                try
                {
                    value = property.GetValue(Item, null);
                }
                catch (Exception ex)
                {
                    value = ex.GetBaseException().Message;
                }
                text.AppendLine().Append("  ").Append(property.Name).Append(" = ").Append(value ?? "null");
            }
            return text.ToString();
        }
    }
}
