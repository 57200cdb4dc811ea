using System;
using System.Globalization;
using Dapfor.Net.Data;
using Dapfor.Net.Formats;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Grid format for an editable date cell: the date is shown in the active language's date
    /// format, and text typed in that format (or any form the application culture reads as a
    /// date) is stored back as a DateTime.
    /// </summary>
    public class TxDateEditorFormat : IFormat
    {
        public string Format(IDataField dataField)
        {
            object value = dataField.Value;
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(CacheManager.CacheManager.GetDateDisplayFormat(), CultureInfo.InvariantCulture);
            }
            return value == null ? string.Empty : value.ToString();
        }

        public bool CanParse(string text, IDataField dataField)
        {
            DateTime date;
            return TryParse(text, out date);
        }

        public void Parse(string text, IDataField dataField)
        {
            DateTime date;
            if (TryParse(text, out date))
            {
                dataField.Value = date;
            }
        }

        private static bool TryParse(string text, out DateTime date)
        {
            CultureInfo culture = CacheManager.CacheManager.AppCulture ?? CultureInfo.CurrentCulture;
            return DateTime.TryParseExact(text, CacheManager.CacheManager.GetDateDisplayFormat(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, culture, DateTimeStyles.None, out date);
        }
    }
}
