// Stand-in for DevExpress (DevExpress.Data.Mask): written from this project's calls; not the vendor's code.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Mask
{
    /// <summary>Turns edit text into display text under an editor's mask.</summary>
    public abstract class MaskManager
    {
        protected MaskManager(string mask, CultureInfo culture)
        {
            Mask = mask ?? string.Empty;
            Culture = culture ?? CultureInfo.CurrentCulture;
            DisplayText = string.Empty;
        }

        public string Mask { get; private set; }
        public CultureInfo Culture { get; private set; }
        public string DisplayText { get; protected set; }

        public abstract void SetInitialEditText(string initialEditText);

        /// <summary>Whether text is acceptable while it is being typed.</summary>
        public abstract bool IsValidEditText(string text);
    }

    /// <summary>
    /// A numeric mask is a .NET number format ("n2", "##,##,##,###"); a trailing ';' forbids negative
    /// numbers. DisplayText is the value formatted with it, empty when the text is not a number.
    /// </summary>
    public class NumericMaskManager : MaskManager
    {
        public NumericMaskManager(string mask, CultureInfo culture) : base(mask, culture)
        {
            string m = Mask;
            AllowNegative = !m.EndsWith(";", StringComparison.Ordinal);
            Format = m.TrimEnd(';');
        }

        public bool AllowNegative { get; private set; }
        public string Format { get; private set; }

        public override void SetInitialEditText(string initialEditText)
        {
            decimal value;
            DisplayText = TryParse(initialEditText, out value) ? FormatValue(value) : string.Empty;
        }

        public bool TryParse(string text, out decimal value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            return decimal.TryParse(text.Trim(), NumberStyles.Any, Culture, out value)
                || decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }

        public string FormatValue(decimal value)
        {
            try { return Format.Length == 0 ? value.ToString(Culture) : value.ToString(Format, Culture); }
            catch (FormatException) { return value.ToString(Culture); }
        }

        public override bool IsValidEditText(string text)
        {
            NumberFormatInfo nf = Culture.NumberFormat;
            bool sign = false, point = false;
            foreach (char ch in text)
            {
                if (char.IsDigit(ch)) continue;
                string s = ch.ToString();
                if (s == nf.NegativeSign && AllowNegative && !sign) { sign = true; continue; }
                if (s == nf.NumberDecimalSeparator && !point && AllowsDecimals) { point = true; continue; }
                if (s == nf.NumberGroupSeparator) continue;
                return false;
            }
            return true;
        }

        /// <summary>Whether the format shows decimals (n2, f3, 0.00 ...); whole-number masks refuse the point.</summary>
        public bool AllowsDecimals
        {
            get
            {
                string f = Format;
                if (f.Length == 0) return true;
                if (Regex.IsMatch(f, @"^[nNfFcCpP]\d*$")) return f.Length == 1 || f.Substring(1) != "0";
                if (Regex.IsMatch(f, @"^[dD]\d*$")) return false;
                return f.IndexOf('.') >= 0;
            }
        }
    }

    /// <summary>A regular-expression mask: text is valid while it wholly matches the expression.</summary>
    public class RegExpMaskManager : MaskManager
    {
        private readonly Regex regex;

        public RegExpMaskManager(string mask, CultureInfo culture) : base(mask, culture)
        {
            try { regex = new Regex("^(?:" + Mask + ")$"); } catch (ArgumentException) { regex = null; }
        }

        public override void SetInitialEditText(string initialEditText) { DisplayText = initialEditText ?? string.Empty; }

        public override bool IsValidEditText(string text) { return regex == null || regex.IsMatch(text ?? string.Empty); }
    }

    /// <summary>No mask: any text, shown as typed.</summary>
    public class PlainMaskManager : MaskManager
    {
        public PlainMaskManager(string mask, CultureInfo culture) : base(mask, culture) { }
        public override void SetInitialEditText(string initialEditText) { DisplayText = initialEditText ?? string.Empty; }
        public override bool IsValidEditText(string text) { return true; }
    }
}
