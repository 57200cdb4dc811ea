// Stand-in for Dapfor (Dapfor.Net.Formats): written from this project's calls; not the vendor's code.
using System;
using System.Globalization;
using Dapfor.Net.Data;

namespace Dapfor.Net.Formats
{
    /// <summary>Turns a field's value into the text of its cell, and parses edited text back.</summary>
    public interface IFormat
    {
        string Format(IDataField dataField);
        bool CanParse(string text, IDataField dataField);
        void Parse(string text, IDataField dataField);
    }

    /// <summary>Gives the format that a field's cells use when their column sets none.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class FormatAttribute : Attribute
    {
        public FormatAttribute(Type formatType)
        {
            FormatType = formatType;
        }

        public Type FormatType { get; private set; }
    }

    /// <summary>Shows nothing: for fields that the code paints itself.</summary>
    public class EmptyFormat : IFormat
    {
        public string Format(IDataField dataField)
        {
            return string.Empty;
        }

        public bool CanParse(string text, IDataField dataField)
        {
            return false;
        }

        public void Parse(string text, IDataField dataField)
        {
        }
    }

    /// <summary>prefix + value formatted with a .NET format string + suffix.</summary>
    public class StringFormat : IFormat
    {
        readonly string _format;
        readonly string _prefix;
        readonly string _suffix;
        readonly IFormatProvider _provider;

        public StringFormat(string format, string prefix, string suffix, IFormatProvider provider)
        {
            _format = format;
            _prefix = prefix ?? string.Empty;
            _suffix = suffix ?? string.Empty;
            _provider = provider ?? CultureInfo.CurrentCulture;
        }

        public string Format(IDataField dataField)
        {
            object value = dataField != null ? dataField.Value : null;
            if (value == null) return string.Empty;
            string text = string.IsNullOrEmpty(_format) ? string.Format(_provider, "{0}", value)
                                                         : string.Format(_provider, "{0:" + _format + "}", value);
            return _prefix + text + _suffix;
        }

        public bool CanParse(string text, IDataField dataField)
        {
            object value;
            return TryParse(text, dataField, out value);
        }

        public void Parse(string text, IDataField dataField)
        {
            object value;
            if (TryParse(text, dataField, out value)) dataField.Value = value;
        }

        bool TryParse(string text, IDataField dataField, out object value)
        {
            value = null;
            if (dataField == null || text == null) return false;
            text = text.Trim();
            if (_prefix.Length > 0 && text.StartsWith(_prefix)) text = text.Substring(_prefix.Length);
            if (_suffix.Length > 0 && text.EndsWith(_suffix)) text = text.Substring(0, text.Length - _suffix.Length);
            Type type = Nullable.GetUnderlyingType(dataField.FieldType) ?? dataField.FieldType;
            try
            {
                value = type == typeof(string) || type == typeof(object) ? text
                      : Convert.ChangeType(decimal.Parse(text, NumberStyles.Any, _provider), type, _provider);
                return true;
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }
    }
}
