/*
 * Attaches one fixed string, given at construction, to whatever it decorates; there is no
 * AttributeUsage, so the default targets apply.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    public class StringValueAttribute : System.Attribute
    {
        private string _value;

        public StringValueAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
