// Stand-in for DevExpress (DevExpress.XtraEditors.Mask): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Data.Mask;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>An editor's input mask: its kind, the mask string, and whether it also formats the display.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        private MaskType maskType = MaskType.None;
        private string editMask = string.Empty;
        private bool useMaskAsDisplayFormat;

        public event EventHandler Changed;

        public MaskType MaskType { get { return maskType; } set { maskType = value; OnChanged(); } }

        public string EditMask { get { return editMask; } set { editMask = value ?? string.Empty; OnChanged(); } }

        public bool UseMaskAsDisplayFormat { get { return useMaskAsDisplayFormat; } set { useMaskAsDisplayFormat = value; OnChanged(); } }

        public CultureInfo Culture { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        /// <summary>Whether a refused key beeps.</summary>
        public bool BeepOnError { get; set; }

        public bool SaveLiteral { get; set; }

        public void Assign(MaskProperties source)
        {
            if (source == null) return;
            maskType = source.maskType; editMask = source.editMask; useMaskAsDisplayFormat = source.useMaskAsDisplayFormat;
            BeepOnError = source.BeepOnError;
            Culture = source.Culture;
            OnChanged();
        }

        /// <summary>A new manager for this mask; each call gives a fresh one.</summary>
        public virtual MaskManager CreateDefaultMaskManager()
        {
            CultureInfo culture = Culture ?? CultureInfo.CurrentCulture;
            switch (maskType)
            {
                case MaskType.Numeric: return new NumericMaskManager(editMask, culture);
                case MaskType.RegEx: case MaskType.Regular: return new RegExpMaskManager(editMask, culture);
                default: return new PlainMaskManager(editMask, culture);
            }
        }

        private void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }
    }
}
