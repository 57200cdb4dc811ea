// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a ComboBoxEdit: its items.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
            DropDownRows = 7;
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public ComboBoxItemCollection Items { get { return items; } }

        public int DropDownRows { get; set; }

        public bool Sorted { get; set; }

        public bool CycleOnDblClick { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public override void BeginUpdate() { base.BeginUpdate(); items.BeginUpdate(); }

        public override void EndUpdate() { items.EndUpdate(); base.EndUpdate(); }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemComboBox source = item as RepositoryItemComboBox;
                if (source == null) return;
                items.Clear();
                foreach (object o in source.items) items.Add(o);
                DropDownRows = source.DropDownRows; Sorted = source.Sorted;
                SelectedIndexChanged = source.SelectedIndexChanged; SelectedValueChanged = source.SelectedValueChanged;
            }
            finally { EndUpdate(); }
        }

        protected internal virtual void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            EventHandler h = SelectedIndexChanged; if (h != null) h(sender, e);
            h = SelectedValueChanged; if (h != null) h(sender, e);
        }
    }

    /// <summary>Settings of the time part of a DateEdit's dropdown.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
    }

    /// <summary>Settings of a DateEdit: formats, whether it may be empty, its calendar options.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();
        private DefaultBoolean allowNullInput = DefaultBoolean.Default;
        private DateTime minValue = DateTime.MinValue, maxValue = DateTime.MinValue;

        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
        }

        public override string EditorTypeName { get { return "DateEdit"; } }

        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }

        public DefaultBoolean AllowNullInput { get { return allowNullInput; } set { allowNullInput = value; OnPropertiesChanged(); } }

        public bool HighlightHolidays { get; set; }

        public bool ShowToday { get; set; } = true;

        public bool ShowClear { get; set; } = true;

        public DefaultBoolean VistaEditTime { get; set; }

        public DateTime MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }

        public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }

        /// <summary>The .NET date pattern the editor shows: the mask, else the display format.</summary>
        public string GetDatePattern()
        {
            if (Mask.EditMask.Length > 0) return Mask.EditMask;
            string f = DisplayFormat.FormatString;
            if (f.Length == 1) return f == "d" ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern
                : f == "D" ? CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern
                : f == "g" ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern
                : f == "G" ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern
                : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            return f.Length > 0 ? f : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime) return RaiseCustomDisplayText(editValue, ((DateTime)editValue).ToString(GetDatePattern()));
            return base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemDateEdit source = item as RepositoryItemDateEdit;
                if (source == null) return;
                allowNullInput = source.allowNullInput; HighlightHolidays = source.HighlightHolidays;
                minValue = source.minValue; maxValue = source.maxValue;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>
    /// Settings of a SpinEdit: step and range (a range of 0..0 means none), and whether the value
    /// keeps decimals.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal increment = 1m, minValue, maxValue;
        private bool isFloatValue = true;

        public RepositoryItemSpinEdit()
        {
            DisplayFormat.FormatType = FormatType.Numeric;
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
            Buttons.Add(new EditorButton(ButtonPredefines.SpinDown));
        }

        public decimal Increment { get { return increment; } set { increment = value; } }

        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }

        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }

        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }

        public bool AllowNullInputValue { get; set; }

        public event SpinEventHandler Spin;

        /// <summary>The value within MinValue..MaxValue (no limits when both are 0).</summary>
        public decimal CheckRange(decimal value)
        {
            if (!isFloatValue) value = decimal.Truncate(value);
            if (minValue == 0m && maxValue == 0m) return value;
            if (value < minValue) return minValue;
            if (maxValue > minValue && value > maxValue) return maxValue;
            return value;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is decimal || editValue is double || editValue is int || editValue is long || editValue is float)
            {
                decimal d = Convert.ToDecimal(editValue);
                if (Mask.UseMaskAsDisplayFormat && Mask.EditMask.Length > 0)
                    return RaiseCustomDisplayText(editValue, new DevExpress.Data.Mask.NumericMaskManager(Mask.EditMask, null).FormatValue(d));
                string f = (format ?? DisplayFormat).FormatString;
                if (f.Length > 0) return RaiseCustomDisplayText(editValue, (format ?? DisplayFormat).GetDisplayText(d));
                return RaiseCustomDisplayText(editValue, d.ToString(CultureInfo.CurrentCulture));
            }
            return base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemSpinEdit source = item as RepositoryItemSpinEdit;
                if (source == null) return;
                increment = source.increment; minValue = source.minValue; maxValue = source.maxValue; isFloatValue = source.isFloatValue;
                Spin = source.Spin;
            }
            finally { EndUpdate(); }
        }

        protected internal virtual void RaiseSpin(object sender, SpinEventArgs e) { SpinEventHandler h = Spin; if (h != null) h(sender, e); }
    }

    /// <summary>Settings of a CheckEdit: caption, check or radio style, and its radio group.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;
        private CheckStyles checkStyle = CheckStyles.Standard;
        private int radioGroupIndex = -1;

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }

        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }

        /// <summary>Check edits of one parent with the same index (not -1) act as radio buttons.</summary>
        public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; } }

        public HorzAlignment GlyphAlignment { get; set; }

        public object ValueChecked { get; set; } = true;

        public object ValueUnchecked { get; set; } = false;

        public bool AllowGrayed { get; set; }

        public event EventHandler CheckedChanged;

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return RaiseCustomDisplayText(editValue, Equals(editValue, ValueChecked) ? "Checked" : "Unchecked");
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemCheckEdit source = item as RepositoryItemCheckEdit;
                if (source == null) return;
                caption = source.caption; checkStyle = source.checkStyle; radioGroupIndex = source.radioGroupIndex;
                GlyphAlignment = source.GlyphAlignment; ValueChecked = source.ValueChecked; ValueUnchecked = source.ValueUnchecked;
                CheckedChanged = source.CheckedChanged;
            }
            finally { EndUpdate(); }
        }

        protected internal virtual void RaiseCheckedChanged(object sender, EventArgs e) { EventHandler h = CheckedChanged; if (h != null) h(sender, e); }
    }

    /// <summary>Settings of a MemoEdit: several lines, wrapped, with scroll bars.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit()
        {
            WordWrap = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }

        public override string EditorTypeName { get { return "MemoEdit"; } }

        public bool WordWrap { get; set; }

        public System.Windows.Forms.ScrollBars ScrollBars { get; set; }

        public bool AcceptsReturn { get; set; } = true;

        public bool AcceptsTab { get; set; }

        public int LinesCount { get; set; }
    }

    /// <summary>Settings of a PictureEdit.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Clip;

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }

        public bool ShowMenu { get; set; } = true;

        public bool UseParentBackground { get; set; }

        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public System.Drawing.Drawing2D.InterpolationMode PictureInterpolationMode { get; set; }
    }

    /// <summary>Settings of a HyperLinkEdit: a text shown as a link that opens on click.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemHyperLinkEdit() { Buttons.Clear(); }

        public override string EditorTypeName { get { return "HyperLinkEdit"; } }

        public override void CreateDefaultButton() { }

        public string Caption { get; set; }

        public Color LinkColor { get; set; } = Color.Blue;

        public bool SingleClick { get; set; }

        public event OpenLinkEventHandler OpenLink;

        protected internal virtual void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLinkEventHandler h = OpenLink; if (h != null) h(sender, e); }
    }

    /// <summary>Settings of a ColorEdit: which colour lists its dropdown offers.</summary>
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "ColorEdit"; } }

        public bool ShowColorDialog { get; set; } = true;

        public bool ShowCustomColors { get; set; } = true;

        public bool ShowSystemColors { get; set; } = true;

        public bool ShowWebColors { get; set; } = true;


        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is Color) return RaiseCustomDisplayText(editValue, ColorName((Color)editValue));
            return base.GetDisplayText(format, editValue);
        }

        internal static string ColorName(Color c)
        {
            if (c.IsEmpty) return string.Empty;
            return c.IsNamedColor ? c.Name : string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", c.R, c.G, c.B);
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName { get { return "ColorPickEdit"; } }
    }

    /// <summary>Settings of a RadioGroup: its choices.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup() { items.CollectionChanged += delegate { OnPropertiesChanged(); }; }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public RadioGroupItemCollection Items { get { return items; } }

        public int Columns { get; set; }

        public event EventHandler SelectedIndexChanged;

        protected internal virtual void RaiseSelectedIndexChanged(object sender, EventArgs e) { EventHandler h = SelectedIndexChanged; if (h != null) h(sender, e); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
