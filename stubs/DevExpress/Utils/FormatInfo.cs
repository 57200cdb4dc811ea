// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils
{
    /// <summary>How a value is shown as text: a numeric or date format string, or Custom with a provider.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        private string formatString = string.Empty;

        public FormatType FormatType { get; set; }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? string.Empty; }
        }

        public IFormatProvider Format { get; set; }

        public bool IsEmpty { get { return FormatType == FormatType.None && formatString.Length == 0; } }

        public void Assign(FormatInfo source)
        {
            if (source == null) return;
            FormatType = source.FormatType; formatString = source.formatString; Format = source.Format;
        }

        /// <summary>The value's text under this format; values that don't fit the format type are shown plainly.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            string fmt = formatString;
            if (fmt.Length == 0) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (Format is ICustomFormatter)
                    return ((ICustomFormatter)Format).Format(fmt, value, Format);
                if (FormatType == FormatType.Numeric && !(value is IFormattable) && value is string)
                {
                    decimal d;
                    if (decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) value = d;
                }
                if (fmt.IndexOf("{0", StringComparison.Ordinal) >= 0)
                    return string.Format(Format ?? CultureInfo.CurrentCulture, fmt, value);
                IFormattable f = value as IFormattable;
                return f != null ? f.ToString(fmt, Format ?? CultureInfo.CurrentCulture) : value.ToString();
            }
            catch (FormatException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }
    }
}
